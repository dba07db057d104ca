/*
 * Checks that the schedule dialog deletes the ticked jobs and, once none remain, removes the file
 * itself. Also checks that creating a TaskControl clears schedules older than two days and logs
 * the removal.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace TimerFTP.Tests
{
    /// <summary>Opening a schedule (F_confirm_F) and the housekeeping of old schedules.</summary>
    public class ScheduleFileTests
    {
        [Fact]
        public void ConfirmRemovesExactlyTheChosenJobsThenTheFile()
        {
            Ui.Run(() =>
            {
                AppFiles.Reset();
                string when = AppFiles.Today + "093000";
                // Three jobs on server slot 1: upload, make folder and delete.
                AppFiles.WriteSchedule(when + "_FTP1.xml", null,
                    new[] { "170", "ftp://h/", "up_file", "/a" }, new[] { "173", "ftp://h/", "new_dir", "b" }, new[] { "171", "ftp://h/", "del", "c" });
                F_confirm_F confirm = new F_confirm_F(AppFiles.Today, "093000");
                Priv.Click(confirm, "confirm_F_F_Load");
                DataTable shown = (DataTable)Priv.Get(confirm, "data_t");
                // Rows show the server slot and a label for each job type, in file order.
                Assert.Equal(new[] { "1:fileアップロード", "1:file作成", "1:file削除" }, shown.Rows.Cast<DataRow>().Select(r => r["種類"]));

                // Ticking the delete column of the first and third rows removes only those jobs.
                shown.Rows[0]["削除"] = true;
                shown.Rows[2]["削除"] = true;
                Priv.Click(confirm, "btnDelete_Click");
                Assert.Equal(new object[] { "173" }, new TaskControl().GetFTPData(when).Rows.Cast<DataRow>().Select(r => r["type"]));

                // The table is fetched again after the delete, before its remaining row is ticked.
                shown = (DataTable)Priv.Get(confirm, "data_t");
                shown.Rows[0]["削除"] = true;
                Priv.Click(confirm, "btnDelete_Click");
                // Deleting the last job removes the schedule file.
                Assert.False(File.Exists(AppFiles.Tasks + when + "_FTP1.xml"));
            });
        }

        [Fact]
        public void StartRemovesOnlySchedulesOlderThanTwoDays()
        {
            Ui.Run(() =>
            {
                AppFiles.Reset();
                string old = DateTime.Now.AddDays(-3).ToString("yyyyMMdd") + "093000_FTP1.xml";
                string kept = DateTime.Now.AddDays(-1).ToString("yyyyMMdd") + "093000_FTP1.xml";
                AppFiles.WriteSchedule(old, null, new[] { "173", "ftp://h/", "new_dir", "x" });
                AppFiles.WriteSchedule(kept, null, new[] { "173", "ftp://h/", "new_dir", "x" });

                // The constructor alone does the clearing.
                new TaskControl();

                Assert.Equal(new[] { kept }, Directory.GetFiles(AppFiles.Tasks).Select(Path.GetFileName));
                // The removal is logged under its own result value.
                Assert.StartsWith("時間経過したため削除", AppFiles.LogDetails("残削除").Single());
            });
        }
    }
}
