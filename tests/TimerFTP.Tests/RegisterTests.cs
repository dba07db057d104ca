/*
 * Registers jobs through the two server browsers against a local FTP server and checks what each
 * writes to the day's schedule. RegisterAll picks every context-menu action in a fixed order,
 * answering file and input dialogs from the Dialogs queues. Jobs reads the stored jobs back as
 * pipe-joined rows. The user server browser records jobs under the local server's URL with type
 * values 170 to 174, and the shop browser records them under the shop's fixed URL with 50 to 54 in
 * an FTPR file. The last test drives the add dialog from the main window.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TimerFTP.Tests
{
    /// <summary>予定追加: the dialog that picks time and server, and the browsers that register jobs.</summary>
    public class RegisterTests
    {
        /// <summary>Every register action of a browser, as a user picks them in its context menu.</summary>
        static void RegisterAll(Form browser, string localFile)
        {
            // Creates the file that the file dialog is answered with.
            File.WriteAllText(localFile, "data");
            ListView list = (ListView)Priv.Get(browser, "listView1");
            Dialogs.Files.Enqueue(localFile);
            Priv.Click(browser, "FileUploadToolStripMenuItem_Click");
            Dialogs.Inputs.Enqueue("newdir");
            Priv.Click(browser, "MakeFolderToolStripMenuItem_Click");
            // Image index 2 marks files and 1 marks folders, as the listing assertion shows. The
            // first file is renamed, the same selection is then deleted under its listed name, and
            // finally the first folder is deleted.
            list.Items.Cast<ListViewItem>().First(i => i.ImageIndex == 2).Selected = true;
            Dialogs.Inputs.Enqueue("renamed.txt");
            Priv.Click(browser, "RenameToolStripMenuItem_Click");
            Priv.Click(browser, "DeleteToolStripMenuItem_Click");
            list.Items.Cast<ListViewItem>().First(i => i.ImageIndex == 1).Selected = true;
            Priv.Click(browser, "DeleteToolStripMenuItem_Click");
        }

        /// <summary>
        /// Fixed columns joined by |, so an empty field shows as nothing between two bars; for
        /// example, a make-folder job reads 173|url||newdir|||.
        /// </summary>
        static string[] Jobs(string when)
        {
            return new TaskControl().GetFTPData(when).Rows.Cast<DataRow>()
                .Select(r => string.Join("|", r["type"], r["ser_dir"], r["up_file"], r["new_dir"], r["del"], r["rename_old"], r["rename_new"])).ToArray();
        }

        [Fact]
        public void UserServerBrowserListsFoldersFirstAndRegistersEachJob()
        {
            using (LocalServer ftp = LocalServer.Ftp("tuser", "tpass"))
            {
                // A file whose name contains a space and a folder that sorts after it by name, so
                // folder-first order is visible.
                File.WriteAllText(Path.Combine(ftp.Root, "a file.txt"), "a");
                Directory.CreateDirectory(Path.Combine(ftp.Root, "zdir"));
                Ui.Run(() =>
                {
                    AppFiles.Reset();
                    // The server string joins name, host:port, user and password with ;, the same
                    // form as an ftp.txt line; the last argument is the server slot.
                    F_ftp_etc_upload browser = new F_ftp_etc_upload(AppFiles.Today, "093000", "名前;127.0.0.1:" + ftp.Port + ";tuser;tpass;true", "1");
                    browser.Show();
                    // The listing is refreshed directly.
                    Priv.Call(browser, "ListViewRefresh");
                    ListView list = (ListView)Priv.Get(browser, "listView1");
                    // zdir comes first even though it sorts after the file by name.
                    Assert.Equal(new[] { "zdir:1", "a file.txt:2" }, list.Items.Cast<ListViewItem>().Select(i => i.Text + ":" + i.ImageIndex));
                    Assert.True(((ContextMenuStrip)Priv.Get(browser, "contextMenuStrip1")).Enabled);

                    RegisterAll(browser, Path.GetTempPath() + "local.txt");
                    browser.Dispose();

                    string u = ftp.Url;
                    // Job order follows RegisterAll: upload, make folder, rename, delete file,
                    // delete folder.
                    Assert.Equal(new[] { "170|" + u + "|" + Path.GetTempPath() + "local.txt||||", "173|" + u + "||newdir|||", "174|" + u + "||||a file.txt|renamed.txt",
                                         "171|" + u + "|||a file.txt||", "172|" + u + "|||zdir||" }, Jobs(AppFiles.Today + "093000"));
                    // All jobs went into a single schedule file for today.
                    Assert.Equal(1, new TaskControl().FileCount(AppFiles.Today));
                });
            }
        }

        [Fact]
        public void ShopBrowserRegistersEachJobUnderItsServer()
        {
            using (LocalServer ftp = LocalServer.Ftp("shop", "shoppass"))
            {
                File.WriteAllText(Path.Combine(ftp.Root, "item.csv"), "a");
                Directory.CreateDirectory(Path.Combine(ftp.Root, "dir"));
                Ui.Run(() =>
                {
                    AppFiles.Reset();
                    F_ftp_upload browser = new F_ftp_upload(AppFiles.Today, "100000");
                    // The browser lists the local server in place of the shop's (active mode, as the shop's).
                    Priv.Set(browser, "ftp", new FtpControl(ftp.Url, "shop", "shoppass", false));
                    browser.Show();
                    // Processes the messages pending from Show before the actions run.
                    Application.DoEvents();

                    RegisterAll(browser, Path.GetTempPath() + "item.csv");
                    browser.Dispose();

                    // Shop jobs are stored under the shop's own server URL, not the server that
                    // was actually listed.
                    string u = "ftp://upload.rakuten.ne.jp:21/";
                    Assert.Equal(new[] { "50|" + u + "|" + Path.GetTempPath() + "item.csv||||", "53|" + u + "||newdir|||", "54|" + u + "||||item.csv|renamed.txt",
                                         "51|" + u + "|||item.csv||", "52|" + u + "|||dir||" }, Jobs(AppFiles.Today + "100000"));
                    // Shop jobs go to the FTPR file for that time.
                    Assert.True(File.Exists(AppFiles.Tasks + AppFiles.Today + "100000_FTPR.xml"));
                });
            }
        }

        [Fact]
        public void AddDialogStartsFromTheSelectedRowAndRefusesAnUnsetServer()
        {
            Ui.Run(() =>
            {
                AppFiles.Reset();
                // Only slot 1 is set, so choosing FTP2 must be refused.
                AppFiles.SaveServers("名前;127.0.0.1:9;u;p", "", "");
                AppFiles.WriteSchedule(AppFiles.Today + "093000_FTP1.xml", null, new[] { "173", "ftp://h/", "new_dir", "x" });
                F_main main = new F_main();
                main.Show();
                ((Timer)Priv.Get(main, "timer1")).Stop();
                ((ListView)Priv.Get(main, "TaskListView")).Items[0].Selected = true;

                string preselected = null, browserTime = null;
                // Reads the preselection and tries FTP2, which the program refuses with a message.
                // It then chooses FTP1 at minute 45 and goes on.
                Dialogs.Custom[typeof(F_addmenu)] = f =>
                {
                    preselected = ((NumericUpDown)Priv.Get(f, "nud_hour")).Value + ":" + ((NumericUpDown)Priv.Get(f, "nud_minute")).Value
                                  + " " + ((RadioButton)Priv.Get(f, "rb_ftp1")).Checked;
                    ((RadioButton)Priv.Get(f, "rb_ftp2")).Checked = true;
                    ((Button)Priv.Get(f, "btnNext")).PerformClick();
                    ((RadioButton)Priv.Get(f, "rb_ftp1")).Checked = true;
                    ((NumericUpDown)Priv.Get(f, "nud_minute")).Value = 45;
                    ((Button)Priv.Get(f, "btnNext")).PerformClick();
                };
                // Records the date, time and slot the browser was opened with, then closes it.
                Dialogs.Custom[typeof(F_ftp_etc_upload)] = f => { browserTime = Priv.Get(f, "datestring") + "/" + Priv.Get(f, "timestring") + "/" + Priv.Get(f, "num_no"); f.Close(); };

                Priv.Call(main, "AddTask");

                // NumericUpDown values print without padding, so 09:30 reads 9:30.
                Assert.Equal("9:30 True", preselected);
                Assert.Equal("FTP2が設定されていません。\nメニューの設定から設定してください。", Dialogs.Messages.Single());
                Assert.Equal(AppFiles.Today + "/094500/1", browserTime);
                main.Dispose();
            });
        }
    }
}
