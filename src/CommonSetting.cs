/*
 * Keeps an FTP account and password in a two-line Shift_JIS text file in the folder given by
 * LogControl's timer_path. The constructor builds the file path and loads at once, so the fields
 * hold saved values as soon as an instance exists; Save writes both fields back, creating the
 * folder first.
 */
using System;
using System.IO;
using System.Text;

namespace CommonSettings
{
    /// <summary>
    /// 楽天FTP（GOLD・商品一括編集）のアカウントとパスワード。
    /// AppData のログと同じフォルダに、1行目アカウント、2行目パスワードで保存する。
    /// </summary>
    public class CommonSetting
    {
        public string R_ftp_account = "";
        public string R_ftp_pass = "";

        private string directory = new TimerFTP.LogControl().timer_path;
        private string filepath;

        public CommonSetting()
        {
            // The path is joined by plain concatenation, so timer_path must already end with a
            // separator.
            filepath = directory + "CommonSetting.txt";
            Load();
        }

        ///<summary>保存されている設定を読み込む</summary>
        public void Load()
        {
            // Both fields are reset first, so a missing file or a one-line file leaves the absent
            // values empty instead of keeping earlier ones.
            R_ftp_account = "";
            R_ftp_pass = "";
            if (!File.Exists(filepath)) return;

            string[] lines = File.ReadAllLines(filepath, Encoding.GetEncoding("Shift_JIS"));
            if (lines.Length > 0) R_ftp_account = lines[0];
            if (lines.Length > 1) R_ftp_pass = lines[1];
        }

        ///<summary>設定を保存する</summary>
        public void Save()
        {
            Directory.CreateDirectory(directory);
            File.WriteAllLines(filepath, new string[] { R_ftp_account, R_ftp_pass }, Encoding.GetEncoding("Shift_JIS"));
        }
    }
}
