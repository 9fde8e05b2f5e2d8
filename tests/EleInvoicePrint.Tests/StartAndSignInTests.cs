/*
 * Checks first start, trial expiry and sign-in by running the app more than once against the same
 * files and the current user's registry. The first test compares what the first run creates with
 * what a second run sees. The second writes a past date, or a mismatched backup, into the registry
 * before a run. The third signs in by number and by email, signs out, and checks that remembered
 * credentials come back on the next run. Reg reads a string value from HKCU and returns null when
 * the key is missing.
 */
using System.IO;
using System.Windows.Forms;
using AccessHelper;
using CommonHelper;
using Microsoft.Win32;
using Xunit;

namespace EleInvoicePrint.Tests
{
    public class StartAndSignInTests
    {
        private static string Reg(string path, string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path))
            {
                return key == null ? null : (string)key.GetValue(name);
            }
        }

        [Fact]
        public void FirstStartCreatesTrialDatabasesAndDefaultsAndSecondStartKeepsThem()
        {
            App.Reset();
            string created = null;
            App.Run(app =>
            {
                Assert.Contains(app.Messages, m => m.StartsWith("已在桌面创建快捷方式"));
                TabControl tabs = app.Get<TabControl>("tabControl1");
                // Before sign-in, the tab control holds only tabPage7.
                Assert.Single(tabs.TabPages);
                Assert.Equal("tabPage7", tabs.TabPages[0].Name);
                Assert.True(app.Get<GroupBox>("groupBox7").Enabled);
                // The creation date is kept so the second run can show that the config database
                // was not rebuilt.
                created = new AccessHelp().getFirstRowValue(app.Form.SoftwareConfDbFullName, "", "dbFileMsg", "dbCreateDate");
                Assert.Equal("admin", new AccessHelp().AccurateGetTabOneRecord(app.Form.SoftwareConfDbFullName, "", "userPsw", "userMsg", "userNo", "001"));
            });
            Assert.True(File.Exists(App.Dir + "InvoiceRecord.mdb"));
            // The default lists are text files of 11 and 6 lines, and the second run expects the
            // same counts in listBox3 and comboBox12.
            Assert.Equal(11, File.ReadAllLines(App.Dir + "cfg/pjfl.txt").Length);
            Assert.Equal(6, File.ReadAllLines(App.Dir + "cfg/bxbm.txt").Length);
            string per = Reg("Software\\EleInvoicePrint", "per");
            // The trial end is stored AES-encrypted as yyyyMMdd, 30 days from today, and the
            // backup key holds the same ciphertext.
            Assert.Equal(System.DateTime.Now.AddDays(30).ToString("yyyyMMdd"), new EncryptHelper().AESDecrypt(per));
            Assert.Equal(per, Reg("Software\\EleInvoicePrintBak", "per"));

            App.Run(app =>
            {
                // The second run shows no messages, so the shortcut notice from the first run is
                // not repeated.
                Assert.Empty(app.Messages);
                Assert.Equal(created, new AccessHelp().getFirstRowValue(app.Form.SoftwareConfDbFullName, "", "dbFileMsg", "dbCreateDate"));
                Assert.Equal(11, app.Get<ListBox>("listBox3").Items.Count);
                Assert.Equal(6, app.Get<ComboBox>("comboBox12").Items.Count);
            });
            // The second run leaves the stored end date unchanged.
            Assert.Equal(per, Reg("Software\\EleInvoicePrint", "per"));
        }

        [Fact]
        public void EndedTrialLocksTheEntryForm()
        {
            App.Reset();
            // An empty first run creates the databases and registry values that the test then
            // overwrites.
            App.Run(app => { });
            // Yesterday's date, encrypted the same way as the stored value.
            string past = new EncryptHelper().AESEncrypt(System.DateTime.Now.AddDays(-1).ToString("yyyyMMdd"));
            Registry.CurrentUser.CreateSubKey("Software\\EleInvoicePrint").SetValue("per", past);
            App.Run(app =>
            {
                Assert.Contains(app.Messages, m => m.StartsWith("试用已结束"));
                Assert.False(app.Get<GroupBox>("groupBox7").Enabled);
                // The ended trial disables both the entry group and the save button.
                Assert.False(app.Get<Button>("button9").Enabled);
            });
            // A backup that no longer matches the record ends the trial as well.
            App.Reset();
            App.Run(app => { });
            // Only the backup is rewritten, to a date far ahead, while the main value keeps its
            // first-run date.
            Registry.CurrentUser.CreateSubKey("Software\\EleInvoicePrintBak").SetValue("per", new EncryptHelper().AESEncrypt("29991231"));
            App.Run(app => Assert.Contains(app.Messages, m => m.StartsWith("试用已结束")));
        }

        [Fact]
        public void SignInByNumberOrEmailRememberAndSignOut()
        {
            App.Reset();
            App.Run(app =>
            {
                app.Set("textBox27", "001");
                // After the number is typed, the pump waits for the lookup, which shows admin in
                // label55 for user 001.
                app.Pump(1800);
                Assert.Equal("admin", app.Text("label55"));

                app.Login("002", "admin");
                // A failed sign-in message ends with \r\n and leaves the status label at 未登录.
                Assert.Equal("此工号不存在，请确认！\r\n", app.Last);
                app.Login("001", "wrong");
                Assert.Equal("密码错误！\r\n", app.Last);
                Assert.Equal("未登录", app.Get<StatusStrip>("statusStrip1").Items["toolStripStatusLabel3"].Text);

                // Gives user 001 an email address in the config database, so the email sign-in
                // path can be tried.
                new AccessHelp().UpdateValue(app.Form.SoftwareConfDbFullName, "", "userMsg", "userNo", "001",
                    new[] { new AccessItem { name = "userEmail", val = "boss@qq.com" } });
                app.Login("boss@qq.com", "admin");
                Assert.Equal("admin\r\n欢迎使用本软件！\r\n", app.Last);
                Assert.Equal("boss@qq.com", app.Text("label70"));
                app.Call("button40_Click");
                Assert.Equal("未登录", app.Get<StatusStrip>("statusStrip1").Items["toolStripStatusLabel3"].Text);
                // Signing out removes tabPage4 from the tab control, so its Parent becomes null.
                Assert.Null(app.Get<TabPage>("tabPage4").Parent);

                // With checkBox2 checked, the next run is expected to show the box checked and
                // textBox27 and textBox28 filled in again.
                app.Get<CheckBox>("checkBox2").Checked = true;
                app.Login("001", "admin");
                Assert.Equal("admin\r\n欢迎使用本软件！\r\n", app.Last);
                TabControl tabs = app.Get<TabControl>("tabControl1");
                // A successful sign-in selects tabPage4 and puts the user name into textBox4.
                Assert.Same(app.Get<TabPage>("tabPage4"), tabs.SelectedTab);
                Assert.Equal("admin", app.Text("textBox4"));
            });
            App.Run(app =>
            {
                Assert.True(app.Get<CheckBox>("checkBox2").Checked);
                Assert.Equal("001", app.Text("textBox27"));
                Assert.Equal("admin", app.Text("textBox28"));
            });
        }
    }
}
