/*
 * Defines numeric operation codes in three groups (0 to 4, 50 to 54, 70 to 74) with display names,
 * icon kind codes and two FTP root URLs, and maps codes to names both ways through a dictionary
 * filled at construction. Only the first two groups are registered, so codes 70 to 74 and their
 * names are found by neither lookup.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace TimerFTP
{
    class ftp_common
    {
        internal const int FTP_TYPE_GOLD_UPLOAD = 0;
        internal const int FTP_TYPE_GOLD_FILEDELETE = 1;
        internal const int FTP_TYPE_GOLD_DIRDELETE = 2;
        internal const int FTP_TYPE_GOLD_MAKEDIR = 3;
        internal const int FTP_TYPE_GOLD_RENAME = 4;

        internal const int FTP_TYPE_UPLOAD_UPLOAD = 50;
        internal const int FTP_TYPE_UPLOAD_FILEDELETE = 51;
        internal const int FTP_TYPE_UPLOAD_DIRDELETE = 52;
        internal const int FTP_TYPE_UPLOAD_MAKEDIR = 53;
        internal const int FTP_TYPE_UPLOAD_RENAME = 54;

        internal const int FTP_TYPE_UPLOAD = 70;
        internal const int FTP_TYPE_FILEDELETE = 71;
        internal const int FTP_TYPE_DIRDELETE = 72;
        internal const int FTP_TYPE_MAKEDIR = 73;
        internal const int FTP_TYPE_RENAME = 74;

        internal const string FTP_TYPE_GOLD_UPLOAD_NAME = "GOLD：ファイルアップロード";
        internal const string FTP_TYPE_GOLD_FILEDELETE_NAME = "GOLD：ファイル削除";
        internal const string FTP_TYPE_GOLD_DIRDELETE_NAME = "GOLD：フォルダ削除";
        internal const string FTP_TYPE_GOLD_MAKEDIR_NAME = "GOLD：フォルダ作成";
        internal const string FTP_TYPE_GOLD_RENAME_NAME = "GOLD：ファイル名変更";

        internal const string FTP_TYPE_UPLOAD_UPLOAD_NAME = "商品一括編集：ファイルアップロード";
        internal const string FTP_TYPE_UPLOAD_FILEDELETE_NAME = "商品一括編集：ファイル削除";
        internal const string FTP_TYPE_UPLOAD_DIRDELETE_NAME = "商品一括編集：フォルダ削除";
        internal const string FTP_TYPE_UPLOAD_MAKEDIR_NAME = "商品一括編集：フォルダ作成";
        internal const string FTP_TYPE_UPLOAD_RENAME_NAME = "商品一括編集：ファイル名変更";

        internal const string FTP_TYPE_UPLOAD_NAME = "fileアップロード";
        internal const string FTP_TYPE_FILEDELETE_NAME = "file削除";
        internal const string FTP_TYPE_DIRDELETE_NAME = "file削除";
        internal const string FTP_TYPE_MAKEDIR_NAME = "file作成";
        internal const string FTP_TYPE_RENAME_NAME = "file名変更";

        internal const int ICON_TYPE_UPFOLDER = 0;
        internal const int ICON_TYPE_FOLDER = 1;
        internal const int ICON_TYPE_FILE = 2;

        internal const string FTP_GOLD_ROOT = "ftp://ftp.rakuten.ne.jp:16910/";
        internal const string FTP_UPLOAD_ROOT = "ftp://upload.rakuten.ne.jp:21/";

        /// <summary>
        /// Keys are unique codes; Dictionary.Add throws on a repeated key, so each code is
        /// registered once.
        /// </summary>
        Dictionary<int, string> ftptype;

        /// <summary>
        /// Filling the dictionary here means lookups work on any instance without a separate setup
        /// call.
        /// </summary>
        internal ftp_common()
        {
            DefineFTPTYPE();
        }

        private void DefineFTPTYPE()
        {
            ftptype = new Dictionary<int, string>();

            ftptype.Add(FTP_TYPE_GOLD_UPLOAD, FTP_TYPE_GOLD_UPLOAD_NAME);
            ftptype.Add(FTP_TYPE_GOLD_FILEDELETE, FTP_TYPE_GOLD_FILEDELETE_NAME);
            ftptype.Add(FTP_TYPE_GOLD_DIRDELETE, FTP_TYPE_GOLD_DIRDELETE_NAME);
            ftptype.Add(FTP_TYPE_GOLD_MAKEDIR, FTP_TYPE_GOLD_MAKEDIR_NAME);
            ftptype.Add(FTP_TYPE_GOLD_RENAME, FTP_TYPE_GOLD_RENAME_NAME);

            ftptype.Add(FTP_TYPE_UPLOAD_UPLOAD, FTP_TYPE_UPLOAD_UPLOAD_NAME);
            ftptype.Add(FTP_TYPE_UPLOAD_FILEDELETE, FTP_TYPE_UPLOAD_FILEDELETE_NAME);
            ftptype.Add(FTP_TYPE_UPLOAD_DIRDELETE, FTP_TYPE_UPLOAD_DIRDELETE_NAME);
            ftptype.Add(FTP_TYPE_UPLOAD_MAKEDIR, FTP_TYPE_UPLOAD_MAKEDIR_NAME);
            ftptype.Add(FTP_TYPE_UPLOAD_RENAME, FTP_TYPE_UPLOAD_RENAME_NAME);
        }

        /// <summary>
        /// An unknown key throws inside the indexer and is caught, so the result is an empty string
        /// rather than an exception; for example 70 gives "".
        /// </summary>
        internal string GetFTPTYPEName(int key)
        {
            try
            {
                return ftptype[key];
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Linear scan using exact string equality; returns the first matching code in enumeration
        /// order, or -1 when nothing matches, as for any name in the 70 to 74 group.
        /// </summary>
        internal int GetFTPTYPEKey(string value)
        {
            foreach (KeyValuePair<int, string> item in ftptype)
            {
                if (value == item.Value)
                {
                    return item.Key;
                }
            }
            return -1;
        }
    }
}
