/*
 * Wraps FtpWebRequest for one server and one login. GetList appends a relative folder to the root
 * URI, parses the Unix-style listing into a table and records in flgLogin whether that worked. The
 * upload, delete, folder and rename calls take a folder URL, append a name and go through Execute,
 * which turns every outcome into a string that is empty on success. Every request comes from
 * CreateRequest with the stored credential and passive flag and keep-alive off, so each call
 * connects and logs in on its own.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace TimerFTP
{
    /// <summary>
    /// FTPサーバーへの接続（一覧取得、アップロード、フォルダ作成、名前変更、削除）。
    /// 一覧は rootUri からの相対パス、それ以外は予定ファイルに保存したフォルダのURLで操作する。
    /// </summary>
    class FtpControl
    {
        /// <summary>
        /// Returned instead of the server's reason when a request outlasts its timeout; the tests
        /// compare against this exact text.
        /// </summary>
        private const string TIMEOUT_MESSAGE = "エラー(サーバーとの接続がタイムアウトしました)";

        private string root_uri;
        private NetworkCredential credential;
        private bool use_passive;

        //一覧を取得できたかどうか
        public bool flgLogin = false;

        public FtpControl(string rootUri, string user, string password, bool passive)
        {
            root_uri = rootUri;
            credential = new NetworkCredential(user, password);
            use_passive = passive;
        }

        /// <summary>
        /// フォルダ内の一覧を「名前」「ディレクトリ」の表で返す。
        /// 接続やログインに失敗したときは空の表を返し、flgLogin を false にする。
        /// </summary>
        public DataTable GetList(string dir)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("名前", typeof(string));
            dt.Columns.Add("ディレクトリ", typeof(bool));

            // Unix形式のLIST応答: 権限 リンク数 所有者 グループ サイズ 月 日 時刻(年) 名前
            Regex unix = new Regex(@"^([dl-])\S*\s+\d+\s+\S+\s+\S+\s+\d+\s+\S+\s+\d+\s+[\d:]+\s(.+)$");
            try
            {
                FtpWebRequest req = CreateRequest(root_uri + dir, WebRequestMethods.Ftp.ListDirectoryDetails);
                using (FtpWebResponse res = (FtpWebResponse)req.GetResponse())
                using (StreamReader sr = new StreamReader(res.GetResponseStream()))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        Match m = unix.Match(line);
                        if (m.Success) dt.Rows.Add(m.Groups[2].Value, m.Groups[1].Value == "d");
                    }
                }
                flgLogin = true;
            }
            catch (Exception)
            {
                // Drops rows read before a failure, so callers get either a full listing or an
                // empty one.
                dt.Clear();
                flgLogin = false;
            }
            return dt;
        }

        /// <summary>
        /// ファイルを同じ名前でフォルダにアップロードする。成功時は ""。
        /// </summary>
        public string Upload(string dirUrl, string localFile)
        {
            return Execute(dirUrl + Path.GetFileName(localFile), WebRequestMethods.Ftp.UploadFile, req =>
            {
                // The file is read before the request stream is opened. A missing local file
                // therefore fails in Execute's general catch before any connection is made.
                byte[] data = File.ReadAllBytes(localFile);
                using (Stream st = req.GetRequestStream())
                {
                    st.Write(data, 0, data.Length);
                }
            });
        }

        public string DeleteFile(string dirUrl, string name)
        {
            return Execute(dirUrl + name, WebRequestMethods.Ftp.DeleteFile, null);
        }

        public string RemoveDirectory(string dirUrl, string name)
        {
            return Execute(dirUrl + name, WebRequestMethods.Ftp.RemoveDirectory, null);
        }

        public string MakeDirectory(string dirUrl, string name)
        {
            return Execute(dirUrl + name, WebRequestMethods.Ftp.MakeDirectory, null);
        }

        public string Rename(string dirUrl, string oldName, string newName)
        {
            return Execute(dirUrl + oldName, WebRequestMethods.Ftp.Rename, req => req.RenameTo = newName);
        }

        /// <summary>
        /// 1回の要求を実行する。成功時は ""、失敗時は "エラー(理由)" を返す。
        /// </summary>
        private string Execute(string url, string method, Action<FtpWebRequest> prepare)
        {
            FtpWebRequest req = null;
            Stopwatch watch = Stopwatch.StartNew();
            try
            {
                req = CreateRequest(url, method);
                if (prepare != null) prepare(req);
                // Only the status matters. GetResponse sends the command and throws a WebException
                // if the server refuses, and the response is closed at once.
                req.GetResponse().Close();
                return "";
            }
            catch (WebException ex)
            {
                // Mono は応答のないまま Timeout を過ぎた要求を ReceiveFailure で返す
                if (ex.Status == WebExceptionStatus.Timeout || watch.ElapsedMilliseconds >= req.Timeout) return TIMEOUT_MESSAGE;
                // 接続できなかったときも Mono は応答を返すが、その説明は空になる
                FtpWebResponse res = ex.Response as FtpWebResponse;
                // Trim drops the reply's line ending; a rejected login therefore gives "エラー(530
                // ...)".
                if (res != null && res.StatusDescription != null) return "エラー(" + res.StatusDescription.Trim() + ")";
                // Without a server reply the exception text is used, e.g. "エラー(Unable to connect
                // to the remote server)" for a closed port.
                return "エラー(" + ex.Message + ")";
            }
            catch (Exception ex)
            {
                return "エラー(" + ex.Message + ")";
            }
        }

        private FtpWebRequest CreateRequest(string url, string method)
        {
            FtpWebRequest req = (FtpWebRequest)WebRequest.Create(url);
            req.Method = method;
            req.Credentials = credential;
            req.UsePassive = use_passive;
            // Keep-alive off closes the control connection after each request.
            req.KeepAlive = false;
            return req;
        }
    }
}
