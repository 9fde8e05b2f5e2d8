/*
 * Saves three invoices through the entry form, then runs the query with one condition at a time
 * and checks the count that the query writes to the status bar. Save fills one invoice with fixed
 * values except number, claimant and voucher, then clicks save. Query sets the five condition
 * boxes, clicks search and polls the status label. ClaimEntryTests.Prepare runs first, and a
 * second claimant is added before the saves that name him.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace EleInvoicePrint.Tests
{
    public class QueryTests
    {
        private static void Save(App app, string number, string claimant, string voucher)
        {
            app.Get<ComboBox>("comboBox5").SelectedIndex = 0;
            app.Set("textBox5", "044001900111");
            app.Set("textBox13", number);
            app.Set("textBox14", "100");
            app.Set("textBox21", "20240105");
            app.Set("textBox23", "12345678901234567890");
            app.Get<ComboBox>("comboBox7").SelectedItem = claimant;
            app.Set("textBox17", voucher);
            app.Call("button9_Click");
            Assert.Equal("录入成功！", app.Last);
        }

        /// <summary>Runs the query and waits for the worker to show the count.</summary>
        private static string Query(App app, string number, string claimant, string voucher, string department, string date)
        {
            app.Set("textBox34", number);
            app.Set("textBox12", claimant);
            app.Set("textBox30", voucher);
            app.Set("comboBox10", department);
            app.Set("textBox11", date);
            ToolStripItem status = app.Get<StatusStrip>("statusStrip1").Items["toolStripStatusLabel5"];
            // The label is blanked first, so any text that appears must come from this query and
            // not from the previous one.
            status.Text = "";
            app.Call("button21_Click");
            // Waits at most 200 pumps of 20 ms, about four seconds; on timeout an empty string is
            // returned and the caller's assertion fails.
            for (int i = 0; i < 200 && status.Text == ""; i++)
            {
                app.Pump(20);
            }
            // Once the count is shown, the progress bar must be hidden again.
            Assert.False(app.Get<StatusStrip>("statusStrip1").Items["toolStripProgressBar1"].Visible);
            return status.Text;
        }

        [Fact]
        public void QueryByEachConditionShowsMatchingRows()
        {
            App.Reset();
            App.Run(app =>
            {
                ClaimEntryTests.Prepare(app, 0);
                app.Set("textBox20", "李四");
                app.Set("textBox24", "1002");
                app.Set("textBox25", "经理");
                app.Set("comboBox11", "销售部");
                // Adds 李四 in 销售部, so the claimant and department conditions can tell rows apart.
                app.Call("button30_Click");
                Save(app, "10000001", "张三", "1");
                Save(app, "10000002", "张三", "2");
                Save(app, "10000003", "李四", "3");
                app.Get<TabControl>("tabControl1").SelectedTab = app.Get<TabPage>("tabPage1");

                // With every condition empty, all three saved rows match.
                Assert.Equal("查询到3条记录", Query(app, "", "", "", "", ""));
                DataGridView grid = app.Get<DataGridView>("dataGridView1");
                Assert.Equal("录入日期", grid.Columns[0].HeaderText);
                // Column 13 is the claimant number, and column 12 holds the claimant name that is
                // checked below.
                Assert.Equal("报销人工号", grid.Columns[13].HeaderText);
                Assert.Equal("是否查验", grid.Columns[19].HeaderText);
                Assert.Equal("查询到1条记录", Query(app, "10000002", "", "", "", ""));
                Assert.Equal("10000002", grid.Rows[0].Cells[3].Value);
                Assert.Equal("查询到2条记录", Query(app, "", "张三", "", "", ""));
                // Only 李四 belongs to 销售部, so one row comes back.
                Assert.Equal("查询到1条记录", Query(app, "", "", "", "销售部", ""));
                Assert.Equal("李四", grid.Rows[0].Cells[12].Value);
                Assert.Equal("查询到1条记录", Query(app, "", "", "3", "", ""));
                // Conditions combine: invoice 10000003 belongs to 李四, so adding 张三 leaves no
                // match.
                Assert.Equal("查询到0条记录", Query(app, "10000003", "张三", "", "", ""));

                app.Call("textBox11_MouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                app.Pump(100);
                app.Get<DateTimePicker>("dateTimePicker3").Value = DateTime.Today;
                // The date condition is read back from textBox11 after the picker opened by the
                // click is set to today.
                Assert.Equal("查询到3条记录", Query(app, "", "", "", "", app.Text("textBox11")));
                // The rows were entered today, so yesterday's date in yyyy-MM-dd form matches none
                // of them.
                Assert.Equal("查询到0条记录", Query(app, "", "", "", "", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd")));

                app.Get<TabControl>("tabControl1").SelectedTab = app.Get<TabPage>("tabPage4");
                // Switching to tabPage4 is expected to clear the count label.
                Assert.Equal("", app.Get<StatusStrip>("statusStrip1").Items["toolStripStatusLabel5"].Text);
            });
        }
    }
}
