/*
 * Opens the main window on schedule files written directly into the tasks folder and reads its
 * private controls: the day's list, the day picker, the server labels and the heading box.
 * Handlers such as RemoveTask and the list's KeyDown are called directly. Dialogs answers their
 * message boxes with Yes, and a custom answer stands in for the schedule dialog. The last test
 * calls the holiday calculator alone, without any UI.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TimerFTP.Tests
{
    /// <summary>The main window: the day's list, its heading, removing a schedule, the calendar.</summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Show runs the Load handler; timer1 is stopped at once so no scheduled run starts during
        /// a test.
        /// </summary>
        static F_main Open()
        {
            F_main main = new F_main();
            main.Show();
            ((Timer)Priv.Get(main, "timer1")).Stop();
            return main;
        }

        static ListView List(F_main main)
        {
            return (ListView)Priv.Get(main, "TaskListView");
        }

        [Fact]
        public void ListsTheDaysSchedulesWithHeadingAndServer()
        {
            Ui.Run(() =>
            {
                AppFiles.Reset();
                AppFiles.SaveServers("ローカルテストサーバー;127.0.0.1:21;u;p", "", "");
                // Two schedules today and one two days ahead; the list must show only today's two.
                AppFiles.WriteSchedule(AppFiles.Today + "093000_FTP1.xml", "見出し", new[] { "173", "ftp://h/", "new_dir", "x" });
                AppFiles.WriteSchedule(AppFiles.Today + "100000_FTPR.xml", null, new[] { "53", "ftp://h/", "new_dir", "x" });
                AppFiles.WriteSchedule(DateTime.Now.AddDays(2).ToString("yyyyMMdd") + "080000_FTP3.xml", null, new[] { "373", "ftp://h/", "new_dir", "x" });

                F_main main = Open();

                // Each item reads time|image|heading. The image index follows the server in the
                // file name (1 for FTP1, 0 for FTPR here), and a schedule with no title shows an
                // empty heading.
                Assert.Equal(new[] { "09:30|1|見出し", "10:00|0|" },
                    List(main).Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.ImageIndex + "|" + i.SubItems[1].Text));
                ComboBox days = (ComboBox)Priv.Get(main, "dateComboBox");
                // Days with schedules end in " *". Of the first four entries the second and fourth
                // are marked, two apart like today's files and the later one.
                Assert.Equal(new[] { false, true, false, true }, days.Items.Cast<string>().Take(4).Select(d => d.EndsWith(" *")));
                // The slot 1 name from ftp.txt is shortened with an ellipsis, while the empty slot
                // 2 keeps its default label.
                Assert.Equal("ローカルテスト…", ((Label)Priv.Get(main, "lbl_ftp1")).Text);
                Assert.Equal("FTP２", ((Label)Priv.Get(main, "lbl_ftp2")).Text);
                main.Dispose();
            });
        }

        [Fact]
        public void HeadingIsSavedToTheSelectedSchedule()
        {
            Ui.Run(() =>
            {
                AppFiles.Reset();
                AppFiles.WriteSchedule(AppFiles.Today + "093000_FTP2.xml", null, new[] { "273", "ftp://h/", "new_dir", "x" });
                F_main main = Open();
                List(main).Items[0].Selected = true;
                ((TextBox)Priv.Get(main, "tb_midasi")).Text = "新しい見出し";

                // The register button writes the heading to the selected row's schedule.
                Priv.Click(main, "btn_touroku_Click");

                TaskControl tasks = new TaskControl();
                // The heading is in the file, and it is read back both by read_xml and as title1
                // of the loaded jobs.
                Assert.Equal("新しい見出し", tasks.read_xml(AppFiles.Tasks + AppFiles.Today + "093000_FTP2.xml"));
                Assert.Equal("新しい見出し", tasks.GetFTPData(AppFiles.Today + "093000").Rows[0]["title1"]);
                main.Dispose();
            });
        }

        [Fact]
        public void RemovingTheSelectedRowRemovesItsFile()
        {
            Ui.Run(() =>
            {
                AppFiles.Reset();
                // Two schedules at the same time on different servers, so only the image index
                // tells their rows apart.
                AppFiles.WriteSchedule(AppFiles.Today + "093000_FTPR.xml", null, new[] { "53", "ftp://h/", "new_dir", "x" });
                AppFiles.WriteSchedule(AppFiles.Today + "093000_FTP3.xml", null, new[] { "373", "ftp://h/", "new_dir", "x" });
                F_main main = Open();
                // Image index 3 is the FTP3 row.
                List(main).Items.Cast<ListViewItem>().First(i => i.ImageIndex == 3).Selected = true;

                // Dialogs answers the confirmation with Yes, and only the FTP3 file is removed.
                Priv.Call(main, "RemoveTask");

                Assert.Equal("選択した時間の予定を削除しますか？", Dialogs.Messages.Single());
                Assert.Equal(new[] { AppFiles.Today + "093000_FTPR.xml" }, Directory.GetFiles(AppFiles.Tasks).Select(Path.GetFileName));
                main.Dispose();
            });
        }

        [Fact]
        public void OnlyDeleteAndEnterActOnTheSelectedSchedule()
        {
            Ui.Run(() =>
            {
                AppFiles.Reset();
                AppFiles.WriteSchedule(AppFiles.Today + "093000_FTP1.xml", null, new[] { "173", "ftp://h/", "new_dir", "x" });
                F_main main = Open();
                int opened = 0;
                // Counts each schedule dialog the list opens and closes it at once.
                Dialogs.Custom[typeof(F_confirm_F)] = f => { opened++; f.Close(); };
                List(main).Items[0].Selected = true;

                foreach (Keys key in new[] { Keys.OemPeriod, Keys.M })  // share bits with Delete, Enter
                    Priv.Call(main, "TaskListView_KeyDown", List(main), new KeyEventArgs(key));
                Assert.Empty(Dialogs.Messages);
                Assert.Equal(0, opened);

                // Enter opens the schedule dialog for the selected row.
                Priv.Call(main, "TaskListView_KeyDown", List(main), new KeyEventArgs(Keys.Return));
                Assert.Equal(1, opened);
                List(main).Items[0].Selected = true;
                Priv.Call(main, "TaskListView_KeyDown", List(main), new KeyEventArgs(Keys.Delete));
                Assert.Equal("選択した時間の予定を削除しますか？", Dialogs.Messages.Single());
                // With the question answered Yes, the only schedule file is gone.
                Assert.Empty(Directory.GetFiles(AppFiles.Tasks));
                main.Dispose();
            });
        }

        [Fact]
        public void HolidaysAreFound()
        {
            // strAnyHoliday takes year, month and day and returns the holiday's name, or an empty
            // string on any other day; the cases cover equinox, substitute, in-between and moved
            // holidays.
            Holidays h = new Holidays();
            Assert.Equal("春分の日", h.strAnyHoliday(2026, 3, 20));
            Assert.Equal("秋分の日", h.strAnyHoliday(2026, 9, 23));
            Assert.Equal("振替休日", h.strAnyHoliday(2026, 5, 6));   // 5/3 is a Sunday
            Assert.Equal("国民の休日", h.strAnyHoliday(2026, 9, 22)); // between 敬老の日 and 秋分の日
            Assert.Equal("", h.strAnyHoliday(2026, 5, 7));
            Assert.Equal("", h.strAnyHoliday(2026, 12, 23));         // 天皇誕生日 until 2018
            Assert.Equal("天皇誕生日", h.strAnyHoliday(2027, 2, 23));
            Assert.Equal("山の日", h.strAnyHoliday(2027, 8, 11));
        }
    }
}
