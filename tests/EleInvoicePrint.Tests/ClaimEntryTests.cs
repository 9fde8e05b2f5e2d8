/*
 * Drives the invoice claim form through the App harness and checks both ways of entering an
 * invoice, by hand and by scanner, against the messages shown and the rows stored in the record
 * database. Each test resets the app and then calls Prepare, which signs in, registers a claimant
 * and applies an input method. The entry tests rely on that setup, because the claimant list and
 * the enabled entry group box come from it. Records reads the whole record table afresh on each
 * call, so its counts always show what has been saved so far.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AccessHelper;
using Xunit;

namespace EleInvoicePrint.Tests
{
    public class ClaimEntryTests
    {
        /// <summary>Signs in as admin, adds the claimant 张三 and chooses the input method.</summary>
        internal static void Prepare(App app, int inputMethod)
        {
            app.Login("001", "admin");
            app.Set("textBox20", "张三");
            app.Set("textBox24", "1001");
            app.Set("textBox25", "会计");
            app.Set("comboBox11", "财务部");
            // button30_Click registers the claimant typed into the four fields above, and the
            // entry tests later pick that claimant from comboBox7.
            app.Call("button30_Click");
            // Setting SelectedIndex alone does not apply the method, so the DropDownClosed handler
            // is called directly, as when a user closes the list. Index 0 is by hand and index 1
            // is by scanner, as the assertions on textBox1 and on the stored input method show.
            app.Get<ComboBox>("comboBox8").SelectedIndex = inputMethod;
            app.Call("comboBox8_DropDownClosed");
            // Lets the form process pending messages before the caller goes on.
            app.Pump(700);
        }

        private static DataRowCollection Records(App app)
        {
            // Reads the record table straight from the database through AccessHelp rather than
            // through the form, so assertions see what was actually stored. Rows come back in
            // stored order, so index 0 is the first invoice saved after a reset.
            return new AccessHelp().GetTabAllRecord(app.Form.RecordDbFullName, "", "record").Tables[0].Rows;
        }

        [Fact]
        public void InputMethodOpensTheFormIsRestoredAndNeedsTheRight()
        {
            App.Reset();
            // Two Run calls in a row model a restart: the input method chosen in the first session
            // must still be shown in the second.
            App.Run(app =>
            {
                // The entry group box stays disabled until an input method has been chosen.
                Assert.False(app.Get<GroupBox>("groupBox5").Enabled);
                Prepare(app, 1);
                Assert.True(app.Get<GroupBox>("groupBox5").Enabled);
                Assert.True(app.Get<TextBox>("textBox1").Visible);
                Assert.True(app.Get<Button>("button34").Enabled);
                Assert.False(app.Get<Button>("button48").Enabled);
                // Adds user 002 without the manual-entry right in this session, so that the next
                // session can sign in as that user.
                app.Set("textBox36", "002");
                app.Set("textBox35", "li");
                app.Set("textBox33", "pw");
                app.Set("textBox40", "li@163.com");
                app.Call("button37_Click");
            });
            App.Run(app =>
            {
                app.Pump(300);
                // The first session chose index 1, and after the restart the combo shows the
                // scanner method without a new choice.
                Assert.Equal("扫描录入", app.Text("comboBox8"));
                Assert.True(app.Get<GroupBox>("groupBox5").Enabled);
                app.Login("002", "pw");
                // Signing in as another user clears the combo, so the restored method does not
                // carry over into that user's session.
                Assert.Equal(-1, app.Get<ComboBox>("comboBox8").SelectedIndex);
                app.Get<ComboBox>("comboBox8").SelectedIndex = 0;
                // Choosing manual entry without the right shows the permission message, and the
                // combo is reset to -1.
                app.Call("comboBox8_DropDownClosed");
                Assert.Equal("你没有手工录入发票信息的权限，请联系管理员！", app.Last);
                Assert.Equal(-1, app.Get<ComboBox>("comboBox8").SelectedIndex);
            });
        }

        [Fact]
        public void ByHandSaveChecksStoresRefusesRepeatsAndAdvancesVoucher()
        {
            App.Reset();
            App.Run(app =>
            {
                Prepare(app, 0);
                Assert.False(app.Get<TextBox>("textBox1").Visible);
                // Validation stops at the first empty field, so each save reports one missing
                // field; the test fills the fields in the order the saves report them.
                app.Call("button9_Click");
                Assert.Equal("“发票类型”不能为空！", app.Last);
                app.Get<ComboBox>("comboBox5").SelectedIndex = 0;
                app.Set("textBox5", "044001900111");
                app.Set("textBox13", "12345678");
                app.Set("textBox14", "1.00");
                app.Get<CheckBox>("checkBox1").Checked = true;
                app.Get<ComboBox>("comboBox6").Text = "9%";
                app.Call("comboBox6_SelectedIndexChanged");
                // With checkBox1 ticked, an amount of 1.00 at 9% is expected to give tax 0.10 and
                // a total of 1.10.
                Assert.Equal("1.10", app.Text("textBox22"));
                Assert.Equal("0.10", app.Text("textBox15"));
                app.Get<CheckBox>("checkBox1").Checked = false;
                app.Set("textBox14", "100");
                app.Get<ComboBox>("comboBox6").Text = "13%";
                app.Call("comboBox6_SelectedIndexChanged");
                // With checkBox1 cleared, the plain calculation applies: 100 at 13% gives tax
                // 13.00 and a total of 100 + 13 = 113.00.
                Assert.Equal("13.00", app.Text("textBox15"));
                Assert.Equal("113.00", app.Text("textBox22"));
                // Clicking the date box brings up dateTimePicker2, and a picked date is written
                // back as yyyyMMdd, so 5 January 2024 becomes 20240105.
                app.Call("textBox21_Click");
                app.Pump(100);
                app.Get<DateTimePicker>("dateTimePicker2").Value = new DateTime(2024, 1, 5);
                Assert.Equal("20240105", app.Text("textBox21"));
                // Clearing the box and then moving focus to textBox23 without picking a date
                // restores the picker's date, and the text box stays visible.
                app.Set("textBox21", "");
                app.Call("textBox21_Click");
                app.Pump(100);
                app.Get<TextBox>("textBox23").Focus();
                app.Pump(100);
                Assert.Equal("20240105", app.Text("textBox21"));
                Assert.True(app.Get<TextBox>("textBox21").Visible);
                app.Call("button9_Click");
                Assert.Equal("“报销人名”不能为空！", app.Last);
                // Picking the claimant fills the staff number and department from the record added
                // in Prepare.
                app.Get<ComboBox>("comboBox7").SelectedItem = "张三";
                Assert.Equal("1001", app.Text("textBox42"));
                Assert.Equal("财务部", app.Text("comboBox12"));
                app.Call("button9_Click");
                Assert.Equal("“校验码”不能为空！", app.Last);
                app.Set("textBox23", "12345678901234567890");
                app.Get<CheckBox>("checkBox10").Checked = true;
                app.Call("button9_Click");
                Assert.StartsWith("“销方名称”不能为空！", app.Last);
                app.Set("textBox19", "飞鱼公司");
                app.Get<CheckBox>("checkBox11").Checked = true;
                app.Get<CheckBox>("checkBox16").Checked = true;
                // The voucher number 41 is saved with the invoice, and afterwards the box shows
                // 42, ready for the next entry.
                app.Set("textBox17", "41");
                app.Call("button9_Click");
                Assert.Equal("录入成功！", app.Last);
                Assert.Equal("42", app.Text("textBox17"));
                object[] row = Records(app)[0].ItemArray;
                // The first column is left out of the comparison. The amount is stored as typed
                // ("100"), while tax and total are stored as the formatted text, followed by the
                // entering user, the input method and the check status.
                Assert.Equal(new object[] { "增值税电子普通发票", "044001900111", "12345678", "100", "20240105", "12345678901234567890", "13%", "13.00", "113.00", "飞鱼公司", "41", "张三", "1001", "财务部", "", "", "admin", "手工录入", "未查验" },
                    new ArraySegment<object>(row, 1, 19));

                // Saving the same code and number again is refused, no row is added, and the
                // message ends with the earlier row's voucher, claimant and entering user.
                app.Call("button9_Click");
                Assert.StartsWith("本张发票已报销过，无法再次录入！", app.Last);
                Assert.EndsWith("\r\n凭证号：41\r\n报销人员：张三\r\n录入人员：admin", app.Last);
                Assert.Equal(1, Records(app).Count);
                // The same number under another invoice code is another invoice.
                app.Set("textBox5", "044001900222");
                app.Call("button9_Click");
                Assert.Equal("录入成功！", app.Last);
                Assert.Equal(2, Records(app).Count);

                // button2_Click empties the entry fields but keeps the entering user in textBox4.
                app.Call("button2_Click");
                Assert.Equal("", app.Text("textBox13") + app.Text("textBox22") + app.Text("comboBox5") + app.Text("comboBox7"));
                Assert.Equal("admin", app.Text("textBox4"));
            });
        }

        [Fact]
        public void ByScannerFillsFormReportsRepeatsAndAutoSaves()
        {
            App.Reset();
            App.Run(app =>
            {
                Prepare(app, 1);
                TextBox scan = app.Get<TextBox>("textBox1");
                // Each scan is submitted with a carriage-return key press, the way a scanner
                // ending its text with Enter would submit it.
                KeyPressEventArgs enter = new KeyPressEventArgs('\r');
                // A scan with only four comma-separated fields is rejected with the QR read
                // failure message.
                scan.Text = "01,10,044001900111,12345678";
                app.Call("textBox1_KeyPress", enter);
                Assert.StartsWith("获取二维码信息失败！", app.Last);

                // The claimant, the rate and checkBox14 are set before scanning, and the complete
                // scan below is then saved without calling the save button.
                app.Get<ComboBox>("comboBox7").SelectedItem = "张三";
                app.Get<ComboBox>("comboBox6").Text = "6%";
                app.Get<CheckBox>("checkBox14").Checked = true;
                // The fields are comma-separated, with type code 04, invoice code, number, amount,
                // date and check code among them. Type 04 shows as the plain VAT invoice, and
                // 100.00 at the preset 6% gives tax 6.00 and a total of 106.00.
                scan.Text = "01,04,044001900111,12345678,100.00,20240105,12345678901234567890,A1B2,";
                app.Call("textBox1_KeyPress", enter);
                Assert.Equal("增值税普通发票", app.Text("comboBox5"));
                Assert.Equal("20240105", app.Text("textBox21"));
                Assert.Equal("6.00", app.Text("textBox15"));
                Assert.Equal("106.00", app.Text("textBox22"));
                // After a successful read the scan box is emptied, so the next scan starts from
                // blank text.
                Assert.Equal("", scan.Text);
                Assert.Equal("录入成功！", app.Last);
                Assert.Equal("扫描录入", Records(app)[0]["lrfs"]);

                // Rescanning the same invoice reports it as already claimed, with the entering
                // user at the end of the message, and stores nothing.
                scan.Text = "01,04,044001900111,12345678,100.00,20240105,12345678901234567890,A1B2,";
                app.Call("textBox1_KeyPress", enter);
                Assert.StartsWith("本张发票已报销过！", app.Last);
                Assert.EndsWith("录入人员：admin", app.Last);
                Assert.Equal(1, Records(app).Count);
                // Only the invoice code differs here, so the scan counts as a new invoice.
                scan.Text = "01,04,044001900222,12345678,100.00,20240105,12345678901234567890,A1B2,";
                app.Call("textBox1_KeyPress", enter);
                Assert.Equal("录入成功！", app.Last);
                Assert.Equal(2, Records(app).Count);
            });
        }
    }
}
