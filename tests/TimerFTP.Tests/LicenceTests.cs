/*
 * Checks that the licence key dialog returns its refusal text for bad keys. Also checks that a run
 * refused at the licence dialog leaves its schedule file in place and writes no log row.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TimerFTP.Tests
{
    /// <summary>Start and licence: no key is valid here; a refused licence must not end the program.</summary>
    public class LicenceTests
    {
        [Fact]
        public void MalformedAndWronglyCheckedKeysAreRefused()
        {
            Ui.Run(() =>
            {
                F_KeyCtrl key = new F_KeyCtrl(F_KeyCtrl.MODE_DEBUG);
                Assert.False(key.Visible);
                // Check returns the refusal text directly; the dialog is never shown.
                Assert.Equal("入力されたライセンスキーは無効です。", key.Check("ABC"));
                Assert.Equal("入力されたライセンスキーは無効です。", key.Check("MNMMMMMMMMMMMMM"));
                key.Dispose();
            });
        }

        [Fact]
        public void RefusedLicenceEndsOnlyThatRun()
        {
            Ui.Run(() =>
            {
                AppFiles.Reset();
                string when = AppFiles.Today + "093000";
                AppFiles.WriteSchedule(when + "_FTP1.xml", null, new[] { "173", "ftp://127.0.0.1:9/", "new_dir", "x" });
                F_main main = new F_main();
                // Load runs through its handler without showing the window, and timer1 is then
                // stopped, so only the direct RanExe call below starts a run.
                Priv.Click(main, "main_F_Load");
                ((Timer)Priv.Get(main, "timer1")).Stop();

                // Dialogs answers the licence dialog this opens with Cancel.
                Priv.Call(main, "RanExe", when);
                for (int i = 0; i < 3; i++)
                {
                    // Lets pending finalizers run before the checks.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }

                Assert.True(File.Exists(AppFiles.Tasks + when + "_FTP1.xml"));
                Assert.Equal(0, new LogControl().Read(AppFiles.Today).Rows.Count);
                main.Dispose();
            });
        }
    }
}
