/*
 * Keeps scheduled FTP task entries as XML files in a per-user application data folder, one file
 * per date key, named date + "_FTP" + flag + ".xml". WriteFTP appends an ope element holding eight
 * fields named after the FTP enum, and GetFTPData reads them back into a table shaped by
 * NewFTPDataTable. RemoveFTPData drops one entry by position. Update_sub and read_xml write and
 * read a doc/title heading, which GetFTPData copies into every row's title1 column. Building an
 * instance creates the folder and purges files whose names begin with a timestamp older than two
 * days.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Data;

namespace TimerFTP
{
    internal class TaskControl
    {
        /// <summary>
        /// The enum names double as XML element names and DataTable column names, and their
        /// ordinals give each value's position in the list passed to WriteFTP; DATA_COUNT is the
        /// field count, so loops cast 0 to 7 back to names.
        /// </summary>
        private enum FTP { type, title1, ser_dir, up_file, new_dir, del, rename_old, rename_new, DATA_COUNT = 8 }
        private string data_directory = "";

        internal int XML_ETC_MAX = 10;
        internal int XML_FTP_MAX = 10;

        private LogControl log = new LogControl();

        internal TaskControl()
        {

            // The trailing backslash matters because other methods join file names straight onto
            // this path.
            data_directory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\ExampleSoft\\ロボタイマーライト\\tasks\\";
            if (!Directory.Exists(data_directory)) Directory.CreateDirectory(data_directory);
            // Every construction deletes entries stamped more than two days before now.
            FileCleanUp(2);

        }

        /// <summary>
        /// 指定した日付データ件数を返す
        /// </summary>
        internal int FileCount(string strDay)
        {
            return FileCountFTP(strDay);
        }
        internal int FileCountFTP(string strDay)
        {
            // Matches any name starting with strDay and containing _FTP later on, so other text
            // may sit between the two.
            var FileName = System.IO.Directory.GetFiles(data_directory, strDay + "*_FTP*");

            return FileName.Length;
        }
        /// <summary>
        /// 指定した日付データファイルのリストを返す
        /// </summary>
        internal string[] GetFiles(string strDay)
        {
            // Returns full paths of every file whose name starts with strDay, of any kind.
            var FileName = System.IO.Directory.GetFiles(data_directory, strDay + "*");

            return FileName;
        }

        /// <summary>
        /// 指定したファイル名のファイルを削除
        /// </summary>
        internal void FileDelete(string strFileName)
        {
            try
            {
                // strFileName is relative to the data folder; any failure to delete is ignored.
                if (File.Exists(data_directory + strFileName)) File.Delete(data_directory + strFileName);
            }
            catch { }
        }
        /// <summary>
        /// 指定日より前の日付のデータを一括削除
        /// </summary>
        internal void FileCleanUp(int days)
        {
            string strDateTime;
            DateTime dt;
            var _filenameList = System.IO.Directory.GetFiles(data_directory);
            if (_filenameList.Length == 0) return;

            DateTime dte = System.DateTime.Now.AddDays(-days);

            foreach (string _filename in _filenameList)
            {
                // Each name in the folder is read as yyyyMMddHHmmss in its first 14 characters, so
                // every name must be at least 14 characters long for Substring to succeed.
                strDateTime = Path.GetFileName(_filename).Substring(0, 14);
                // Rebuilt as "yyyy/MM/dd HH:mm:ss" so TryParse can read it; names that do not
                // parse are left in place.
                strDateTime = strDateTime.Substring(0, 4) + "/" + strDateTime.Substring(4, 2) + "/" + strDateTime.Substring(6, 2) + " "
                    + strDateTime.Substring(8, 2) + ":" + strDateTime.Substring(10, 2) + ":" + strDateTime.Substring(12, 2);
                if (DateTime.TryParse(strDateTime, out dt))
                {
                    // Only files stamped strictly before now minus days go; with days = 2, a file
                    // from three days ago is removed and one from yesterday is kept.
                    if (dte > dt)
                    {
                        try
                        {
                            File.Delete(_filename);
                            log.Write("残削除", "残削除", "時間経過したため削除(" + strDateTime + ")。", "ロボタイマーL制御");

                        }
                        catch { }
                    }
                }

            }
        }

        /// <summary>
        /// 指定した日付（ファイル名に日付を指定）のデータを取得
        /// </summary>
        internal DataTable GetFTPData(string strDate)
        {
            DataTable _dt = NewFTPDataTable();

            // Unlike FileCountFTP, _FTP must follow strDate directly, and only the first match is
            // read even when several flags exist for the date.
            var _filenameList = System.IO.Directory.GetFiles(data_directory, strDate + "_FTP*");
            if (_filenameList.Length == 0) return _dt;

            if (!File.Exists(_filenameList[0])) return _dt;

            var _doc = new XmlDocument();
            _doc.Load(_filenameList[0]);
            string title = "";
            if (_doc.GetElementsByTagName("doc").Count > 0) title = _doc.GetElementsByTagName("doc")[0]["title"].InnerText;
            var _opeCount = _doc.GetElementsByTagName("ope").Count;
            for (int i = 0; i < _opeCount; i++)
            {
                DataRow _dr = _dt.NewRow();
                for (int j = 0; j < (int)FTP.DATA_COUNT; j++)
                {
                    // A missing child element leaves that column as DBNull rather than an empty
                    // string.
                    if (_doc.GetElementsByTagName("ope")[i][((FTP)j).ToString()] != null)
                    {
                        _dr[((FTP)j).ToString()] = _doc.GetElementsByTagName("ope")[i][((FTP)j).ToString()].InnerText;
                    }
                }
                _dr["title1"] = title;
                _dt.Rows.Add(_dr);
            }
            return _dt;
        }

        /// <summary>
        /// 指定した日付の指定番号のデータを削除
        /// </summary>
        internal bool RemoveFTPData(string strDate, int idx)
        {
            var _filenameList = System.IO.Directory.GetFiles(data_directory, strDate + "_FTP*");
            if (_filenameList.Length == 0) return false;
            if (!File.Exists(_filenameList[0])) return false;

            var _doc = new XmlDocument();
            _doc.Load(_filenameList[0]);
            var _root = _doc.DocumentElement;

            var _nds = _root.GetElementsByTagName("ope");
            // idx is the zero-based position among ope elements in document order; those elements
            // must be direct children of the root for RemoveChild to work.
            if (_nds.Count > 0) _root.RemoveChild(_nds.Item(idx));
            else return false;

            // The list from GetElementsByTagName is live, so Count already reflects the removal;
            // removing the last entry deletes the file instead of saving an empty list.
            if (_nds.Count > 0) _doc.Save(_filenameList[0]);
            else
            {
                if (File.Exists(_filenameList[0])) File.Delete(_filenameList[0]);
            }
            return true;
        }

        /// <summary>
        /// FTP情報を指定した日付で登録
        /// </summary>
        internal void WriteFTP(string strDate, List<string> datalist, string flg)
        {
            var _doc = new XmlDocument();
            // Returns silently unless exactly eight values are given, in enum order.
            if (datalist.Count != (int)FTP.DATA_COUNT) return;

            // flg separates several files for the same date.
            string strFile = strDate + "_FTP" + flg + ".xml";
            if (File.Exists(data_directory + strFile))
            {
                _doc.Load(data_directory + strFile);
            }
            else
            {
                // A new file starts with an empty list root that ope entries are appended to.
                _doc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><list/>");
            }
            try
            {
                XmlElement _root = _doc.DocumentElement;
                XmlElement _ope = _doc.CreateElement("ope");
                _root.AppendChild(_ope);
                for (int i = 0; i < datalist.Count; i++)
                {
                    XmlElement _FTP = _doc.CreateElement(((FTP)i).ToString());
                    _ope.AppendChild(_FTP);
                    // Null or empty values produce an empty element, which GetFTPData reads back
                    // as an empty string.
                    if (datalist[i] != "" && datalist[i] != null)
                    {
                        XmlNode _txt = _doc.CreateNode(XmlNodeType.Text, "", "");
                        _txt.Value = datalist[i];
                        _FTP.AppendChild(_txt);
                    }
                }
                _doc.Save(data_directory + strFile);
            }
            catch { }
        }

        internal void Update_sub(string strDate, string file1,string _memo)
        {
            var _doc = new XmlDocument();
            // file1 is the rest of the name after the date, such as "_FTP" plus the flag plus
            // ".xml".
            string strFile = strDate + file1;
            if (File.Exists(data_directory + strFile))
            {
                _doc.Load(data_directory + strFile);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("保存するファイルが見当たりません。");
                return;
            }
            try
            {
                XmlElement _root = _doc.DocumentElement;


                var _nds = _root.GetElementsByTagName("doc");
                // Only the first doc is removed and the new one is prepended, so the heading is
                // always the first child that GetFTPData and read_xml find.
                if (_nds.Count > 0) _root.RemoveChild(_nds.Item(0));

                XmlElement _doc2 = _doc.CreateElement("doc");
                _root.PrependChild(_doc2);
                XmlElement _title = _doc.CreateElement("title");
                _doc2.AppendChild(_title);
                XmlNode _memo2 = _doc.CreateNode(XmlNodeType.Text, "", "");
                _memo2.Value = _memo;
                _title.AppendChild(_memo2);

                _doc.Save(data_directory + strFile);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("見出しを保存できませんでした。");
            }
        }

        internal string read_xml(string filename)
        {
            var _doc = new XmlDocument();
            _doc.Load(filename);
            var title = "";
            XmlElement _root = _doc.DocumentElement;
            var _nds = _root.GetElementsByTagName("title");
            // The check accepts a title anywhere, but the value is read from the first doc's
            // title; with no title the result is an empty string.
            if (_nds.Count > 0) title = _doc.GetElementsByTagName("doc")[0]["title"].InnerText;
            return title;
        }

        internal DataTable NewFTPDataTable()
        {
            DataTable _dt = new DataTable();
            // Column order mirrors the enum so rows line up with the fields WriteFTP stores.
            _dt.Columns.Add(FTP.type.ToString(), Type.GetType("System.String"));
            _dt.Columns.Add(FTP.title1.ToString(), Type.GetType("System.String"));
            _dt.Columns.Add(FTP.ser_dir.ToString(), Type.GetType("System.String"));
            _dt.Columns.Add(FTP.up_file.ToString(), Type.GetType("System.String"));
            _dt.Columns.Add(FTP.new_dir.ToString(), Type.GetType("System.String"));
            _dt.Columns.Add(FTP.del.ToString(), Type.GetType("System.String"));
            _dt.Columns.Add(FTP.rename_old.ToString(), Type.GetType("System.String"));
            _dt.Columns.Add(FTP.rename_new.ToString(), Type.GetType("System.String"));
            return _dt;
        }
    }
}
