/*
 * Shows the FTP tasks scheduled for one date and time in a grid and lets the user delete the
 * checked ones. The constructor stores the date and time parts and records the starting sizes of
 * the form and grid. On load, DataBind reads rows from TaskControl using the joined date and time
 * as the key and copies them into data_t, adding a hidden column with each row's source index. The
 * delete button passes those indexes back to TaskControl with the same key, then either rebuilds
 * the grid or closes the form when nothing is left. Resizing stretches the grid by however much
 * the form has grown.
 */
namespace TimerFTP
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class F_confirm_F : Form
    {
        private IContainer components = null;
        /// <summary>
        /// The date and time parts given to the constructor; joined together they form the key for
        /// both GetFTPData and RemoveFTPData, so reading and deleting address the same schedule
        /// slot.
        /// </summary>
        private string datestring = "";
        private string timestring = "";
        private TaskControl taskctrl = new TaskControl();
        private ftp_common f_common = new ftp_common();
        /// <summary>
        /// The grid's data source, replaced on every DataBind; btnDelete_Click reads the check
        /// states from it, so it must be the table that is currently bound.
        /// </summary>
        private DataTable data_t = new DataTable();
        private DataGridView FtpDataGridView;
        private Button btnDelete;

        /// <summary>
        /// The form and grid bounds captured once in the constructor; Resize measures growth
        /// against these, not against the previous size.
        /// </summary>
        private Rectangle recThisForm;
        private Rectangle recDGV;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //コンポーネント デザイナのサポートに必要なメソッドです。
        //このメソッドの内容をコードエディターで変更しないでください。

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.FtpDataGridView = new System.Windows.Forms.DataGridView();
            this.btnDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.FtpDataGridView)).BeginInit();
            this.SuspendLayout();

            this.FtpDataGridView.AllowUserToAddRows = false;
            this.FtpDataGridView.AllowUserToDeleteRows = false;
            this.FtpDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.FtpDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.FtpDataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.FtpDataGridView.Location = new System.Drawing.Point(15, 41);
            this.FtpDataGridView.Name = "FtpDataGridView";
            this.FtpDataGridView.RowTemplate.Height = 21;
            this.FtpDataGridView.Size = new System.Drawing.Size(920, 395);
            this.FtpDataGridView.TabIndex = 14;

            this.btnDelete.Location = new System.Drawing.Point(15, 12);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(141, 23);
            this.btnDelete.TabIndex = 15;
            this.btnDelete.Text = "選択した予定を削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            //
            // confirm_F_F
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(942, 448);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.FtpDataGridView);
            this.Name = "confirm_F_F";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FTPの実行予定";
            this.Load += new System.EventHandler(this.confirm_F_F_Load);
            this.Click += new System.EventHandler(this.confirm_F_F_Click);
            this.Resize += new System.EventHandler(this.confirm_F_F_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.FtpDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        public F_confirm_F(string strDate, string strTime)
        {
            InitializeComponent();
            datestring = strDate;
            timestring = strTime;
            // Takes characters 5-6 and 7-8 of strDate and the first four characters of strTime as
            // two pairs; shorter strings make Substring throw, so the constructor needs
            // full-length values.
            this.Text = this.Text + " >> " + strDate.Substring(4, 2) + "/" + strDate.Substring(6, 2) + " " + strTime.Substring(0, 2) + ":" + strTime.Substring(2, 2);

            // Runs after InitializeComponent so that the designed form and grid sizes are the ones
            // recorded.
            getInitialPartsSize();
        }

        private void confirm_F_F_Load(object sender, EventArgs e)
        {
            DataBind();


        }
        private void DataBind()
        {
            DataTable iTable = taskctrl.GetFTPData(datestring + timestring);

            // A fresh table on each call, so a rebind after a deletion drops the old rows and
            // check marks.
            data_t = new DataTable();
            data_t.Columns.Add("削除", System.Type.GetType("System.Boolean"));
            data_t.Columns.Add("#", System.Type.GetType("System.Int32"));
            data_t.Columns.Add("種類", System.Type.GetType("System.String"));
            data_t.Columns.Add("サーバーのディレクトリ", System.Type.GetType("System.String"));
            data_t.Columns.Add("アップロードファイル", System.Type.GetType("System.String"));
            data_t.Columns.Add("新規フォルダ名", System.Type.GetType("System.String"));
            data_t.Columns.Add("削除ファイル(フォルダ名)", System.Type.GetType("System.String"));
            data_t.Columns.Add("変更前ファイル名", System.Type.GetType("System.String"));
            data_t.Columns.Add("変更後ファイル名", System.Type.GetType("System.String"));
            // Holds the zero-based position of the row in iTable; it is hidden and is the index
            // btnDelete_Click passes to RemoveFTPData, while # shows the same position plus one.
            data_t.Columns.Add("i", System.Type.GetType("System.Int32"));

            int iType;
            int ftp_no;

            for (int i = 0; i < iTable.Rows.Count; i++)
            {

                DataRow NewRow = data_t.NewRow();
                NewRow["#"] = i + 1;
                NewRow["削除"] = false;
                iType = int.Parse(iTable.Rows[i]["type"].ToString());
                // Codes of 100 and above pack the FTP number and an operation: for 371, ftp_no is
                // 3 and the operation is 71, which shows as "3:file削除". Operations outside 70-74
                // leave 種類 empty.
                if (iType < 100)
                    NewRow["種類"] = f_common.GetFTPTYPEName(iType);
                else
                {
                    ftp_no = iType / 100;
                    iType = iType % 100;
                    switch (iType)
                    {
                        case ftp_common.FTP_TYPE_UPLOAD:
                            NewRow["種類"] = ftp_no.ToString() + ":fileアップロード";
                            break;
                        case ftp_common.FTP_TYPE_FILEDELETE:
                            NewRow["種類"] = ftp_no.ToString() + ":file削除";
                            break;
                        case ftp_common.FTP_TYPE_DIRDELETE:
                            NewRow["種類"] = ftp_no.ToString() + ":file削除";
                            break;
                        case ftp_common.FTP_TYPE_MAKEDIR:
                            NewRow["種類"] = ftp_no.ToString() + ":file作成";
                            break;
                        case ftp_common.FTP_TYPE_RENAME:
                            NewRow["種類"] = ftp_no.ToString() + ":file名変更";
                            break;
                    }
                }
                NewRow["サーバーのディレクトリ"] = iTable.Rows[i]["ser_dir"];
                NewRow["アップロードファイル"] = iTable.Rows[i]["up_file"];
                NewRow["新規フォルダ名"] = iTable.Rows[i]["new_dir"];
                NewRow["削除ファイル(フォルダ名)"] = iTable.Rows[i]["del"];
                NewRow["変更前ファイル名"] = iTable.Rows[i]["rename_old"];
                NewRow["変更後ファイル名"] = iTable.Rows[i]["rename_new"];
                NewRow["i"] = i;

                data_t.Rows.Add(NewRow);
            }
            iTable.Dispose();
            FtpDataGridView.DataSource = data_t;
            // Column indexes follow the order in which the columns were added: 0 is the check box,
            // the only editable column; 0 to 3 are frozen so they stay in view while the wide path
            // columns scroll; 9 is the hidden index.
            FtpDataGridView.Columns[0].Frozen = true;
            FtpDataGridView.Columns[0].Width = 45;
            FtpDataGridView.Columns[1].Frozen = true;
            FtpDataGridView.Columns[1].ReadOnly = true;
            FtpDataGridView.Columns[1].Width = 30;
            FtpDataGridView.Columns[2].Frozen = true;
            FtpDataGridView.Columns[2].ReadOnly = true;
            FtpDataGridView.Columns[2].Width = 200;
            FtpDataGridView.Columns[3].Frozen = true;
            FtpDataGridView.Columns[3].ReadOnly = true;
            FtpDataGridView.Columns[3].Width = 190;
            FtpDataGridView.Columns[3].DividerWidth = 2;
            FtpDataGridView.Columns[4].ReadOnly = true;
            FtpDataGridView.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            FtpDataGridView.Columns[5].ReadOnly = true;
            FtpDataGridView.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            FtpDataGridView.Columns[6].ReadOnly = true;
            FtpDataGridView.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            FtpDataGridView.Columns[7].ReadOnly = true;
            FtpDataGridView.Columns[7].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            FtpDataGridView.Columns[8].ReadOnly = true;
            FtpDataGridView.Columns[8].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            FtpDataGridView.Columns[9].Visible = false;


        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            List<int> removelist = new List<int>();
            bool all = false;
            foreach (DataRow row in data_t.Rows)
            {
                // A checked Boolean cell gives "True", which is uppercased here to match.
                if (row["削除"].ToString().ToUpper() == "TRUE") removelist.Add(int.Parse(row["i"].ToString()));
            }
            if (removelist.Count == 0)
            {
                MessageBox.Show("予定が選択されていません", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (System.Windows.Forms.DialogResult.Cancel == MessageBox.Show("選択した予定を削除しますか？", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                    return;

                int i;
                // Compared before anything is deleted: when every row is checked, nothing will
                // remain to show, so the form closes instead of rebinding.
                if (data_t.Rows.Count == removelist.Count) all = true;

                // Indexes were collected in ascending order, so reversing removes the highest
                // first: checks on rows 1 and 3 remove 3 and then 1. If a removal moves later
                // entries down, the indexes still pending keep pointing at the intended entries.
                removelist.Reverse();
                for (i = 0; i < removelist.Count; i++)
                {
                    taskctrl.RemoveFTPData(datestring + timestring, removelist[i]);
                }
                MessageBox.Show("選択した予定を削除しました", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (all)
                {
                    this.Close();
                }
                else
                {
                    // Reloads from TaskControl, which renumbers the hidden index for the entries
                    // that remain.
                    this.DataBind();
                }

            }

        }

        private void confirm_F_F_Resize(object sender, EventArgs e)
        {
            // Growth is measured relative to the starting form size: a form made 100 wider gives a
            // grid width of 920 + 100 = 1020.
            int w = this.Width - recThisForm.Width;
            int h = this.Height - recThisForm.Height;

            // The grid never shrinks below its designed size; narrowing the form under its
            // starting width leaves the grid at its recorded width.
            if (w > 0)
            {
                FtpDataGridView.Width = recDGV.Width + w;
            }
            else
            {
                FtpDataGridView.Width = recDGV.Width;
            }

            if (h > 0)
            {
                FtpDataGridView.Height = recDGV.Height + h;
            }
            else
            {
                FtpDataGridView.Height = recDGV.Height;
            }
        }

        private void getInitialPartsSize()
        {
            //-----コントロールのサイズ・位置を記憶-----//

            //記憶:この画面のサイズ・位置
            recThisForm = new Rectangle(this.Location, this.Size);
            //記憶:対象のコントロールのサイズ・位置
            recDGV = new Rectangle(FtpDataGridView.Location, FtpDataGridView.Size);

        }

        private void confirm_F_F_Click(object sender, EventArgs e)
        {
            // Clicking the form outside the grid clears the grid's current cell, so no cell stays
            // highlighted.
            FtpDataGridView.CurrentCell = null;
        }
    }
}
