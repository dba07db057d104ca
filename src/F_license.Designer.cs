namespace TimerFTP
{
    partial class F_license
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合 true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHeader1 = new System.Windows.Forms.Label();
            this.lblHeader2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblLicenseDate = new System.Windows.Forms.Label();
            this.lblLicenseName = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnChange = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeader1
            // 
            this.lblHeader1.AutoSize = true;
            this.lblHeader1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeader1.Location = new System.Drawing.Point(3, 0);
            this.lblHeader1.Name = "lblHeader1";
            this.lblHeader1.Size = new System.Drawing.Size(104, 21);
            this.lblHeader1.TabIndex = 0;
            this.lblHeader1.Text = "ライセンス有効期限：";
            this.lblHeader1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeader2
            // 
            this.lblHeader2.AutoSize = true;
            this.lblHeader2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeader2.Location = new System.Drawing.Point(3, 21);
            this.lblHeader2.Name = "lblHeader2";
            this.lblHeader2.Size = new System.Drawing.Size(104, 27);
            this.lblHeader2.TabIndex = 1;
            this.lblHeader2.Text = "登録ライセンスキー：";
            this.lblHeader2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45.4918F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 54.5082F));
            this.tableLayoutPanel1.Controls.Add(this.lblHeader1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblHeader2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblLicenseDate, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblLicenseName, 1, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45.83333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 54.16667F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(244, 48);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // lblLicenseDate
            // 
            this.lblLicenseDate.AutoSize = true;
            this.lblLicenseDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLicenseDate.Location = new System.Drawing.Point(113, 0);
            this.lblLicenseDate.Name = "lblLicenseDate";
            this.lblLicenseDate.Size = new System.Drawing.Size(128, 21);
            this.lblLicenseDate.TabIndex = 2;
            this.lblLicenseDate.Text = "XXXX/XX/XX 23:59:59";
            this.lblLicenseDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLicenseName
            // 
            this.lblLicenseName.AutoSize = true;
            this.lblLicenseName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLicenseName.Location = new System.Drawing.Point(113, 21);
            this.lblLicenseName.Name = "lblLicenseName";
            this.lblLicenseName.Size = new System.Drawing.Size(128, 27);
            this.lblLicenseName.TabIndex = 3;
            this.lblLicenseName.Text = "XXXXXXXXXXXXXXX";
            this.lblLicenseName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(64, 69);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(50, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "確認";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnChange
            // 
            this.btnChange.Enabled = false;
            this.btnChange.Location = new System.Drawing.Point(135, 69);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(50, 23);
            this.btnChange.TabIndex = 4;
            this.btnChange.Text = "更新";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // F_license
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(259, 101);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "license_F";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ライセンス情報";
            this.Load += new System.EventHandler(this.license_F_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblHeader1;
        private System.Windows.Forms.Label lblHeader2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblLicenseDate;
        private System.Windows.Forms.Label lblLicenseName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnChange;
    }
}
