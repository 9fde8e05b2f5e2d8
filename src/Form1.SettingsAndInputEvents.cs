/*
 * Event handlers of the main form for its settings pages and input fields. The department list is
 * kept in step across listBox4, comboBox10/11/12 and the file bxbmCfgFile, and each option
 * checkbox writes a "Y" or "N" flag through SystemConfigHelper.WriteConfigData. Key handlers on
 * the invoice fields undo typing for users whose opUserMsg.fmanInputPermission is false.
 * textBox14_KeyUp and comboBox6_SelectedIndexChanged share one tax and total calculation that
 * reads the amount from textBox14 and the rate from comboBox6. Other handlers fill edit boxes from
 * grid rows, export dataGridView1 to Excel, mail a stored password, look up records in the Access
 * database and start timer1 once an input mode is chosen.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using ExcelHelper;

namespace EleInvoicePrint
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Swaps the text box for dateTimePicker3. Focus must move to the picker before F4 is sent,
        /// because SendKeys goes to the focused control, and F4 opens the picker's drop-down
        /// calendar.
        /// </summary>
        private void textBox11_MouseClick(object sender, MouseEventArgs e)
        {
            textBox11.Visible = false;
            dateTimePicker3.Visible = true;
            dateTimePicker3.Focus();
            SendKeys.Send("{F4}");
        }

        #region 设置
        #region 报销部门
        /// <summary>
        /// The file is appended to before any control changes. If the write throws, the list box
        /// and combos stay as they were, and the catch shows the error. listBox4.Items is the
        /// duplicate check, so the combos and the file never get a value twice through this path.
        /// </summary>
        private void button43_Click(object sender, EventArgs e)
        {
            try
            {
                string iniStr = textBox39.Text.Trim();
                if (!listBox4.Items.Contains(iniStr))
                {
                    // The second argument true opens the file in append mode, so earlier entries
                    // are kept and the new one goes on a line of its own at the end.
                    StreamWriter objsw = new StreamWriter(bxbmCfgFile, true);
                    objsw.WriteLine(iniStr);
                    objsw.Dispose();
                    listBox4.Items.Add(iniStr);
                    comboBox10.Items.Add(iniStr);
                    comboBox11.Items.Add(iniStr);
                    comboBox12.Items.Add(iniStr);
                    comboBox10.Refresh();
                    comboBox11.Refresh();
                    comboBox12.Refresh();
                }
                else
                {
                    MessageBox.Show("“" + iniStr + "”已经添加过，无法重复添加！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("写入配置文件失败！\r\n" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the selected department and rewrites bxbmCfgFile from the remaining list items,
        /// so the file keeps the list's order. Items are removed by value; button43 blocks
        /// duplicates, so each value has one entry per control.
        /// </summary>
        private void button23_Click(object sender, EventArgs e)
        {
            if (listBox4.SelectedItems.Count > 0)
            {
                string iniStr = listBox4.SelectedItem.ToString();
                listBox4.Items.Remove(iniStr);
                // Truncates the file first. The append-mode writer below then effectively writes
                // it from scratch.
                File.WriteAllText(bxbmCfgFile, string.Empty);
                StreamWriter objsw = new StreamWriter(bxbmCfgFile, true);
                for (int i = 0; i < listBox4.Items.Count; i++)
                {
                    objsw.WriteLine(listBox4.Items[i]);
                }
                objsw.Close();
                comboBox10.Items.Remove(iniStr);
                comboBox11.Items.Remove(iniStr);
                comboBox12.Items.Remove(iniStr);
                comboBox10.Refresh();
                comboBox11.Refresh();
                comboBox12.Refresh();
                // Clears the edit box that listBox4_Click filled, so the removed name isn't left
                // showing.
                textBox39.Clear();
            }
            else
            {
                MessageBox.Show("请先选中要移除的对象！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region 报销南区及人员信息管理
        #region 报销人员
        /// <summary>
        /// Owner-draws each row with its text centred vertically in e.Bounds. Together with
        /// listBox4_MeasureItem this gives taller rows with the text in the middle. e.Index is -1
        /// when there is nothing to draw, for example in an empty list, and indexing Items with it
        /// would throw.
        /// </summary>
        private void listBox4_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            //选中行边框
            e.DrawFocusRectangle();
            using (StringFormat sf = new StringFormat())
            using (SolidBrush brush = new SolidBrush(e.ForeColor))
            {
                sf.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(listBox4.Items[e.Index].ToString(), e.Font, brush, e.Bounds, sf);
            }
        }

        /// <summary>
        /// Adds 6 pixels to the default row height, for example 13 becomes 19. WinForms raises
        /// MeasureItem only when the list box's DrawMode is OwnerDrawVariable.
        /// </summary>
        private void listBox4_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = e.ItemHeight + 6;
        }
        
        /// <summary>
        /// Same drawing as listBox4_DrawItem, for listBox3.
        /// </summary>
        private void listBox3_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            //选中行边框
            e.DrawFocusRectangle();
            using (StringFormat sf = new StringFormat())
            using (SolidBrush brush = new SolidBrush(e.ForeColor))
            {
                sf.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(listBox3.Items[e.Index].ToString(), e.Font, brush, e.Bounds, sf);
            }
        }

        /// <summary>
        /// Same 6-pixel row padding as listBox4_MeasureItem.
        /// </summary>
        private void listBox3_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = e.ItemHeight + 6;
        }

        /// <summary>
        /// Copies the clicked entry into textBox16 for editing. A click on empty space leaves
        /// SelectedItem null, and empty entries are skipped, so the box keeps its last value.
        /// </summary>
        private void listBox3_Click(object sender, EventArgs e)
        {
            if (listBox3.SelectedItem != null && !listBox3.SelectedItem.ToString().Equals(string.Empty))
            {
                textBox16.Text = listBox3.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Fills textBox39, which button43 reads for adding and button23 clears after removing.
        /// </summary>
        private void listBox4_Click(object sender, EventArgs e)
        {
            if (listBox4.SelectedItem != null && !listBox4.SelectedItem.ToString().Equals(string.Empty))
            {
                textBox39.Text = listBox4.SelectedItem.ToString();
            }
        }
        #endregion
        #endregion

        #region 系统配置
        /// <summary>
        /// With AutoCheck on, Click fires after Checked has toggled, so the handler stores the new
        /// state as "Y" or "N" under its own key. The other checkbox handlers below follow the same
        /// pattern, each with a different key.
        /// </summary>
        private void checkBox7_Click(object sender, EventArgs e)
        {
            if (checkBox7.Checked)
            {
                SystemConfigHelper.WriteConfigData("ItemsSet_sl", "Y");
            }
            else
            {
                SystemConfigHelper.WriteConfigData("ItemsSet_sl", "N");
            }
        }

        private void checkBox8_Click(object sender, EventArgs e)
        {
            if (checkBox8.Checked)
            {
                SystemConfigHelper.WriteConfigData("ItemsSet_se", "Y");
            }
            else
            {
                SystemConfigHelper.WriteConfigData("ItemsSet_se", "N");
            }
        }

        private void checkBox9_Click(object sender, EventArgs e)
        {
            if (checkBox9.Checked)
            {
                SystemConfigHelper.WriteConfigData("ItemsSet_jshj", "Y");
            }
            else
            {
                SystemConfigHelper.WriteConfigData("ItemsSet_jshj", "N");
            }
        }
        
        private void checkBox10_Click(object sender, EventArgs e)
        {
            if (checkBox10.Checked)
            {
                SystemConfigHelper.WriteConfigData("ItemsSet_xfmc", "Y");           
            }
            else
            {
                SystemConfigHelper.WriteConfigData("ItemsSet_xfmc", "N");
            }
        }

        private void checkBox11_Click(object sender, EventArgs e)
        {
            if (checkBox11.Checked)
            {
                SystemConfigHelper.WriteConfigData("ItemsSet_pzh", "Y");
            }
            else
            {
                SystemConfigHelper.WriteConfigData("ItemsSet_pzh", "N");
            }


        }

        private void checkBox12_Click(object sender, EventArgs e)
        {
            if (checkBox12.Checked)
            {
                SystemConfigHelper.WriteConfigData("ItemsSet_pjfl", "Y");
            }
            else
            {
                SystemConfigHelper.WriteConfigData("ItemsSet_pjfl", "N");
            }
        }

        private void checkBox13_Click(object sender, EventArgs e)
        {
            if (checkBox13.Checked)
            {
                SystemConfigHelper.WriteConfigData("ItemsSet_bz", "Y");
            }
            else
            {
                SystemConfigHelper.WriteConfigData("ItemsSet_bz", "N");
            }

        }

        /// <summary>
        /// Stores the AutoSave flag, which is read wherever saving is decided.
        /// </summary>
        private void checkBox14_Click(object sender, EventArgs e)
        {
            if (checkBox14.Checked)
            {
                SystemConfigHelper.WriteConfigData("AutoSave", "Y");
            }
            else
            {
                SystemConfigHelper.WriteConfigData("AutoSave", "N");
            }

        }

        private void checkBox15_Click(object sender, EventArgs e)
        {
            if (checkBox15.Checked)
            {
                SystemConfigHelper.WriteConfigData("NotNotifyAfterSave", "Y");
            }
            else
            {
                SystemConfigHelper.WriteConfigData("NotNotifyAfterSave", "N");
            }

        }

        /// <summary>
        /// The VouchersNoAdd flag is written the same way, and each click overwrites the previous
        /// value.
        /// </summary>
        private void checkBox16_Click(object sender, EventArgs e)
        {
            if (checkBox16.Checked)
            {
                SystemConfigHelper.WriteConfigData("VouchersNoAdd", "Y");
            }
            else
            {
                SystemConfigHelper.WriteConfigData("VouchersNoAdd", "N");
            }        
        }

        
        #endregion

        /// <summary>
        /// Exports dataGridView1 in Arial, size 12. The file name is "Report" followed by the time
        /// down to the second, in the form yyyyMMddHHmmss. Two exports within the same second get
        /// the same name.
        /// </summary>
        private void button41_Click(object sender, EventArgs e)
        {
            
            string currDT = "Report" + DateTime.Now.ToString("yyyyMMddHHmmss");
            ExcelHelp myExcelHelp = new ExcelHelp();
            myExcelHelp.DataGridViewExportExcel(currDT, dataGridView1, "Arial", 12);
            myExcelHelp.Dispose();
        }

        /// <summary>
        /// KeyUp runs after the character is already in the box, so clearing Text undoes it. Enter
        /// is left out, so pressing it raises no warning. This handler clears the box before
        /// showing the message; the similar handlers below clear it after.
        /// </summary>
        private void textBox5_KeyUp(object sender, KeyEventArgs e)
        {
            if(!opUserMsg.fmanInputPermission)
            {
                if (e.KeyCode != Keys.Enter)
                {
                    textBox5.Text = string.Empty;
                    MessageBox.Show(opUserMsg.name + "\r\n您没有手工录入权限，请联系管理员确认！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }          
        }

        /// <summary>
        /// For permitted users, tax and total are recalculated on every key release. The tax is
        /// rate times amount, shown in textBox15 with two decimals, and the total is amount plus
        /// tax, shown in textBox22. comboBox6_SelectedIndexChanged repeats this logic, so any
        /// change must be made in both places.
        /// </summary>
        private void textBox14_KeyUp(object sender, KeyEventArgs e)
        {
            if (!opUserMsg.fmanInputPermission)
            {
                if (e.KeyCode != Keys.Enter)
                {
                    MessageBox.Show(opUserMsg.name + "\r\n您没有手工录入权限，请联系管理员确认！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    textBox14.Text = string.Empty;
                    return;
                }
            }
            else
            {
                float sl = 0, se = 0;
                string jshj = "";
                int tmpS = 0;

                // An emptied amount also empties the two result boxes.
                if (textBox14.Text.Trim().Equals(string.Empty))
                {
                    textBox22.Text = string.Empty;
                    textBox15.Text = string.Empty;
                    return;
                }

                // With no rate chosen, the result boxes keep their previous values.
                if (!comboBox6.Text.Trim().Equals(string.Empty))
                {
                    if (comboBox6.Text.Trim().Equals("不征税"))
                    {
                        sl = 0;
                    }
                    else
                    {
                        // The rate text must be a whole number followed by "%". For "13%",
                        // LastIndexOf gives 2, Substring gives "13" and int.Parse yields 13 / 100
                        // = 0.13. The string "不征税" is taken as a rate of 0.
                        tmpS = comboBox6.Text.LastIndexOf("%");
                        sl = int.Parse(comboBox6.Text.Substring(0,tmpS)) / 100f;
                    }

                    se = sl * float.Parse(textBox14.Text.Trim());
                    textBox15.Text = se.ToString("f2");
                    se += float.Parse(textBox14.Text.Trim());
                    jshj = se.ToString("f2");
                    tmpS = jshj.IndexOf(".");
                    // dw is the second decimal digit of the rounded total. In "12.01" the '.' is
                    // at index 2, so index 4 gives "1".
                    string dw = jshj.Substring(tmpS + 2, 1);

                    // When checkBox1 is checked, a second decimal of 9 is rounded up and a second
                    // decimal of 1 is rounded down by 0.01. The tax is then recomputed as total
                    // minus amount, so the two still add up. For example, amount 10.63 at 13%
                    // gives tax 1.3819 and total 12.0119, shown as "12.01". Since dw is "1", the
                    // total becomes 12.00 and the tax 1.37.
                    if (checkBox1.Checked)
                    {
                        if (dw.Equals("9"))
                        {
                            // se is float and 0.01 is double, so this sum is computed in double
                            // before formatting.
                            textBox22.Text = (se + 0.01).ToString("f2");
                            textBox15.Text = (float.Parse(textBox22.Text) - float.Parse(textBox14.Text.Trim())).ToString("f2");
                        }
                        else if (dw.Equals("1"))
                        {
                            textBox22.Text = (se - 0.01).ToString("f2");
                            textBox15.Text = (float.Parse(textBox22.Text) - float.Parse(textBox14.Text.Trim())).ToString("f2");
                        }
                        else
                        {
                            textBox22.Text = jshj;
                        }
                    }
                    else
                    {
                        textBox22.Text = jshj;
                    }
                }
            }
            
        }

        /// <summary>
        /// Same permission guard as textBox5_KeyUp, but the text is cleared after the message.
        /// </summary>
        private void textBox13_KeyUp(object sender, KeyEventArgs e)
        {
            if(!opUserMsg.fmanInputPermission)
            {
                if (e.KeyCode != Keys.Enter)
                {
                    MessageBox.Show(opUserMsg.name + "\r\n您没有手工录入权限，请联系管理员确认！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    textBox13.Text = string.Empty;
                    return;
                }
            }            
        }

        private void textBox23_KeyUp(object sender, KeyEventArgs e)
        {
            if(!opUserMsg.fmanInputPermission)
            {
                if (e.KeyCode != Keys.Enter)
                {
                    MessageBox.Show(opUserMsg.name + "\r\n您没有手工录入权限，请联系管理员确认！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    textBox23.Text = string.Empty;
                    return;
                }
            }            
        }

        /// <summary>
        /// Enter in textBox28 runs button35's handler directly with null sender and args, so that
        /// handler must not rely on either.
        /// </summary>
        private void textBox28_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar == '\r')
            {
                button35_Click(null, null);
            }
        }

        #region 编辑人员信息
        /// <summary>
        /// Loads the first selected row into the edit fields. Cells 0 to 3 go to the text boxes,
        /// and cells 4 to 7 set checkBox3 to checkBox6, which are checked only for the exact
        /// trimmed value "Y". Each row must have at least eight cells.
        /// </summary>
        private void dataGridView3_MouseClick(object sender, MouseEventArgs e)
        {
            if (dataGridView3.SelectedRows.Count > 0)
            {
                textBox36.Text = dataGridView3.SelectedRows[0].Cells[0].Value.ToString().Trim();
                textBox35.Text = dataGridView3.SelectedRows[0].Cells[1].Value.ToString().Trim();
                textBox33.Text = dataGridView3.SelectedRows[0].Cells[2].Value.ToString().Trim();
                textBox40.Text = dataGridView3.SelectedRows[0].Cells[3].Value.ToString().Trim();
                if(dataGridView3.SelectedRows[0].Cells[4].Value.ToString().Trim().Equals("Y"))
                {
                    checkBox3.Checked = true;
                }
                else
                {
                    checkBox3.Checked = false;
                }
                if(dataGridView3.SelectedRows[0].Cells[5].Value.ToString().Trim().Equals("Y"))
                {
                    checkBox4.Checked = true;
                }
                else
                {
                    checkBox4.Checked = false;
                }
                if(dataGridView3.SelectedRows[0].Cells[6].Value.ToString().Trim().Equals("Y"))
                {
                    checkBox5.Checked = true;
                }
                else
                {
                    checkBox5.Checked = false;
                }
                if(dataGridView3.SelectedRows[0].Cells[7].Value.ToString().Trim().Equals("Y"))
                {
                    checkBox6.Checked = true;
                }
                else
                {
                    checkBox6.Checked = false;
                }
            }           
        }

        /// <summary>
        /// Resets every edit field that dataGridView3_MouseClick fills and unbinds the grid,
        /// leaving it empty.
        /// </summary>
        private void button44_Click(object sender, EventArgs e)
        {
            textBox36.Clear();
            textBox35.Clear();
            textBox33.Clear();
            textBox40.Clear();
            checkBox3.Checked = false;
            checkBox4.Checked = false;
            checkBox5.Checked = false;
            checkBox6.Checked = false;
            dataGridView3.DataSource = null;
        }
        #endregion

        #region 支持
        /// <summary>
        /// Marks the clicked link as visited and passes its LinkData to Process.Start. The shell
        /// then opens it with the default handler for that kind of target. A link with no data only
        /// shows a message.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            linkLabel1.Links[linkLabel1.Links.IndexOf(e.Link)].Visited = true;

            // Navigate to a URL.
            string target = e.Link.LinkData as string;
            if (string.IsNullOrEmpty(target))
            {
                MessageBox.Show("没有链接地址！");
            }
            else
            {
                Process.Start(target);
            }
        }

        /// <summary>
        /// Reruns the textBox14_KeyUp calculation when the rate changes. It skips the permission
        /// check and does nothing while textBox14 is empty. For example, picking "不征税" with amount
        /// 50 gives tax 0.00 and total 50.00.
        /// </summary>
        private void comboBox6_SelectedIndexChanged(object sender, EventArgs e)
        {
            float sl = 0, se = 0;
            string jshj = "";
            int tmpS = 0;
            if (!comboBox6.Text.Trim().Equals(string.Empty))
            {
                if (comboBox6.Text.Trim().Equals("不征税"))
                {
                    sl = 0;
                }
                else
                {
                    tmpS = comboBox6.Text.LastIndexOf("%");
                    sl = int.Parse(comboBox6.Text.Substring(0, tmpS)) / 100f;
                }
                // Unlike textBox14_KeyUp, an empty amount leaves the result boxes untouched here
                // instead of clearing them.
                if (!textBox14.Text.Trim().Equals(string.Empty))
                {
                    se = sl * float.Parse(textBox14.Text.Trim());
                    textBox15.Text = se.ToString("f2");
                    se += float.Parse(textBox14.Text.Trim());
                    jshj = se.ToString("f2");
                    tmpS = jshj.IndexOf(".");
                    string dw = jshj.Substring(tmpS + 2, 1);
                    if (checkBox1.Checked)
                    {
                        if (dw.Equals("9"))
                        {
                            textBox22.Text = (se + 0.01).ToString("f2");
                            textBox15.Text = (float.Parse(textBox22.Text) - float.Parse(textBox14.Text.Trim())).ToString("f2");
                        }
                        else if (dw.Equals("1"))
                        {
                            textBox22.Text = (se - 0.01).ToString("f2");
                            textBox15.Text = (float.Parse(textBox22.Text) - float.Parse(textBox14.Text.Trim())).ToString("f2");
                        }
                        else
                        {
                            textBox22.Text = jshj;
                        }
                    }
                    else
                    {
                        textBox22.Text = jshj;
                    }
                }
            }
        }

        /// <summary>
        /// Allows only digits, backspace and a single decimal point in the amount box. Every other
        /// character, including Enter, is suppressed. KeyUp still fires for suppressed keys, so
        /// textBox14_KeyUp runs anyway.
        /// </summary>
        private void textBox14_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b' && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            //小数点的处理
            if (e.KeyChar == '.')
            {
                if (textBox14.Text.Length <= 0)
                {
                    e.Handled = true;    //小数点不能在第一位
                }
                else
                {
                    float f1, f2;
                    bool b1 = false, b2 = false;
                    b1 = float.TryParse(textBox14.Text, out f2);   //转换文本框内容为浮点数,如果以“0”开头,自动去掉,以“.”开头转换的时候会出错,所以要分开处理
                    b2 = float.TryParse(textBox14.Text + e.KeyChar.ToString(), out f1);    //尝试将小数点加入后的内容转为浮点数
                    // The point is rejected only when the current text parses but the text with
                    // '.' added does not. For "12", "12." parses, so the point is accepted. For
                    // "12.5", "12.5." fails while "12.5" parses, so a second point is blocked.
                    if (!b2)
                    {
                        if (b1)
                        {
                            e.Handled = true;   //小数点后不能再输入小数点
                        }
                        else
                        {
                            e.Handled = false;  //允许以“0”开头的时候输入小数点,这时“0”会自动去掉
                        }

                    }
                }
            }
        }

        #region 反馈
        /// <summary>
        /// Password recovery. The address must be non-empty and contain '@', and a mailbox password
        /// must be given. The stored userPsw for that userEmail is then looked up. An empty result
        /// means no matching user, and the method stops. Otherwise a mail is sent from the entered
        /// address to itself, logged in with the entered mailbox password, with the form title in
        /// the subject and the stored password in the body.
        /// </summary>
        private void button46_Click(object sender, EventArgs e)
        {
            if (textBox26.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("请输入用于接收密码的邮箱！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!textBox26.Text.Trim().Contains("@"))
            {
                MessageBox.Show("邮箱地址格式不对！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (textBox10.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("请输入邮箱密码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A fresh helper is created for this lookup, and the field is set back to null
            // afterwards.
            myAccessHelp = new AccessHelper.AccessHelp();
            string findUserPsw = myAccessHelp.AccurateGetTabOneRecord(SoftwareConfDbFullName, DbPsw, "userPsw", "userMsg", "userEmail", textBox26.Text.Trim());
            myAccessHelp = null;
            if (findUserPsw.Equals(string.Empty))
            {
                MessageBox.Show("此邮箱未在本系统中注册，请确认！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MailMsgClass objMailMsg = new MailMsgClass();
            objMailMsg.fromEmail = textBox26.Text.Trim();
            objMailMsg.toEmail = textBox26.Text.Trim();
            objMailMsg.fromEmailPwd = textBox10.Text.Trim();
            objMailMsg.subject = this.Text + "密码找回";
            objMailMsg.body = "亲爱的用户：\r\n您好！感谢您使用" + this.Text + "，您的密码为：" + findUserPsw + "\r\n更多快捷办公软件请访问星河工作室官网： www.office-tools.example";
            SendMail(objMailMsg);
        }
        /// <summary>
        /// Setting Parent to tabControl1 puts tabPage2 back into the control's tab pages so its tab
        /// shows again. The page is then selected.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tabPage2.Parent = tabControl1;
            tabControl1.SelectedTab = tabPage2;
        }

        /// <summary>
        /// Only shows an informational message about enabling third-party mailbox access.
        /// </summary>
        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("163邮箱，qq邮箱默认未开通第三方邮箱，请自行到QQ邮箱或163邮箱中开通。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Renders the fixed string as a QR code sized to pictureBox1 and replaces any image
        /// already shown there.
        /// </summary>
        private void button45_Click(object sender, EventArgs e)
        {
            string qrCodeValue = "http://wpa.qq.com/msgrd?v=3&uin=100000000&site=qq&menu=yes";
            pictureBox1.Image = DemoQrCode.BarcodeHelper.GenerateQrCode(qrCodeValue, pictureBox1.Width, pictureBox1.Height);
        }

        private void button47_Click(object sender, EventArgs e)
        {
        }

        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("www.office-tools.example");
        }
        #endregion
        #endregion
        #endregion

        #region secTimerStart
        /// <summary>
        /// Double-clicking the status strip puts tabPage3 back into tabControl1 without selecting
        /// it.
        /// </summary>
        private void statusStrip1_DoubleClick_1(object sender, EventArgs e)
        {
            tabPage3.Parent = tabControl1;
        }

        /// <summary>
        /// When the input-mode drop-down closes, the chosen mode is checked against the user's
        /// manual or scan permission. On denial the selection is reset to -1 and the method returns
        /// before the timer starts. For any other text, including no selection, timer1 starts with
        /// a 500 ms interval.
        /// </summary>
        private void comboBox8_DropDownClosed(object sender, EventArgs e)
        {
            if (comboBox8.Text.Trim().Equals("手工录入"))
            {
                if (!opUserMsg.fmanInputPermission)
                {
                    MessageBox.Show("你没有手工录入发票信息的权限，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    comboBox8.SelectedIndex = -1;
                    return;
                }
            }
            else if (comboBox8.Text.Trim().Equals("扫描录入"))
            {
                if (!opUserMsg.fscanInputPermission)
                {
                    MessageBox.Show("你没有扫码录入发票信息的权限，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    comboBox8.SelectedIndex = -1;
                    return;
                }
            }            
            timer1.Interval = 500;
            timer1.Enabled = true;
            timer1.Start();
        }
        #endregion

        #region add

        /// <summary>
        /// Copies cells 0 to 3 of the first selected row into the edit fields. comboBox11 receives
        /// the text even if that value is not in its item list.
        /// </summary>
        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView2.SelectedRows.Count > 0)
            {
                textBox20.Text = dataGridView2.SelectedRows[0].Cells[0].Value.ToString().Trim();
                textBox24.Text = dataGridView2.SelectedRows[0].Cells[1].Value.ToString().Trim();
                textBox25.Text = dataGridView2.SelectedRows[0].Cells[2].Value.ToString().Trim();
                comboBox11.Text = dataGridView2.SelectedRows[0].Cells[3].Value.ToString().Trim();
            }       
        }

        #endregion

        /// <summary>
        /// Makes two lookups in bxr_msg keyed on bxrm equal to the selected name. The bxrbm value
        /// goes into comboBox12 and the bxrgh value into textBox42. The helper is set back to null
        /// after both calls.
        /// </summary>
        private void comboBox7_SelectedIndexChanged(object sender, EventArgs e)
        {
            myAccessHelp = new AccessHelper.AccessHelp();
            comboBox12.Text = myAccessHelp.AccurateGetTabOneRecord(SoftwareConfDbFullName, DbPsw, "bxrbm", "bxr_msg", "bxrm", comboBox7.Text.Trim());
            textBox42.Text = myAccessHelp.AccurateGetTabOneRecord(SoftwareConfDbFullName, DbPsw, "bxrgh", "bxr_msg", "bxrm", comboBox7.Text.Trim());
            myAccessHelp = null;
        }

        /// <summary>
        /// The brace-less outer if holds the inner one, so the status text is cleared only when it
        /// is non-empty and the newly selected tab is not tabPage1.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(!toolStripStatusLabel5.Text.Trim().Equals(string.Empty))
            if (tabControl1.SelectedTab != tabPage1)
            {
                toolStripStatusLabel5.Text = string.Empty;
            }
        }

        private void label76_Click(object sender, EventArgs e)
        {
            MessageBox.Show("软件更新日期为：2019-07-25\r\n请访问官网(www.office-tools.example)获取最新版本！","提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    
}
