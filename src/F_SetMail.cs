/*
 * Edits mail notification settings kept as one comma-separated line in LogControl's timer file. On
 * load, columns from ReadCSV overwrite the defaults in data by position and fill the form. OK
 * copies the boxes back into the same array and joins it, so positions the form does not show keep
 * whatever was read.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TimerFTP
{
    /// <summary>
    /// メール設定画面（実行結果を知らせるメールの送信設定を timer.csv に保存する）
    /// </summary>
    public partial class F_SetMail : Form
    {
        private LogControl log = new LogControl();
        // timer.csv の1行10項目: 0 SMTPサーバー, 1 ポート, 2 タイムアウト(ms), 3 BCC("0"はなし),
        // 4 ユーザー名, 5 パスワード, 7 メールアドレス, 9 送信する("0"は送信しない)。6と8は読んだまま書き戻す。
        private string[] data = new string[] { "", "25", "10000", "0", "", "", "", "", "", "0" };

        public F_SetMail()
        {
            InitializeComponent();
        }

        private void setmail_F_Load(object sender, EventArgs e)
        {
            if (File.Exists(log.timer_path + log.timer_file))
            {
                string[] colms = log.ReadCSV();
                // Only as many columns as both arrays hold are copied; a 7-column row fills 0–6
                // and leaves 7–9 at their defaults, with an empty address and mail off.
                if (colms != null) Array.Copy(colms, data, Math.Min(colms.Length, data.Length));
            }

            tb_host.Text = data[0];
            tb_port.Text = data[1];
            tb_timeout.Text = data[2];
            tb_bcc.Text = (data[3] == "0") ? "" : data[3];
            tb_user.Text = data[4];
            tb_pass.Text = data[5];
            tb_address.Text = data[7];
            cb_mail.Checked = (data[9] != "0");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            data[0] = tb_host.Text;
            data[1] = tb_port.Text;
            data[2] = tb_timeout.Text;
            // An empty BCC box is stored as "0", the marker that Load turns back into an empty
            // box.
            data[3] = (tb_bcc.Text == "") ? "0" : tb_bcc.Text;
            data[4] = tb_user.Text;
            data[5] = tb_pass.Text;
            data[7] = tb_address.Text;
            data[9] = cb_mail.Checked ? "1" : "0";

            // If CsvWrite reports failure, the dialog stays open.
            if (log.CsvWrite(log.timer_path + log.timer_file, string.Join(",", data)))
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
