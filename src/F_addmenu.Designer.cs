namespace TimerFTP
{
    partial class F_addmenu
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_date = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nud_hour = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nud_minute = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rb_ftp = new System.Windows.Forms.RadioButton();
            this.rb_ftp1 = new System.Windows.Forms.RadioButton();
            this.rb_ftp2 = new System.Windows.Forms.RadioButton();
            this.rb_ftp3 = new System.Windows.Forms.RadioButton();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_hour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_minute)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "実行日：";
            // 
            // lbl_date
            // 
            this.lbl_date.AutoSize = true;
            this.lbl_date.Location = new System.Drawing.Point(80, 15);
            this.lbl_date.Name = "lbl_date";
            this.lbl_date.Size = new System.Drawing.Size(65, 12);
            this.lbl_date.TabIndex = 1;
            this.lbl_date.Text = "yyyy/MM/dd";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "時刻：";
            // 
            // nud_hour
            // 
            this.nud_hour.Location = new System.Drawing.Point(80, 42);
            this.nud_hour.Name = "nud_hour";
            this.nud_hour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nud_hour.Size = new System.Drawing.Size(45, 19);
            this.nud_hour.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(129, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = ":";
            // 
            // nud_minute
            // 
            this.nud_minute.Location = new System.Drawing.Point(144, 42);
            this.nud_minute.Name = "nud_minute";
            this.nud_minute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nud_minute.Size = new System.Drawing.Size(45, 19);
            this.nud_minute.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rb_ftp3);
            this.groupBox1.Controls.Add(this.rb_ftp2);
            this.groupBox1.Controls.Add(this.rb_ftp1);
            this.groupBox1.Controls.Add(this.rb_ftp);
            this.groupBox1.Location = new System.Drawing.Point(14, 74);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(250, 120);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "サーバー";
            // 
            // rb_ftp
            // 
            this.rb_ftp.AutoSize = true;
            this.rb_ftp.Checked = true;
            this.rb_ftp.Location = new System.Drawing.Point(15, 20);
            this.rb_ftp.Name = "rb_ftp";
            this.rb_ftp.Size = new System.Drawing.Size(170, 16);
            this.rb_ftp.TabIndex = 0;
            this.rb_ftp.TabStop = true;
            this.rb_ftp.Text = "楽天FTP（商品一括編集）";
            this.rb_ftp.UseVisualStyleBackColor = true;
            // 
            // rb_ftp1
            // 
            this.rb_ftp1.AutoSize = true;
            this.rb_ftp1.Location = new System.Drawing.Point(15, 43);
            this.rb_ftp1.Name = "rb_ftp1";
            this.rb_ftp1.Size = new System.Drawing.Size(50, 16);
            this.rb_ftp1.TabIndex = 1;
            this.rb_ftp1.Text = "FTP１";
            this.rb_ftp1.UseVisualStyleBackColor = true;
            // 
            // rb_ftp2
            // 
            this.rb_ftp2.AutoSize = true;
            this.rb_ftp2.Location = new System.Drawing.Point(15, 66);
            this.rb_ftp2.Name = "rb_ftp2";
            this.rb_ftp2.Size = new System.Drawing.Size(50, 16);
            this.rb_ftp2.TabIndex = 2;
            this.rb_ftp2.Text = "FTP２";
            this.rb_ftp2.UseVisualStyleBackColor = true;
            // 
            // rb_ftp3
            // 
            this.rb_ftp3.AutoSize = true;
            this.rb_ftp3.Location = new System.Drawing.Point(15, 89);
            this.rb_ftp3.Name = "rb_ftp3";
            this.rb_ftp3.Size = new System.Drawing.Size(50, 16);
            this.rb_ftp3.TabIndex = 3;
            this.rb_ftp3.Text = "FTP３";
            this.rb_ftp3.UseVisualStyleBackColor = true;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(108, 206);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 7;
            this.btnNext.Text = "次へ";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(189, 206);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // F_addmenu
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(278, 241);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.nud_minute);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nud_hour);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbl_date);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_addmenu";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "予定追加";
            this.Load += new System.EventHandler(this.addmenu_F_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_hour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_minute)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_date;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nud_hour;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nud_minute;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rb_ftp;
        private System.Windows.Forms.RadioButton rb_ftp1;
        private System.Windows.Forms.RadioButton rb_ftp2;
        private System.Windows.Forms.RadioButton rb_ftp3;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnCancel;
    }
}
