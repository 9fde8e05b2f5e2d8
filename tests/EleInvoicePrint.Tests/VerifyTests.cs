/*
 * Checks online invoice verification against a local HTTP server that runs as a separate process,
 * and checks that saving records whether verification succeeded. The test picks a free port,
 * starts VerifyServer.exe under mono with invoices.csv, and points the VerifyUrl setting at it. It
 * then steps through the input checks before trying one verified and one unverified invoice.
 * CheckAndClose plays the user on the Form2 dialog that button50 shows, and Sfcy reads the stored
 * sfcy value for one invoice number.
 */
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using AccessHelper;
using Xunit;

namespace EleInvoicePrint.Tests
{
    public class VerifyTests
    {
        // Clicks 查验 on the shown Form2 and closes it, as a user does.
        private static void CheckAndClose(Form f)
        {
            // A form that is not visible is left alone, so calling this on a dialog that is not
            // shown does nothing.
            if (f.Visible)
            {
                f.Controls.OfType<Button>().First(b => b.Text == "查验").PerformClick();
                f.Close();
            }
        }

        private static string Sfcy(App app, string fphm)
        {
            // Looks up the value by invoice number in the record table of the record database.
            return new AccessHelp().AccurateGetTabOneRecord(app.Form.RecordDbFullName, "", "sfcy", "record", "fphm", fphm);
        }

        [Fact]
        public void OnlineCheckFillsTheInvoiceAndSaveStoresWhetherItWasChecked()
        {
            App.Reset();
            // Port 0 lets the system choose a free port, and the listener is stopped at once so
            // the server can take that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/verify/";
            free.Stop();
            Process server = Process.Start(new ProcessStartInfo("mono", "VerifyServer.exe " + url + " invoices.csv")
                { WorkingDirectory = App.Dir, UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // Blocks until the server writes its first output line, before the URL is
                // configured and the app starts.
                server.StandardOutput.ReadLine();
                SystemConfigHelper.WriteConfigData("VerifyUrl", url);
                App.Run(app =>
                {
                    ClaimEntryTests.Prepare(app, 0);
                    app.Call("button50_Click");
                    // Each click reports the first missing field in turn: code, number, date, then
                    // check-code length.
                    Assert.Equal("发票代码不能为空！", app.Last);
                    app.Set("textBox5", "044031900111");
                    app.Call("button50_Click");
                    Assert.Equal("发票号码不能为空！", app.Last);
                    app.Set("textBox13", "12345678");
                    app.Call("button50_Click");
                    Assert.Equal("开票日期不能为空！", app.Last);
                    app.Set("textBox21", "20240105");
                    app.Set("textBox23", "54321");
                    app.Call("button50_Click");
                    // A 5-character check code is rejected, and the next value has 20 digits.
                    Assert.Equal("发票校验码长度不合法！", app.Last);

                    app.Set("textBox23", "59321876543210987654");
                    app.Set("comboBox5", "增值税普通发票");
                    app.Set("textBox14", "1000.00");
                    app.Set("comboBox7", "张三");
                    // With OnDialog set, the verify dialog is answered as soon as it appears.
                    app.OnDialog = CheckAndClose;
                    app.Call("button50_Click");
                    app.Pump(1000);
                    // The main form must be enabled again after the dialog closes.
                    Assert.True(app.Form.Enabled);
                    // The rate, tax, total and seller come back from the server for this invoice:
                    // 13% of 1000.00 is 130.00, for a total of 1130.00.
                    Assert.Equal("13%", app.Text("comboBox6"));
                    Assert.Equal("130.00", app.Text("textBox15"));
                    Assert.Equal("1130.00", app.Text("textBox22"));
                    Assert.Equal("深圳市某某科技有限公司", app.Text("textBox19"));
                    app.Call("button9_Click");
                    Assert.Equal("录入成功！", app.Last);
                    Assert.Equal("已查验", Sfcy(app, "12345678"));

                    // The next invoice gets the same form, shown again: closed unchecked, it
                    // leaves the fields; the platform does not know it: its message, 未查验.
                    app.OnDialog = null;
                    app.Set("textBox13", "12345679");
                    app.Call("button50_Click");
                    Form form2 = app.Get<Form>("form2");
                    // Without a handler the dialog stays open, and its single label names the new
                    // invoice number.
                    Assert.Contains("12345679", form2.Controls.OfType<Label>().Single().Text);
                    form2.Close();
                    app.Pump(1000);
                    // Closed without checking, the fields keep the previous invoice's values.
                    Assert.Equal("13%", app.Text("comboBox6"));
                    app.Call("button50_Click");
                    // The second click shows the same form2 object again, and this time it is
                    // checked and then closed.
                    CheckAndClose(form2);
                    app.Pump(1000);
                    Assert.StartsWith("查无此票", app.Last);
                    // The VerifyOk flag is false after the failed lookup, and the save that
                    // follows stores 未查验.
                    Assert.False(NomalEleInvoiceManage.Form2.getParaFromWeb.VerifyOk);
                    app.Call("button9_Click");
                    Assert.Equal("未查验", Sfcy(app, "12345679"));
                });
            }
            finally
            {
                // The server process is killed even when an assertion fails.
                server.Kill();
            }
        }
    }
}
