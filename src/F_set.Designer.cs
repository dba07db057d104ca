namespace TimerFTP
{
    partial class F_set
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_account = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_pass = new System.Windows.Forms.TextBox();
            this.cb_gold = new System.Windows.Forms.CheckBox();
            this.cb_upload = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label_ftp1 = new System.Windows.Forms.Label();
            this.tb_name1 = new System.Windows.Forms.TextBox();
            this.tb_address1 = new System.Windows.Forms.TextBox();
            this.tb_user1 = new System.Windows.Forms.TextBox();
            this.tb_pass1 = new System.Windows.Forms.TextBox();
            this.cb_passive1 = new System.Windows.Forms.CheckBox();
            this.label_ftp2 = new System.Windows.Forms.Label();
            this.tb_name2 = new System.Windows.Forms.TextBox();
            this.tb_address2 = new System.Windows.Forms.TextBox();
            this.tb_user2 = new System.Windows.Forms.TextBox();
            this.tb_pass2 = new System.Windows.Forms.TextBox();
            this.cb_passive2 = new System.Windows.Forms.CheckBox();
            this.label_ftp3 = new System.Windows.Forms.Label();
            this.tb_name3 = new System.Windows.Forms.TextBox();
            this.tb_address3 = new System.Windows.Forms.TextBox();
            this.tb_user3 = new System.Windows.Forms.TextBox();
            this.tb_pass3 = new System.Windows.Forms.TextBox();
            this.cb_passive3 = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cb_upload);
            this.groupBox1.Controls.Add(this.cb_gold);
            this.groupBox1.Controls.Add(this.tb_pass);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.tb_account);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(560, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "楽天FTP";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "アカウント";
            // 
            // tb_account
            // 
            this.tb_account.Location = new System.Drawing.Point(90, 21);
            this.tb_account.Name = "tb_account";
            this.tb_account.Size = new System.Drawing.Size(150, 19);
            this.tb_account.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(260, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "パスワード";
            // 
            // tb_pass
            // 
            this.tb_pass.Location = new System.Drawing.Point(330, 21);
            this.tb_pass.Name = "tb_pass";
            this.tb_pass.PasswordChar = '*';
            this.tb_pass.Size = new System.Drawing.Size(150, 19);
            this.tb_pass.TabIndex = 3;
            // 
            // cb_gold
            // 
            this.cb_gold.AutoSize = true;
            this.cb_gold.Location = new System.Drawing.Point(17, 50);
            this.cb_gold.Name = "cb_gold";
            this.cb_gold.Size = new System.Drawing.Size(190, 16);
            this.cb_gold.TabIndex = 4;
            this.cb_gold.Text = "楽天GOLDサーバーに接続する";
            this.cb_gold.UseVisualStyleBackColor = true;
            // 
            // cb_upload
            // 
            this.cb_upload.AutoSize = true;
            this.cb_upload.Location = new System.Drawing.Point(17, 72);
            this.cb_upload.Name = "cb_upload";
            this.cb_upload.Size = new System.Drawing.Size(220, 16);
            this.cb_upload.TabIndex = 5;
            this.cb_upload.Text = "商品一括編集用サーバーに接続する";
            this.cb_upload.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cb_passive3);
            this.groupBox2.Controls.Add(this.tb_pass3);
            this.groupBox2.Controls.Add(this.tb_user3);
            this.groupBox2.Controls.Add(this.tb_address3);
            this.groupBox2.Controls.Add(this.tb_name3);
            this.groupBox2.Controls.Add(this.label_ftp3);
            this.groupBox2.Controls.Add(this.cb_passive2);
            this.groupBox2.Controls.Add(this.tb_pass2);
            this.groupBox2.Controls.Add(this.tb_user2);
            this.groupBox2.Controls.Add(this.tb_address2);
            this.groupBox2.Controls.Add(this.tb_name2);
            this.groupBox2.Controls.Add(this.label_ftp2);
            this.groupBox2.Controls.Add(this.cb_passive1);
            this.groupBox2.Controls.Add(this.tb_pass1);
            this.groupBox2.Controls.Add(this.tb_user1);
            this.groupBox2.Controls.Add(this.tb_address1);
            this.groupBox2.Controls.Add(this.tb_name1);
            this.groupBox2.Controls.Add(this.label_ftp1);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(12, 122);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(560, 130);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "その他FTP";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(60, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "名前";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(170, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "アドレス(ホスト:ポート)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(290, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "ユーザー名";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(400, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 12);
            this.label6.TabIndex = 3;
            this.label6.Text = "パスワード";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(505, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 4;
            this.label7.Text = "パッシブ";
            // 
            // label_ftp1
            // 
            this.label_ftp1.AutoSize = true;
            this.label_ftp1.Location = new System.Drawing.Point(12, 39);
            this.label_ftp1.Name = "label_ftp1";
            this.label_ftp1.Size = new System.Drawing.Size(35, 12);
            this.label_ftp1.TabIndex = 5;
            this.label_ftp1.Text = "FTP１";
            // 
            // tb_name1
            // 
            this.tb_name1.Location = new System.Drawing.Point(60, 36);
            this.tb_name1.Name = "tb_name1";
            this.tb_name1.Size = new System.Drawing.Size(100, 19);
            this.tb_name1.TabIndex = 6;
            // 
            // tb_address1
            // 
            this.tb_address1.Location = new System.Drawing.Point(170, 36);
            this.tb_address1.Name = "tb_address1";
            this.tb_address1.Size = new System.Drawing.Size(110, 19);
            this.tb_address1.TabIndex = 7;
            // 
            // tb_user1
            // 
            this.tb_user1.Location = new System.Drawing.Point(290, 36);
            this.tb_user1.Name = "tb_user1";
            this.tb_user1.Size = new System.Drawing.Size(100, 19);
            this.tb_user1.TabIndex = 8;
            // 
            // tb_pass1
            // 
            this.tb_pass1.Location = new System.Drawing.Point(400, 36);
            this.tb_pass1.Name = "tb_pass1";
            this.tb_pass1.PasswordChar = '*';
            this.tb_pass1.Size = new System.Drawing.Size(95, 19);
            this.tb_pass1.TabIndex = 9;
            // 
            // cb_passive1
            // 
            this.cb_passive1.AutoSize = true;
            this.cb_passive1.Location = new System.Drawing.Point(515, 39);
            this.cb_passive1.Name = "cb_passive1";
            this.cb_passive1.Size = new System.Drawing.Size(15, 14);
            this.cb_passive1.TabIndex = 10;
            this.cb_passive1.UseVisualStyleBackColor = true;
            // 
            // label_ftp2
            // 
            this.label_ftp2.AutoSize = true;
            this.label_ftp2.Location = new System.Drawing.Point(12, 69);
            this.label_ftp2.Name = "label_ftp2";
            this.label_ftp2.Size = new System.Drawing.Size(35, 12);
            this.label_ftp2.TabIndex = 11;
            this.label_ftp2.Text = "FTP２";
            // 
            // tb_name2
            // 
            this.tb_name2.Location = new System.Drawing.Point(60, 66);
            this.tb_name2.Name = "tb_name2";
            this.tb_name2.Size = new System.Drawing.Size(100, 19);
            this.tb_name2.TabIndex = 12;
            // 
            // tb_address2
            // 
            this.tb_address2.Location = new System.Drawing.Point(170, 66);
            this.tb_address2.Name = "tb_address2";
            this.tb_address2.Size = new System.Drawing.Size(110, 19);
            this.tb_address2.TabIndex = 13;
            // 
            // tb_user2
            // 
            this.tb_user2.Location = new System.Drawing.Point(290, 66);
            this.tb_user2.Name = "tb_user2";
            this.tb_user2.Size = new System.Drawing.Size(100, 19);
            this.tb_user2.TabIndex = 14;
            // 
            // tb_pass2
            // 
            this.tb_pass2.Location = new System.Drawing.Point(400, 66);
            this.tb_pass2.Name = "tb_pass2";
            this.tb_pass2.PasswordChar = '*';
            this.tb_pass2.Size = new System.Drawing.Size(95, 19);
            this.tb_pass2.TabIndex = 15;
            // 
            // cb_passive2
            // 
            this.cb_passive2.AutoSize = true;
            this.cb_passive2.Location = new System.Drawing.Point(515, 69);
            this.cb_passive2.Name = "cb_passive2";
            this.cb_passive2.Size = new System.Drawing.Size(15, 14);
            this.cb_passive2.TabIndex = 16;
            this.cb_passive2.UseVisualStyleBackColor = true;
            // 
            // label_ftp3
            // 
            this.label_ftp3.AutoSize = true;
            this.label_ftp3.Location = new System.Drawing.Point(12, 99);
            this.label_ftp3.Name = "label_ftp3";
            this.label_ftp3.Size = new System.Drawing.Size(35, 12);
            this.label_ftp3.TabIndex = 17;
            this.label_ftp3.Text = "FTP３";
            // 
            // tb_name3
            // 
            this.tb_name3.Location = new System.Drawing.Point(60, 96);
            this.tb_name3.Name = "tb_name3";
            this.tb_name3.Size = new System.Drawing.Size(100, 19);
            this.tb_name3.TabIndex = 18;
            // 
            // tb_address3
            // 
            this.tb_address3.Location = new System.Drawing.Point(170, 96);
            this.tb_address3.Name = "tb_address3";
            this.tb_address3.Size = new System.Drawing.Size(110, 19);
            this.tb_address3.TabIndex = 19;
            // 
            // tb_user3
            // 
            this.tb_user3.Location = new System.Drawing.Point(290, 96);
            this.tb_user3.Name = "tb_user3";
            this.tb_user3.Size = new System.Drawing.Size(100, 19);
            this.tb_user3.TabIndex = 20;
            // 
            // tb_pass3
            // 
            this.tb_pass3.Location = new System.Drawing.Point(400, 96);
            this.tb_pass3.Name = "tb_pass3";
            this.tb_pass3.PasswordChar = '*';
            this.tb_pass3.Size = new System.Drawing.Size(95, 19);
            this.tb_pass3.TabIndex = 21;
            // 
            // cb_passive3
            // 
            this.cb_passive3.AutoSize = true;
            this.cb_passive3.Location = new System.Drawing.Point(515, 99);
            this.cb_passive3.Name = "cb_passive3";
            this.cb_passive3.Size = new System.Drawing.Size(15, 14);
            this.cb_passive3.TabIndex = 22;
            this.cb_passive3.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(416, 262);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(497, 262);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // F_set
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 297);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_set";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定";
            this.VisibleChanged += new System.EventHandler(this.set_F_VisibleChanged);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_account;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_pass;
        private System.Windows.Forms.CheckBox cb_gold;
        private System.Windows.Forms.CheckBox cb_upload;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label_ftp1;
        private System.Windows.Forms.TextBox tb_name1;
        private System.Windows.Forms.TextBox tb_address1;
        private System.Windows.Forms.TextBox tb_user1;
        private System.Windows.Forms.TextBox tb_pass1;
        private System.Windows.Forms.CheckBox cb_passive1;
        private System.Windows.Forms.Label label_ftp2;
        private System.Windows.Forms.TextBox tb_name2;
        private System.Windows.Forms.TextBox tb_address2;
        private System.Windows.Forms.TextBox tb_user2;
        private System.Windows.Forms.TextBox tb_pass2;
        private System.Windows.Forms.CheckBox cb_passive2;
        private System.Windows.Forms.Label label_ftp3;
        private System.Windows.Forms.TextBox tb_name3;
        private System.Windows.Forms.TextBox tb_address3;
        private System.Windows.Forms.TextBox tb_user3;
        private System.Windows.Forms.TextBox tb_pass3;
        private System.Windows.Forms.CheckBox cb_passive3;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
