/*
 * Keeps per-day XML operation logs and timestamped NG text reports in a logs folder under the
 * roaming application data path, reads them back into DataTables newest first, and purges old
 * files. Write saves an entry and then mails a notice using settings that ReadCSV takes from
 * timer.csv in the parent folder; any failure there is swallowed. The constructor must run first,
 * since it creates the folder, sets timer_path and purges files older than 28 days. CSV export
 * helpers pair a save dialog with a Shift-JIS writer.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Net;
using System.Net.Mail;
using System.Collections.Generic;

namespace TimerFTP
{
	class LogControl
	{
		#region メンバ変数
		/// <summary>
		/// Ends with a backslash, so file names are appended directly; set only in the constructor.
		/// </summary>
		private string data_directory = "";
		public string timer_path = "";
		/// <summary>
		/// Joined to timer_path by ReadCSV and ETC_SendMail to locate the mail settings file.
		/// </summary>
		public string timer_file = "timer.csv";
		#endregion

		#region 初期化
		/// <summary>
		/// The folder is created before Delete runs because Directory.GetFiles inside Delete would
		/// throw on a missing folder.
		/// </summary>
		internal LogControl()
		{
			data_directory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\JIVE\ロボタイマーライト\logs\";

			//フォルダがなければ作成
			if (!Directory.Exists(data_directory))
			{
				Directory.CreateDirectory(data_directory);
			}
            timer_path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\JIVE\ロボタイマーライト\";
			//log削除
			Delete(28);	//28日以上前のログを削除
		}
		#endregion

		#region ファイル削除
		///<summary>期限切れログを削除</summary>
		///<param name="days">ログ保存期限</param>
		internal void Delete(int days)
		{
            string date;
			DateTime dt;

			//全ログを取得
			string[] files = Directory.GetFiles(this.data_directory);

			//ログが無ければ終了
			if (files.Length == 0) return;

			//削除対象日付
			DateTime checkDate = DateTime.Now.AddDays(days * -1);

			// Each file's date comes from its name. For NG_yyyyMMddHHmm.html the first 11
			// characters lose the prefix and become yyyy/MM/dd at midnight; for yyyyMMdd.xml the
			// first 8 become yyyy/MM/dd 23:59:59, so a day log counts as lasting its whole day.
			// With days = 28 a file is removed once that time is more than 28 days before now.
			foreach (string file in files)
			{
                if (file.Contains("NG_"))
                {
                    date = Path.GetFileName(file).Substring(0, 11).Replace("NG_", "");
                    date = date.Insert(4, "/");
                    date = date.Insert(7, "/");
                }
                else
                {
                    //拡張子を除いて最後の8文字を取り出して日付表記に変更
                    date = Path.GetFileName(file).Substring(0, 8);
                    date = date.Insert(4, "/");
                    date = date.Insert(7, "/");
                    date += " 23:59:59";
                }
				//ファイル日付を取得して、対象日付より古い場合削除
				if (DateTime.TryParse(date, out dt))
				{
					if (checkDate > dt)
					{
						// Names that do not parse are skipped, and a file that cannot be deleted
						// stays until a later purge.
						try
						{
							File.Delete(file);
						}
						catch
						{
						}
					}
				}
			}
		}
		#endregion

		#region logの書き込み
		///<summary>ログの書き込み</summary>
		///<param name="strType">操作種別</param>
		///<param name="strResult">操作結果</param>
		///<param name="strDetail">ファイル名※パスは削除して格納</param>
		internal void Write(string strType, string strResult, string strDetail, string title1)
		{
			// Appends one log element with 日付, 結果, 操作内容 and 詳細 children to today's yyyyMMdd.xml,
			// starting from an empty list root when the file is absent; the timestamp format used
			// here is what Read and ReadAll parse back.
			XmlDocument xmlDoc = new XmlDocument();
			//当日日付にあったファイルに
			string fileName = DateTime.Now.ToString("yyyyMMdd") + ".xml";		//保存するファイル名を指定
			if (File.Exists(this.data_directory + fileName))
			{
				//読み込める場合は読み込む
				xmlDoc.Load(this.data_directory + fileName);
			}
			else
			{
				//ファイルがない場合は新規作成
				xmlDoc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><list/>");
			}
            string d_time;

			try
			{
				XmlElement docRoot = xmlDoc.DocumentElement;		//ドキュメントのルートを選択
				XmlElement mainElem = xmlDoc.CreateElement("log");//mainを作成
				docRoot.AppendChild(mainElem);						//ルートへ子要素として追加

				XmlElement column1 = xmlDoc.CreateElement("日付");	//column1を作成
				mainElem.AppendChild(column1);					//mainの子要素としてcolumn1を追加
				XmlNode column1Value = xmlDoc.CreateNode(XmlNodeType.Text, "", "");	//column1タグに入る値のXMLオブジェクト作成
                d_time = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
				column1Value.Value = d_time;			//column1に値を入れる
				column1.AppendChild(column1Value);				//column1の子要素としてcolumn1Valueを追加

				XmlElement column2 = xmlDoc.CreateElement("結果");	//column2を作成
				mainElem.AppendChild(column2);					//mainの子要素としてcolumn2を追加
				XmlNode column2Value = xmlDoc.CreateNode(XmlNodeType.Text, "", "");	//column2タグに入る値のXMLオブジェクト作成
				column2Value.Value = strResult;			//column2に値を入れる
				column2.AppendChild(column2Value);				//column2の子要素としてcolumn2Valueを追加

				XmlElement column3 = xmlDoc.CreateElement("操作内容");	//column3を作成
				mainElem.AppendChild(column3);					//mainの子要素としてcolumn3を追加
				XmlNode column3Value = xmlDoc.CreateNode(XmlNodeType.Text, "", "");	//column3タグに入る値のXMLオブジェクト作成
				column3Value.Value = strType;			//column3に値を入れる
				column3.AppendChild(column3Value);				//column3の子要素としてcolumn3Valueを追加

				XmlElement column4 = xmlDoc.CreateElement("詳細");	//column4を作成
				mainElem.AppendChild(column4);					//mainの子要素としてcolumn4を追加
				XmlNode column4Value = xmlDoc.CreateNode(XmlNodeType.Text, "", "");	//column4タグに入る値のXMLオブジェクト作成
				column4Value.Value = strDetail;			//column4に値を入れる
				column4.AppendChild(column4Value);				//column4の子要素としてcolumn4Valueを追加
				// Saving comes before mailing, so the entry persists even when sending throws;
				// that exception is caught and discarded below.
				xmlDoc.Save(this.data_directory + fileName);

                //メール送信
                ETC_SendMail(d_time, strType, strResult, strDetail, title1);
			}
			catch
			{

			}

		}
		#endregion

		#region NGの書き込み
		//strType 操作種別
		//naiyou 詳細
		internal void Write_NG(string strType, string naiyou)
		{
			// Names carry the minute, so a second report within the same minute replaces the
			// first; the file holds the type, a CRLF, then the detail, in Shift-JIS.
			string fileName = "NG_" + DateTime.Now.ToString("yyyyMMddHHmm") + ".html";			//保存するファイル名を指定
			if (File.Exists(this.data_directory + fileName))
			{
				File.Delete(this.data_directory + fileName);
			}

			System.Text.Encoding enc = System.Text.Encoding.GetEncoding("shift_jis"); 					//Shift-jisでファイルをかきこむ
			File.WriteAllText(this.data_directory + fileName, strType + "\r\n" + naiyou, enc);	//ファイル書き込みで保存
		}
        /// <summary>
        /// Uses the last line of timer.csv: field 0 host, 1 port, 2 timeout in milliseconds, 3 BCC,
        /// 4 and 5 credentials, 7 the address used as both sender and recipient, 9 a flag where "0"
        /// sends nothing. A missing file or null fields also end without sending.
        /// </summary>
        private void ETC_SendMail(string d_time, string strType, string strResult, string strDetail, string title1)
        {
            string[] data;
            if (File.Exists(this.timer_path + this.timer_file))
            {
                data = ReadCSV();
            }
            else
            {
                return;
            }

            int int32Val;
            string body = "";

            if (data == null) return;
            if (data[9] == "0") return;

            //文字コードを指定する
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding(50220);

            //SmtpClientを作成
            SmtpClient c = new SmtpClient();
            //SMTPサーバーを取得
            c.Host = data[0];
            // A port or timeout that fails to parse becomes 0, since TryParse sets its out value
            // to 0 on failure.
            Int32.TryParse(data[1], out int32Val);
            c.Port = int32Val;
            c.DeliveryMethod = SmtpDeliveryMethod.Network;
            //認証情報を設定
            c.Credentials = new NetworkCredential(data[4], data[5]);

            Int32.TryParse(data[2], out int32Val);
            c.Timeout = int32Val;

            MailMessage msg = new MailMessage();
            //送信先アドレスを設定
            msg.To.Add(new MailAddress(data[7].Trim()));
            //送信元アドレスと名前を設定
            msg.From = new MailAddress(data[7], "ロボタイマーライト");
            //BCCメール送信先があるか？
            string bcc = data[3];

            // A BCC field of "0" means no BCC and "1" a copy to the own address (field 7); any other
            // value is used as an address.
            if (bcc == "1")
            {
                msg.Bcc.Add(new MailAddress(data[7]));
            }
            else if (bcc != "0") msg.Bcc.Add(new MailAddress(bcc));

            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("iso-2022-jp");

            string subject = "<ロボタイマーライト>実行→" + strResult;

            msg.Subject = subject;

            msg.SubjectEncoding = encoding;

            AlternateView av2;

            body = "＝＝　ロボタイマーライト よりお知らせ　＝＝\r\n\r\n" +
                "▼日時→ " + d_time +
                "\r\n▼結果→ 【" + strResult + "】" +
                "\r\n▼操作内容→ " + strType +
                "\r\n-------------------------------------\r\n▼見出し→ " + title1 +
                "\r\n\r\n■詳細→ " + strDetail + "\r\n";

            //テキストの場合
            av2 = AlternateView.CreateAlternateViewFromString(body, enc, "text/plain");

            // The body is encoded with code page 50220 and marked 7bit while the subject uses
            // iso-2022-jp; an exception from Send reaches Write after both objects are disposed.
            av2.TransferEncoding = System.Net.Mime.TransferEncoding.SevenBit;

            msg.AlternateViews.Add(av2);
                 
            //メール送信
            try
            {
                c.Send(msg);
            }
            finally
            {
                //後処理
                msg.Dispose();
                c.Dispose();
            }
        }
		#endregion

		#region ログファイル読込み
		///<summary>ログファイルから呼出された日付の記録を取得する</summary>
		///<param name="strDate">ログファイル名</param>
		///<returns>ログデータが入ったDatatable</returns>
		internal DataTable Read(string strDate)
		{
			// Returns one day's entries from strDate + ".xml", last-written first; with no such
			// file the empty four-column table comes back. A 日付 text that fails to parse leaves
			// that cell DBNull.
			DataTable dt = new DataTable();

			dt.Columns.Add("日付", System.Type.GetType("System.DateTime"));
			dt.Columns.Add("結果", System.Type.GetType("System.String"));
			dt.Columns.Add("操作内容", System.Type.GetType("System.String"));
			dt.Columns.Add("詳細", System.Type.GetType("System.String"));

			//指定したファイルがなければdtを返す
			if (!File.Exists(this.data_directory + strDate + ".xml"))
			{
				return dt;
			}

			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(this.data_directory + strDate + ".xml");

			int cnt = xmlDoc.GetElementsByTagName("log").Count;
			//ログを降順にしてDatatableに格納
			for (int i = cnt; i > 0; i--)
			{
				DataRow r = dt.NewRow();
				DateTime datetime = new DateTime();
				if (DateTime.TryParse(xmlDoc.GetElementsByTagName("log")[i - 1]["日付"].InnerText, out datetime))
				{
					r["日付"] = datetime;
				}
				r["結果"] = xmlDoc.GetElementsByTagName("log")[i - 1]["結果"].InnerText;
				r["操作内容"] = xmlDoc.GetElementsByTagName("log")[i - 1]["操作内容"].InnerText;
				r["詳細"] = xmlDoc.GetElementsByTagName("log")[i - 1]["詳細"].InnerText;
				dt.Rows.Add(r);
			}
			return dt;
		}
		#endregion

		#region ログ全体の読込み
		///<summary>ログファイルを全て読み込む</summary>
		///<returns>ログデータが入ったDatatable</returns>
		internal DataTable ReadAll(List<string[]> data_err)
		{
			// Clears data_err, then walks every log file in descending name order: NG_ files
			// become two-element entries in data_err, and XML files add their entries to the
			// table, newest entry first.
			DataTable dt = new DataTable();

			dt.Columns.Add("日付", System.Type.GetType("System.DateTime"));
			dt.Columns.Add("結果", System.Type.GetType("System.String"));
			dt.Columns.Add("操作内容", System.Type.GetType("System.String"));
			dt.Columns.Add("詳細", System.Type.GetType("System.String"));
            data_err.Clear();
			//ルートのすべてのファイルを取得
			string[] files = Directory.GetFiles(this.data_directory);

			//ログがない場合dtを返す
			if (files.Length == 0)
			{
				return dt;
			}

			//降順にする
			Array.Sort(files);
			Array.Reverse(files);

            DateTime datetime1 = new DateTime();

			foreach (string file in files)
			{
                string fileName;
                if (file.Contains("NG_"))
                {
                    string[] err = new string[2];
                    err[0] = "";
                    err[1] = "";

                    // The part after NG_ without .html is reshaped: yyyyMMddHHmm gains / at 4 and
                    // 7, a space at 10 and : at 13, giving yyyy/MM/dd HH:mm; an unparsable name
                    // shows 不明日, and element 1 keeps the full path.
                    fileName = file.Remove(0, file.IndexOf("NG_") + 3);
                    fileName = fileName.Replace(".html", "");
                    fileName = fileName.Insert(4, "/");
                    fileName = fileName.Insert(7, "/");
                    fileName = fileName.Insert(10, " ");
                    fileName = fileName.Insert(13, ":");
                    if (DateTime.TryParse(fileName, out datetime1))
                        err[0] = datetime1.ToShortDateString() + " " + datetime1.ToShortTimeString();
                    else err[0] = "不明日";
                    err[1] = file;
                    data_err.Add(err);
                }
                else
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(file);

                    int cnt = xmlDoc.GetElementsByTagName("log").Count;
                    //降順でログを取る
                    for (int i = cnt; i > 0; i--)
                    {
                        DataRow row = dt.NewRow();
                        DateTime datetime = new DateTime();
                        if (DateTime.TryParse(xmlDoc.GetElementsByTagName("log")[i - 1]["日付"].InnerText, out datetime))
                        {
                            row["日付"] = datetime;
                        }
                        row["結果"] = xmlDoc.GetElementsByTagName("log")[i - 1]["結果"].InnerText;
                        row["操作内容"] = xmlDoc.GetElementsByTagName("log")[i - 1]["操作内容"].InnerText;
                        row["詳細"] = xmlDoc.GetElementsByTagName("log")[i - 1]["詳細"].InnerText;
                        dt.Rows.Add(row);
                    }
                }
			}
			return dt;
		}
		#endregion

        #region CSVファイルの読込み

        /// <summary>
        /// Splits every line on commas but keeps only the last line's fields, so with several lines
        /// only the final one counts; an empty file yields null. Quotes are not handled.
        /// </summary>
        public string[] ReadCSV()
        {
			string[] colms = null;
			System.Text.Encoding c = System.Text.Encoding.GetEncoding("shift_jis");	//エンコードの設定。Shift-JIS。 

			// 1行ずつ読み込む 
            string[] lines = System.IO.File.ReadAllLines(this.timer_path + this.timer_file, c);     //多重定義あり
			if(lines.Length>0)
			{
				for (int i = 0; i < lines.Length; i++)
				{ 
                    colms = lines[i].Split(',');
				}
			}
            return colms;
        }
        #endregion

        #region ファイル選択ウィンドウ表示
        /// <summary>
        /// Returns the chosen path, or an empty string when the dialog is cancelled; an empty _file
        /// starts with no preset name or folder.
        /// </summary>
        public string ShowFileSaveDialog_all(string _file, string TitleText1)
        {
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
            if (_file != "")
            {
                sfd.FileName = System.IO.Path.GetFileName(_file);
                sfd.InitialDirectory = System.IO.Path.GetDirectoryName(_file);
            }
            else
            {
                sfd.FileName = "";
                sfd.InitialDirectory = "";
            }

            //[ファイルの種類]Csvファイルを選択するのが初期状態
            sfd.Filter = "CSVファイル(*.csv)|*.csv";

            //[ファイルの種類]ダイアログに表示する順番を指定
            sfd.FilterIndex = 0;

            //[タイトル]
            sfd.Title = TitleText1 + "保存先のファイルを選択してください";
            sfd.RestoreDirectory = true;            //ファイルを開く前のカレントディレクトリを設定する

            //ダイアログを表示する  ファイル選択がなされた場合はパスを返す

            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return sfd.FileName;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// ファイルを保存する
        /// </summary>
        /// <param name="fp">データを保存するパス(フルパス)</param>
        /// <param name="dt">対象データテーブル</param>
        /// <returns>成功した場合、True。</returns>
        public bool CsvWrite(string fp, string dt)
        {
            // Writes dt as the whole file content, replacing any existing file, in Shift-JIS; any
            // exception shows an error box and yields false.
            try
            {
                // 保存するファイルを上書きで開く。
                System.IO.StreamWriter sw = new System.IO.StreamWriter(fp, false, System.Text.Encoding.GetEncoding("SHIFT-JIS"));

                sw.Write(dt);

                sw.Close();
                sw.Dispose();
                return true;
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("データを保存できませんでした。", "データ保存エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
        }
        #endregion
	}
}
