/*
 * Drives the mail settings form through its load and OK handlers against a local SMTP server and
 * counts the messages the server prints. The first test checks that a log entry is mailed while
 * mail is on and not after it is turned off. The second fills the logs folder with an older day's
 * log and an NG page. It then checks that ReadAll lists rows newest first across days and that
 * Delete(2) leaves only today's log.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TimerFTP.Tests
{
    /// <summary>mail設定 and the result mail; 実行結果 (reading and clearing the logs).</summary>
    public class MailAndLogTests
    {
        /// <summary>
        /// Reads the subject of the first message in the server output. After the Q prefix, each
        /// =XX is one hex byte, each _ is a space and any other character is its own byte; =1B, for
        /// example, becomes byte 27. The bytes are then decoded as ISO-2022-JP.
        /// </summary>
        static string Subject(string smtpOutput)
        {
            // Q-encoded ISO-2022-JP, as LogControl sends it
            Match m = Regex.Match(smtpOutput, @"Subject: =\?iso-2022-jp\?Q\?(.*)\?=");
            List<byte> bytes = new List<byte>();
            string q = m.Groups[1].Value;
            for (int i = 0; i < q.Length; i++)
            {
                if (q[i] == '=') { bytes.Add(Convert.ToByte(q.Substring(i + 1, 2), 16)); i += 2; }
                else bytes.Add((byte)(q[i] == '_' ? ' ' : q[i]));
            }
            return Encoding.GetEncoding("iso-2022-jp").GetString(bytes.ToArray());
        }

        /// <summary>
        /// Load fills the form from saved settings, the edit changes some controls, and the OK
        /// handler saves, so fields the edit does not touch keep their saved values.
        /// </summary>
        static void SetMail(Action<F_SetMail> edit)
        {
            F_SetMail frm = new F_SetMail();
            Priv.Click(frm, "setmail_F_Load");
            edit(frm);
            Priv.Click(frm, "btnOK_Click");
            frm.Dispose();
        }

        [Fact]
        public void LogEntryIsMailedOnlyWhileMailIsOn()
        {
            using (LocalServer smtp = LocalServer.Smtp())
            {
                Ui.Run(() =>
                {
                    AppFiles.Reset();
                    SetMail(f =>
                    {
                        ((TextBox)Priv.Get(f, "tb_host")).Text = "127.0.0.1";
                        ((TextBox)Priv.Get(f, "tb_port")).Text = smtp.Port.ToString();
                        ((TextBox)Priv.Get(f, "tb_address")).Text = "shop@example.com";
                        ((CheckBox)Priv.Get(f, "cb_mail")).Checked = true;
                    });
                    new LogControl().Write("fileアップロード", "成功", "アップロードしました。", "見出し");
                });
                // Polls for up to five seconds until the first message is printed.
                for (int i = 0; i < 50 && !smtp.Output.Contains("END MESSAGE"); i++) Thread.Sleep(100);
                // The subject is an angle-bracketed part followed by fixed text that ends in the
                // entry's result.
                Assert.Matches("^<[^<>]+>実行→成功$", Subject(smtp.Output));
                Assert.Contains("To: shop@example.com", smtp.Output);

                Ui.Run(() =>
                {
                    SetMail(f => ((TextBox)Priv.Get(f, "tb_bcc")).Text = "1");  // BCC "1": a copy to the own address
                    new LogControl().Write("fileアップロード", "成功", "y", "見出し");
                });
                // The second entry must add exactly one message, so the BCC copy travels in the
                // same message.
                for (int i = 0; i < 50 && Regex.Matches(smtp.Output, "END MESSAGE").Count < 2; i++) Thread.Sleep(100);
                Assert.Equal(2, Regex.Matches(smtp.Output, "END MESSAGE").Count);

                Ui.Run(() =>
                {
                    SetMail(f =>
                    {
                        Assert.Equal(smtp.Port.ToString(), ((TextBox)Priv.Get(f, "tb_port")).Text);
                        ((CheckBox)Priv.Get(f, "cb_mail")).Checked = false;
                    });
                    // The saved settings file is compared whole, field by field in the order the
                    // form writes it.
                    Assert.Equal("127.0.0.1," + smtp.Port + ",10000,1,,,,shop@example.com,,0", File.ReadAllText(AppFiles.Jive + "timer.csv"));
                    new LogControl().Write("fileアップロード", "失敗", "x", "見出し");
                });
                // Gives any mail 1.5 seconds to arrive before checking that the count is still
                // two.
                Thread.Sleep(1500);
                Assert.Equal(2, Regex.Matches(smtp.Output, "END MESSAGE").Count);
            }
        }

        [Fact]
        public void ResultsListNewestFirstAndClearingKeepsTheLastTwoDays()
        {
            Ui.Run(() =>
            {
                AppFiles.Reset();
                string old = DateTime.Now.AddDays(-3).ToString("yyyyMMdd");
                // A log for three days ago, in the format LogControl reads, with one entry whose
                // detail is old.
                File.WriteAllText(AppFiles.Logs + old + ".xml", "<list><log><日付>" + DateTime.Now.AddDays(-3).ToString("yyyy/MM/dd") + " 09:00:00</日付><結果>成功</結果><操作内容>a</操作内容><詳細>old</詳細></log></list>");
                // An NG page named NG_ followed by date and time; ReadAll reports it in the list
                // passed to it.
                File.WriteAllText(AppFiles.Logs + "NG_" + old + "0900.html", "NG");
                LogControl log = new LogControl();
                log.Write("b", "成功", "first", "");
                log.Write("c", "失敗", "second", "");

                List<string[]> ng = new List<string[]>();
                // Rows come newest first across files: today's two entries, then the older day's.
                Assert.Equal(new[] { "second", "first", "old" }, log.ReadAll(ng).Rows.Cast<System.Data.DataRow>().Select(r => r["詳細"]));
                // Element 1 of the NG entry is the page's path.
                Assert.EndsWith("NG_" + old + "0900.html", ng.Single()[1]);

                // Keeps the last two days, so the older log and its NG page go and today's log
                // stays.
                log.Delete(2);

                Assert.Equal(new[] { AppFiles.Today + ".xml" }, Directory.GetFiles(AppFiles.Logs).Select(Path.GetFileName));
            });
        }
    }
}
