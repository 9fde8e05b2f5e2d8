/*
 * Covers the management pages: changing one's own password and e-mail, users and claimants with
 * query, pick, modify and delete, the category and department lists kept in cfg text files, and
 * the input-setting check boxes. AddUser and SelectRow wrap repeated steps. SelectRow sets the row
 * selection as a click would, then calls the handler with event arguments that match its kind.
 * Tests spanning two App.Run calls check that what the first session wrote is read back by the
 * second.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EleInvoicePrint.Tests
{
    public class ManagementTests
    {
        private static void AddUser(App app, string no, string name, string email)
        {
            app.Set("textBox36", no);
            app.Set("textBox35", name);
            // Each user's password is "pw" followed by the staff number, for example pw002.
            app.Set("textBox33", "pw" + no);
            app.Set("textBox40", email);
            app.Call("button37_Click");
        }

        private static void SelectRow(App app, string grid, int row, string handler)
        {
            DataGridView view = app.Get<DataGridView>(grid);
            view.ClearSelection();
            view.Rows[row].Selected = true;
            // CellClick handlers get cell arguments for column 0 of the row, and any other handler
            // gets a single left-button mouse click at the origin.
            app.Call(handler, handler.EndsWith("CellClick") ? (System.EventArgs)new DataGridViewCellEventArgs(0, row)
                : new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        [Fact]
        public void ChangeOwnPasswordAndBindEmail()
        {
            App.Reset();
            App.Run(app =>
            {
                app.Login("001", "admin");
                AddUser(app, "002", "li", "li@163.com");
                // The old password is checked first, so a wrong one stops the change before the
                // new passwords are compared.
                app.Set("textBox29", "bad");
                app.Call("button36_Click");
                Assert.Equal("旧密码错误！\r\n", app.Last);
                app.Set("textBox29", "admin");
                app.Set("textBox31", "new1");
                app.Set("textBox32", "new2");
                app.Call("button36_Click");
                Assert.Equal("新密码两次输入的不一致！", app.Last);
                app.Set("textBox32", "new1");
                // An address already bound to another user is refused.
                app.Set("textBox43", "li@163.com");
                app.Call("button36_Click");
                Assert.Equal("该邮箱已绑定，请联系管理员解绑或绑定其他邮箱！", app.Last);
                app.Set("textBox43", "boss@qq.com");
                app.Call("button36_Click");
                Assert.Equal("更改成功！\r\n", app.Last);
                // After signing out, the old password fails, and the new one works when signing in
                // with the bound address in place of the staff number.
                app.Call("button40_Click");
                app.Login("001", "admin");
                Assert.Equal("密码错误！\r\n", app.Last);
                app.Login("boss@qq.com", "new1");
                Assert.Equal("admin\r\n欢迎使用本软件！\r\n", app.Last);
                // Keeping one's own bound e-mail is no clash.
                app.Set("textBox29", "new1");
                app.Set("textBox43", "boss@qq.com");
                app.Call("button36_Click");
                Assert.Equal("更改成功！\r\n", app.Last);
            });
        }

        [Fact]
        public void UsersQueryAddPickModifyDelete()
        {
            App.Reset();
            App.Run(app =>
            {
                app.Login("001", "admin");
                app.Get<TabControl>("tabControl1").SelectedTab = app.Get<TabPage>("tabPage5");
                app.Get<TabControl>("tabControl2").SelectedTab = app.Get<TabPage>("tabPage11");
                // checkBox3 is ticked for the new user, and picking that user later shows it
                // ticked with checkBox4 clear, so both boxes reflect stored values for each user.
                app.Get<CheckBox>("checkBox3").Checked = true;
                AddUser(app, "002", "li", "li@163.com");
                Assert.Equal("添加成功", app.Last);
                // Staff number and e-mail are each checked for clashes, and each message names the
                // clashing value.
                AddUser(app, "002", "wang", "wang@163.com");
                Assert.Equal("工号：002 已存在，请确认！", app.Last);
                AddUser(app, "003", "wang", "li@163.com");
                Assert.Equal("邮箱：li@163.com 已存在，请确认！", app.Last);

                // After button44_Click the query finds two records, admin and the one user added;
                // setting the staff number then narrows the result to one.
                app.Call("button44_Click");
                app.Call("button42_Click");
                Assert.Equal("查询到2条记录！", app.Last);
                app.Set("textBox36", "002");
                app.Call("button42_Click");
                Assert.Equal("查询到1条记录！", app.Last);
                SelectRow(app, "dataGridView3", 0, "dataGridView3_MouseClick");
                Assert.Equal("li", app.Text("textBox35"));
                Assert.Equal("li@163.com", app.Text("textBox40"));
                Assert.True(app.Get<CheckBox>("checkBox3").Checked);
                Assert.False(app.Get<CheckBox>("checkBox4").Checked);

                app.Set("textBox35", "li2");
                app.Get<CheckBox>("checkBox4").Checked = true;
                // The change applies to the user whose staff number is in textBox36; switching
                // that to 001 targets the admin, which is refused.
                app.Call("button39_Click");
                Assert.Equal("更改成功！\r\n", app.Last);
                app.Set("textBox36", "001");
                app.Call("button39_Click");
                Assert.Equal("管理员权限不允许修改！", app.Last);

                app.Set("textBox36", "002");
                app.Set("textBox35", "");
                app.Call("button42_Click");
                SelectRow(app, "dataGridView3", 0, "dataGridView3_MouseClick");
                Assert.Equal("li2", app.Text("textBox35"));
                Assert.True(app.Get<CheckBox>("checkBox4").Checked);
                // Yes confirms the delete question, and Answer is set back to OK afterwards for
                // the message boxes that follow.
                app.Answer = DialogResult.Yes;
                app.Call("button38_Click");
                Assert.Equal("已成功删除1条记录", app.Last);
                app.Answer = DialogResult.OK;
                app.Set("textBox36", "002");
                app.Call("button42_Click");
                Assert.Equal("未查询到匹配的记录！", app.Last);
            });
        }

        [Fact]
        public void ClaimantsQueryAddPickModifyDeleteFollowTheClaimForm()
        {
            App.Reset();
            App.Run(app =>
            {
                app.Login("001", "admin");
                app.Get<TabControl>("tabControl1").SelectedTab = app.Get<TabPage>("tabPage5");
                app.Get<TabControl>("tabControl2").SelectedTab = app.Get<TabPage>("tabPage8");
                ComboBox claimants = app.Get<ComboBox>("comboBox7");
                foreach (string[] c in new[] { new[] { "张三", "1001", "会计", "市场部" }, new[] { "李四", "1002", "经理", "销售部" }, new[] { "王五", "1001", "会计", "市场部" } })
                {
                    app.Set("textBox20", c[0]);
                    app.Set("textBox24", c[1]);
                    app.Set("textBox25", c[2]);
                    app.Set("comboBox11", c[3]);
                    app.Call("button30_Click");
                }
                // The third claimant reuses staff number 1001 and is refused, so the claim form's
                // combo keeps only the first two names.
                Assert.Equal("工号：1001已存在，请确认！", app.Last);
                Assert.Equal(new object[] { "张三", "李四" }, new System.Collections.ArrayList(claimants.Items).ToArray());

                // With only the staff number changed, the same name is added.
                app.Set("textBox24", "1003");
                app.Call("button30_Click");
                Assert.Equal("添加成功", app.Last);
                app.Call("button33_Click");
                Assert.Equal("查询到3条记录！", app.Last);
                // comboBox11 also filters the query: the second claimant's department matches a
                // single record.
                app.Set("comboBox11", "销售部");
                app.Call("button33_Click");
                Assert.Equal("查询到1条记录！", app.Last);
                SelectRow(app, "dataGridView2", 0, "dataGridView2_CellClick");
                Assert.Equal("李四", app.Text("textBox20"));
                Assert.Equal("1002", app.Text("textBox24"));

                // Renaming replaces the name in the claim form's combo rather than adding a new
                // one.
                app.Set("textBox20", "李四四");
                app.Call("button32_Click");
                Assert.Equal("更改成功！\r\n", app.Last);
                Assert.Contains("李四四", claimants.Items.Cast<string>());
                Assert.DoesNotContain("李四", claimants.Items.Cast<string>());

                app.Set("textBox24", "1001");
                app.Call("button33_Click");
                SelectRow(app, "dataGridView2", 0, "dataGridView2_CellClick");
                app.Answer = DialogResult.Yes;
                app.Call("button31_Click");
                Assert.Equal("已成功删除1条记录", app.Last);
                // After the claimant with 1001 is deleted, the renamed entry comes last, so
                // renaming moves a claimant to the end of the combo.
                Assert.Equal(new object[] { "王五", "李四四" }, new System.Collections.ArrayList(claimants.Items).ToArray());

                // Picking the renamed claimant still fills the staff number and department from
                // its record.
                claimants.SelectedItem = "李四四";
                Assert.Equal("1002", app.Text("textBox42"));
                Assert.Equal("销售部", app.Text("comboBox12"));
            });
        }

        [Fact]
        public void CategoriesAndDepartmentsFollowCfgFilesAndRestart()
        {
            App.Reset();
            App.Run(app =>
            {
                // No sign-in is needed to edit these lists. Adding the same category twice is
                // refused, and removing the selected category deletes it.
                app.Set("textBox16", "会议费");
                app.Call("button8_Click");
                app.Call("button8_Click");
                Assert.Equal("“会议费”已经添加过，无法重复添加！", app.Last);
                app.Get<ListBox>("listBox3").SelectedItem = "礼品费";
                app.Call("button27_Click");

                app.Set("textBox39", "财务部");
                app.Call("button43_Click");
                app.Get<ListBox>("listBox4").SelectedItem = "市场部";
                app.Call("button23_Click");
                // A second remove finds nothing selected and asks for a selection, so a removal
                // leaves the list without a selection.
                app.Call("button23_Click");
                Assert.Equal("请先选中要移除的对象！", app.Last);
            });
            // The category file is read after the session ends and holds 11 lines after one
            // addition and one removal.
            string[] categories = File.ReadAllLines(App.Dir + "cfg/pjfl.txt");
            Assert.Contains("会议费", categories);
            Assert.DoesNotContain("礼品费", categories);
            Assert.Equal(11, categories.Length);
            // A new session loads categories into comboBox9 and departments into all three
            // department combos from those files.
            App.Run(app =>
            {
                Assert.Contains("会议费", app.Get<ComboBox>("comboBox9").Items.Cast<string>());
                Assert.DoesNotContain("礼品费", app.Get<ComboBox>("comboBox9").Items.Cast<string>());
                foreach (string box in new[] { "comboBox10", "comboBox11", "comboBox12" })
                {
                    Assert.Contains("财务部", app.Get<ComboBox>(box).Items.Cast<string>());
                    Assert.DoesNotContain("市场部", app.Get<ComboBox>(box).Items.Cast<string>());
                }
            });
        }

        [Fact]
        public void EachInputSettingIsSavedAndRestored()
        {
            App.Reset();
            // Each of checkBox7 to checkBox16 is ticked in turn with the others cleared, and a new
            // session must show exactly that pattern, so every box is saved on its own.
            for (int ticked = 7; ticked <= 16; ticked++)
            {
                App.Run(app =>
                {
                    for (int i = 7; i <= 16; i++)
                    {
                        app.Get<CheckBox>("checkBox" + i).Checked = i == ticked;
                        // Setting Checked does not raise Click, so the handler that saves the
                        // setting is called by hand.
                        app.Call("checkBox" + i + "_Click");
                    }
                });
                App.Run(app =>
                {
                    for (int i = 7; i <= 16; i++)
                    {
                        Assert.True(app.Get<CheckBox>("checkBox" + i).Checked == (i == ticked), "checkBox" + i + " after ticking checkBox" + ticked);
                    }
                });
            }
        }
    }

    internal static class ItemsExtensions
    {
        /// <summary>
        /// Gives ComboBox item collections a Cast&lt;string&gt;() here without LINQ; each item
        /// yields its ToString, and T is not used.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<string> Cast<T>(this ComboBox.ObjectCollection items)
        {
            foreach (object item in items)
            {
                yield return item.ToString();
            }
        }
    }
}
