/*
 * Runs the FTP jobs scheduled for one date and then closes the form. The constructor loads that
 * date's job rows through TaskControl and reads a license expiry date. Showing the form starts
 * ftp_exec, which decodes each row's type and passes it through a gate check (ftp_check for the
 * two fixed servers, ftp_check2 for the user-configured ones). It then calls one operation method,
 * which builds an FtpControl, retries only on the timeout message, and logs the outcome.
 * ftp_check2 fills the shared _word field, which the ftp_etc_* methods later read, so the check
 * must run before them. After all rows, the date's schedule file is deleted.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CommonSettings;

namespace TimerFTP
{
    public partial class F_exec : Form
    {
        TaskControl taskctrl = new TaskControl();
        /// <summary>
        /// Replaced by a new FtpControl at the start of every operation method, so no connection
        /// settings carry over from one row to the next.
        /// </summary>
        FtpControl ftp;
        LogControl log = new LogControl();
        /// <summary>
        /// Date string passed by the caller. It selects the job rows and forms the prefix of the
        /// schedule file deleted at the end.
        /// </summary>
        private string exec_datestring;
        /// <summary>
        /// Job rows for exec_datestring. Columns read: type, ser_dir, up_file, del, new_dir,
        /// rename_old, rename_new and title1.
        /// </summary>
        private DataTable ftp_data_t = new DataTable();
        ftp_common f_common = new ftp_common();
        CommonSetting set = new CommonSetting();
        /// <summary>
        /// Stays at its default (minimum) value unless the key form reports OK. Both checks reject
        /// a job when this date is earlier than now.
        /// </summary>
        private DateTime dtLicense;
        /// <summary>
        /// One ';'-separated entry per configured FTP server, indexed by t_flg - 1. Null means no
        /// servers were configured, which ftp_check2 reports as an error.
        /// </summary>
        private string[] ftp_info;
        /// <summary>
        /// Fields of the ftp_info entry last accepted by ftp_check2: [0] display name, [1] address,
        /// [2] user, [3] password, and optionally [4] "true" for the last FtpControl argument.
        /// </summary>
        private string[] _word;
        /// <summary>
        /// date selects the job rows. _info supplies the user-configured servers used by the
        /// "other" job types.
        /// </summary>
        public F_exec(string date, string[] _info)
        {
            InitializeComponent();
            exec_datestring = date;
            // Loaded before the key check, so the rows are read even when the form closes straight
            // away.
            ftp_data_t = taskctrl.GetFTPData(exec_datestring);
            ftp_info = _info;
            F_KeyCtrl f = new F_KeyCtrl(0);
            // The license date is taken only when the key form's DialogResult is OK. Otherwise the
            // form closes from inside its own constructor and returns.
            if (f.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                dtLicense = f.GetLicenseDateTime();
            }
            else
            {
                f.Dispose();
                this.Close();
                return;
            }
            f.Dispose();
            f = null;
        }

        /// <summary>
        /// Runs once, when the form is first shown. With no rows, nothing runs and the form stays
        /// open, because only ftp_exec calls Close.
        /// </summary>
        private void exec_F_Shown(object sender, EventArgs e)
        {
            //ファイルのアップロード処理
            if (ftp_data_t.Rows.Count > 0) ftp_exec();
        }
        /// <summary>
        /// Processes the rows in table order, one at a time. Any row that fails its check is logged
        /// and skipped; later rows still run.
        /// </summary>
        private void ftp_exec()
        {
            int iType = -1;
            int t_flg = 0;
            // Suffix of the schedule file removed at the end. Only a row whose check passes
            // changes it, so the last such row decides it. If none passes, "_FTP.xml" is kept.
            string xml = "_FTP.xml";
            for (int j = 0; j < ftp_data_t.Rows.Count; j++)
            {
                // int.Parse throws if the column is not an integer, and that aborts every
                // remaining row.
                iType = int.Parse(ftp_data_t.Rows[j]["type"].ToString());
                // A type above 100 carries a server number in its hundreds. For example, 205 gives
                // t_flg = 2 and iType = 5, which is then matched against the ftp_common constants.
                // A value of exactly 100 is not split.
                if (iType > 100)
                {
                    t_flg = iType / 100;
                    iType = iType % 100;
                }
                // The GOLD_* and UPLOAD_* cases target two fixed servers and are gated by
                // ftp_check. The last five cases use the server chosen by t_flg and are gated by
                // ftp_check2.
                switch (iType)
                {
                    case ftp_common.FTP_TYPE_GOLD_UPLOAD:
                        // GOLDアップロード
                        if (ftp_check(true, "GOLD：ファイルアップロード") == false) break;
                        ftp_gold_upload(ftp_data_t.Rows[j]["ser_dir"].ToString(), ftp_data_t.Rows[j]["up_file"].ToString(), ftp_data_t.Rows[j]["title1"].ToString());
                        // Set only after the operation method returns, whether that operation
                        // succeeded or failed on the server.
                        xml = "_FTPR.xml";
                        break;
                    case ftp_common.FTP_TYPE_GOLD_FILEDELETE:
                        // GOLDファイル削除
                        if (ftp_check(true, "GOLD：ファイル削除") == false) break;
                        ftp_gold_filedelete(ftp_data_t.Rows[j]["ser_dir"].ToString(), ftp_data_t.Rows[j]["del"].ToString(), ftp_data_t.Rows[j]["title1"].ToString());
                        xml = "_FTPR.xml";
                        break;
                    case ftp_common.FTP_TYPE_GOLD_DIRDELETE:
                        // GOLDフォルダ削除
                        if (ftp_check(true, "GOLD：フォルダ削除") == false) break;
                        ftp_gold_dirdelete(ftp_data_t.Rows[j]["ser_dir"].ToString(), ftp_data_t.Rows[j]["del"].ToString(), ftp_data_t.Rows[j]["title1"].ToString());
                        xml = "_FTPR.xml";
                        break;
                    case ftp_common.FTP_TYPE_GOLD_MAKEDIR:
                        // GOLDフォルダ作成
                        if (ftp_check(true, "GOLD：フォルダ作成") == false) break;
                        ftp_gold_makedir(ftp_data_t.Rows[j]["ser_dir"].ToString(), ftp_data_t.Rows[j]["new_dir"].ToString(), ftp_data_t.Rows[j]["title1"].ToString());
                        xml = "_FTPR.xml";
                        break;
                    case ftp_common.FTP_TYPE_GOLD_RENAME:
                        // GOLDファイル名変更
                        if (ftp_check(true, "GOLD：ファイル名変更") == false) break;
                        ftp_gold_rename(ftp_data_t.Rows[j]["ser_dir"].ToString(), ftp_data_t.Rows[j]["rename_old"].ToString(), ftp_data_t.Rows[j]["rename_new"].ToString(), ftp_data_t.Rows[j]["title1"].ToString());
                        xml = "_FTPR.xml";
                        break;
                    case ftp_common.FTP_TYPE_UPLOAD_UPLOAD:
                        // UPLOADアップロード
                        if (ftp_check(false, "商品一括編集：ファイルアップロード") == false) break;
                        ftp_upload_upload(ftp_data_t.Rows[j]["ser_dir"].ToString(), ftp_data_t.Rows[j]["up_file"].ToString(), ftp_data_t.Rows[j]["title1"].ToString());
                        xml = "_FTPR.xml";
                        break;
                    case ftp_common.FTP_TYPE_UPLOAD_FILEDELETE:
                        // UPLOADファイル削除
                        if (ftp_check(false, "商品一括編集：ファイル削除") == false) break;
                        ftp_upload_filedelete(ftp_data_t.Rows[j]["ser_dir"].ToString(), ftp_data_t.Rows[j]["del"].ToString(), ftp_data_t.Rows[j]["title1"].ToString());
                        xml = "_FTPR.xml";
                        break;
                    case ftp_common.FTP_TYPE_UPLOAD_DIRDELETE:
                        // UPLOADフォルダ削除
                        if (ftp_check(false, "商品一括編集：フォルダ削除") == false) break;
                        ftp_upload_dirdelete(ftp_data_t.Rows[j]["ser_dir"].ToString(), ftp_data_t.Rows[j]["del"].ToString(), ftp_data_t.Rows[j]["title1"].ToString());
                        xml = "_FTPR.xml";
                        break;
                    case ftp_common.FTP_TYPE_UPLOAD_MAKEDIR:
                        // UPLOADフォルダ作成
                        if (ftp_check(false, "商品一括編集：フォルダ作成") == false) break;
                        ftp_upload_makedir(ftp_data_t.Rows[j]["ser_dir"].ToString(), ftp_data_t.Rows[j]["new_dir"].ToString(), ftp_data_t.Rows[j]["title1"].ToString());
                        xml = "_FTPR.xml";
                        break;
                    case ftp_common.FTP_TYPE_UPLOAD_RENAME:
                        // UPLOADファイル名変更
                        if (ftp_check(false, "商品一括編集：ファイル名変更") == false) break;
                        ftp_upload_rename(ftp_data_t.Rows[j]["ser_dir"].ToString(), ftp_data_t.Rows[j]["rename_old"].ToString(), ftp_data_t.Rows[j]["rename_new"].ToString(), ftp_data_t.Rows[j]["title1"].ToString());
                        xml = "_FTPR.xml";
                        break;
                    // "Other" types: the connection fields come from _word, which ftp_check2
                    // filled on the line before.
                    case ftp_common.FTP_TYPE_UPLOAD:
                        // その他アップロード
                        if (ftp_check2(t_flg, "fileアップロード") == false) break;
                        ftp_etc_upload(t_flg, ftp_data_t.Rows[j]["ser_dir"].ToString(), ftp_data_t.Rows[j]["up_file"].ToString(), ftp_data_t.Rows[j]["title1"].ToString());
                        // Builds the suffix from the server number. With t_flg = 2 the file
                        // deleted is exec_datestring + "_FTP2.xml".
                        xml = "_FTP" + t_flg + ".xml";
                        break;
                    case ftp_common.FTP_TYPE_FILEDELETE:
                        // その他ファイル削除
                        if (ftp_check2(t_flg, "file削除") == false) break;
                        ftp_etc_filedelete(t_flg, ftp_data_t.Rows[j]["ser_dir"].ToString(), ftp_data_t.Rows[j]["del"].ToString(), ftp_data_t.Rows[j]["title1"].ToString());
                        xml = "_FTP" + t_flg + ".xml";
                        break;
                    case ftp_common.FTP_TYPE_DIRDELETE:
                        // その他フォルダ削除
                        if (ftp_check2(t_flg, "file削除") == false) break;
                        ftp_etc_dirdelete(t_flg, ftp_data_t.Rows[j]["ser_dir"].ToString(), ftp_data_t.Rows[j]["del"].ToString(), ftp_data_t.Rows[j]["title1"].ToString());
                        xml = "_FTP" + t_flg + ".xml";
                        break;
                    case ftp_common.FTP_TYPE_MAKEDIR:
                        // その他フォルダ作成
                        if (ftp_check2(t_flg, "file作成") == false) break;
                        ftp_etc_makedir(t_flg, ftp_data_t.Rows[j]["ser_dir"].ToString(), ftp_data_t.Rows[j]["new_dir"].ToString(), ftp_data_t.Rows[j]["title1"].ToString());
                        xml = "_FTP" + t_flg + ".xml";
                        break;
                    case ftp_common.FTP_TYPE_RENAME:
                        // その他ファイル名変更
                        if (ftp_check2(t_flg, "file名変更") == false) break;
                        ftp_etc_rename(t_flg, ftp_data_t.Rows[j]["ser_dir"].ToString(), ftp_data_t.Rows[j]["rename_old"].ToString(), ftp_data_t.Rows[j]["rename_new"].ToString(), ftp_data_t.Rows[j]["title1"].ToString());
                        xml = "_FTP" + t_flg + ".xml";
                        break;
                    // Unknown types are skipped silently: nothing is logged and xml is unchanged.
                    default:
                        break;
                }
            }
            // Runs even when every row failed its check, so failed jobs are not retried on a later
            // run.
            taskctrl.FileDelete(exec_datestring + xml);
            this.Close();
        }
        /// <summary>
        /// Gate for the two fixed servers. flgGold picks which user setting must be enabled, and
        /// strType labels the log entry. The setting is checked before the license, so only the
        /// first failing reason is logged.
        /// </summary>
        private bool ftp_check(bool flgGold, string strType)
        {
            if (flgGold)
            {
                if (Properties.Settings.Default.UseGold == false)
                {
                    log.Write(strType, "失敗", "楽天GOLDサーバーに接続しない設定となっているため、予定を実行できませんでした。", "ロボタイマーL制御");
                    return false;
                }
            }
            else
            {
                if (Properties.Settings.Default.UseUpload == false)
                {
                    log.Write(strType, "失敗", "商品一括登録用サーバーに接続しない設定となっているため、予定を実行できませんでした。", "ロボタイマーL制御");
                    return false;
                }
            }
            // A license date earlier than the current time fails. The default value from a failed
            // key check always fails here.
            if (dtLicense < DateTime.Now)
            {
                log.Write(strType, "失敗", "ライセンスの有効期限が過ぎているため、予定を実行できませんでした。", "ロボタイマーL制御");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Gate for user-configured servers. t_flg must be 1 to 3 and selects ftp_info[t_flg - 1].
        /// On success it leaves that entry's fields in _word for the operation method that follows.
        /// </summary>
        private bool ftp_check2(int t_flg, string strType)
        {
            if (ftp_info == null)
            {
                log.Write(strType, "失敗", "FTPの設定がされてません。", "ロボタイマーL制御");
                return false;
            }
            else
            {
                // Converts the 1-based server number into an index. t_flg 0 (a type not above 100)
                // gives -1 and is reported as a broken schedule file.
                int sw = t_flg - 1;
                if (sw < 0 | sw > 2)
                {
                    log.Write(strType, "失敗", "予約ファイルが壊れています。", "ロボタイマーL制御");
                    return false;
                }
                else
                {
                    // The entry must have at least four ';'-separated fields. Address, user and
                    // password (indexes 1 to 3) must each be non-empty, checked in that order.
                    if (ftp_info[sw].Length > 0)
                    {
                        // _word is assigned before the field checks, so it keeps this entry even
                        // when a check below rejects it.
                        _word = ftp_info[sw].Split(';');
                        if (_word[1].Length < 1)
                        {
                            log.Write(strType, "失敗", _word[0] + ":アドレスが設定されてません。", "ロボタイマーL制御");
                            return false;
                        }
                        if (_word[2].Length < 1)
                        {
                            log.Write(strType, "失敗", _word[0] + ":ユーザー名が設定されてません。", "ロボタイマーL制御");
                            return false;
                        }
                        if (_word[3].Length < 1)
                        {
                            log.Write(strType, "失敗", _word[0] + ":パスワードが設定されてません。", "ロボタイマーL制御");
                            return false;
                        }
                    }
                    else
                    {
                        log.Write(strType, "失敗", "FTPの設定がされてません(2)。", "ロボタイマーL制御");
                        return false;
                    }
                    // The license is checked only after the server entry has been validated.
                    if (dtLicense < DateTime.Now)
                    {
                        log.Write(strType, "失敗", "ライセンスの有効期限が過ぎているため、予定を実行できませんでした。", "ロボタイマーL制御");
                        return false;
                    }
                    return true;
                }
            }
        }
        /// <summary>
        /// Uploads a local file to the fixed GOLD server with the account from CommonSetting. An
        /// empty string from ftp.Upload means success; any other string is the error text that gets
        /// logged.
        /// </summary>
        private void ftp_gold_upload(string ser_dir, string up_file, string title1)
        {
            string s_result = "";
            string sResult = "失敗";
            // A missing local file is logged as a failure without connecting.
            if (File.Exists(up_file))
            {
                ftp = new FtpControl("ftp://ftp.rakuten.ne.jp:16910/", set.R_ftp_account, set.R_ftp_pass, false);
                // Up to three attempts. The loop continues only when the result is exactly the
                // timeout message; success or any other error stops it.
                for (int i = 0; i < 3; i++)
                {
                    s_result = ftp.Upload(ser_dir, up_file);
                    if (s_result == "")
                    {
                        s_result = "「" + ser_dir + "」に「" + up_file + "」をアップロードしました。";
                        sResult = "成功";
                        break;
                    }
                    if (s_result != "エラー(サーバーとの接続がタイムアウトしました)")
                    {
                        break;
                    }
                    // Prints the attempt index (0 to 2) to the console after each timed-out
                    // attempt.
                    System.Console.WriteLine(i);
                }
            }
            else
            {
                sResult = "失敗";
                s_result = "ファイルが存在しません(" + up_file + ")";
            }
            log.Write("GOLD：ファイルアップロード", sResult, s_result, title1);
        }
        /// <summary>
        /// Same flow as ftp_gold_upload, but targets the fixed bulk-edit server on port 21.
        /// </summary>
        private void ftp_upload_upload(string ser_dir, string up_file, string title1)
        {
            string s_result = "";
            string sResult = "失敗";
            if (File.Exists(up_file))
            {
                ftp = new FtpControl("ftp://upload.rakuten.ne.jp:21/", set.R_ftp_account, set.R_ftp_pass, false);
                for (int i = 0; i < 3; i++)
                {
                    s_result = ftp.Upload(ser_dir, up_file);
                    if (s_result == "")
                    {
                        s_result = "「" + ser_dir + "」に「" + up_file + "」をアップロードしました。";
                        sResult = "成功";
                        break;
                    }
                    if (s_result != "エラー(サーバーとの接続がタイムアウトしました)")
                    {
                        break;
                    }
                }
            }
            else
            {
                sResult = "失敗";
                s_result = "ファイルが存在しません(" + up_file + ")";
            }
            log.Write("商品一括編集：ファイルアップロード", sResult, s_result, title1);
        }
        /// <summary>
        /// Upload to the user server chosen by t_flg. The connection is built from _word, and the
        /// success message replaces the address with the server's display name.
        /// </summary>
        private void ftp_etc_upload(int t_flg, string ser_dir, string up_file, string title1)
        {
            string s_result = "";
            string sResult = "失敗";
            string[] w_info = null;
            if (File.Exists(up_file))
            {
                // A fifth field equal to "true" passes true as the last FtpControl argument. Any
                // other value, or a missing field, passes false.
                if (_word.Length > 4)
                    if (_word[4] == "true") ftp = new FtpControl("ftp://" + _word[1] + "/", _word[2], _word[3], true);
                    else ftp = new FtpControl("ftp://" + _word[1] + "/", _word[2], _word[3], false);
                else ftp = new FtpControl("ftp://" + _word[1] + "/", _word[2], _word[3], false);

                string tmpFTPDir;
                for (int i = 0; i < 3; i++)
                {
                    s_result = ftp.Upload(ser_dir, up_file);
                    if (s_result == "")
                    {
                        // Re-reads the same ftp_info entry to get the address and display name
                        // used in the message.
                        w_info = ftp_info[t_flg - 1].Split(';');
                        tmpFTPDir = ser_dir.Replace(w_info[1], w_info[0] + "→");
                        tmpFTPDir = tmpFTPDir.Replace("ftp://", "");
                        s_result = "「" + tmpFTPDir + "」に「" + up_file + "」をアップロードしました。";
                        sResult = "成功";
                        break;
                    }
                    if (s_result != "エラー(サーバーとの接続がタイムアウトしました)")
                    {
                        break;
                    }
                }
            }
            else
            {
                sResult = "失敗";
                s_result = "ファイルが存在しません(" + up_file + ")";
            }
            log.Write("fileアップロード", sResult, s_result, title1);
        }
        /// <summary>
        /// Deletes the file del under ser_dir on the GOLD server. The success message is written
        /// from ser_dir + del, so ser_dir is expected to end with a separator.
        /// </summary>
        private void ftp_gold_filedelete(string ser_dir, string del, string title1)
        {
            string s_result = "";
            string sResult = "失敗";
            ftp = new FtpControl("ftp://ftp.rakuten.ne.jp:16910/", set.R_ftp_account, set.R_ftp_pass, false);
            for (int i = 0; i < 3; i++)
            {
                s_result = ftp.DeleteFile(ser_dir, del);
                // There is no break here. The success message is not the timeout string, so the
                // check below ends the loop after a success.
                if (s_result == "")
                {
                    s_result = "「" + ser_dir + del + "」を削除しました。";
                    sResult = "成功";
                }
                if (s_result != "エラー(サーバーとの接続がタイムアウトしました)")
                {
                    break;
                }
            }
            log.Write("GOLD：ファイル削除", sResult, s_result, title1);
        }
        /// <summary>
        /// Same delete flow as ftp_gold_filedelete, against the bulk-edit server.
        /// </summary>
        private void ftp_upload_filedelete(string ser_dir, string del, string title1)
        {
            string s_result = "";
            string sResult = "失敗";
            ftp = new FtpControl("ftp://upload.rakuten.ne.jp:21/", set.R_ftp_account, set.R_ftp_pass, false);
            for (int i = 0; i < 3; i++)
            {
                s_result = ftp.DeleteFile(ser_dir, del);
                if (s_result == "")
                {
                    s_result = "「" + ser_dir + del + "」を削除しました。";
                    sResult = "成功";
                }
                if (s_result != "エラー(サーバーとの接続がタイムアウトしました)")
                {
                    break;
                }
            }
            log.Write("商品一括編集：ファイル削除", sResult, s_result, title1);
        }
        /// <summary>
        /// File delete on a user-configured server. It uses _word for the connection and the
        /// display-name substitution for the message.
        /// </summary>
        private void ftp_etc_filedelete(int t_flg, string ser_dir, string del, string title1)
        {
            string s_result = "";
            string sResult = "失敗";
            string[] w_info = null;
            // Same "true" rule for _word[4] as in ftp_etc_upload.
            if (_word.Length > 4)
                if (_word[4] == "true") ftp = new FtpControl("ftp://" + _word[1] + "/", _word[2], _word[3], true);
                else ftp = new FtpControl("ftp://" + _word[1] + "/", _word[2], _word[3], false);
            else ftp = new FtpControl("ftp://" + _word[1] + "/", _word[2], _word[3], false);

            string tmpFTPDir;
            for (int i = 0; i < 3; i++)
            {
                s_result = ftp.DeleteFile(ser_dir, del);
                if (s_result == "")
                {
                    w_info = ftp_info[t_flg - 1].Split(';');
                    tmpFTPDir = ser_dir.Replace(w_info[1], w_info[0] + "→");
                    tmpFTPDir = tmpFTPDir.Replace("ftp://", "");
                    s_result = "「" + tmpFTPDir + del + "」を削除しました。";
                    sResult = "成功";
                }
                if (s_result != "エラー(サーバーとの接続がタイムアウトしました)")
                {
                    break;
                }
            }
            log.Write("file削除", sResult, s_result, title1);
        }
        /// <summary>
        /// Removes the folder del inside ser_dir on the GOLD server, with the same three-attempt
        /// timeout retry as the other operations.
        /// </summary>
        private void ftp_gold_dirdelete(string ser_dir, string del, string title1)
        {
            string s_result = "";
            string sResult = "失敗";
            ftp = new FtpControl("ftp://ftp.rakuten.ne.jp:16910/", set.R_ftp_account, set.R_ftp_pass, false);
            for (int i = 0; i < 3; i++)
            {
                s_result = ftp.RemoveDirectory(ser_dir, del);
                if (s_result == "")
                {
                    s_result = "「" + ser_dir + "」のフォルダ「" + del + "」を削除しました。";
                    sResult = "成功";
                }
                if (s_result != "エラー(サーバーとの接続がタイムアウトしました)")
                {
                    break;
                }
            }
            log.Write("GOLD：フォルダ削除", sResult, s_result, title1);
        }
        /// <summary>
        /// Same folder removal, against the bulk-edit server.
        /// </summary>
        private void ftp_upload_dirdelete(string ser_dir, string del, string title1)
        {
            string s_result = "";
            string sResult = "失敗";
            ftp = new FtpControl("ftp://upload.rakuten.ne.jp:21/", set.R_ftp_account, set.R_ftp_pass, false);
            for (int i = 0; i < 3; i++)
            {
                s_result = ftp.RemoveDirectory(ser_dir, del);
                if (s_result == "")
                {
                    s_result = "「" + ser_dir + "」のフォルダ「" + del + "」を削除しました。";
                    sResult = "成功";
                }
                if (s_result != "エラー(サーバーとの接続がタイムアウトしました)")
                {
                    break;
                }
            }
            log.Write("商品一括編集：フォルダ削除", sResult, s_result, title1);
        }
        /// <summary>
        /// Folder removal on a user-configured server. It is logged under the same "file削除" label
        /// as file deletion.
        /// </summary>
        private void ftp_etc_dirdelete(int t_flg, string ser_dir, string del, string title1)
        {
            string s_result = "";
            string sResult = "失敗";
            string[] w_info = null;
            if (_word.Length > 4)
                if (_word[4] == "true") ftp = new FtpControl("ftp://" + _word[1] + "/", _word[2], _word[3], true);
                else ftp = new FtpControl("ftp://" + _word[1] + "/", _word[2], _word[3], false);
            else ftp = new FtpControl("ftp://" + _word[1] + "/", _word[2], _word[3], false);

            string tmpFTPDir;
            for (int i = 0; i < 3; i++)
            {
                s_result = ftp.RemoveDirectory(ser_dir, del);
                if (s_result == "")
                {
                    w_info = ftp_info[t_flg - 1].Split(';');
                    tmpFTPDir = ser_dir.Replace(w_info[1], w_info[0] + "→");
                    tmpFTPDir = tmpFTPDir.Replace("ftp://", "");
                    s_result = "「" + tmpFTPDir + "」のフォルダ「" + del + "」を削除しました。";
                    sResult = "成功";
                }
                if (s_result != "エラー(サーバーとの接続がタイムアウトしました)")
                {
                    break;
                }
            }
            log.Write("file削除", sResult, s_result, title1);
        }
        /// <summary>
        /// Creates new_dir inside ser_dir on the GOLD server. The loop ends on success or on any
        /// non-timeout error.
        /// </summary>
        private void ftp_gold_makedir(string ser_dir, string new_dir, string title1)
        {
            string s_result = "";
            string sResult = "失敗";
            ftp = new FtpControl("ftp://ftp.rakuten.ne.jp:16910/", set.R_ftp_account, set.R_ftp_pass, false);
            for (int i = 0; i < 3; i++)
            {
                s_result = ftp.MakeDirectory(ser_dir, new_dir);
                if (s_result == "")
                {
                    s_result = "「" + ser_dir + "」に新しいフォルダ「" + new_dir + "」を作成しました。";
                    sResult = "成功";
                }
                if (s_result != "エラー(サーバーとの接続がタイムアウトしました)")
                {
                    break;
                }
            }
            log.Write("GOLD：フォルダ作成", sResult, s_result, title1);
        }
        /// <summary>
        /// Same folder creation, against the bulk-edit server.
        /// </summary>
        private void ftp_upload_makedir(string ser_dir, string new_dir, string title1)
        {
            string s_result = "";
            string sResult = "失敗";
            ftp = new FtpControl("ftp://upload.rakuten.ne.jp:21/", set.R_ftp_account, set.R_ftp_pass, false);
            for (int i = 0; i < 3; i++)
            {
                s_result = ftp.MakeDirectory(ser_dir, new_dir);
                if (s_result == "")
                {
                    s_result = "「" + ser_dir + "」に新しいフォルダ「" + new_dir + "」を作成しました。";
                    sResult = "成功";
                }
                if (s_result != "エラー(サーバーとの接続がタイムアウトしました)")
                {
                    break;
                }
            }
            log.Write("商品一括編集：フォルダ作成", sResult, s_result, title1);
        }
        /// <summary>
        /// Folder creation on a user-configured server, built from the _word fields left by
        /// ftp_check2.
        /// </summary>
        private void ftp_etc_makedir(int t_flg, string ser_dir, string new_dir, string title1)
        {
            string s_result = "";
            string sResult = "失敗";
            string[] w_info = null;
            if (_word.Length > 4)
                if (_word[4] == "true") ftp = new FtpControl("ftp://" + _word[1] + "/", _word[2], _word[3], true);
                else ftp = new FtpControl("ftp://" + _word[1] + "/", _word[2], _word[3], false);
            else ftp = new FtpControl("ftp://" + _word[1] + "/", _word[2], _word[3], false);

            string tmpFTPDir;
            for (int i = 0; i < 3; i++)
            {
                s_result = ftp.MakeDirectory(ser_dir, new_dir);
                if (s_result == "")
                {
                    w_info = ftp_info[t_flg - 1].Split(';');
                    tmpFTPDir = ser_dir.Replace(w_info[1], w_info[0] + "→");
                    tmpFTPDir = tmpFTPDir.Replace("ftp://", "");
                    s_result = "「" + tmpFTPDir + "」に新しいフォルダ「" + new_dir + "」を作成しました。";
                    sResult = "成功";
                }
                if (s_result != "エラー(サーバーとの接続がタイムアウトしました)")
                {
                    break;
                }
            }
            log.Write("file作成", sResult, s_result, title1);
        }
        /// <summary>
        /// Renames rename_old to rename_new within ser_dir on the GOLD server, retrying only on the
        /// timeout message.
        /// </summary>
        private void ftp_gold_rename(string ser_dir, string rename_old, string rename_new, string title1)
        {
            string s_result = "";
            string sResult = "失敗";
            ftp = new FtpControl("ftp://ftp.rakuten.ne.jp:16910/", set.R_ftp_account, set.R_ftp_pass, false);
            for (int i = 0; i < 3; i++)
            {
                s_result = ftp.Rename(ser_dir, rename_old, rename_new);
                if (s_result == "")
                {
                    s_result = "「" + ser_dir + "」のファイル「" + rename_old + "」を「" + rename_new + "」に変更しました。";
                    sResult = "成功";
                }
                if (s_result != "エラー(サーバーとの接続がタイムアウトしました)")
                {
                    break;
                }
            }
            log.Write("GOLD：ファイル名変更", sResult, s_result, title1);
        }
        /// <summary>
        /// Same rename, against the bulk-edit server.
        /// </summary>
        private void ftp_upload_rename(string ser_dir, string rename_old, string rename_new, string title1)
        {
            string s_result = "";
            string sResult = "失敗";
            ftp = new FtpControl("ftp://upload.rakuten.ne.jp:21/", set.R_ftp_account, set.R_ftp_pass, false);
            for (int i = 0; i < 3; i++)
            {
                s_result = ftp.Rename(ser_dir, rename_old, rename_new);
                if (s_result == "")
                {
                    s_result = "「" + ser_dir + "」のファイル「" + rename_old + "」を「" + rename_new + "」に変更しました。";
                    sResult = "成功";
                }
                if (s_result != "エラー(サーバーとの接続がタイムアウトしました)")
                {
                    break;
                }
            }
            log.Write("商品一括編集：ファイル名変更", sResult, s_result, title1);
        }
        /// <summary>
        /// Rename on a user-configured server. The success message shows the display name in place
        /// of the address.
        /// </summary>
        private void ftp_etc_rename(int t_flg, string ser_dir, string rename_old, string rename_new, string title1)
        {
            string s_result = "";
            string sResult = "失敗";
            string[] w_info = null;
            if (_word.Length > 4)
                if (_word[4] == "true") ftp = new FtpControl("ftp://" + _word[1] + "/", _word[2], _word[3], true);
                else ftp = new FtpControl("ftp://" + _word[1] + "/", _word[2], _word[3], false);
            else ftp = new FtpControl("ftp://" + _word[1] + "/", _word[2], _word[3], false);

            string tmpFTPDir;
            for (int i = 0; i < 3; i++)
            {
                s_result = ftp.Rename(ser_dir, rename_old, rename_new);
                if (s_result == "")
                {
                    w_info = ftp_info[t_flg - 1].Split(';');
                    tmpFTPDir = ser_dir.Replace(w_info[1], w_info[0] + "→");
                    tmpFTPDir = tmpFTPDir.Replace("ftp://", "");

                    // Built only after an empty (successful) result. On failure, the server's
                    // error text is logged instead.
                    s_result = "「" + tmpFTPDir + "」のファイル「" + rename_old + "」を「" + rename_new + "」に変更しました。";
                    sResult = "成功";
                }
                if (s_result != "エラー(サーバーとの接続がタイムアウトしました)")
                {
                    break;
                }
            }
            // Called once per job, after the retry loop. It logs the final attempt's outcome, with
            // title1 from the job row.
            log.Write("file名変更", sResult, s_result, title1);
        }
    }
}
