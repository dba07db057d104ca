/*
 * Settings dialog for the account fields, two server switches (cb_gold, cb_upload) and three FTP
 * slots. Each time the form is shown it reloads from CommonSetting, Properties.Settings and
 * ftp.txt, so edits from a cancelled visit are dropped. OK writes all three stores back and closes
 * the dialog. ReadTextFile is public and returns the slot lines in the three-entry shape the form
 * itself reads.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CommonSettings;

namespace TimerFTP
{
    /// <summary>
    /// 設定画面（楽天FTPのアカウント、接続するサーバー、FTP1～FTP3）
    /// </summary>
    public partial class F_set : Form
    {
        private CommonSetting set = new CommonSetting();
        // FTP1～FTP3 を1行ずつ「名前;アドレス;ユーザー名;パスワード;パッシブ」で保存する。未設定の行は空。
        private string filepath = new LogControl().timer_path + "ftp.txt";

        /// <summary>
        /// Parallel arrays indexed by slot 0 to 2 (FTP1 to FTP3), so the load and save loops handle
        /// the three rows of controls alike.
        /// </summary>
        private TextBox[] tbName, tbAddress, tbUser, tbPass;
        private CheckBox[] cbPassive;

        public F_set()
        {
            InitializeComponent();

            tbName = new TextBox[] { tb_name1, tb_name2, tb_name3 };
            tbAddress = new TextBox[] { tb_address1, tb_address2, tb_address3 };
            tbUser = new TextBox[] { tb_user1, tb_user2, tb_user3 };
            tbPass = new TextBox[] { tb_pass1, tb_pass2, tb_pass3 };
            cbPassive = new CheckBox[] { cb_passive1, cb_passive2, cb_passive3 };
        }

        /// <summary>
        /// 開くたびに保存済みの内容を表示する（キャンセルした入力は残さない）
        /// </summary>
        private void set_F_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the form hides, so only showing it reloads.
            if (!this.Visible) return;

            set.Load();
            tb_account.Text = set.R_ftp_account;
            tb_pass.Text = set.R_ftp_pass;
            cb_gold.Checked = Properties.Settings.Default.UseGold;
            cb_upload.Checked = Properties.Settings.Default.UseUpload;

            string[] ftp_info = ReadTextFile();
            for (int i = 0; i < 3; i++)
            {
                // Appending four separators guarantees at least five fields. An empty or absent
                // line becomes five empty strings, and "a;b;c;d;true" becomes nine fields of which
                // only the first five are read.
                string[] word = ((ftp_info == null ? "" : ftp_info[i]) + ";;;;").Split(';');
                tbName[i].Text = word[0];
                tbAddress[i].Text = word[1];
                tbUser[i].Text = word[2];
                tbPass[i].Text = word[3];
                // Only the exact text "true" checks the box; "false" or an empty field leaves it
                // unchecked.
                cbPassive[i].Checked = (word[4] == "true");
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            set.R_ftp_account = tb_account.Text;
            set.R_ftp_pass = tb_pass.Text;
            set.Save();

            Properties.Settings.Default.UseGold = cb_gold.Checked;
            Properties.Settings.Default.UseUpload = cb_upload.Checked;
            Properties.Settings.Default.Save();

            string[] lines = new string[3];
            for (int i = 0; i < 3; i++)
            {
                // A row whose four text boxes are all empty is saved as an empty line even if its
                // passive box is checked, so an unused slot reads back blank.
                if (tbName[i].Text + tbAddress[i].Text + tbUser[i].Text + tbPass[i].Text == "")
                    lines[i] = "";
                else
                    lines[i] = tbName[i].Text + ";" + tbAddress[i].Text + ";" + tbUser[i].Text + ";" + tbPass[i].Text + ";"
                             + (cbPassive[i].Checked ? "true" : "false");
            }
            // Always three lines, one per slot, in the same Shift_JIS encoding that ReadTextFile
            // uses.
            File.WriteAllLines(filepath, lines, Encoding.GetEncoding("Shift_JIS"));

            // Setting DialogResult closes a form shown with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// FTP1～FTP3 の設定を返す。まだ保存されていないときは null。
        /// </summary>
        public string[] ReadTextFile()
        {
            if (!File.Exists(filepath)) return null;

            string[] lines = File.ReadAllLines(filepath, Encoding.GetEncoding("Shift_JIS"));
            string[] ftp_info = new string[] { "", "", "" };
            // Copies at most three lines. With a shorter file the remaining slots stay "", so
            // callers can index 0 to 2 without checks.
            for (int i = 0; i < 3 && i < lines.Length; i++)
            {
                ftp_info[i] = lines[i];
            }
            return ftp_info;
        }
    }
}
