/*
 * Starts the application as a single instance, migrates user settings once, and opens the main
 * window only after the key dialog returns OK.
 */
namespace TimerFTP
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // -多重起動チェック★★★
            System.Threading.Mutex mutex = new System.Threading.Mutex(false, "ロボタイマーライト");
            // WaitOne with a zero timeout returns at once; false means another process already
            // holds the named mutex, so this instance exits.
            if (mutex.WaitOne(0, false) == false)
            {
                System.Windows.Forms.MessageBox.Show("既に起動しています。");
                return;
            }
            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // -設定情報が古い場合のアップデート対応★★★
            if (TimerFTP.Properties.Settings.Default.IsUpgrade == false)
            {
                // Upgrade copies settings saved by an earlier version; setting and saving
                // IsUpgrade stops this from running on later starts.
                TimerFTP.Properties.Settings.Default.Upgrade();
                TimerFTP.Properties.Settings.Default.IsUpgrade = true;
                TimerFTP.Properties.Settings.Default.Save();
            }

            F_KeyCtrl f_keyctrl = new F_KeyCtrl(0);
            // Without an OK result the app exits before F_main opens, releasing the mutex this
            // instance owns.
            if (f_keyctrl.DialogResult != DialogResult.OK)
            {
                mutex.ReleaseMutex();
                return;
            }
            f_keyctrl.Dispose();
            f_keyctrl = null;

            Application.Run(new F_main());

            // ミューテックスの解放
            mutex.ReleaseMutex();
        }
    }
}
