namespace TimerFTP
{
	partial class F_main
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_main));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.P_SettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AddStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.C_SettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mail設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.QuitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.P_LogViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.表示切替ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EtcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.LicenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.vertion情報ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.LoginStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.ClockStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.TaskListView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.ListViewContext = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.separator1 = new System.Windows.Forms.ToolStripSeparator();
			this.AddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.RanMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.RemoveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.dateComboBox = new System.Windows.Forms.ComboBox();
			this.lbl1 = new System.Windows.Forms.Label();
			this.lbl3 = new System.Windows.Forms.Label();
			this.imageList16 = new System.Windows.Forms.ImageList(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.tb_midasi = new System.Windows.Forms.TextBox();
			this.btn_touroku = new System.Windows.Forms.Button();
			this.pbFtp = new System.Windows.Forms.PictureBox();
			this.pbFtp1 = new System.Windows.Forms.PictureBox();
			this.pbFtp2 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.lbl_ftp1 = new System.Windows.Forms.Label();
			this.lbl_ftp2 = new System.Windows.Forms.Label();
			this.lbl_ftp3 = new System.Windows.Forms.Label();
			this.menuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.ListViewContext.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbFtp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbFtp1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbFtp2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.P_SettingToolStripMenuItem,
			this.P_LogViewToolStripMenuItem,
			this.表示切替ToolStripMenuItem,
			this.EtcToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(675, 24);
			this.menuStrip1.TabIndex = 7;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// P_SettingToolStripMenuItem
			// 
			this.P_SettingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.AddStripMenuItem,
			this.toolStripSeparator1,
			this.C_SettingToolStripMenuItem,
			this.mail設定ToolStripMenuItem,
			this.toolStripSeparator2,
			this.QuitToolStripMenuItem});
			this.P_SettingToolStripMenuItem.Name = "P_SettingToolStripMenuItem";
			this.P_SettingToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
			this.P_SettingToolStripMenuItem.Text = "メニュー(&C)";
			// 
			// AddStripMenuItem
			// 
			this.AddStripMenuItem.Enabled = false;
			this.AddStripMenuItem.Name = "AddStripMenuItem";
			this.AddStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.AddStripMenuItem.Text = "予定追加(&N)";
			this.AddStripMenuItem.Click += new System.EventHandler(this.AddStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
			// 
			// C_SettingToolStripMenuItem
			// 
			this.C_SettingToolStripMenuItem.Name = "C_SettingToolStripMenuItem";
			this.C_SettingToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.C_SettingToolStripMenuItem.Text = "設定(&C)";
			this.C_SettingToolStripMenuItem.Click += new System.EventHandler(this.C_SettingToolStripMenuItem_Click);
			// 
			// mail設定ToolStripMenuItem
			// 
			this.mail設定ToolStripMenuItem.Name = "mail設定ToolStripMenuItem";
			this.mail設定ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.mail設定ToolStripMenuItem.Text = "mail設定";
			this.mail設定ToolStripMenuItem.Click += new System.EventHandler(this.mail設定ToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
			// 
			// QuitToolStripMenuItem
			// 
			this.QuitToolStripMenuItem.Name = "QuitToolStripMenuItem";
			this.QuitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
			this.QuitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.QuitToolStripMenuItem.Text = "終了(&X)";
			this.QuitToolStripMenuItem.Click += new System.EventHandler(this.QuitToolStripMenuItem_Click);
			// 
			// P_LogViewToolStripMenuItem
			// 
			this.P_LogViewToolStripMenuItem.Name = "P_LogViewToolStripMenuItem";
			this.P_LogViewToolStripMenuItem.Size = new System.Drawing.Size(81, 20);
			this.P_LogViewToolStripMenuItem.Text = "実行結果(&R)";
			this.P_LogViewToolStripMenuItem.Click += new System.EventHandler(this.P_LogViewToolStripMenuItem_Click);
			// 
			// 表示切替ToolStripMenuItem
			// 
			this.表示切替ToolStripMenuItem.Name = "表示切替ToolStripMenuItem";
			this.表示切替ToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
			this.表示切替ToolStripMenuItem.Text = "表示切替";
			this.表示切替ToolStripMenuItem.Click += new System.EventHandler(this.表示切替ToolStripMenuItem_Click);
			// 
			// EtcToolStripMenuItem
			// 
			this.EtcToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.LicenseToolStripMenuItem,
			this.vertion情報ToolStripMenuItem});
			this.EtcToolStripMenuItem.Name = "EtcToolStripMenuItem";
			this.EtcToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
			this.EtcToolStripMenuItem.Text = "その他(&E)";
			// 
			// LicenseToolStripMenuItem
			// 
			this.LicenseToolStripMenuItem.Name = "LicenseToolStripMenuItem";
			this.LicenseToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.LicenseToolStripMenuItem.Text = "ライセンス情報(&L)";
			this.LicenseToolStripMenuItem.Click += new System.EventHandler(this.LicenseToolStripMenuItem_Click);
			// 
			// vertion情報ToolStripMenuItem
			// 
			this.vertion情報ToolStripMenuItem.Name = "vertion情報ToolStripMenuItem";
			this.vertion情報ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.vertion情報ToolStripMenuItem.Text = "Vertion情報";
			this.vertion情報ToolStripMenuItem.Click += new System.EventHandler(this.vertion情報ToolStripMenuItem_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.GripMargin = new System.Windows.Forms.Padding(0);
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.LoginStatusLabel,
			this.ClockStatusLabel});
			this.statusStrip1.Location = new System.Drawing.Point(0, 470);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.statusStrip1.Size = new System.Drawing.Size(675, 22);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.TabIndex = 11;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// LoginStatusLabel
			// 
			this.LoginStatusLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.LoginStatusLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.LoginStatusLabel.Image = global::TimerFTP.Properties.Resources.normal;
			this.LoginStatusLabel.Name = "LoginStatusLabel";
			this.LoginStatusLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.LoginStatusLabel.Size = new System.Drawing.Size(29, 17);
			this.LoginStatusLabel.Text = "\u3000";
			this.LoginStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ClockStatusLabel
			// 
			this.ClockStatusLabel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ClockStatusLabel.ForeColor = System.Drawing.Color.DimGray;
			this.ClockStatusLabel.Image = global::TimerFTP.Properties.Resources.clock;
			this.ClockStatusLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ClockStatusLabel.Name = "ClockStatusLabel";
			this.ClockStatusLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ClockStatusLabel.Size = new System.Drawing.Size(631, 17);
			this.ClockStatusLabel.Spring = true;
			this.ClockStatusLabel.Text = "xx/xx aa:aa:aa";
			this.ClockStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TaskListView
			// 
			this.TaskListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
			this.TaskListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1,
			this.columnHeader2});
			this.TaskListView.ContextMenuStrip = this.ListViewContext;
			this.TaskListView.Cursor = System.Windows.Forms.Cursors.Default;
			this.TaskListView.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.TaskListView.LabelEdit = true;
			this.TaskListView.LargeImageList = this.imageList1;
			this.TaskListView.Location = new System.Drawing.Point(12, 95);
			this.TaskListView.MultiSelect = false;
			this.TaskListView.Name = "TaskListView";
			this.TaskListView.Size = new System.Drawing.Size(651, 362);
			this.TaskListView.SmallImageList = this.imageList1;
			this.TaskListView.TabIndex = 12;
			this.TaskListView.UseCompatibleStateImageBehavior = false;
			this.TaskListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TaskListView_KeyDown);
			this.TaskListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TaskListView_DoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "予約時間";
			this.columnHeader1.Width = 100;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "見出し[件名など]";
			this.columnHeader2.Width = 400;
			// 
			// ListViewContext
			// 
			this.ListViewContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.OpenToolStripMenuItem,
			this.separator1,
			this.AddToolStripMenuItem,
			this.toolStripSeparator4,
			this.RanMenuItem,
			this.toolStripSeparator3,
			this.RemoveToolStripMenuItem});
			this.ListViewContext.Name = "ListViewContext";
			this.ListViewContext.Size = new System.Drawing.Size(125, 110);
			this.ListViewContext.Opening += new System.ComponentModel.CancelEventHandler(this.ListViewContext_Opening);
			// 
			// OpenToolStripMenuItem
			// 
			this.OpenToolStripMenuItem.Name = "OpenToolStripMenuItem";
			this.OpenToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.OpenToolStripMenuItem.Text = "開く";
			this.OpenToolStripMenuItem.Click += new System.EventHandler(this.OpenToolStripMenuItem_Click);
			// 
			// separator1
			// 
			this.separator1.Name = "separator1";
			this.separator1.Size = new System.Drawing.Size(121, 6);
			// 
			// AddToolStripMenuItem
			// 
			this.AddToolStripMenuItem.Name = "AddToolStripMenuItem";
			this.AddToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.AddToolStripMenuItem.Text = "予定追加";
			this.AddToolStripMenuItem.Click += new System.EventHandler(this.AddToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(121, 6);
			// 
			// RanMenuItem
			// 
			this.RanMenuItem.Name = "RanMenuItem";
			this.RanMenuItem.Size = new System.Drawing.Size(124, 22);
			this.RanMenuItem.Text = "今すぐ実行";
			this.RanMenuItem.Click += new System.EventHandler(this.RanMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(121, 6);
			// 
			// RemoveToolStripMenuItem
			// 
			this.RemoveToolStripMenuItem.Name = "RemoveToolStripMenuItem";
			this.RemoveToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.RemoveToolStripMenuItem.Text = "削除";
			this.RemoveToolStripMenuItem.Click += new System.EventHandler(this.RemoveToolStripMenuItem_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "task1.png");
			this.imageList1.Images.SetKeyName(1, "tokei_1_siro.png");
			this.imageList1.Images.SetKeyName(2, "tokei_2_kuro.png");
			this.imageList1.Images.SetKeyName(3, "tokei_3_aka.png");
			// 
			// timer1
			// 
			this.timer1.Interval = 995;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// dateComboBox
			// 
			this.dateComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.dateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dateComboBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.dateComboBox.FormattingEnabled = true;
			this.dateComboBox.Location = new System.Drawing.Point(119, 37);
			this.dateComboBox.Name = "dateComboBox";
			this.dateComboBox.Size = new System.Drawing.Size(223, 23);
			this.dateComboBox.TabIndex = 19;
			this.dateComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.dateComboBox_DrawItem);
			this.dateComboBox.SelectedIndexChanged += new System.EventHandler(this.dateComboBox_SelectedIndexChanged);
			// 
			// lbl1
			// 
			this.lbl1.AutoSize = true;
			this.lbl1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl1.Location = new System.Drawing.Point(23, 40);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(90, 15);
			this.lbl1.TabIndex = 20;
			this.lbl1.Text = "実行予定日：";
			// 
			// lbl3
			// 
			this.lbl3.AutoSize = true;
			this.lbl3.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl3.Location = new System.Drawing.Point(366, 57);
			this.lbl3.Name = "lbl3";
			this.lbl3.Size = new System.Drawing.Size(46, 11);
			this.lbl3.TabIndex = 24;
			this.lbl3.Text = "楽天FTP";
			// 
			// imageList16
			// 
			this.imageList16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16.ImageStream")));
			this.imageList16.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList16.Images.SetKeyName(0, "task1_16.png");
			this.imageList16.Images.SetKeyName(1, "tokei_16_siro.png");
			this.imageList16.Images.SetKeyName(2, "tokei_16_kuro.png");
			this.imageList16.Images.SetKeyName(3, "tokei_16_aka.png");
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(45, 73);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 12);
			this.label1.TabIndex = 25;
			this.label1.Text = "見出し編集：";
			// 
			// tb_midasi
			// 
			this.tb_midasi.Location = new System.Drawing.Point(119, 70);
			this.tb_midasi.Name = "tb_midasi";
			this.tb_midasi.Size = new System.Drawing.Size(427, 19);
			this.tb_midasi.TabIndex = 26;
			// 
			// btn_touroku
			// 
			this.btn_touroku.Location = new System.Drawing.Point(553, 69);
			this.btn_touroku.Name = "btn_touroku";
			this.btn_touroku.Size = new System.Drawing.Size(78, 20);
			this.btn_touroku.TabIndex = 27;
			this.btn_touroku.Text = "登録";
			this.btn_touroku.UseVisualStyleBackColor = true;
			this.btn_touroku.Click += new System.EventHandler(this.btn_touroku_Click);
			// 
			// pbFtp
			// 
			this.pbFtp.Image = global::TimerFTP.Properties.Resources.task1;
			this.pbFtp.Location = new System.Drawing.Point(371, 24);
			this.pbFtp.Name = "pbFtp";
			this.pbFtp.Size = new System.Drawing.Size(35, 31);
			this.pbFtp.TabIndex = 22;
			this.pbFtp.TabStop = false;
			// 
			// pbFtp1
			// 
			this.pbFtp1.Image = global::TimerFTP.Properties.Resources.tokei_1_siro;
			this.pbFtp1.Location = new System.Drawing.Point(447, 24);
			this.pbFtp1.Name = "pbFtp1";
			this.pbFtp1.Size = new System.Drawing.Size(35, 31);
			this.pbFtp1.TabIndex = 28;
			this.pbFtp1.TabStop = false;
			// 
			// pbFtp2
			// 
			this.pbFtp2.Image = global::TimerFTP.Properties.Resources.tokei_2_kuro;
			this.pbFtp2.Location = new System.Drawing.Point(518, 24);
			this.pbFtp2.Name = "pbFtp2";
			this.pbFtp2.Size = new System.Drawing.Size(35, 31);
			this.pbFtp2.TabIndex = 29;
			this.pbFtp2.TabStop = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = global::TimerFTP.Properties.Resources.tokei_3_aka;
			this.pictureBox3.Location = new System.Drawing.Point(590, 24);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(35, 31);
			this.pictureBox3.TabIndex = 30;
			this.pictureBox3.TabStop = false;
			// 
			// lbl_ftp1
			// 
			this.lbl_ftp1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lbl_ftp1.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_ftp1.Location = new System.Drawing.Point(430, 57);
			this.lbl_ftp1.Name = "lbl_ftp1";
			this.lbl_ftp1.Size = new System.Drawing.Size(68, 11);
			this.lbl_ftp1.TabIndex = 31;
			this.lbl_ftp1.Text = "FTP１";
			this.lbl_ftp1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_ftp2
			// 
			this.lbl_ftp2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lbl_ftp2.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_ftp2.Location = new System.Drawing.Point(504, 57);
			this.lbl_ftp2.Name = "lbl_ftp2";
			this.lbl_ftp2.Size = new System.Drawing.Size(68, 11);
			this.lbl_ftp2.TabIndex = 32;
			this.lbl_ftp2.Text = "FTP２";
			this.lbl_ftp2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_ftp3
			// 
			this.lbl_ftp3.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lbl_ftp3.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_ftp3.Location = new System.Drawing.Point(577, 57);
			this.lbl_ftp3.Name = "lbl_ftp3";
			this.lbl_ftp3.Size = new System.Drawing.Size(68, 11);
			this.lbl_ftp3.TabIndex = 33;
			this.lbl_ftp3.Text = "FTP３";
			this.lbl_ftp3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// F_main
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(675, 492);
			this.Controls.Add(this.lbl_ftp3);
			this.Controls.Add(this.lbl_ftp2);
			this.Controls.Add(this.lbl_ftp1);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.pbFtp2);
			this.Controls.Add(this.pbFtp1);
			this.Controls.Add(this.btn_touroku);
			this.Controls.Add(this.tb_midasi);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dateComboBox);
			this.Controls.Add(this.lbl1);
			this.Controls.Add(this.lbl3);
			this.Controls.Add(this.pbFtp);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.TaskListView);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "F_main";
			this.Text = "ロボタイマーライト（FTPのみ）";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.main_F_FormClosing);
			this.Load += new System.EventHandler(this.main_F_Load);
			this.Click += new System.EventHandler(this.main_F_Click);
			this.Resize += new System.EventHandler(this.main_F_Resize);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ListViewContext.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbFtp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbFtp1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbFtp2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem P_SettingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem P_LogViewToolStripMenuItem;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ListView TaskListView;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ToolStripStatusLabel ClockStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel LoginStatusLabel;
		private System.Windows.Forms.ContextMenuStrip ListViewContext;
		private System.Windows.Forms.ToolStripMenuItem AddToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem RemoveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem OpenToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator separator1;
		private System.Windows.Forms.ToolStripMenuItem C_SettingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem AddStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem QuitToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem EtcToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem LicenseToolStripMenuItem;
		private System.Windows.Forms.ComboBox dateComboBox;
		private System.Windows.Forms.Label lbl1;
		private System.Windows.Forms.Label lbl3;
		private System.Windows.Forms.PictureBox pbFtp;
		private System.Windows.Forms.ToolStripMenuItem RanMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem mail設定ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 表示切替ToolStripMenuItem;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ImageList imageList16;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tb_midasi;
		private System.Windows.Forms.Button btn_touroku;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem vertion情報ToolStripMenuItem;
		private System.Windows.Forms.PictureBox pbFtp1;
		private System.Windows.Forms.PictureBox pbFtp2;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.Label lbl_ftp1;
		private System.Windows.Forms.Label lbl_ftp2;
		private System.Windows.Forms.Label lbl_ftp3;
	}
}
