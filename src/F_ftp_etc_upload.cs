/*
 * A dialog for browsing one FTP server's folders and queueing upload, make-folder, rename and
 * delete jobs for a planned moment instead of running them at once. The constructor splits a
 * semicolon-separated info string into the root URL and the FtpControl arguments. Showing the form
 * lists the root, and double-clicks move the shared currentdir down or up before relisting. Each
 * menu action builds an eight-slot list, with the remote folder always in slot 2, and hands it to
 * TaskControl.WriteFTP keyed by the date and time strings plus num_no. Resizing stretches the
 * controls against sizes captured right after InitializeComponent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonSettings;

namespace TimerFTP
{
    public class F_ftp_etc_upload : System.Windows.Forms.Form
    {
        FtpControl ftp;
        TaskControl taskctrl = new TaskControl();        
        ftp_common f_common = new ftp_common();
        CommonSetting set = new CommonSetting();
        
        /// <summary>
        /// Either empty for the server root or a relative path ending in "/", such as "a/b/";
        /// navigation and every queued job rely on that trailing slash.
        /// </summary>
        string currentdir = ""; // リストビューのファイル、フォルダの位置を示す
        string datestring = "", timestring = "";
        /// <summary>
        /// One-slot buffer handed to F_inputbox; the rename and make-folder handlers read element 0
        /// after the box returns OK.
        /// </summary>
        string[] sub_filename = {""};
        /// <summary>
        /// Fields of the info string: index 0 is a display name, index 1 the host, indexes 2 and 3
        /// go to FtpControl, and index 4 is an optional flag.
        /// </summary>
        string[] _word = null;
        /// <summary>
        /// Designer-time bounds of the form, URL box and list, captured once and used as the base
        /// for every resize.
        /// </summary>
        Rectangle recThisForm, recUrlTB, recList;
        string ftp_root = "", num_no = "";

        #region VisualStudio デザイナで生成されたコード

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblUrl;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox UrlTextBox;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem FileUploadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MakeFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RenameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_ftp_etc_upload));
            this.lblUrl = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.FileUploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MakeFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RenameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.UrlTextBox = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblUrl
            // 
            this.lblUrl.AutoSize = true;
            this.lblUrl.Location = new System.Drawing.Point(13, 17);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(27, 12);
            this.lblUrl.TabIndex = 7;
            this.lblUrl.Text = "URL";
            // 
            // listView1
            // 
            this.listView1.ContextMenuStrip = this.contextMenuStrip1;
            this.listView1.Location = new System.Drawing.Point(15, 82);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(539, 175);
            this.listView1.TabIndex = 5;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.List;
            this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileUploadToolStripMenuItem,
            this.MakeFolderToolStripMenuItem,
            this.RenameToolStripMenuItem,
            this.DeleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(167, 92);
            this.contextMenuStrip1.Opened += new System.EventHandler(this.contextMenuStrip1_Opened);
            // 
            // FileUploadToolStripMenuItem
            // 
            this.FileUploadToolStripMenuItem.Name = "FileUploadToolStripMenuItem";
            this.FileUploadToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.FileUploadToolStripMenuItem.Text = "ファイルをアップロード";
            this.FileUploadToolStripMenuItem.Click += new System.EventHandler(this.FileUploadToolStripMenuItem_Click);
            // 
            // MakeFolderToolStripMenuItem
            // 
            this.MakeFolderToolStripMenuItem.Name = "MakeFolderToolStripMenuItem";
            this.MakeFolderToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.MakeFolderToolStripMenuItem.Text = "フォルダ作成";
            this.MakeFolderToolStripMenuItem.Click += new System.EventHandler(this.MakeFolderToolStripMenuItem_Click);
            // 
            // RenameToolStripMenuItem
            // 
            this.RenameToolStripMenuItem.Name = "RenameToolStripMenuItem";
            this.RenameToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.RenameToolStripMenuItem.Text = "名前の変更";
            this.RenameToolStripMenuItem.Click += new System.EventHandler(this.RenameToolStripMenuItem_Click);
            // 
            // DeleteToolStripMenuItem
            // 
            this.DeleteToolStripMenuItem.Name = "DeleteToolStripMenuItem";
            this.DeleteToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.DeleteToolStripMenuItem.Text = "削除登録";
            this.DeleteToolStripMenuItem.Click += new System.EventHandler(this.DeleteToolStripMenuItem_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "ファイル一覧";
            // 
            // UrlTextBox
            // 
            this.UrlTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.UrlTextBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.UrlTextBox.Location = new System.Drawing.Point(15, 32);
            this.UrlTextBox.Name = "UrlTextBox";
            this.UrlTextBox.ReadOnly = true;
            this.UrlTextBox.Size = new System.Drawing.Size(539, 20);
            this.UrlTextBox.TabIndex = 6;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 274);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(569, 22);
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // StatusLabel1
            // 
            this.StatusLabel1.Name = "StatusLabel1";
            this.StatusLabel1.Size = new System.Drawing.Size(273, 17);
            this.StatusLabel1.Text = "ファイル一覧欄内で右クリックするとメニューが表示されます";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "upfolde.png");
            this.imageList1.Images.SetKeyName(1, "Folder.ico");
            this.imageList1.Images.SetKeyName(2, "FileIcon.gif");
            // 
            // F_ftp_etc_upload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(569, 296);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.lblUrl);
            this.Controls.Add(this.UrlTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listView1);
            this.Name = "F_ftp_etc_upload";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "その他FTP";
            this.Shown += new System.EventHandler(this.ftp_etc_upload_Shown);
            this.Resize += new System.EventHandler(this.ftp_etc_upload_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Date must have at least 8 characters and time at least 4, and _info at least 4 fields,
        /// or Substring or the _word indexing throws.
        /// </summary>
        public F_ftp_etc_upload(string date, string time, string _info, string num)
        {
            InitializeComponent();
            datestring = date;
            timestring = time;
            // The title gets date characters 4–5 and 6–7 joined by "/", then time characters 0–1
            // and 2–3 joined by ":".
            this.Text = this.Text + " >> " + date.Substring(4, 2) + "/" + date.Substring(6, 2) + " " + time.Substring(0, 2)
                        + ":" + time.Substring(2, 2);
            // Must follow InitializeComponent so the captured sizes are the designer values.
            getInitialPartsSize();
            _word = _info.Split(';');
            ftp_root = "ftp://" + _word[1] + "/";
            num_no = num;

            // The fifth field counts only when it is exactly "true"; any other text, or no fifth
            // field, passes false.
            if (_word.Length > 4)
            {
                if (_word[4] == "true")
                    ftp = new FtpControl(ftp_root, _word[2], _word[3], true);
                else
                    ftp = new FtpControl(ftp_root, _word[2], _word[3], false);
            }
            else
            {
                ftp = new FtpControl(ftp_root, _word[2], _word[3], false);
            }
        }

        /// <summary>
        /// The listing is loaded on Shown, so the window is already visible while the server is
        /// contacted.
        /// </summary>
        private void ftp_etc_upload_Shown(object sender, System.EventArgs e)
        {
            ListViewRefresh();

            // The server's name takes the place of "その他FTP", so the planned moment stays in the title.
            if (_word[0] == "")
                this.Text = this.Text.Replace("その他FTP", "FTP" + num_no.ToString());
            else
                this.Text = this.Text.Replace("その他FTP", _word[0]);
        }
        #endregion

        #region ListView自体の操作

        /// <summary>
        /// Rebuilds the list for currentdir. It also enables the context menu only when the FTP
        /// control reports a successful login, so a failed connection leaves nothing to queue.
        /// </summary>
        private void ListViewRefresh()
        {
            listView1.Items.Clear();
            UrlTextBox.Text = ftp_root + currentdir;

            DataTable dt = ftp.GetList(currentdir);
            if (ftp.flgLogin)
                contextMenuStrip1.Enabled = true;
            else
                contextMenuStrip1.Enabled = false;


            // A descending sort on the directory column puts folder rows, whose value is "True",
            // ahead of files.
            DataRow[] resultRow = dt.Select("", "ディレクトリ DESC");

            listView1.SmallImageList = this.imageList1;
            
            ListViewItem lvi;
            // The "..." entry appears only below the root. Its up-folder icon index, not its text,
            // is what the double-click handler reacts to.
            if (currentdir != "")
            {
                lvi = new ListViewItem("...");
                lvi.ImageIndex = ftp_common.ICON_TYPE_UPFOLDER;
                listView1.Items.Add(lvi);
            }

            foreach (DataRow row in resultRow)
            {
                lvi = new ListViewItem(row["名前"].ToString());
                if (row["ディレクトリ"].ToString().ToUpper() == "TRUE")
                {
                    // The server's own "." and ".." entries are dropped; the synthetic "..." entry
                    // replaces them.
                    if (row["名前"].ToString() != "." && row["名前"].ToString() != "..")
                    {
                        lvi.ImageIndex = ftp_common.ICON_TYPE_FOLDER;
                        listView1.Items.Add(lvi);
                    }
                }
                else
                {
                    lvi.ImageIndex = ftp_common.ICON_TYPE_FILE;
                    listView1.Items.Add(lvi);
                }
            }
        }

        /// <summary>
        /// Acts on the item's icon index. Double-clicking a file hits the default case and does
        /// nothing.
        /// </summary>
        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListView listView = (ListView)sender;

            if (listView.GetItemAt(e.X, e.Y) != null)
            {
                switch (listView.GetItemAt(e.X, e.Y).ImageIndex)
                {
                    case ftp_common.ICON_TYPE_FOLDER:
                        // For example, "a/" plus folder "b" becomes "a/b/".
                        currentdir = currentdir + listView.GetItemAt(e.X, e.Y).Text + @"/";
                        ListViewRefresh();
                        break;

                    case ftp_common.ICON_TYPE_UPFOLDER:
                        // Trace: "a/b/" loses its slash to give "a/b", the last "/" is at 1, so
                        // the result is "a/". Then "a/" gives "a", no "/" is found, and it returns
                        // to the root "".
                        currentdir = currentdir.Substring(0, currentdir.Length - 1);
                        if (currentdir.LastIndexOf('/') > 0)
                        {
                            currentdir = currentdir.Substring(0, currentdir.LastIndexOf('/')) + "/";
                        }
                        else
                        {
                            currentdir = "";
                        }
                        ListViewRefresh();
                        break;

                    default:
                        break;
                }
            }
        }
        #endregion

        #region ContextMenuStrip1関係

        /// <summary>
        /// Nothing selected shows upload and make-folder. A folder shows delete only, and a file
        /// shows rename and delete. The "..." item leaves every entry hidden.
        /// </summary>
        private void contextMenuStrip1_Opened(object sender, EventArgs e)
        {
            RenameToolStripMenuItem.Visible = false;
            DeleteToolStripMenuItem.Visible = false;
            FileUploadToolStripMenuItem.Visible = true;
            MakeFolderToolStripMenuItem.Visible = true;
            
            if (listView1.SelectedItems.Count > 0)
            {
                FileUploadToolStripMenuItem.Visible = false;
                MakeFolderToolStripMenuItem.Visible = false;
                
                if (listView1.SelectedItems[0].ImageIndex == ftp_common.ICON_TYPE_FOLDER)
                {
                    DeleteToolStripMenuItem.Visible = true;
                }
                if (listView1.SelectedItems[0].ImageIndex == ftp_common.ICON_TYPE_FILE)
                {
                    RenameToolStripMenuItem.Visible = true;
                    DeleteToolStripMenuItem.Visible = true;
                }

            }
        }

        #region Uploadに必要なところ
        /// <summary>
        /// Repeats until the file dialog is cancelled or the user declines to continue. Every file
        /// is queued under the same date-time key.
        /// </summary>
        private void FileUploadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool flg = true;

            while (flg)
            {
                this.openFileDialog1.FileName = "";
                if (DialogResult.OK == this.openFileDialog1.ShowDialog())
                {
                    List<string> list = new List<string>();
                    // Slot 0 is num_no followed by the operation code; the upload puts the remote
                    // folder in slot 2 and the local path in slot 3.
                    list.Add(num_no + ftp_common.FTP_TYPE_UPLOAD.ToString());
                    list.Add("");
                    list.Add(ftp_root + currentdir);
                    list.Add(openFileDialog1.FileName);
                    list.Add("");
                    list.Add("");
                    list.Add("");
                    list.Add("");
                    taskctrl.WriteFTP(datestring + timestring, list, num_no);
                    
                    if (DialogResult.OK == MessageBox.Show("続けて他のファイルをアップロードしますか？",
                                 "登録完了", MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
                        flg = true;
                    else
                        flg = false;
                    
                }
                else
                {
                    flg = false;
                }
            }

        }
        /// <summary>
        /// Opens the input box with the selected name. Slot 6 gets the old name and slot 7 the new
        /// name read from sub_filename[0].
        /// </summary>
        private void RenameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            F_inputbox f_input = new F_inputbox(sub_filename,listView1.SelectedItems[0].Text);

            if (DialogResult.OK == f_input.ShowDialog())
            {
                List<string> list = new List<string>();
                list.Add(num_no + ftp_common.FTP_TYPE_RENAME.ToString());
                list.Add("");
                list.Add(ftp_root + currentdir);
                list.Add("");
                list.Add("");
                list.Add("");
                list.Add(listView1.SelectedItems[0].Text);
                list.Add(sub_filename[0]);
                taskctrl.WriteFTP(datestring + timestring, list, num_no);
                MessageBox.Show("登録しました");
            }
        }

        /// <summary>
        /// Both checks run, but an item has one icon index, so at most one confirmation appears;
        /// "..." matches neither.
        /// </summary>
        private void DeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems[0].ImageIndex == ftp_common.ICON_TYPE_FOLDER)
            {
                if (DialogResult.Yes == MessageBox.Show("選択されたフォルダの削除登録をしますか？", "",
                         MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    DeleteSelection(num_no + ftp_common.FTP_TYPE_DIRDELETE.ToString());
                }
            }


            if (listView1.SelectedItems[0].ImageIndex == ftp_common.ICON_TYPE_FILE)
            {
                if (DialogResult.Yes == MessageBox.Show("選択されたファイルを削除登録をしますか？", "",
                         MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    DeleteSelection(num_no + ftp_common.FTP_TYPE_FILEDELETE.ToString());
                }
            }
        }

        /// <summary>
        /// The type string already includes num_no and the folder or file delete code. The selected
        /// name goes in slot 5.
        /// </summary>
        private void DeleteSelection(string type)
        {
            List<string> list = new List<string>();
            list.Add(type);
            list.Add("");
            list.Add(ftp_root + currentdir);
            list.Add("");
            list.Add("");
            list.Add(listView1.SelectedItems[0].Text);
            list.Add("");
            list.Add("");
            taskctrl.WriteFTP(datestring + timestring, list, num_no);
            MessageBox.Show("登録しました");
        }

        private void MakeFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            F_inputbox f_input = new F_inputbox(sub_filename);
            f_input.Text = "フォルダ名を入力してください";
            
            if (DialogResult.OK == f_input.ShowDialog())
            {
                List<string> list = new List<string>();
                // The new folder name, read from sub_filename[0], goes in slot 4, to be created
                // under the current remote folder.
                list.Add(num_no + ftp_common.FTP_TYPE_MAKEDIR.ToString());
                list.Add("");
                list.Add(ftp_root + currentdir);
                list.Add("");
                list.Add(sub_filename[0]);
                list.Add("");
                list.Add("");
                list.Add("");
                taskctrl.WriteFTP(datestring + timestring, list, num_no);
                MessageBox.Show("登録しました");
            }
        }

        #endregion

        #endregion

        #region サイズ変更関連
        /// <summary>
        /// Changes are measured against the captured designer bounds, not the previous size. For
        /// example, a form 20 px wider than designed widens both the URL box and the list by 20.
        /// </summary>
        private void ftp_etc_upload_Resize(object sender, EventArgs e)
        {
            int changeWidth = this.Width - recThisForm.Width;
            int changeHeight = this.Height - recThisForm.Height;

            if (changeWidth > 0)
            {
                UrlTextBox.Width = recUrlTB.Width + changeWidth;
                listView1.Width = recList.Width + changeWidth;
            }
            else
            {
                // When the form is no wider than designed, the URL box keeps its designer width
                // while the list shrinks by the difference.
                UrlTextBox.Width = recUrlTB.Width;
                listView1.Width = recList.Width + changeWidth;
            }

            if (changeHeight > 0)
            {
                UrlTextBox.Height = recUrlTB.Height + changeHeight;
                listView1.Height = recList.Height + changeHeight;

            }
            else
            {
                // Heights that are not above the designer height restore both controls to their
                // original heights.
                UrlTextBox.Height = recUrlTB.Height;
                listView1.Height = recList.Height;
            }
        }

        /// <summary>
        /// フォームコントロールの初期位置&サイズを得る（フォームデザイン初期化）
        /// </summary>
        private void getInitialPartsSize()
        {
            // Taken before the form is shown, so these are the designer location and size.
            recThisForm = new Rectangle(this.Location, this.Size);
            recUrlTB = new Rectangle(UrlTextBox.Location, UrlTextBox.Size);
            recList = new Rectangle(listView1.Location, listView1.Size);
        }
        #endregion
    }


}
