/*
 * Picks a time and a server for a date given as yyyyMMdd, then opens the matching upload dialog
 * modally. The caller passes an array whose first three entries describe FTP1–FTP3, with the name
 * before the first ';'. Before showing the dialog, the caller may set timestring and the Select
 * fields so that Load can preselect them.
 */
using System;
using System.Windows.Forms;

namespace TimerFTP
{
    /// <summary>
    /// 予定追加画面（時刻とサーバーを選んで、サーバーの画面で予定を登録する）
    /// </summary>
    public partial class F_addmenu : Form
    {
        private string datestring = "";
        private string[] ftp_info;
        private RadioButton[] rbEtc;

        //メイン画面で選択されていた予定（時刻 HHmm00 とサーバー）
        public string timestring = "";
        public bool SelectFTP = false;
        public bool SelectETC = false;
        public int SelectETC_no = 0;

        public F_addmenu(string date, string[] _info)
        {
            InitializeComponent();
            datestring = date;
            ftp_info = _info;
            rbEtc = new RadioButton[] { rb_ftp1, rb_ftp2, rb_ftp3 };

            lbl_date.Text = date.Substring(0, 4) + "/" + date.Substring(4, 2) + "/" + date.Substring(6, 2);

            // FTP1～FTP3 はメイン画面と同じく、設定された名前を7文字まで表示する
            for (int i = 0; i < 3; i++)
            {
                // An empty entry keeps the designer text, such as FTP１; a 9-character name shows
                // its first 7 characters followed by an ellipsis.
                if (ftp_info == null || ftp_info[i].Length == 0) continue;
                string name = ftp_info[i].Split(';')[0];
                if (name.Length > 7)
                    rbEtc[i].Text = name.Substring(0, 7) + "…";
                else if (name.Length > 0)
                    rbEtc[i].Text = name;
            }
        }

        private void addmenu_F_Load(object sender, EventArgs e)
        {
            if (timestring.Length >= 4)
            {
                nud_hour.Value = int.Parse(timestring.Substring(0, 2));
                nud_minute.Value = int.Parse(timestring.Substring(2, 2));
            }
            else
            {
                nud_hour.Value = DateTime.Now.Hour;
                nud_minute.Value = DateTime.Now.Minute;
            }

            if (SelectFTP) rb_ftp.Checked = true;
            // SelectETC_no is 1-based, matching the FTP1–FTP3 buttons in rbEtc.
            if (SelectETC) rbEtc[SelectETC_no - 1].Checked = true;
        }

        /// <summary>
        /// 選んだサーバーの画面を開く。閉じたらメイン画面に一覧を読み直させる。
        /// 開いた画面はここで破棄する（Mono は破棄されずに残った画面の後始末で落ちることがある）。
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Hour 9 and minute 5 give "090500"; the seconds are always 00.
            string time = ((int)nud_hour.Value).ToString("00") + ((int)nud_minute.Value).ToString("00") + "00";

            if (rb_ftp.Checked)
            {
                using (F_ftp_upload frm = new F_ftp_upload(datestring, time))
                {
                    frm.ShowDialog(this);
                }
            }
            else
            {
                // FindIndex gives 0–2 for the checked button in rbEtc, so n is 1–3; this branch
                // runs only when rb_ftp is unchecked.
                int n = Array.FindIndex(rbEtc, rb => rb.Checked) + 1;
                if (ftp_info == null || ftp_info[n - 1] == "")
                {
                    MessageBox.Show("FTP" + n + "が設定されていません。\nメニューの設定から設定してください。", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                using (F_ftp_etc_upload frm = new F_ftp_etc_upload(datestring, time, ftp_info[n - 1], n.ToString()))
                {
                    frm.ShowDialog(this);
                }
            }
            // OK is returned however the upload dialog closed; only the warning path returns early
            // and leaves this dialog open.
            this.DialogResult = DialogResult.OK;
        }
    }
}
