/*
 * Runs Exec.Run against a real local FTP server or a silent TCP listener, inside Ui.Run. AppFiles
 * resets state, saves the server slots, writes a schedule file named by today's date, a time and a
 * slot suffix, and then reads the success and failure log details. Each test checks the log text,
 * whether the schedule file is gone and, where relevant, the server's files.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace TimerFTP.Tests
{
    /// <summary>今すぐ実行 and the timed run: F_exec runs a schedule's jobs against the servers.</summary>
    public class ExecTests
    {
        [Fact]
        public void UserServerJobsRunAndTheScheduleIsRemoved()
        {
            using (LocalServer ftp = LocalServer.Ftp("tuser", "tpass"))
            {
                Directory.CreateDirectory(Path.Combine(ftp.Root, "old"));
                File.WriteAllText(Path.Combine(ftp.Root, "a.txt"), "a");
                File.WriteAllText(Path.Combine(ftp.Root, "b.txt"), "b");
                // Kept outside the server root so it only appears there once uploaded; it is
                // deleted after the run.
                string local = Path.Combine(ftp.Root, "..", "up" + ftp.Port + ".txt");
                File.WriteAllText(local, "upload");
                Ui.Run(() =>
                {
                    AppFiles.Reset();
                    // The saved slot text follows ftp.txt's "name;address;user;pass;passive" form.
                    // The returned info is passed to Exec.Run in the same place as the three-entry
                    // arrays built by hand at 332 and 379.
                    string[] info = AppFiles.SaveServers("テスト;127.0.0.1:" + ftp.Port + ";tuser;tpass;true", "", "");
                    string when = AppFiles.Today + "093000";
                    AppFiles.WriteSchedule(when + "_FTP1.xml", null,
                        new[] { "170", ftp.Url, "up_file", local },
                        new[] { "173", ftp.Url, "new_dir", "made" },
                        new[] { "174", ftp.Url, "rename_old", "a.txt", "rename_new", "c.txt" },
                        new[] { "171", ftp.Url, "del", "b.txt" },
                        new[] { "172", ftp.Url, "del", "old" });

                    // The third argument is the licence date; a day ahead keeps it valid, while
                    // DateTime.MinValue at 356 makes every job be refused.
                    Exec.Run(when, info, DateTime.Now.AddDays(1));

                    Assert.Equal(5, AppFiles.LogDetails("成功").Length);
                    Assert.Contains("「テスト→/」に新しいフォルダ「made」を作成しました。", AppFiles.LogDetails("成功"));
                    // A schedule file is deleted once its jobs have run.
                    Assert.False(File.Exists(AppFiles.Tasks + when + "_FTP1.xml"));
                });
                File.Delete(local);
                Assert.Equal(new[] { "c.txt", "made", "up" + ftp.Port + ".txt" },
                    Directory.GetFileSystemEntries(ftp.Root).Select(Path.GetFileName).OrderBy(n => n).ToArray());
            }
        }
    
        /// <summary>
        /// The _FTPR schedule has no slot line, so it can only reach the server with the account
        /// saved as shop/shoppass.
        /// </summary>
        [Fact]
        public void ShopServerJobsUseTheSavedAccount()
        {
            using (LocalServer ftp = LocalServer.Ftp("shop", "shoppass"))
            {
                File.WriteAllText(Path.Combine(ftp.Root, "items.csv"), "x");
                Ui.Run(() =>
                {
                    AppFiles.Reset();
                    string[] info = AppFiles.SaveServers("", "shop", "shoppass");
                    string when = AppFiles.Today + "100000";
                    AppFiles.WriteSchedule(when + "_FTPR.xml", null,
                        new[] { "53", ftp.Url, "new_dir", "csv" },
                        new[] { "54", ftp.Url, "rename_old", "items.csv", "rename_new", "csv/items.csv" });

                    Exec.Run(when, info, DateTime.Now.AddDays(1));

                    Assert.Equal(2, AppFiles.LogDetails("成功").Length);
                    Assert.False(File.Exists(AppFiles.Tasks + when + "_FTPR.xml"));
                });
                Assert.True(File.Exists(Path.Combine(ftp.Root, "csv", "items.csv")));
            }
        }

        [Fact]
        public void FailedJobsAreLoggedWithTheirCause()
        {
            using (LocalServer ftp = LocalServer.Ftp("tuser", "tpass"))
            {
                Ui.Run(() =>
                {
                    AppFiles.Reset();
                    // The slot holds the right user with the wrong password, so the server's 530
                    // reply becomes the logged reason.
                    string[] info = AppFiles.SaveServers("テスト;127.0.0.1:" + ftp.Port + ";tuser;wrong", "", "");
                    DateTime valid = DateTime.Now.AddDays(1);

                    // a wrong password: the server's reason
                    AppFiles.WriteSchedule(AppFiles.Today + "090000_FTP1.xml", null, new[] { "173", ftp.Url, "new_dir", "x" });
                    Exec.Run(AppFiles.Today + "090000", info, valid);
                    Assert.StartsWith("エラー(530", AppFiles.LogDetails("失敗").Last());

                    // a server that does not answer
                    AppFiles.WriteSchedule(AppFiles.Today + "085000_FTP3.xml", null, new[] { "371", "ftp://127.0.0.1:1/", "del", "x" });
                    Exec.Run(AppFiles.Today + "085000", new[] { "", "", "閉じた;127.0.0.1:1;u;p" }, valid);
                    Assert.Equal("エラー(Unable to connect to the remote server)", AppFiles.LogDetails("失敗").Last());

                    // a missing local file: no connection is made
                    int sessions = ftp.Output.Split('\n').Count(l => l.Contains("session opened"));
                    AppFiles.WriteSchedule(AppFiles.Today + "091000_FTP1.xml", null, new[] { "170", ftp.Url, "up_file", "/nonexistent/a.txt" });
                    Exec.Run(AppFiles.Today + "091000", info, valid);
                    Assert.Equal("ファイルが存在しません(/nonexistent/a.txt)", AppFiles.LogDetails("失敗").Last());
                    Assert.Equal(sessions, ftp.Output.Split('\n').Count(l => l.Contains("session opened")));

                    // a slot that was never set
                    AppFiles.WriteSchedule(AppFiles.Today + "092000_FTP2.xml", null, new[] { "273", ftp.Url, "new_dir", "x" });
                    // Slot 2 is empty in info, so the job fails with the slot number in the
                    // message.
                    Exec.Run(AppFiles.Today + "092000", info, valid);
                    Assert.Equal("FTPの設定がされてません(2)。", AppFiles.LogDetails("失敗").Last());

                    // the bulk-edit server switched off in the settings
                    Properties.Settings.Default.UseUpload = false;
                    AppFiles.WriteSchedule(AppFiles.Today + "093000_FTPR.xml", null, new[] { "53", ftp.Url, "new_dir", "x" });
                    Exec.Run(AppFiles.Today + "093000", info, valid);
                    Assert.Equal("商品一括登録用サーバーに接続しない設定となっているため、予定を実行できませんでした。", AppFiles.LogDetails("失敗").Last());

                    // no licence date: every job is refused
                    AppFiles.WriteSchedule(AppFiles.Today + "094000_FTP1.xml", null,
                        new[] { "173", ftp.Url, "new_dir", "x" }, new[] { "171", ftp.Url, "del", "y" });
                    Exec.Run(AppFiles.Today + "094000", info, DateTime.MinValue);
                    // Skip(5) passes over the five failures logged above (530, refused connection,
                    // missing file, unset slot, server switched off); the two refusals that follow
                    // are one per job.
                    Assert.Equal(new[] { "ライセンスの有効期限が過ぎているため、予定を実行できませんでした。", "ライセンスの有効期限が過ぎているため、予定を実行できませんでした。" },
                        AppFiles.LogDetails("失敗").Skip(5));
                });
            }
        }
    
        [Fact]
        public void TimedOutJobIsTriedThreeTimes()
        {
            // A server that takes connections and never answers: each try waits out the timeout (100 s).
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            int port = ((IPEndPoint)silent.LocalEndpoint).Port;
            List<TcpClient> tries = new List<TcpClient>();
            // Collects every accepted connection until Stop makes AcceptTcpClient throw. The
            // thread is a background thread, so it cannot keep the process alive.
            Thread accept = new Thread(() => { try { while (true) tries.Add(silent.AcceptTcpClient()); } catch (SocketException) { } });
            accept.IsBackground = true;
            accept.Start();
            Ui.Run(() =>
            {
                AppFiles.Reset();
                string url = "ftp://127.0.0.1:" + port + "/";
                AppFiles.WriteSchedule(AppFiles.Today + "090000_FTP1.xml", null, new[] { "173", url, "new_dir", "x" });
                Exec.Run(AppFiles.Today + "090000", new[] { "無言;127.0.0.1:" + port + ";u;p", "", "" }, DateTime.Now.AddDays(1));
                // Single: all three tries together leave one failure log entry.
                Assert.Equal("エラー(サーバーとの接続がタイムアウトしました)", AppFiles.LogDetails("失敗").Single());
            });
            silent.Stop();
            // Three accepted connections show the job was tried three times. At 100 s per try,
            // this test runs for about five minutes.
            Assert.Equal(3, tries.Count);
        }
    }
}
