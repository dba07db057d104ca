/*
 * Issues and verifies 15-character license keys that carry an expiry date, and shows a key-entry
 * dialog when needed. The constructor fills the two lookup tables and makes sure the key folder
 * exists. It then either validates the stored key without showing the form or opens the dialog.
 * btnInput_Click compares the local clock with a web server's Date header, then calls Check, and
 * on success writes the key file. Create, Check and GetLicenseDateTime share one layout scheme:
 * the character at index 14 selects one of six layouts, each placing five date values and two
 * checksum characters at fixed positions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using System.Net;

namespace TimerFTP
{
    public partial class F_KeyCtrl : Form
    {
        /// <summary>
        /// Maximum number of failed entries per dialog instance before the dialog closes with
        /// Cancel.
        /// </summary>
        private const int ERROR_COUNT_MAX = 3;  //ライセンス認証失敗できる最大回数

        /// <summary>
        /// Constructor modes. MODE_MODIFIED opens the entry dialog even when a key file exists.
        /// MODE_DEBUG returns before any check or dialog. Any other value, including the default 0,
        /// takes the normal path.
        /// </summary>
        public const int MODE_MODIFIED = 1;
        public const int MODE_DEBUG = 2;

        /// <summary>
        /// Inverse maps between table indices 0 to 35 and the 36 characters 0-9 and A-Z. Every
        /// character that matches Check's pattern has an entry, so lookups on a pattern-checked key
        /// never miss.
        /// </summary>
        Dictionary<int, char> dicFromInt = new Dictionary<int, char>();     //ライセンスキー作成用
        Dictionary<char, int> dicFromChar = new Dictionary<char, int>();
        /// <summary>
        /// Set once in the constructor. CreateKeyFile and ReadKeyFile both use this path.
        /// </summary>
        private string filepath = "";
        /// <summary>
        /// Counts failed entries for this form instance only and is never reset.
        /// </summary>
        private int ErrCnt = 0;

        public F_KeyCtrl( int mode = 0 )
        {
            InitializeComponent();

            // Must run before anything below, because the silent check in this constructor already
            // needs both tables.
            CreateTable();

            // The key file sits under the roaming application data folder. Its parent folder is
            // created if missing, so CreateKeyFile can write there later.
            filepath = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ) + @"\" + @"SampleWorks\ロボタイマーライト\key.dat";
            
            // フォルダ存在確認
            if ( !Directory.Exists( Directory.GetParent( filepath ).FullName ) )
                Directory.CreateDirectory( Directory.GetParent( filepath ).FullName );

            // Debug mode leaves the key file untouched and sets no DialogResult.
            if ( mode == MODE_DEBUG )
            {
                // 何も起こらずそのままフォームを開く
                return;
            }
            // With no stored key, or when a change is forced, the dialog is shown modally from
            // inside the constructor, and its buttons set the result.
            if ( !File.Exists(filepath) || mode == MODE_MODIFIED )
            {
                ShowDialog();
            }
            else
            {
                // With a stored key the form stays hidden and the key is validated without user
                // input.
                this.Visible = false;

                //  キーファイルの認証
                string strKey = ReadKeyFile();
                // Check may itself show the near-expiry notice before it returns "".
                string CheckInfo = Check( strKey );
                // Set before the result is inspected, so a passing stored key leaves the form with
                // OK without the dialog ever opening.
                DialogResult = DialogResult.OK;   //認証OK処理

                if ( CheckInfo != "" )  //認証エラー
                {
                    MessageBox.Show( CheckInfo, "",
                        MessageBoxButtons.OK , MessageBoxIcon.Warning );
                    // A stored key that fails, for example an expired one, leads to the same entry
                    // dialog as a missing key.
                    ShowDialog();   //ライセンスキー変更処理
                }

            }
        }

        /// <summary>
        /// Builds a key from a six-character digit string. The first four characters become single
        /// values and the last two become one number, so "123415" gives arrayDate {1,2,3,4,15}.
        /// Returns "" when the length is not 6. A non-digit makes int.Parse throw, and a final
        /// number above 35 has no table entry, so its lookup throws.
        /// </summary>
        public string Create( string strDate )
        {

            char[] arrayKey = new char[15];
            int[] arrayDate = new int[5];

            // Seed base that is incremented once per character, so each position gets its own
            // seeded Random.
            int intLength = Environment.TickCount;

            if ( strDate.Length != 6 ){
                return "";
            }

            string strWork = strDate;

            for ( int i=0; i<arrayKey.Length; i++){
                Random ran = new Random(intLength++);
                // Fills every position with a random table character of index 0 to 34. The chosen
                // layout then overwrites seven of them.
                arrayKey[i] = dicFromInt[ran.Next(0, 35)];
            }

            arrayDate[0] = int.Parse(strWork[0].ToString());
            arrayDate[1] = int.Parse(strWork[1].ToString());
            arrayDate[2] = int.Parse(strWork[2].ToString());
            arrayDate[3] = int.Parse(strWork[3].ToString());
            // The last two characters become one value, so the day is stored as a single table
            // character.
            arrayDate[4] = int.Parse(strWork[4].ToString() + strWork[5]);

            int ran2 = 0;
            int ran3 = 0;
            string strReturn = "";

            // No case writes index 14, so the random character there selects the layout and Check
            // can read the same choice back. For example, a character with table index 20 gives 20
            // % 6 = 2.
            switch ( dicFromChar[arrayKey[14]] % 6)
            {
              // In each case five positions hold date values and two hold checksums. These
              // positions must match Check and GetLicenseDateTime case by case, or valid keys will
              // be rejected.
              case 0:
                arrayKey[0]  = dicFromInt[arrayDate[0]];
                arrayKey[3]  = dicFromInt[arrayDate[1]];
                arrayKey[5]  = dicFromInt[arrayDate[2]];
                arrayKey[9]  = dicFromInt[arrayDate[3]];
                arrayKey[12] = dicFromInt[arrayDate[4]];

                // Checksum: the sum of two random positions' indices, wrapped by CharMove. For
                // example, indices 30 and 10 sum to 40, 40 % 36 = 4, and the character at table
                // index 4 is written to position 6.
                ran2 = dicFromChar[arrayKey[1]] + dicFromChar[arrayKey[7]];
                arrayKey[6]  = dicFromInt[CharMove(ran2)];

                ran3 = dicFromChar[arrayKey[2]] + dicFromChar[arrayKey[8]];
                arrayKey[11] = dicFromInt[CharMove(ran3)];
                break;
              // This layout stores the first date value last, at position 13. Its checksums come
              // from positions 4+5 and 8+9.
              case 1:
                arrayKey[2]  = dicFromInt[arrayDate[1]];
                arrayKey[3]  = dicFromInt[arrayDate[2]];
                arrayKey[6]  = dicFromInt[arrayDate[3]];
                arrayKey[10] = dicFromInt[arrayDate[4]];
                arrayKey[13] = dicFromInt[arrayDate[0]];

                ran2 = dicFromChar[arrayKey[4]] + dicFromChar[arrayKey[5]];
                arrayKey[7]  = dicFromInt[CharMove(ran2)];

                ran3 = dicFromChar[arrayKey[8]] + dicFromChar[arrayKey[9]];
                arrayKey[12] = dicFromInt[CharMove(ran3)];
                break;
              // Checksum sources 2+5 and 10+12 are random positions that this case does not
              // overwrite, so the sums depend only on the random fill.
              case 2:
                arrayKey[1]  = dicFromInt[arrayDate[2]];
                arrayKey[4]  = dicFromInt[arrayDate[3]];
                arrayKey[7]  = dicFromInt[arrayDate[4]];

                arrayKey[8]  = dicFromInt[arrayDate[1]];
                arrayKey[11] = dicFromInt[arrayDate[0]];

                ran2 = dicFromChar[arrayKey[2]] + dicFromChar[arrayKey[5]];
                arrayKey[6]  = dicFromInt[CharMove(ran2)];

                ran3 = dicFromChar[arrayKey[10]] + dicFromChar[arrayKey[12]];
                arrayKey[9]  = dicFromInt[CharMove(ran3)];
                break;
              case 3:
                arrayKey[0] = dicFromInt[arrayDate[3]];
                arrayKey[5] = dicFromInt[arrayDate[4]];

                arrayKey[9]  = dicFromInt[arrayDate[0]];
                arrayKey[11] = dicFromInt[arrayDate[1]];
                arrayKey[12] = dicFromInt[arrayDate[2]];

                ran2 = dicFromChar[arrayKey[1]] + dicFromChar[arrayKey[4]];
                arrayKey[7] = dicFromInt[CharMove(ran2)];

                ran3 = dicFromChar[arrayKey[2]] + dicFromChar[arrayKey[3]];
                arrayKey[8] = dicFromInt[CharMove(ran3)];
                break;
              case 4:
                arrayKey[1] = dicFromInt[arrayDate[4]];

                arrayKey[4] = dicFromInt[arrayDate[0]];
                arrayKey[6] = dicFromInt[arrayDate[1]];
                arrayKey[10] = dicFromInt[arrayDate[2]];
                arrayKey[13] = dicFromInt[arrayDate[3]];

                ran2 = dicFromChar[arrayKey[2]] + dicFromChar[arrayKey[11]];
                arrayKey[12] = dicFromInt[CharMove(ran2)];

                ran3 = dicFromChar[arrayKey[3]] + dicFromChar[arrayKey[5]];
                arrayKey[8] = dicFromInt[CharMove(ran3)];
                break;
              case 5:
                arrayKey[2] = dicFromInt[arrayDate[0]];
                arrayKey[7] = dicFromInt[arrayDate[2]];
                arrayKey[8] = dicFromInt[arrayDate[4]];
                arrayKey[10]= dicFromInt[arrayDate[3]];
                arrayKey[12]= dicFromInt[arrayDate[1]];

                ran2 = dicFromChar[arrayKey[3]] + dicFromChar[arrayKey[11]];
                arrayKey[5] = dicFromInt[CharMove(ran2)];

                ran3 = dicFromChar[arrayKey[4]] + dicFromChar[arrayKey[6]];
                arrayKey[9] = dicFromInt[CharMove(ran3)];
                break;
            }

            // Joins the 15 characters in order. The result always matches Check's pattern, because
            // every table character is a digit or an upper-case letter.
            for ( int i = 0; i < arrayKey.Length; i++ )
            {
                strReturn = strReturn + arrayKey[i];
            }

            return strReturn;

        }

        /// <summary>
        /// Returns "" for a valid, unexpired key and otherwise a message for display. Callers treat
        /// any non-empty result as failure. The order of tests is pattern, checksums, value ranges,
        /// date parse, expiry.
        /// </summary>
        internal string Check( string strKey )
        {
            string strPattern = @"^[0-9A-Z]{15}$";

            // A match guarantees that indices 0 to 14 exist and that every character has a table
            // entry.
            bool isMatch = Regex.IsMatch(strKey, strPattern);

            // strKeyの文字列桁数チェック
            if ( !isMatch )
            {
                return "入力されたライセンスキーは無効です。";
            }

            int ran = 0;
            int ran2 = 0;
            char chran = ' ';
            char chran2 = ' ';
            string strYear = "";

            int year = 0;
            int month1 = 0;
            int month2 = 0;
            int day1 = 0;
            int day2 = 0;
            int chkCharCode = 0;
            int chkCharCode2= 0;

            // Same layout selection as Create. Each case reads the date values from the positions
            // Create wrote for that layout.
            switch ( dicFromChar[strKey[14]] % 6 )
            {
              case 0:
                  year = dicFromChar[strKey[0]];
                  month1  = dicFromChar[strKey[3]];
                  month2  = dicFromChar[strKey[5]];
                  day1  = dicFromChar[strKey[9]];
                  day2 = dicFromChar[strKey[12]];

                  ran = dicFromChar[strKey[1]] + dicFromChar[strKey[7]];
                  chran = dicFromInt[CharMove(ran)];

                  ran2 = dicFromChar[strKey[2]] + dicFromChar[strKey[8]];
                  chran2 = dicFromInt[CharMove(ran2)];

                  // Positions where Create stored the two checksums for this layout.
                  chkCharCode = 6;
                  chkCharCode2 = 11;
                  break;
              case 1:
                  month1  = dicFromChar[strKey[2]];
                  month2  = dicFromChar[strKey[3]];
                  day1 = dicFromChar[strKey[6]];
                  day2 = dicFromChar[strKey[10]];
                  year = dicFromChar[strKey[13]];

                  ran = dicFromChar[strKey[4]] + dicFromChar[strKey[5]];
                  chran = dicFromInt[CharMove(ran)];

                  ran2 = dicFromChar[strKey[8]] + dicFromChar[strKey[9]];
                  chran2 = dicFromInt[CharMove(ran2)];

                  chkCharCode = 7;
                  chkCharCode2 = 12;
                  break;
              case 2:
                  month2 = dicFromChar[strKey[1]];
                  day1 = dicFromChar[strKey[4]];
                  day2 = dicFromChar[strKey[7]];
                  month1 = dicFromChar[strKey[8]];
                  year = dicFromChar[strKey[11]];

                  ran = dicFromChar[strKey[2]] + dicFromChar[strKey[5]];
                  chran = dicFromInt[CharMove(ran)];

                  ran2 = dicFromChar[strKey[10]] + dicFromChar[strKey[12]];
                  chran2 = dicFromInt[CharMove(ran2)];

                  chkCharCode = 6;
                  chkCharCode2 = 9;
                  break;
              case 3:
                  day1 = dicFromChar[strKey[0]];
                  day2 = dicFromChar[strKey[5]];
                  year = dicFromChar[strKey[9]];
                  month1 = dicFromChar[strKey[11]];
                  month2 = dicFromChar[strKey[12]];

                  ran = dicFromChar[strKey[1]] + dicFromChar[strKey[4]];
                  chran = dicFromInt[CharMove(ran)];

                  ran2 = dicFromChar[strKey[2]] + dicFromChar[strKey[3]];
                  chran2 = dicFromInt[CharMove(ran2)];

                  chkCharCode = 7;
                  chkCharCode2 = 8;
                  break;
              case 4:
                  day2 = dicFromChar[strKey[1]];
                  year = dicFromChar[strKey[4]];
                  month1 = dicFromChar[strKey[6]];
                  month2 = dicFromChar[strKey[10]];
                  day1 = dicFromChar[strKey[13]];

                  ran = dicFromChar[strKey[2]] + dicFromChar[strKey[11]];
                  chran = dicFromInt[CharMove(ran)];

                  ran2 = dicFromChar[strKey[3]] + dicFromChar[strKey[5]];
                  chran2 = dicFromInt[CharMove(ran2)];

                  chkCharCode = 12;
                  chkCharCode2 = 8;
                  break;
              case 5:
                  year = dicFromChar[strKey[2]];
                  month2 = dicFromChar[strKey[7]];
                  day2 = dicFromChar[strKey[8]];
                  day1 = dicFromChar[strKey[10]];
                  month1 = dicFromChar[strKey[12]];

                  ran = dicFromChar[strKey[3]] + dicFromChar[strKey[11]];
                  chran = dicFromInt[CharMove(ran)];

                  ran2 = dicFromChar[strKey[4]] + dicFromChar[strKey[6]];
                  chran2 = dicFromInt[CharMove(ran2)];

                  chkCharCode = 5;
                  chkCharCode2 = 9;
                  break;
            }

            // Within one layout, changing any single source or checksum character always breaks
            // the match. Such a change shifts the sum by 1 to 35, so it changes the value modulo
            // 36.
            if ( chran != strKey[chkCharCode] || chran2 != strKey[chkCharCode2] )
            {
                return "入力されたライセンスキーは無効です。";
            }

            // Each value is a table index from 0 to 35, so anything above 9 cannot be a digit.
            // day2 must be from 1 to 31.
            if ( year > 9 || month1 > 9 || month2 > 9 || day1 > 9 || day2 == 0 || day2 > 31 )
            {
                return "入力されたライセンスキーは無効です。";
            }

            DateTime result;
            
            // Values a, b, c, d, e produce "20ab/cd/" followed by e. year and month1 form the
            // year, and month2 and day1 form the month.
            strYear = "20" + year.ToString() + month1.ToString() + "/" + month2.ToString() + day1.ToString() + "/";

            // Pads the day to two digits.
            if ( day2 < 10 )
            {
                strYear = strYear + "0" + day2;
            }
            else
            {
                strYear = strYear + day2;
            }

            // The key stays valid through the last second of that day.
            strYear = strYear + " 23:59:59";

            // TryParse rejects impossible dates, such as month 13 or day 31 in a 30-day month.
            if ( !DateTime.TryParse(strYear, out result))
            {
                return "入力されたライセンスキーは無効です。";
            }

            if ( DateTime.Now > result )    //システムの時刻が取攻の日付を超えてる
            {
                return "ライセンスの有効期限が切れています。";
            }

            // During the final 24 hours before expiry the key still passes, but the user is told
            // first.
            if ( DateTime.Now.AddDays( 1 ) > result )
            { //有効期限間近はメッセージ出力

               MessageBox.Show( "ライセンスキーの有効期限が迫っています。", "", 
                   MessageBoxButtons.OK, MessageBoxIcon.Information );

            }
            return "";
        }

        /// <summary>
        /// Wraps a sum of two table indices (0 to 70) back into 0 to 35, using the table size of
        /// 36.
        /// </summary>
        private int CharMove( int intNumber )
        {
            return intNumber % dicFromInt.Count;
        }

        /// <summary>
        /// ライセンスキーをファイルに作成
        /// </summary>
        private void CreateKeyFile( string strContent )
        {
            // Overwrites any existing file (append is false) and writes in Shift_JIS. Only Write
            // is inside the try, so an exception while opening the file reaches the caller.
            using ( StreamWriter sw = new StreamWriter(
                    filepath, false, Encoding.GetEncoding( "Shift_JIS" ) ) )
            {
                try
                {
                    sw.Write( strContent );
                }
                catch
                {
                    MessageBox.Show( "ライセンスキーファイルを保存中にエラーが発生しました。", "",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning );
                }
            }
        }
        /// <summary>
        /// ライセンスキーファイルを読み込む
        /// </summary>
        internal string ReadKeyFile()
        {
            string strKey = "";
            // Opening happens outside the try, so a missing or unreadable file throws to the
            // caller.
            using ( StreamReader sr = new StreamReader( filepath, Encoding.GetEncoding( "Shift_JIS" ) ) )
            {
                try
                {
                    // Only the first line is used. An empty file gives "", which then fails
                    // Check's pattern.
                    strKey = sr.ReadLine() ?? "";
                }
                catch
                {
                    MessageBox.Show( "ライセンスキーファイルを読み込み中にエラーが発生しました。", "",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning );
                    return "";
                }
            }
            return strKey;
        }

        /// <summary>
        /// ライセンスキーの期限を読み取る
        /// </summary>
        internal DateTime GetLicenseDateTime()
        {
            // Returned unchanged when the stored values are out of range.
            DateTime result = new DateTime( 1900, 1, 1, 0, 0, 0 );
            string strLicense = ReadKeyFile();

            int year = 0;
            int month1 = 0;
            int month2 = 0;
            int day1 = 0;
            int day2 = 0;
            // Same layout selection as Check. It expects a 15-character key of table characters,
            // which Check enforces before the key is saved.
            int ran = dicFromChar[strLicense[14]] % 6;

            switch ( ran )
            {
                case 0:
                    year = dicFromChar[strLicense[0]];
                    month1 = dicFromChar[strLicense[3]];
                    month2 = dicFromChar[strLicense[5]];
                    day1 = dicFromChar[strLicense[9]];
                    day2 = dicFromChar[strLicense[12]];
                    break;
                case 1:
                    month1 = dicFromChar[strLicense[2]];
                    month2 = dicFromChar[strLicense[3]];
                    day1 = dicFromChar[strLicense[6]];
                    day2 = dicFromChar[strLicense[10]];
                    year = dicFromChar[strLicense[13]];
                    break;
                case 2:
                    month2 = dicFromChar[strLicense[1]];
                    day1 = dicFromChar[strLicense[4]];
                    day2 = dicFromChar[strLicense[7]];
                    month1 = dicFromChar[strLicense[8]];
                    year = dicFromChar[strLicense[11]];
                    break;
                case 3:
                    day1 = dicFromChar[strLicense[0]];
                    day2 = dicFromChar[strLicense[5]];
                    year = dicFromChar[strLicense[9]];
                    month1 = dicFromChar[strLicense[11]];
                    month2 = dicFromChar[strLicense[12]];
                    break;
                case 4:
                    day2 = dicFromChar[strLicense[1]];
                    year = dicFromChar[strLicense[4]];
                    month1 = dicFromChar[strLicense[6]];
                    month2 = dicFromChar[strLicense[10]];
                    day1 = dicFromChar[strLicense[13]];
                    break;
                case 5:
                    year = dicFromChar[strLicense[2]];
                    month2 = dicFromChar[strLicense[7]];
                    day2 = dicFromChar[strLicense[8]];
                    day1 = dicFromChar[strLicense[10]];
                    month1 = dicFromChar[strLicense[12]];
                    break;
            }

            // Same range test as Check. There is no checksum or expiry test here.
            if ( year > 9 || month1 > 9 || month2 > 9 || day1 > 9 || day2 == 0 || day2 > 31 )
            {
                return result;
            }

            string strResult;

            strResult = "20" + year.ToString() + month1.ToString() + "/" + month2.ToString() + day1.ToString() + "/";

            if ( day2 < 10 )
            {
                strResult = strResult + "0" + day2;
            }
            else
            {
                strResult = strResult + day2;
            }

            strResult = strResult + " 23:59:59";

            // If the text is not a valid date, TryParse sets result to DateTime.MinValue, not the
            // 1900 default.
            DateTime.TryParse( strResult, out result );
            
            return result;
        }

        private void setKey_F_Load( object sender, EventArgs e )
        {
            // Puts the cursor in the key box when the dialog opens.
            this.ActiveControl = keyTextBox;
        }

        private void btnInput_Click( object sender, EventArgs e )
        {
            // The clock check runs before the key is examined. A failure cancels the whole dialog
            // and does not count as an attempt.
            if ( !LocalTimeCheck() ){
                MessageBox.Show( "パソコンの時刻設定を確認してください。", "",
                   MessageBoxButtons.OK, MessageBoxIcon.Warning );
                DialogResult = DialogResult.Cancel;  //キャンセル処理
                Close();
                return;
            }
            // Check may show the near-expiry notice itself before it returns "".
            string strCheck = Check(keyTextBox.Text);
            if (strCheck == "")
            {
                // The text is saved exactly as typed. It has already matched the 15-character
                // pattern.
                CreateKeyFile(keyTextBox.Text);
                DialogResult = DialogResult.OK;   //認証OK処理
                Close();
            }
            else
            {   //認証エラー
                // With a limit of 3, attempts 1 and 2 take the first branch and attempt 3 ends the
                // dialog.
                ErrCnt++;
                if (ErrCnt < ERROR_COUNT_MAX)
                {   //ERROR_COUNT_MAXより下はメッセージ表示のみ
                    MessageBox.Show(strCheck, "",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Focusing and selecting all lets the next attempt replace the rejected text.
                    keyTextBox.Focus();
                    keyTextBox.SelectAll();
                }
                else
                {
                    MessageBox.Show(strCheck + "\n一定回数入力されたため、終了いたします。", "",
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    DialogResult = DialogResult.Cancel;  //キャンセル処理
                    Close();
                }
            }
        }

        /// <summary>
        /// ローカルの時刻のチェック（ライセンスキーの期限でちょっと細工してもだめなように）
        /// 時刻を1時間以上ずらしているとだめ
        /// </summary>
        /// <returns>true:問題なし、false:時刻が1時間以上ずれている</returns>
        private bool LocalTimeCheck()
        {
            // Any failure in the request, the header lookup or the parsing goes to the catch,
            // shows an error and counts as a failed check.
            try
            {
                // Kept as is when the Date header has more than one value, and then compared with
                // the local time below.
                DateTime dtInternetTime = new DateTime( 2000 , 1 , 1, 0 , 0 , 0 );  //初期値
                DateTime dtLocalTime = DateTime.Now;

                WebRequest objRequest = WebRequest.Create( "http://license.example/license/index.html" );
                WebResponse res = objRequest.GetResponse();

                //指定した時間以内に応答なければErr
                objRequest.Timeout = 3;

                //ハッダ中のDateを解析
                if ( res.Headers.GetValues( "Date" ).Length == 1 )
                {
                    // DateTime.Parse converts the GMT date in the header to local time, so it can
                    // be compared directly with DateTime.Now.
                    dtInternetTime = DateTime.Parse( res.Headers.GetValues( "Date" )[0] );
                }

                //応答オブジェクトを閉じる
                res.Close();

                //誤差が1時間以上
                if ( Math.Abs( dtInternetTime.Ticks - dtLocalTime.Ticks ) >= 10000L * 1000 * 60 * 60 * 1 )
                {
                    // 10000 ticks per millisecond × 1000 × 60 × 60 = 36,000,000,000 ticks, which
                    // is one hour. A difference of exactly one hour already fails.
                    return false;
                }               
            }
            catch
            {
                MessageBox.Show( "ライセンス認証中にエラーが発生しました", "エラー",
                MessageBoxButtons.OK, MessageBoxIcon.Hand );
                return false;
            }
            return true;
        }

        private void btnCancel_Click( object sender, EventArgs e )
        {
            // Same outcome as the Esc key, which CancelButton maps to this button.
            this.DialogResult = DialogResult.Cancel;  //キャンセル処理
            this.Close();
        }

        /// <summary>
        /// Fills both maps with the same 36 pairs, so each map is the inverse of the other. Entry
        /// order defines every character's index, which all stored keys depend on. Calling this
        /// twice would throw on duplicate keys.
        /// </summary>
        private void CreateTable()
        {
            dicFromInt.Add(0, 'M');
            dicFromChar.Add('M', 0);

            dicFromInt.Add(1, 'N');
            dicFromChar.Add('N', 1);

            dicFromInt.Add(2, '5');
            dicFromChar.Add('5', 2);

            dicFromInt.Add(3, '8');
            dicFromChar.Add('8', 3);

            dicFromInt.Add(4, 'S');
            dicFromChar.Add('S', 4);

            dicFromInt.Add(5, 'C');
            dicFromChar.Add('C', 5);

            dicFromInt.Add(6, 'H');
            dicFromChar.Add('H', 6);

            dicFromInt.Add(7, 'W');
            dicFromChar.Add('W', 7);

            dicFromInt.Add(8, 'I');
            dicFromChar.Add('I', 8);

            dicFromInt.Add(9, '7');
            dicFromChar.Add('7', 9);

            dicFromInt.Add(10, '4');
            dicFromChar.Add('4', 10);

            dicFromInt.Add(11, 'Z');
            dicFromChar.Add('Z', 11);

            dicFromInt.Add(12, '3');
            dicFromChar.Add('3', 12);

            dicFromInt.Add(13, 'Y');
            dicFromChar.Add('Y', 13);

            dicFromInt.Add(14, 'O');
            dicFromChar.Add('O', 14);

            dicFromInt.Add(15, '9');
            dicFromChar.Add('9', 15);

            dicFromInt.Add(16, 'U');
            dicFromChar.Add('U', 16);
            
            dicFromInt.Add(17, '1');
            dicFromChar.Add('1', 17);

            dicFromInt.Add(18, 'K');
            dicFromChar.Add('K', 18);

            dicFromInt.Add(19, 'B');
            dicFromChar.Add('B', 19);

            dicFromInt.Add(20, '2');
            dicFromChar.Add('2', 20);

            dicFromInt.Add(21, 'F');
            dicFromChar.Add('F', 21);

            dicFromInt.Add(22, 'G');
            dicFromChar.Add('G', 22);

            dicFromInt.Add(23, 'V');
            dicFromChar.Add('V', 23);

            dicFromInt.Add(24, 'R');
            dicFromChar.Add('R', 24);

            dicFromInt.Add(25, 'Q');
            dicFromChar.Add('Q', 25);

            dicFromInt.Add(26, 'T');
            dicFromChar.Add('T', 26);

            dicFromInt.Add(27, 'A');
            dicFromChar.Add('A', 27);

            dicFromInt.Add(28, '0');
            dicFromChar.Add('0', 28);

            dicFromInt.Add(29, 'L');
            dicFromChar.Add('L', 29);

            dicFromInt.Add(30, 'P');
            dicFromChar.Add('P', 30);

            dicFromInt.Add(31, 'X');
            dicFromChar.Add('X', 31);

            dicFromInt.Add(32, '6');
            dicFromChar.Add('6', 32);

            dicFromInt.Add(33, 'E');
            dicFromChar.Add('E', 33);

            dicFromInt.Add(34, 'J');
            dicFromChar.Add('J', 34);

            dicFromInt.Add(35, 'D');
            dicFromChar.Add('D', 35);
        }
    }
}
