/*
 * Browses a remote FTP directory and records requested changes as queued rows instead of carrying
 * them out on the server. The constructor stores the date and time strings and opens an FtpControl
 * against the upload host, and ListViewRefresh lists currentdir once the form is shown.
 * Double-clicks move currentdir down into a folder or up one level and relist. The context-menu
 * handlers build an eight-field row and pass it to taskctrl.WriteFTP under the key datestring +
 * timestring with "R". Resize stretches the URL box and the list relative to the sizes captured in
 * the constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using CommonSettings;

namespace TimerFTP
{
    public partial class F_ftp_upload : Form
    {
        //コントロールオブジェクト
        private TaskControl taskctrl = new TaskControl();
        /// <summary>
        /// Maps a descriptive label to a type key with GetFTPTYPEKey. That key becomes the first
        /// field of every queued row.
        /// </summary>
        private ftp_common f_common = new ftp_common();

        /// <summary>
        /// Used here only to fetch listings and to read flgLogin; uploads, renames, deletions and
        /// new folders are only recorded through taskctrl.
        /// </summary>
        FtpControl ftp;
        /// <summary>
        /// Path relative to the server root: empty at the root, otherwise ending in "/", such as
        /// "img/sub/". It is appended to the root URL for display and for the third field of each
        /// row.
        /// </summary>
        string currentdir = "";
        string datestring = "";
        string timestring = "";
        /// <summary>
        /// Read as the new name after an F_inputbox closes with OK, in both
        /// RenameToolStripMenuItem_Click and MakeFolderToolStripMenuItem_Click; this class itself
        /// never assigns it.
        /// </summary>
        internal string sub_filename = "";

        CommonSetting set = new CommonSetting();  //各種設定

        public F_ftp_upload(string date,string time)
        {
            InitializeComponent();
            datestring = date;
            timestring = time;
            // date needs at least 8 characters and time at least 4, or Substring throws. For
            // example, date "20240315" and time "0930" append " >> 03/15 09:30" to the title.
            Text = this.Text + " >> " + date.Substring(4, 2) + "/" + date.Substring(6, 2) + " " 
                            + time.Substring(0, 2) + ":" + time.Substring(2, 2);
            
            // Runs after InitializeComponent so the captured sizes are the laid-out ones that
            // ftp_upload_F_Resize measures against.
            getInitialPartsSize();
            ftp = new FtpControl("ftp://upload.rakuten.ne.jp:21/" , set.R_ftp_account ,set.R_ftp_pass , false );

        }
        
        private void ftp_upload_F_Load(object sender, EventArgs e)
        {
        }

        private void ftp_upload_F_Shown(object sender, EventArgs e)
        {
            ListViewRefresh();

        }

        /// <summary>
        /// Rebuilds the list from scratch for currentdir. Each item's ImageIndex records whether it
        /// is the up entry, a folder or a file, and the double-click and menu handlers branch on
        /// that index.
        /// </summary>
        private void ListViewRefresh() {
            
            listView1.Items.Clear();
            UrlTextBox.Text = "ftp://upload.rakuten.ne.jp:21/" + currentdir;


            DataTable dt = ftp.GetList(currentdir);
            // The menu is usable only when the listing call left flgLogin set, so nothing can be
            // queued without a working login.
            if (ftp.flgLogin) contextMenuStrip1.Enabled = true;
            else contextMenuStrip1.Enabled = false;
            // Sorting on ディレクトリ descending puts directory rows ahead of file rows.
            DataRow[] resultRow = dt.Select("", "ディレクトリ DESC");
            listView1.SmallImageList = imageList1;
            ListViewItem addv;
            // Below the root, a synthetic "..." entry with the up-folder icon comes first; at the
            // root there is nothing to go up to.
            if (currentdir != "") {
                addv = new ListViewItem("...");
                addv.ImageIndex = ftp_common.ICON_TYPE_UPFOLDER;
                listView1.Items.Add(addv);
            }
            
            foreach (DataRow dr in resultRow){
                addv = new ListViewItem(dr["名前"].ToString());
                if (dr["ディレクトリ"].ToString().ToUpper() == "TRUE"){
                    // Server-reported "." and ".." directories are dropped, since navigation
                    // upward uses the synthetic entry instead.
                    if (dr["名前"].ToString() != "." && dr["名前"].ToString() != "..")
                    {
                        addv.ImageIndex = ftp_common.ICON_TYPE_FOLDER;
                        listView1.Items.Add(addv);
                    }
                }
                else{
                    addv.ImageIndex = ftp_common.ICON_TYPE_FILE;
                    listView1.Items.Add(addv);

                }
            }

        }

        /// <summary>
        /// Items with the file icon are ignored here. Only folder and up-folder items change
        /// currentdir, and each change is followed by a relist.
        /// </summary>
        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e) {
            ListView l = (ListView)sender;
            if(l.GetItemAt( e.X , e.Y) != null )
            switch (l.GetItemAt(e.X, e.Y).ImageIndex) {
                        case ftp_common.ICON_TYPE_FOLDER:

                            currentdir = currentdir + l.GetItemAt(e.X, e.Y).Text + "/";
                            ListViewRefresh();
                            break;
                        case ftp_common.ICON_TYPE_UPFOLDER:
                            // The trailing "/" is removed first, then the path is cut back to the
                            // previous "/". For example, "a/b/" becomes "a/b" and then "a/". A
                            // single level such as "a/" becomes "a", which has no "/", so the path
                            // falls back to the root "".
                            currentdir = currentdir.Substring(0, currentdir.Length - 1);
                            if (currentdir.LastIndexOf('/') > 0) {
                                currentdir = currentdir.Substring(0, currentdir.LastIndexOf('/')) + "/";
                            }
                            else {
                                currentdir = "";
                            }
                            ListViewRefresh();
                            break;
            }
        }

        /// <summary>
        /// With nothing selected, only Upload and Make folder show. A folder shows only Delete, and
        /// a file shows Rename and Delete. The "..." item shows no items at all.
        /// </summary>
        private void contextMenuStrip1_Opened(object sender, EventArgs e) {

            RenameToolStripMenuItem.Visible = false;
            DeleteToolStripMenuItem.Visible = false;
            FileUploadToolStripMenuItem.Visible = true;
            MakeFolderToolStripMenuItem.Visible = true;
                if (listView1.SelectedItems.Count > 0) {
                    FileUploadToolStripMenuItem.Visible = false;
                    MakeFolderToolStripMenuItem.Visible = false;

                   if ( listView1.SelectedItems[0].ImageIndex == ftp_common.ICON_TYPE_FOLDER) {
                       DeleteToolStripMenuItem.Visible = true ;
                   }
                            
                   if (listView1.SelectedItems[0].ImageIndex == ftp_common.ICON_TYPE_FILE) {
                       RenameToolStripMenuItem.Visible = true;
                       DeleteToolStripMenuItem.Visible = true;
                   }
                }
        }

        /// <summary>
        /// Repeats until the file dialog is cancelled or the follow-up question gets Cancel,
        /// queuing one row per chosen file.
        /// </summary>
        private void FileUploadToolStripMenuItem_Click(object sender, EventArgs e) {

            bool sw = true;
            while(sw) {

                openFileDialog1.FileName = "";
                if (System.Windows.Forms.DialogResult.OK == openFileDialog1.ShowDialog()) {
                    
                    List<string> addRow = new List<string>();                
                        // Queued rows use eight positions: type key, empty, directory URL, local
                        // file path, new folder name, delete target, old name, new name. Each
                        // operation fills only its own positions.
                        addRow.Add(f_common.GetFTPTYPEKey("商品一括編集：ファイルアップロード").ToString());
                        addRow.Add("");
                        addRow.Add( "ftp://upload.rakuten.ne.jp:21/" + currentdir);
                        addRow.Add(openFileDialog1.FileName );

                        addRow.Add("");
                        addRow.Add("");
                        addRow.Add("");
                        addRow.Add("");
                    taskctrl.WriteFTP(datestring + timestring, addRow, "R");
                    if (System.Windows.Forms.DialogResult.OK == MessageBox.Show("続けて他のファイルをアップロードしますか？", "登録完了", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk)) sw = true;
                    else sw = false;
                }
                else {
                    sw = false;
                }
            }
        }

        private void RenameToolStripMenuItem_Click(object sender, EventArgs e) {

            // The dialog is seeded with the selected item's name. The menu only shows Rename when
            // a file is selected.
            F_inputbox f = new F_inputbox(this ,listView1.SelectedItems[0].Text );
            if (System.Windows.Forms.DialogResult.OK == f.ShowDialog()) {
                
                    List<string> addRow = new List<string>();
                        addRow.Add(f_common.GetFTPTYPEKey("商品一括編集：ファイル名変更").ToString() );
                        addRow.Add("");
                        addRow.Add("ftp://upload.rakuten.ne.jp:21/" + currentdir);

                        addRow.Add("");
                        addRow.Add("");
                        addRow.Add("");

                        addRow.Add(listView1.SelectedItems[0].Text);
                        // Old name goes in the seventh position and the new name in the eighth.
                        addRow.Add(sub_filename);
                taskctrl.WriteFTP(datestring + timestring, addRow, "R");
                MessageBox.Show("登録しました");
            }
        }

        /// <summary>
        /// Folder and file deletions ask separately and queue different type keys. Neither asks
        /// about the "..." item, since its icon matches neither check.
        /// </summary>
        private void DeleteToolStripMenuItem_Click(object sender, EventArgs e) {
            if (listView1.SelectedItems[0].ImageIndex == ftp_common.ICON_TYPE_FOLDER) {
                if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("選択されたフォルダの削除登録をしますか？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                    DeleteSelection(f_common.GetFTPTYPEKey("商品一括編集：フォルダ削除").ToString());
                }
            }
            if (listView1.SelectedItems[0].ImageIndex == ftp_common.ICON_TYPE_FILE) {
                if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("選択されたファイルを削除登録をしますか？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                    DeleteSelection(f_common.GetFTPTYPEKey("商品一括編集：ファイル削除").ToString());
                }
            }
        }

        private void DeleteSelection(string type) {

            List<string> addRow = new List<string>();
            addRow.Add(type);
            addRow.Add("");
            addRow.Add("ftp://upload.rakuten.ne.jp:21/" + currentdir);

            addRow.Add("");
            addRow.Add("");
            // The selected name goes in the sixth position; the directory it sits in comes from
            // currentdir in the third.
            addRow.Add(listView1.SelectedItems[0].Text);
            addRow.Add("");
            addRow.Add("");
            taskctrl.WriteFTP(datestring + timestring, addRow, "R");
            MessageBox.Show("登録しました");
        }

        private void MakeFolderToolStripMenuItem_Click(object sender, EventArgs e) {

            F_inputbox f = new F_inputbox(this);
            f.Text = "フォルダ名を入力してください";
            if (System.Windows.Forms.DialogResult.OK == f.ShowDialog()) {

                List<string> addRow = new List<string>();
                addRow.Add(f_common.GetFTPTYPEKey("商品一括編集：フォルダ作成").ToString());
                addRow.Add("");
                addRow.Add("ftp://upload.rakuten.ne.jp:21/" + currentdir);
                addRow.Add("");

                // The folder name entered in the dialog goes in the fifth position, under the
                // current directory URL.
                addRow.Add(sub_filename );
                addRow.Add("");
                addRow.Add("");
                addRow.Add("");
                taskctrl.WriteFTP(datestring + timestring, addRow, "R");
                MessageBox.Show("登録しました");
            }

        }

        //サイズ変更処理
        //==============================================================
        Rectangle recThisForm,recUrlTB, recList;

        private void ftp_upload_F_Resize(object sender, EventArgs e)
        {

            // Differences are measured against the size captured at construction, not against the
            // previous size, so repeated resizes do not accumulate.
            int difWidth = this.Width - recThisForm.Width;//Widthの差分
            int difHight = this.Height - recThisForm.Height;//Heightの差分

            // When the form is wider, both controls grow by the difference. When it is narrower,
            // the URL box keeps its original width while the list shrinks by the negative
            // difference. For example, a form 50 px narrower than at start makes the list 489 px
            // wide from 539.
            if (difWidth > 0){
                UrlTextBox.Width = recUrlTB.Width + difWidth;
                listView1.Width = recList.Width + difWidth;
            }
            else{
                UrlTextBox.Width = recUrlTB.Width;
                listView1.Width = recList.Width + difWidth;
            }
            // When the form is taller, both controls grow. When it is shorter, both return to
            // their original heights rather than shrinking.
            if (difHight > 0){
                UrlTextBox.Height = recUrlTB.Height + difHight;
                listView1.Height = recList.Height + difHight;

            }
            else{
                UrlTextBox.Height = recUrlTB.Height;
                listView1.Height = recList.Height;

            }

        }
        //リサイズ初期値取得
        private void getInitialPartsSize()
        {
            // THISのリサイズ初期設定
            recThisForm = new Rectangle(Location, Size);
            // Saves the starting bounds that every Resize call compares against.
            recUrlTB = new Rectangle(UrlTextBox.Location, UrlTextBox.Size);
            recList = new Rectangle(listView1.Location, listView1.Size);


        }

    }

}
