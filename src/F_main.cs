/*
 * Runs the main window of a scheduler that lists FTP tasks stored as files named by date and time,
 * and starts each task when its minute arrives. The date combo box lists yesterday through 17 days
 * ahead; choosing an entry sets datestring, and SetListView rebuilds the list from the files for
 * that date. A timer refreshes the clock, rolls the list over at midnight, and once a minute runs
 * each task of today whose file name holds the current minute through RanExe. The flag
 * flgShowDialog is raised around modal dialogs and runs, and while it is set, scheduled and manual
 * runs are skipped and logged as failures. After a dialog that can change tasks, the combo box,
 * list and today's cached file list are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Drawing;
using CommonSettings;
using TimerFTP.Properties;

namespace TimerFTP
{
	public partial class F_main : Form
	{
		/// <summary>
		/// Win32 call that tells the system the thread needs it awake; the timer calls it once a
		/// minute with SystemRequired alone, which resets the idle timer for that moment only,
		/// because the continuous flag is not included.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "SetThreadExecutionState")]
		static extern ExecutionState SetThreadExecutionState(ExecutionState esFlags);

		/// <summary>
		/// Flag values passed to SetThreadExecutionState; they match the Win32 execution state
		/// flags, so they can be combined with bitwise OR.
		/// </summary>
		[FlagsAttribute]
		public enum ExecutionState : uint
		{
			Null = 0,
			SystemRequired = 0x00000001,
			DisplayRequired = 0x00000002,
			Continuos = 0x80000000,
		}

		#region 宣言
        /// <summary>
        /// Image index that marks a task of type R in the list; indexes 1 to 3 mark the numbered
        /// types, so the icon doubles as the task type when a task is opened, renamed or deleted.
        /// </summary>
        private const int TYPE_FTP = 0;
		private LogControl log = new LogControl();
		private TaskControl taskctrl = new TaskControl();

		/// <summary>
		/// Today's date as yyyyMMdd; the timer compares it with the clock on each tick to notice
		/// that the day has changed.
		/// </summary>
		private string strToday;
		/// <summary>
		/// Cached names of today's task files, scanned once a minute by the timer; it is reloaded
		/// after each dialog or run that can add or remove tasks.
		/// </summary>
		private string[] filelist_today;
		//ウインドウサイズ＆位置
		private Rectangle recThisForm;
		private Rectangle recListView;


		//祝日判定
		private Holidays holiday = new Holidays();
		//祝日の位置
		private List<int> holidayIdx = new List<int>();
    
        /// <summary>
        /// Modeless child windows kept as fields so repeated menu clicks reuse one instance until
        /// the user closes it.
        /// </summary>
        F_license license_frm = new F_license();        //ライセンス情報画面
		F_watchlog wlog_frm = new F_watchlog();          //過去ログ画面
	
        /// <summary>
        /// Date chosen in the combo box as yyyyMMdd; task file names are built from it plus a time,
        /// so list actions depend on it being set.
        /// </summary>
        string datestring = "";
		/// <summary>
		/// Time of the selected task as HHmm00, built from the HH:mm text of a list item.
		/// </summary>
		string timestring = "";

		/// <summary>
		/// True while a modal dialog or a run is open; the timer and the run-now menu check it so a
		/// task is not started in the middle of another dialog.
		/// </summary>
		bool flgShowDialog = false;
        public bool flgLogin = true;                       //ファーストログインのフラグ

        CommonSetting set = new CommonSetting();
        DateTime Login_time = new DateTime();

        int Login_int = 45;

        /// <summary>
        /// Per-connection settings read by set_frm.ReadTextFile; name_Change reads the first three
        /// entries, and F_addmenu and F_exec receive the whole array.
        /// </summary>
        string[] ftp_info = null;

        F_set set_frm = new F_set();                       //設定画面
		#endregion

		public F_main()
		{
			// Controls must exist before their sizes are captured, so the size baseline and child
			// placement follow InitializeComponent.
			InitializeComponent();

			//初期サイズを取得
			getInitialPartsSize();
			//フォームの表示位置を設定
			getChildFormLocation();
		}

        #region メインWindow
        private void main_F_Load(object sender, EventArgs e)
        {
            timer1.Start();

            // Index 1 is today, because the list starts one day back; selecting it loads today's
            // tasks into the list.
            SetComboBox(1);

            strToday = DateTime.Now.ToString("yyyyMMdd");
            filelist_today = taskctrl.GetFiles(strToday);

            ClockStatusLabel.Text = DateTime.Now.ToString("MM/dd HH:mm:ss");
            this.TaskListView.View = View.Details;

            // Settings must be read before name_Change, which labels the three numbered icons from
            // them.
            ftp_info = set_frm.ReadTextFile();

            name_Change();

            // The add commands are enabled only once the date and settings above are loaded, so
            // AddTask receives a datestring and ftp_info.
            AddToolStripMenuItem.Enabled = true;
            AddStripMenuItem.Enabled = true;
        }

		/// <summary>
		/// - メインウィンドウClickイベント
		/// =================================================
		/// </summary>
		private void main_F_Click(object sender, EventArgs e)
		{
			// Clearing the active control takes focus off the headline box when the form
			// background is clicked.
			this.ActiveControl = null;
		}
		#endregion

		#region タスクListView
		/// <summary>
		/// - datecombboxに追加する項目を作る処理
		/// - idxには選択するcomboの位置
		/// =================================================
		/// </summary>
		private void SetComboBox(Int32 idx = 1)
		{
			// Both lists are rebuilt together so that holidayIdx holds the combo positions of the
			// freshly added dates.
			holidayIdx.Clear();
			dateComboBox.Items.Clear();

			// Nineteen entries from yesterday (i = -1) to 17 days ahead; the combo index is i + 1,
			// so today is index 1.
			for (int i = -1; i <= 17; i++)
			{
				//一日ずつ足して表示する
				DateTime date = DateTime.Now.AddDays(i);

				// Each entry reads yyyy/MM/dd followed by the first three letters of the English
				// day name in brackets, e.g. (Sat); DrawItem looks for those letters to colour
				// weekends.
				string str = date.ToString("yyyy/MM/dd") + " (" + date.DayOfWeek.ToString().Substring(0, 3) + ")";

				// A trailing * marks a date that already has task files.
				if (taskctrl.FileCount(date.ToString("yyyyMMdd")) > 0)
				{
					str += " *";
				}

				if (holiday.strAnyHoliday(date.Year, date.Month, date.Day) != "")
				{
					// Stores i + 1, the combo index, because DrawItem receives combo indexes; for
					// i = 0 (today) it records 1.
					holidayIdx.Add(i + 1);
				}

				dateComboBox.Items.Add(str);
			}
			// Items.Clear leaves no selection, so setting idx here raises SelectedIndexChanged,
			// which rebuilds the task list for that date.
			dateComboBox.SelectedIndex = idx;
		}


		/// <summary>
		/// Owner-drawn combo entries: holidays and Sundays in red, Saturdays in blue, while an
		/// entry drawn in its selected state keeps the normal colour so it stays readable on the
		/// highlight.
		/// </summary>
		private void dateComboBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			//まだ項目が登録されていないとき
			if (e.Index == -1)
			{
				// Index -1 is drawn when the box has no items or no selection; there is no text to
				// paint then.
				return;
			}

			//コンボボックスを取得
			ComboBox cb = (ComboBox)sender;

			//アイテムのテキストを取得
			string itemText = cb.Items[e.Index].ToString();

			//ブラシ初期化
			Brush b;

			// Holidays are checked first, so a holiday falling on a Saturday is drawn red, not
			// blue.
			if (holidayIdx.Contains(e.Index))
			{
				//祝日の色を変える。

				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				{
					// 選択項目は元の色
					b = new SolidBrush(e.ForeColor);
				}
				else
				{
					//それ以外は祝日の色
					b = new SolidBrush(Color.Red);
				}
			}
			else if (itemText.IndexOf("Sun") > 0)
			{
				//日にちの色を変える。

				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				{
					// 選択項目は元の色
					b = new SolidBrush(e.ForeColor);
				}
				else
				{
					//それ以外は祝日の色
					b = new SolidBrush(Color.Red);
				}
			}
			else if (itemText.IndexOf("Sat") > 0)
			{
				
				//日にちの色を変える
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				{
					// 選択項目は元の色
					b = new SolidBrush(e.ForeColor);
				}
				else
				{
					//それ以外は青
					b = new SolidBrush(Color.Blue);
				}
			}
			else
			{
				//色変えなくていい場合は、標準設定
				b = new SolidBrush(e.ForeColor);
			}

			//背景を描く
			e.DrawBackground();

			//アイテムのテキストを描く
			e.Graphics.DrawString(itemText, e.Font, b, e.Bounds.X, e.Bounds.Y);

			//フォーカスが当たっているアイテムを囲む点線の四角形を描く
			e.DrawFocusRectangle();

			//使用したブラシのリソースを開放する
			b.Dispose();
		}

		/// <summary>
		/// - ListView内にアイテムを設定するメソッド
		/// =================================================
		/// </summary>
		private void SetListView()
		{
			string xmldata = "";
			TaskListView.Items.Clear();

			// Files are looked up with the selected date; with none, the list is simply left
			// empty.
			string[] filelist = taskctrl.GetFiles(datestring);
			if (filelist.Length == 0)
				return;

			//対象日付の予約を登録
			int idx = 0;
            int imageIdx = 0;
            string type = "";
            String taskdate;             //実行時刻　②
            String xmltime;
            foreach (string fle in filelist)
			{
                // Keeps the name from the last occurrence of the date onward; the four characters
                // after the date are HHmm, so a name ending in the date then 093000_FTP2.xml gives
                // xmltime 09:30.
                taskdate = fle.Substring(fle.LastIndexOf(datestring), fle.Length - fle.LastIndexOf(datestring));
                xmltime = taskdate.Substring(datestring.Length, 4);
                xmltime = xmltime.Insert(2, ":");

                imageIdx = 0;

                //Type取得
                idx = taskdate.IndexOf("FTP");
                // Names with no FTP marker after their start are skipped; the character after FTP
                // picks the icon: R gives 0, 1 to 3 give the same number, and any other character
                // keeps 0.
                if (idx > 0)
                {//FTP
                    type = taskdate.Substring(idx + 3, 1);

                    switch (type)
                    {
                        case "R":
                            imageIdx = 0;
                            break;

                        case "1":
                            imageIdx = 1;
                            break;

                        case "2":
                            imageIdx = 2;
                            break;

                        case "3":
                            imageIdx = 3;
                            break;
                    }

                    // The headline read from the task file is shown as the second column.
                    xmldata = taskctrl.read_xml(fle);
                    ListViewItem lv1 = TaskListView.Items.Add(xmltime, imageIdx);
                    lv1.SubItems.Add(xmldata);
                }
            }
		}

		/// <summary>
		///  - 対象日決定
		/// =================================================
		/// </summary>
		private void dateComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The entry starts yyyy/MM/dd, so taking characters 0-3, 5-6 and 8-9 gives yyyyMMdd;
			// the day name and * mark are dropped.
			datestring = dateComboBox.SelectedItem.ToString();
			datestring = datestring.Substring(0, 4) + datestring.Substring(5, 2) + datestring.Substring(8, 2);
			SetListView();
		}

		/// <summary>
		/// - TaskListView<DoubleClick>イベント
		/// =================================================
		/// </summary>
		private void TaskListView_DoubleClick(object sender, MouseEventArgs e)
		{
			// The item text is the HH:mm time, which OpenTask turns into the task time.
			string date = TaskListView.GetItemAt(e.X, e.Y).Text;
            OpenTask(date);
		}

		/// <summary>
		/// - TaskListView<KeyPuress>イベント
		/// =================================================
		/// </summary>
		private void TaskListView_KeyDown(object sender, KeyEventArgs e)
		{
			if (TaskListView.SelectedItems.Count > 0)
			{
				// KeyCode leaves out the modifier keys, so the key test also passes with them held.
				if (e.KeyCode == Keys.Delete)
				{
					RemoveTask();
				}
				else if (e.KeyCode == Keys.Apps) //&&対策
				{
					return;
				}
				else if (e.KeyCode == Keys.Return)
				{
					// Same steps as OpenTask, without its five-character check: HH:mm becomes
					// HHmm00, e.g. 09:30 gives 093000.
					timestring = TaskListView.SelectedItems[0].Text.Replace(":", "") + "00";

					F_confirm_F frm = new F_confirm_F(datestring, timestring);
					flgShowDialog = true;
					frm.ShowDialog();
					flgShowDialog = false;

					// Rebuilding the combo box refreshes the * marks and, through
					// SelectedIndexChanged, the list; the cache is reloaded in case the dialog
					// changed today's tasks.
					SetComboBox(dateComboBox.SelectedIndex);
					SetListView();
                    filelist_today = taskctrl.GetFiles(strToday);
				}
			}
		}

		/// <summary>
		///  - 右クリックメニュー表示制御
		/// =================================================
		/// </summary>
		private void ListViewContext_Opening(object sender, CancelEventArgs e)
		{
			// Item commands and their separators are hidden when nothing is selected, leaving only
			// Add, which works without a selection.
			if (TaskListView.SelectedItems.Count == 0)
			{

				RemoveToolStripMenuItem.Visible = false;
				separator1.Visible = false;
				RanMenuItem.Visible = false;
				toolStripSeparator3.Visible = false;
                toolStripSeparator4.Visible = false;
                OpenToolStripMenuItem.Visible = false;
			}
			else
			{
                separator1.Visible = true;
				toolStripSeparator3.Visible = true;
                toolStripSeparator4.Visible = true;
				RanMenuItem.Visible = true;
				RemoveToolStripMenuItem.Visible = true;
                OpenToolStripMenuItem.Visible = true;
            }
		}

        /// <summary>
        /// - 削除ボタン
        /// =================================================
        /// </summary>
        private void RemoveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RemoveTask();
		}

        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the first selected item; Open is only visible when something is selected.
            string date = TaskListView.SelectedItems[0].Text;
            OpenTask(date);
        }

        /// <summary>
        /// - 追加ボタン
        /// =================================================
        /// </summary>
        private void AddToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AddTask();
		}

		/// <summary>
		/// - 今すぐ実行ボタン
		/// =================================================
		/// </summary>
		private void RanMenuItem_Click(object sender, EventArgs e)
		{
			
			if (TaskListView.SelectedItems.Count > 0)
			{
				// Only after confirming, and only when no other dialog is open, is each selected
				// task run with the selected date and its time in seconds, e.g. datestring +
				// 093000.
				if (MessageBox.Show("実行しよろしいですか？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					if (flgShowDialog == false)
					{
                        for (int i = 0; i < TaskListView.SelectedItems.Count; i++)
						{
							string timestring = TaskListView.SelectedItems[i].Text.Replace(":", "") + "00";
							RanExe(datestring + timestring);
						}
					}
					else
						log.Write("", "失敗", "他のダイアログが表示されていたため、実行できませんでした", "");
				}
			}
		}
        #endregion


        /// <summary>
        /// - 予約処理（ダブルクリック時）
        /// =================================================
        /// </summary>
        void OpenTask(string strDate)
        {
            // Only an HH:mm text of exactly five characters is accepted; anything else returns
            // without opening a dialog.
            if (strDate == "" || strDate.Length != 5)
            {
                return;
            }

            timestring = strDate.Replace(":", "") + "00";

            F_confirm_F frm = new F_confirm_F(datestring, timestring);
            flgShowDialog = true;
            frm.ShowDialog();
            flgShowDialog = false;

            SetComboBox(dateComboBox.SelectedIndex);
            SetListView();
            filelist_today = taskctrl.GetFiles(strToday);
        }

        /// <summary>
        /// 予約追加処理
        /// =================================================
        /// </summary>
        void AddTask()
        {
            // A single selected item pre-fills the dialog: its time as HHmm00 and, from its icon,
            // either the R type or the numbered type 1 to 3.
            F_addmenu frm = new F_addmenu(datestring, ftp_info);
            if (TaskListView.SelectedItems.Count == 1)
            {
                frm.timestring = TaskListView.SelectedItems[0].Text.Replace(":", "") + "00";
                if (TaskListView.SelectedItems[0].ImageIndex == TYPE_FTP)
                    frm.SelectFTP = true;
                else
                {
                    frm.SelectETC = true;
                    frm.SelectETC_no = TaskListView.SelectedItems[0].ImageIndex;
                }
            }

            flgShowDialog = true;
            // Lists are rebuilt only when the dialog returns OK; the flag is cleared either way.
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                SetComboBox(dateComboBox.SelectedIndex);
                SetListView();
                filelist_today = taskctrl.GetFiles(strToday);
            }
            flgShowDialog = false;
        }

        /// <summary>
        /// - 予約削除処理
        /// =================================================
        /// </summary>
        void RemoveTask()
        {
            if (TaskListView.SelectedItems.Count > 0)
            {
                if (MessageBox.Show("選択した時間の予定を削除しますか？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    for (int i = 0; i < TaskListView.SelectedItems.Count; i++)
                    {
                        // Rebuilds the file name from the date, time and icon: 09:30 with icon 2
                        // gives datestring + 093000_FTP2.xml, and icon 0 gives datestring +
                        // 093000_FTPR.xml.
                        string timestring = TaskListView.SelectedItems[i].Text.Replace(":", "") + "00_";
                        if (TaskListView.SelectedItems[i].ImageIndex == TYPE_FTP)
                        {
                            timestring = timestring + "FTPR.xml";
                        }
                        else
                        {
                            timestring = timestring + "FTP" + TaskListView.SelectedItems[i].ImageIndex.ToString() + ".xml";
                        }
                        taskctrl.FileDelete(datestring + timestring);
                    }

                    // SetComboBox refreshes the * marks and, via SelectedIndexChanged, reloads the
                    // list so the deleted item disappears.
                    SetComboBox(dateComboBox.SelectedIndex);
                    filelist_today = taskctrl.GetFiles(strToday);
                }
            }
            else
            {
                MessageBox.Show("予定が選択されていません", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        #region メニュー処理

        /// <summary>
        /// - 予約追加
        /// =================================================
        /// </summary>
        private void AddStripMenuItem_Click(object sender, EventArgs e)
		{
			AddTask();
		}

		/// <summary>
		/// - 設定
		/// =================================================
		/// </summary>
		private void C_SettingToolStripMenuItem_Click(object sender, EventArgs e)
		{
            // Raised before the dialog so the timer will not start a task while settings are being
            // edited.
            flgShowDialog = true;
            
            // On OK the saved settings are reloaded and ftp_info re-read, so later runs and the
            // icon labels use the new values.
            if (set_frm.ShowDialog() == DialogResult.OK)
			{
                //再読み込み
                Properties.Settings.Default.Reload();

                set.Load();

                ftp_info = set_frm.ReadTextFile();

                name_Change();
                
			}
			flgShowDialog = false;
		}

        /// <summary>
        /// - メール設定
        /// =================================================
        /// </summary>
        private void mail設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            F_SetMail frm = new F_SetMail();
            flgShowDialog = true;
            frm.ShowDialog();
            flgShowDialog = false;
        }

        /// <summary>
        /// - 実行結果
        /// =================================================
        /// </summary>
        private void P_LogViewToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A form shown with Show is disposed when the user closes it, so a closed log window
			// is recreated and repositioned before it is shown again.
			if (wlog_frm == null || wlog_frm.IsDisposed) //フォーム無いし、フォーム閉じられてるなら
			{
				wlog_frm = new F_watchlog(); //フォームを改めて生成
				getChildFormLocation();
			}
            wlog_frm.Show(); //フォームを表示する
			wlog_frm.Activate(); //フォームをアクティブにする
		}

        /// <summary>
        /// - 終了ボタン
        /// =================================================
        /// </summary>
        private void QuitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

        /// <summary>
        /// - ライセンス情報画面表示処理
        /// =================================================
        /// </summary>
        private void LicenseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Same reuse rule as the log window: a closed license window is recreated and placed
			// again.
			if (license_frm == null || license_frm.IsDisposed) //フォーム無いし、フォーム閉じられてるなら
			{
				license_frm = new F_license(); //フォームを改めて生成
				getChildFormLocation();
			}
            license_frm.Show(); //フォームを表示する
			license_frm.Activate(); //フォームをアクティブにする
		}


        /// <summary>
        /// - Vertion画面
        /// =================================================
        /// </summary>
        private void vertion情報ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The version shown is the file version of the running executable.
            FileVersionInfo fv =
                FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            MessageBox.Show(fv.FileVersion, "vertion情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region 実行処理
        /// <summary>
        ///  - 時計タイマー
        /// =================================================
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
		{
			// Each tick refreshes the clock text, handles a date change, and, on a tick whose
			// seconds read 00, runs any due tasks.
			ClockStatusLabel.Text = DateTime.Now.ToString("MM/dd HH:mm:ss");

			// After midnight every combo entry moves by one day, so the selection is moved back
			// one place to keep the same calendar date before the entries and today's cache are
			// rebuilt; if yesterday was selected (index 0) it stays at 0.
			if (DateTime.Now.ToString("yyyyMMdd") != strToday)
			{
				if (dateComboBox.SelectedIndex > 0)
				{
					dateComboBox.SelectedIndex = dateComboBox.SelectedIndex - 1;
				}
				SetComboBox(dateComboBox.SelectedIndex);

				strToday = DateTime.Now.ToString("yyyyMMdd");
                filelist_today = taskctrl.GetFiles(strToday);
            }

			if (DateTime.Now.ToString("ss") == "00")
			{

                //スリープに入らないようにする
                SetThreadExecutionState(ExecutionState.SystemRequired);

                if (filelist_today.Length > 0)
				{
					foreach (string fle in filelist_today)
					{
                        // A task is due when its file name contains the current time to the
                        // minute, yyyyMMddHHmm; RanExe gets the full time with seconds, which read
                        // 00 here.
                        if (fle.Contains(DateTime.Now.ToString("yyyyMMddHHmm")))
						{
							//イベントが処理の途中に入ったら実行しない。
							if (flgShowDialog == false)
							{
								//実行
								RanExe(DateTime.Now.ToString("yyyyMMddHHmmss"));
							}
							else
							{
								// When a dialog is open the due task is not retried later; only a
								// failure entry with the file name is logged.
								log.Write("", "失敗", "他のダイアログが表示されていたため、実行できませんでした", fle);
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// Runs the task given by filedata, a date and time as yyyyMMddHHmmss, through the F_exec
		/// dialog with the current FTP settings; the flag is held for the whole run, and afterwards
		/// the combo box, list and today's cache are rebuilt because the run may change task files.
		/// </summary>
		private void RanExe(String filedata)
		{
			flgShowDialog = true;
            F_exec frm = new F_exec(filedata, ftp_info);
            // F_exec closes (and so disposes) itself when the licence is refused: nothing runs then.
            if (!frm.IsDisposed) frm.ShowDialog();
            frm.Dispose();
            flgShowDialog = false;
			SetComboBox(dateComboBox.SelectedIndex);
            SetListView();
			filelist_today = taskctrl.GetFiles(strToday);
		}

        #endregion

        #region フォーム制御


        /// <summary>
        /// - フォームサイズ変更イベント
        /// =================================================
        /// </summary>
        private void main_F_Resize(object sender, EventArgs e)
		{
			//フォームに対するコントロールの大きさを取得する
			int wDiff = this.Width - recThisForm.Width;
			// Only growth is applied: the list gets the extra width and height beyond its initial
			// size, e.g. a form 100 wider gives a list 100 wider, while a smaller form restores
			// the initial size.
			int hDiff = this.Height - recThisForm.Height;

			//フォームの大きさに合わせてリサイズする
			if (wDiff > 0)
			{
				TaskListView.Width = recListView.Width + wDiff;
			}
			else
				TaskListView.Width = recListView.Width;

			if (hDiff > 0)
			{
				TaskListView.Height = recListView.Height + hDiff;
			}
			else
				TaskListView.Height = recListView.Height;
		}

        /// <summary>
        /// - フォームサイズ取得
        /// =================================================
        /// </summary>
        private void getInitialPartsSize()
		{
			//フォームサイズ等を取得
			recThisForm = new Rectangle(this.Location, this.Size);

			//コントロールサイズを取得
            recListView = new Rectangle(TaskListView.Location, TaskListView.Size);
		}


        /// <summary>
        /// - 子フォームの表示位置設定
        /// =================================================
        /// </summary>
        private void getChildFormLocation()
		{
			//フォーム位置
			wlog_frm.Left = this.Left + 50;
			wlog_frm.Top = this.Top + 40;
			// The license window is centred on the main form; the log window sits 50 right and 40
			// below the form's top-left corner.
			license_frm.Left = this.Left + (this.Width - license_frm.Width) / 2;
			license_frm.Top = this.Top + (this.Height - license_frm.Height) / 2;
        }

        /// <summary>
        /// - Formが閉じられた時のイベント
        /// =================================================
        /// </summary>
        private void main_F_FormClosing(object sender, FormClosingEventArgs e)
		{
			DateTime nextDay = DateTime.Now;

			bool hasJob = false;
			// hasJob is true when any task exists today or in the next 14 days; only then is the
			// user asked to confirm closing.
			if (filelist_today.Length > 0) hasJob = true;

			// Besides today's cached files, each of the following 14 days is checked by its own
			// file lookup.
			for (int i = 0; i < 14; i++)
			{
				nextDay = nextDay.AddDays(1);
				if (taskctrl.GetFiles(nextDay.ToString("yyyyMMdd")).Length > 0)
					hasJob = true;
			}

			// With no tasks found, the form closes without asking.
			if (!hasJob)
				return;

			if (MessageBox.Show("設定した時刻にソフトが起動していない場合、予定は実行されません。\n終了してよろしいでしょうか？", "終了確認", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
			{
				// Answering No cancels the close, so the window and its timer keep running.
				e.Cancel = true;
			}
		}
        #endregion

        #region その他


        /// <summary>
        /// ListviewのView表示切替え
		/// =================================================
		/// </summary>
		private void 表示切替ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The headline controls are disabled in LargeIcon view, where the second column is not
			// shown, and enabled again in Details view.
			if (TaskListView.View == View.Details)
			{
				this.TaskListView.View = View.LargeIcon;
                label1.Enabled = false;
                tb_midasi.Enabled = false;
                btn_touroku.Enabled = false;
            }
			else
			{
				this.TaskListView.View = View.Details;
                label1.Enabled = true;
                tb_midasi.Enabled = true;
                btn_touroku.Enabled = true;

            }
		}

        private void btn_touroku_Click(object sender, EventArgs e)
        {
            // Writes the headline box into the selected task: the second column is set or added,
            // then saved to the task file named by date, HHmm00 time and the suffix that matches
            // the icon.
            if (TaskListView.Items.Count == 0)
                return;

            if (TaskListView.SelectedItems.Count == 0)
            {
                MessageBox.Show("該当の時刻を１つ選んでからボタンを押してください。", "対象確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                ListViewItem lv = TaskListView.SelectedItems[0];

                if(lv.SubItems.Count<2)
                  lv.SubItems.Add(tb_midasi.Text);
                else
                  lv.SubItems[1].Text = tb_midasi.Text;

                string strTime = lv.SubItems[0].Text;
                if (strTime == "" || strTime.Length != 5)
                {
                    return;
                }

                // Column 0 holds HH:mm, so 14:05 becomes 140500, and icon 2 then picks the suffix
                // _FTP2.xml.
                timestring = strTime.Replace(":", "") + "00";
                switch (lv.ImageIndex)
                {
                    case TYPE_FTP:
                        taskctrl.Update_sub(datestring + timestring, "_FTPR.xml", lv.SubItems[1].Text);
                        break;
                    case 1:
                        taskctrl.Update_sub(datestring + timestring, "_FTP1.xml", lv.SubItems[1].Text);
                        break;
                    case 2:
                        taskctrl.Update_sub(datestring + timestring, "_FTP2.xml", lv.SubItems[1].Text);
                        break;
                    case 3:
                        taskctrl.Update_sub(datestring + timestring, "_FTP3.xml", lv.SubItems[1].Text);
                        break;
                }

                // The box is cleared only when the save step is reached, so text typed without a
                // selection is kept.
                tb_midasi.Text = "";
            }


        }

        /// <summary>
        /// Labels the three numbered icons from the first ;-separated field of each ftp_info entry,
        /// so the array must hold at least three entries.
        /// </summary>
        private void name_Change()
        {
            if (ftp_info != null)
            {
                if (ftp_info[0].Length > 0)
                {
                    string[] tmp = ftp_info[0].Split(new char[] { ';' });
                    if (tmp[0].Length == 0)
                        lbl_ftp1.Text = "FTP１";
		            else
		            {
			            // Names longer than seven characters are cut to seven plus …, e.g. a
			            // ten-letter name shows its first seven letters and …; an empty name gives
			            // the default label, and an empty entry leaves the label unchanged.
			            if (tmp[0].Length > 7)
			            {
				            lbl_ftp1.Text = tmp[0].Substring(0,7) + "…";
			            }
			            else
				            lbl_ftp1.Text = tmp[0];
		            }
                }

                if (ftp_info[1].Length > 0)
                {
                    string[] tmp = ftp_info[1].Split(new char[] { ';' });
                    if (tmp[0].Length == 0)
                        lbl_ftp2.Text = "FTP２";
		            else
		            {
			            if (tmp[0].Length > 7)
			            {
				            lbl_ftp2.Text = tmp[0].Substring(0,7) + "…";
			            }
			            else
				            lbl_ftp2.Text = tmp[0];
		            }
                }

                if (ftp_info[2].Length > 0)
                {
                    string[] tmp = ftp_info[2].Split(new char[] { ';' });
                    if (tmp[0].Length == 0)
                        lbl_ftp3.Text = "FTP３";
		            else
		            {
			            if (tmp[0].Length > 7)
			            {
				            lbl_ftp3.Text = tmp[0].Substring(0,7) + "…";
			            }
			            else
				            lbl_ftp3.Text = tmp[0];
		            }
                }

            }
        }

        #endregion


    }
}
