/*
 * Fills the settings form's private controls on a UI thread, clicks OK, then checks that FTP rows
 * reach a text file, the account reaches common settings and the switches reach app settings.
 * Reusing the hidden form shows whether showing it again reloads the stored values.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace TimerFTP.Tests
{
    /// <summary>設定: the shop account, the server switches and FTP1-FTP3.</summary>
    public class SettingsTests
    {
        /// <summary>
        /// Fetches a private field of the form by name and casts it, so a wrong name or type fails
        /// the test here.
        /// </summary>
        static T Control<T>(Form f, string name) where T : Control
        {
            return (T)Priv.Get(f, name);
        }

        [Fact]
        public void OkSavesEverythingAndReopeningShowsIt()
        {
            Ui.Run(() =>
            {
                AppFiles.Reset();
                F_set set = new F_set();
                // After the reset nothing has been saved, so no rows come back.
                Assert.Null(set.ReadTextFile());
                set.Show();
                Control<TextBox>(set, "tb_account").Text = "shop";
                Control<TextBox>(set, "tb_pass").Text = "secret";
                Control<CheckBox>(set, "cb_gold").Checked = false;
                Control<TextBox>(set, "tb_name1").Text = "ローカル";
                Control<TextBox>(set, "tb_address1").Text = "127.0.0.1:2121";
                Control<TextBox>(set, "tb_user1").Text = "u";
                Control<TextBox>(set, "tb_pass1").Text = "p";
                Control<CheckBox>(set, "cb_passive1").Checked = true;
                Control<TextBox>(set, "tb_name3").Text = "名前だけ";

                Priv.Click(set, "btnOK_Click");

                Assert.Equal(DialogResult.OK, set.DialogResult);
                // Each row joins name, address, user, password and passive flag with semicolons;
                // blank row 2 becomes "", while row 3 still gets four separators and false.
                Assert.Equal(new[] { "ローカル;127.0.0.1:2121;u;p;true", "", "名前だけ;;;;false" }, set.ReadTextFile());
                CommonSettings.CommonSetting saved = new CommonSettings.CommonSetting();
                Assert.Equal("shop", saved.R_ftp_account);
                Assert.Equal("secret", saved.R_ftp_pass);
                // Reloading makes the asserts check stored values rather than cached ones.
                Properties.Settings.Default.Reload();
                Assert.False(Properties.Settings.Default.UseGold);
                Assert.True(Properties.Settings.Default.UseUpload);

                // typed but cancelled: reopening shows what was saved
                set.Hide();
                Control<TextBox>(set, "tb_name1").Text = "cancelled";
                set.Show();
                Assert.Equal("ローカル", Control<TextBox>(set, "tb_name1").Text);
                Assert.False(Control<CheckBox>(set, "cb_gold").Checked);
                set.Dispose();
            });
        }
    }
}
