/*
 * Handles invoice claim entry and the claimant list on this form. A scanned QR string is split
 * into fields that fill the entry form. Tax and total are worked out from the chosen rate, and the
 * record table is checked for an earlier claim with the same number and code; with checkBox14
 * ticked the save handler then runs at once. The save handler checks the required fields and the
 * ones made mandatory by checkBox7 to checkBox13, repeats the duplicate check and inserts a
 * 20-field row into the record table. Other handlers keep the bill categories in listBox3,
 * comboBox9 and a text file in step, and search, add, change and delete claimants in bxr_msg while
 * keeping the claimant names in comboBox7 current. Database handlers put a fresh AccessHelp in the
 * shared myAccessHelp field and set it back to null on their normal exits.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace EleInvoicePrint
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        //扫描录入
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A scanner types the QR text into textBox1 and ends it with Enter ('\r'). Only
            // that key starts parsing; other keys just type into the box.
            if (e.KeyChar == '\r')
            {
                // The fscanInputPermission flag of opUserMsg gates scanning; without it the
                // scanned text stays in textBox1 and nothing is parsed.
                if (!opUserMsg.fscanInputPermission)
                {
                    MessageBox.Show(opUserMsg.name + "\r\n当前用户没有扫描录入权限，请联系管理员确认！",
                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    // The QR payload is comma separated and fields 1 to 6 are read below, so fewer
                    // than seven parts is treated as an unreadable code and reported at the end;
                    // parts past index 6 are ignored.
                    var arrqrcontent = textBox1.Text.Trim().Split(',');
                    // shuie first holds the tax and is later reused to hold the total.
                    float shuie = 0;
                    if (arrqrcontent.Length >= 7)
                    {
                        // Field 1 is the invoice kind code; only 10, 04 and 01 are mapped, and any
                        // other code leaves the current comboBox5 text as it was, so a type from
                        // an earlier invoice can remain.
                        if (arrqrcontent[1].Trim() == "10")
                        {
                            comboBox5.Text = "增值税电子普通发票";
                        }
                        else if (arrqrcontent[1].Trim() == "04")
                        {
                            comboBox5.Text = "增值税普通发票";
                        }
                        else if (arrqrcontent[1].Trim() == "01")
                        {
                            comboBox5.Text = "增值税专用发票";
                        }
                        // Fields 2 to 6 go straight into code, number, amount, invoice date and
                        // check code without checks; field 4 is also parsed as a float for the tax
                        // below, so it must be a valid number.
                        textBox5.Text = arrqrcontent[2];
                        textBox13.Text = arrqrcontent[3];
                        textBox14.Text = arrqrcontent[4];
                        textBox21.Text = arrqrcontent[5];
                        textBox23.Text = arrqrcontent[6];
                        float shuil = 0;
                        string strjshj = "";
                        int idx = 0;
                        // Tax and total are only worked out when a rate is already chosen in
                        // comboBox6; with no rate the tax and total boxes keep whatever they held
                        // before.
                        if (!(comboBox6.Text.Trim().Equals(string.Empty)))
                        {
                            if (comboBox6.Text.Trim().Equals("不征税"))
                            {
                                shuil = 0;
                            }
                            else
                            {
                                // The rate text must look like '13%': the part before the last '%'
                                // is parsed as an integer and divided by 100, so '13%' gives 0.13.
                                idx = comboBox6.Text.LastIndexOf("%");
                                shuil = (int.Parse(comboBox6.Text.Substring(0, idx)) / 100f);
                            }
                            // Worked example: amount 100.00 at 13% gives tax 13.00 and total
                            // 113.00. The tax shown here may be replaced below when the rounding
                            // adjustment applies.
                            shuie = shuil * float.Parse(arrqrcontent[4]);
                            textBox15.Text = shuie.ToString("f2");//税额
                            // After this line shuie holds the total, tax plus amount, which is the
                            // value the rounding branch below adjusts.
                            shuie += float.Parse(arrqrcontent[4]);
                            strjshj = shuie.ToString("f2");//价税合计
                            idx = strjshj.IndexOf(".");
                            // This picks the second digit after the decimal point of the total,
                            // for example '3' from '113.03'; the 'f2' format always gives two
                            // decimals, so the index is in range.
                            string str = strjshj.Substring(idx + 2, 1);
                            // With checkBox1 ticked, a total whose last cent digit is 9 is raised
                            // by 0.01 and one whose last cent digit is 1 is lowered by 0.01, and
                            // the tax is recomputed as total minus amount so the two stay
                            // consistent. Example: amount 56.63 at 13% gives tax 7.36 and total
                            // 63.99; the trailing 9 makes the total 64.00 and the tax 7.37.
                            if (checkBox1.Checked)
                            {
                                if (str.Equals("9"))
                                {
                                    textBox22.Text = (shuie + 0.01).ToString("f2");
                                    textBox15.Text = (float.Parse(textBox22.Text) - float.Parse(arrqrcontent[4])).ToString("f2");
                                }
                                else if (str.Equals("1"))
                                {
                                    textBox22.Text = (shuie - 0.01).ToString("f2");
                                    textBox15.Text = (float.Parse(textBox22.Text) - float.Parse(arrqrcontent[4])).ToString("f2");
                                }
                                else
                                {
                                    textBox22.Text = strjshj;
                                }
                            }
                            else
                            {
                                textBox22.Text = strjshj;
                            }
                        }
                        // The scan box is cleared before the database work, so the next scan
                        // starts on an empty box even when a duplicate is then found.
                        textBox1.Clear();
                        try
                        {
                            // A fresh AccessHelp goes into the shared field for this lookup;
                            // button9_Click, if called below, replaces it with its own and clears
                            // it.
                            myAccessHelp = new AccessHelper.AccessHelp();
                            AccessHelper.AccessMultItems tmpItems = new AccessHelper.AccessMultItems();
                            tmpItems.name = "fphm";
                            tmpItems.val = textBox13.Text.Trim();
                            tmpItems.fFuzzyQuery = false;
                            AccessHelper.AccessMultItems tmpCodeItems = new AccessHelper.AccessMultItems();
                            tmpCodeItems.name = "fpdm";
                            tmpCodeItems.val = textBox5.Text.Trim();
                            tmpCodeItems.fFuzzyQuery = false;
                            // Claims are matched on the invoice number and code, as exact matches.
                            // An invoice without a code is matched on its number alone.
                            DataSet myds = myAccessHelp.MultCondGetTabRecord(this.RecordDbFullName, this.DbPsw, "record", new AccessHelper.AccessMultItems[] { tmpItems, tmpCodeItems });
                            // A hit needs at least one row and more than one column. The first
                            // matching row is shown through indexes 0, 2, 3, 4, 5, 6, 11, 12 and
                            // 17, which match the positions of entry date, code, number, amount,
                            // invoice date, check code, voucher number, claimant and entry user in
                            // the item list that button9_Click inserts.
                            if (myds.Tables.Count > 0 && myds.Tables[0].Rows != null && myds.Tables[0].Rows.Count > 0 && myds.Tables[0].Columns.Count > 1)
                            {
                                MessageBox.Show("本张发票已报销过！相关信息如下：\r\n录入日期：" + myds.Tables[0].Rows[0][0].ToString() +
                                    "\r\n发票代码：" + myds.Tables[0].Rows[0][2].ToString() + "\r\n发票号码：" +
                                    myds.Tables[0].Rows[0][3].ToString() + "\r\n发票金额：" + myds.Tables[0].Rows[0][4].ToString() + "\r\n开票日期：" + myds.Tables[0].Rows[0][5].ToString() +
                                    "\r\n校验码：" + myds.Tables[0].Rows[0][6].ToString() + "\r\n凭证号：" + myds.Tables[0].Rows[0][11].ToString() + "\r\n报销人员：" +
                                    myds.Tables[0].Rows[0][12].ToString() + "\r\n录入人员：" + myds.Tables[0].Rows[0][17].ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                // On a duplicate the scan stops here, so the auto-save below never
                                // runs for an invoice already on record.
                                myds.Dispose();
                                myAccessHelp = null;
                                return;
                            }
                            // checkBox14 turns a scan into an immediate save. button9_Click runs
                            // with null arguments and does its own validation and duplicate check,
                            // and it creates and clears myAccessHelp itself, so setting the field
                            // to null afterwards changes nothing.
                            if (checkBox14.Checked)
                            {
                                this.button9_Click(null, null);
                            }
                            myds.Dispose();
                            myAccessHelp = null;
                        }
                        catch (System.Exception ex)
                        {
                            // Exceptions from the lookup land here, as do any that button9_Click
                            // does not catch itself; the fields already filled from the scan are
                            // kept.
                            MessageBox.Show("操作异常" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        // Reached when the split gave fewer than seven parts; no form field is
                        // changed and the scanned text stays in textBox1.
                        MessageBox.Show("获取二维码信息失败！\r\n请确认是否发票二维码或二维码图案是否完整。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void label30_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resets the invoice entry fields and clears the selection of the five combo boxes.
        /// textBox4 (entry user), textBox42 and comboBox8 (entry method) keep their values, so they
        /// carry over to the next invoice.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.textBox1.Clear();
            this.textBox5.Clear();
            this.textBox13.Clear();
            this.textBox14.Clear();
            this.textBox15.Clear();
            this.textBox17.Clear();
            this.textBox18.Clear();
            this.textBox19.Clear();
            this.textBox21.Clear();
            this.textBox22.Clear();
            this.textBox23.Clear();
            this.comboBox5.SelectedIndex = -1;
            this.comboBox6.SelectedIndex = -1;
            this.comboBox7.SelectedIndex = -1;
            this.comboBox9.SelectedIndex = -1;
            this.comboBox12.SelectedIndex = -1;
        }

        /// <summary>
        /// Validation runs top to bottom and stops at the first gap, putting focus on that control.
        /// Type, code, number, amount, invoice date, claimant, entry user and check code are always
        /// required.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            if (this.comboBox5.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("“发票类型”不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                comboBox5.Focus();
                return;
            }
            if (this.textBox5.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("“发票代码”不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox5.Focus();
                return;
            }
            if (this.textBox13.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("“发票号码”不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox13.Focus();
                return;
            }
            if (this.textBox14.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("“发票金额”不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox14.Focus();
                return;
            }
            if (this.textBox21.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("“开票日期”不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox21.Focus();
                return;
            }
            if (this.comboBox7.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("“报销人名”不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                comboBox7.Focus();
                return;
            }
            if (this.textBox4.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("“录入人名”不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox4.Focus();
                return;
            }
            if (this.textBox23.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("“校验码”不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox23.Focus();
                return;
            }
            // The fields from here on are required only when their matching box, checkBox7 to
            // checkBox13, is ticked; the message points the user to the settings page that holds
            // those boxes.
            if (this.comboBox6.Text.Trim().Equals(string.Empty) && this.checkBox7.Checked)
            {
                MessageBox.Show("“税率”不能为空！\r\n若不需要录入该项请到系统设置-->其他设置-->录入项设定中取消勾选", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                comboBox6.Focus();
                return;
            }
            if (this.textBox15.Text.Trim().Equals(string.Empty) && this.checkBox8.Checked)
            {
                MessageBox.Show("“税额”不能为空！\r\n若不需要录入该项请到系统设置-->其他设置-->录入项设定中取消勾选", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox15.Focus();
                return;
            }
            if (this.textBox22.Text.Trim().Equals(string.Empty) && this.checkBox9.Checked)
            {
                MessageBox.Show("“价税合计”不能为空！\r\n若不需要录入该项请到系统设置-->其他设置-->录入项设定中取消勾选", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox22.Focus();
                return;
            }
            if (this.textBox19.Text.Trim().Equals(string.Empty) && this.checkBox10.Checked)
            {
                MessageBox.Show("“销方名称”不能为空！\r\n若不需要录入该项请到系统设置-->其他设置-->录入项设定中取消勾选", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox19.Focus();
                return;
            }
            if (this.textBox17.Text.Trim().Equals(string.Empty) && this.checkBox11.Checked)
            {
                MessageBox.Show("“凭证号”不能为空！\r\n若不需要录入该项请到系统设置-->其他设置-->录入项设定中取消勾选", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox17.Focus();
                return;
            }
            if (this.comboBox9.Text.Trim().Equals(string.Empty) && this.checkBox12.Checked)
            {
                MessageBox.Show("“票据分类”不能为空！\r\n若不需要录入该项请到系统设置-->其他设置-->录入项设定中取消勾选", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                comboBox9.Focus();
                return;
            }
            if (this.textBox18.Text.Trim().Equals(string.Empty) && this.checkBox13.Checked)
            {
                MessageBox.Show("“备注”不能为空！\r\n若不需要录入该项请到系统设置-->其他设置-->录入项设定中取消勾选", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox18.Focus();
                return;
            }
            myAccessHelp = new AccessHelper.AccessHelp();
            AccessHelper.AccessMultItems tempItems = new AccessHelper.AccessMultItems();
            tempItems.name = "fphm";
            tempItems.val = textBox13.Text.Trim();
            tempItems.fFuzzyQuery = false;
            AccessHelper.AccessMultItems tempCodeItems = new AccessHelper.AccessMultItems();
            tempCodeItems.name = "fpdm";
            tempCodeItems.val = textBox5.Text.Trim();
            tempCodeItems.fFuzzyQuery = false;
            // The duplicate test is repeated here, so manual entries and scan auto-saves both pass
            // the same test on the invoice number and code.
            DataSet myds = myAccessHelp.MultCondGetTabRecord(this.RecordDbFullName, this.DbPsw, "record", new AccessHelper.AccessMultItems[] { tempItems, tempCodeItems });
            // Unlike the scan path, a duplicate found here blocks the insert outright, and the
            // same column indexes are used to show the earlier claim.
            if (myds.Tables.Count > 0 && myds.Tables[0].Rows != null && myds.Tables[0].Rows.Count > 0 && myds.Tables[0].Columns.Count > 1)
            {
                MessageBox.Show("本张发票已报销过，无法再次录入！相关信息如下：\r\n录入日期：" + myds.Tables[0].Rows[0][0].ToString() +
                    "\r\n发票代码：" + myds.Tables[0].Rows[0][2].ToString() + "\r\n发票号码：" +
                    myds.Tables[0].Rows[0][3].ToString() + "\r\n发票金额：" + myds.Tables[0].Rows[0][4].ToString() + "\r\n开票日期：" + myds.Tables[0].Rows[0][5].ToString() +
                    "\r\n校验码：" + myds.Tables[0].Rows[0][6].ToString() + "\r\n凭证号：" + myds.Tables[0].Rows[0][11].ToString() + "\r\n报销人员：" +
                    myds.Tables[0].Rows[0][12].ToString() + "\r\n录入人员：" + myds.Tables[0].Rows[0][17].ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                myAccessHelp = null;
                myds.Dispose();
                return;
            }
            myds.Dispose();
            // The insert writes exactly 20 named items; the array size, the loop bound and the
            // indexes 0 to 19 below must change together if a column is added.
            AccessHelper.AccessItem[] myItems = new AccessHelper.AccessItem[20];
            for (int loop = 0; loop < 20; loop++)//20 items
            {
                myItems[loop] = new AccessHelper.AccessItem();
            }
            myItems[0].name = "lrrq";
            // The entry timestamp is the local clock at save time, in a year-first format that
            // sorts correctly as text.
            myItems[0].val = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            myItems[1].name = "fplx";
            myItems[1].val = this.comboBox5.Text;
            myItems[2].name = "fpdm";
            myItems[2].val = this.textBox5.Text.Trim();
            myItems[3].name = "fphm";
            myItems[3].val = this.textBox13.Text.Trim();
            myItems[4].name = "fpje";
            myItems[4].val = this.textBox14.Text.Trim();
            myItems[5].name = "kprq";
            myItems[5].val = this.textBox21.Text.Trim();
            myItems[6].name = "jym";
            myItems[6].val = this.textBox23.Text.Trim();
            myItems[7].name = "sl";
            myItems[7].val = this.comboBox6.Text;
            myItems[8].name = "se";
            myItems[8].val = this.textBox15.Text.Trim();
            myItems[9].name = "jshj";
            myItems[9].val = this.textBox22.Text.Trim();
            myItems[10].name = "xfmc";
            myItems[10].val = this.textBox19.Text.Trim();
            myItems[11].name = "pzh";
            myItems[11].val = this.textBox17.Text.Trim();
            myItems[12].name = "bxrm";
            myItems[12].val = this.comboBox7.Text;
            myItems[13].name = "bxrgh";
            // The claimant number is taken from textBox42 as typed, without trimming.
            myItems[13].val = this.textBox42.Text;
            myItems[14].name = "bxbm";
            // The department is not entered on this form: it is read as bxrbm from bxr_msg for the
            // row whose bxrm matches the claimant name in comboBox7. This call sits outside the
            // try below.
            myItems[14].val = myAccessHelp.AccurateGetTabOneRecord(this.SoftwareConfDbFullName, this.DbPsw, "bxrbm", "bxr_msg", "bxrm",
                comboBox7.Text.Trim());
            myItems[15].name = "pjfl";
            myItems[15].val = this.comboBox9.Text;
            myItems[16].name = "bz";
            myItems[16].val = this.textBox18.Text.Trim();
            myItems[17].name = "lrrm";
            myItems[17].val = this.textBox4.Text.Trim();
            myItems[18].name = "lrfs";
            myItems[18].val = this.comboBox8.Text;//录入方式（手工录入、扫描录入、扫描枪录入）,2024-8-30添加
            myItems[19].name = "sfcy";//是否已查验，2023-9-14添加
            // The verified flag comes from the static VerifyOk state on Form2.getParaFromWeb, so
            // it reflects whatever that state holds when the save runs; no check is made here.
            if (NomalEleInvoiceManage.Form2.getParaFromWeb.VerifyOk)
                myItems[19].val = "已查验";
            else
                myItems[19].val = "未查验";

            try
            {
                if (myAccessHelp.InsertNewVals(this.RecordDbFullName, this.DbPsw, "record", myItems))
                {
                    // checkBox15 suppresses only the success message; validation and duplicate
                    // messages still appear.
                    if (!this.checkBox15.Checked)
                    {
                        MessageBox.Show("录入成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // With checkBox16 ticked and the voucher field in use (checkBox11), the
                    // voucher number is advanced for the next invoice, and a voucher that is not
                    // an integer is left as it is. With the cap, 268435453 becomes 268435454,
                    // while 268435454 or more stays unchanged.
                    if (checkBox16.Checked && checkBox11.Checked)
                    {
                        int x = 0;
                        if (Int32.TryParse(this.textBox17.Text.Trim(), out x))
                        {
                            //自动计算凭证号，限制最大值在268435454（2^28-2）
                            if (x < 268435454) x++;
                            this.textBox17.Text = x.ToString();
                        }

                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // When InsertNewVals returns false nothing is shown and the form keeps its values; the
            // helper is cleared either way.
            this.myAccessHelp = null;
            myItems = null;
        }

        /// <summary>
        /// Adds the text in textBox16 as a bill category. The exact text is checked against
        /// listBox3, then appended as one line to pjflCfgFile before the two lists are updated, so
        /// a failed write leaves both lists unchanged.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            try
            {
                string s = this.textBox16.Text.Trim();
                if (!(listBox3.Items.Contains(s)))
                {
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(pjflCfgFile, true);
                    sw.WriteLine(s);
                    sw.Dispose();
                    listBox3.Items.Add(s);
                    comboBox9.Items.Add(s);
                    comboBox9.Refresh();
                }
                else
                {
                    MessageBox.Show("“" + s + "”已经添加过，无法重复添加！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("写入配置文件失败！\r\n" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes the selected category from listBox3 and comboBox9 and rewrites pjflCfgFile from
        /// what remains. The file is emptied first, then each remaining listBox3 item is written
        /// one per line, so the file order follows the list order. With several items selected,
        /// only SelectedItem is removed.
        /// </summary>
        private void button27_Click(object sender, EventArgs e)
        {
            if (listBox3.SelectedItems.Count > 0)
            {
                string s = listBox3.SelectedItem.ToString();
                this.listBox3.Items.Remove(s);
                System.IO.File.WriteAllText(pjflCfgFile, string.Empty);
                System.IO.StreamWriter sw = new System.IO.StreamWriter(pjflCfgFile, true);
                for (int loop = 0; loop < listBox3.Items.Count; loop++)
                {
                    sw.WriteLine(listBox3.Items[loop]);
                }
                sw.Close();
                comboBox9.Items.Remove(s);
                comboBox9.Refresh();
                textBox16.Clear();
            }
            else
            {
                MessageBox.Show("请先选中要移除的对象！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Searches claimants in bxr_msg. When all four filter inputs are blank every record is
        /// loaded; otherwise all four are passed as exact conditions, including any that are blank.
        /// </summary>
        private void button33_Click(object sender, EventArgs e)
        {
            // The grid is unbound first, so an empty or failed search leaves it blank instead of
            // showing the previous result.
            this.dataGridView2.DataSource = null;
            myAccessHelp = new AccessHelper.AccessHelp();
            // myds starts as an empty DataSet, so if the query throws, the check below sees zero
            // tables and reports no match after the error message.
            DataSet myds = new DataSet();
            if (textBox20.Text.Trim().Equals(string.Empty) && textBox24.Text.Trim().Equals(string.Empty) && textBox25.Text.Trim().Equals(string.Empty) && comboBox11.Text.Trim().Equals(string.Empty))
            {
                try
                {
                    myds = myAccessHelp.GetTabAllRecord(SoftwareConfDbFullName, DbPsw, "bxr_msg");
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("查询异常！\r\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                AccessHelper.AccessMultItems[] indexItems = new AccessHelper.AccessMultItems[4];
                indexItems[0] = new AccessHelper.AccessMultItems();
                indexItems[0].name = "bxrm";
                indexItems[0].val = this.textBox20.Text.Trim();
                indexItems[0].fFuzzyQuery = false;
                indexItems[1] = new AccessHelper.AccessMultItems();
                indexItems[1].name = "bxrgh";
                indexItems[1].val = this.textBox24.Text.Trim();
                indexItems[1].fFuzzyQuery = false;
                indexItems[2] = new AccessHelper.AccessMultItems();
                indexItems[2].name = "bxrzw";
                indexItems[2].val = this.textBox25.Text.Trim();
                indexItems[2].fFuzzyQuery = false;
                indexItems[3] = new AccessHelper.AccessMultItems();
                indexItems[3].name = "bxrbm";
                indexItems[3].val = this.comboBox11.Text.Trim();
                indexItems[3].fFuzzyQuery = false;
                try
                {
                    myds = myAccessHelp.MultCondGetTabRecord(SoftwareConfDbFullName, DbPsw, "bxr_msg", indexItems);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("查询异常！\r\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Results are shown only when the table has at least four columns; the four claimant
            // columns are then looked up by name to set Chinese headers.
            if (myds.Tables.Count > 0 && myds.Tables[0].Rows != null && myds.Tables[0].Rows.Count > 0 && myds.Tables[0].Columns.Count >= 4)
            {
                //显示数据到表格
                this.dataGridView2.DataSource = myds.Tables[0].DefaultView;
                this.dataGridView2.Columns["bxrm"].HeaderText = "姓名";
                this.dataGridView2.Columns["bxrgh"].HeaderText = "工号";
                this.dataGridView2.Columns["bxrzw"].HeaderText = "职位";
                this.dataGridView2.Columns["bxrbm"].HeaderText = "部门";
                MessageBox.Show("查询到" + myds.Tables[0].Rows.Count.ToString() + "条记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("未查询到匹配的记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            myds.Dispose();
            this.myAccessHelp = null;
        }

        /// <summary>
        /// Updates name, title and department of the claimant whose employee number is in
        /// textBox24. The number is the key and cannot be changed here: it must already exist in
        /// bxr_msg, and the selected grid row only supplies the old name taken out of comboBox7.
        /// </summary>
        private void button32_Click(object sender, EventArgs e)
        {
            if (this.dataGridView2.RowCount == 0)
            {
                MessageBox.Show("请先查询后再修改！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (this.dataGridView2.SelectedRows.Count != 1)
            {
                MessageBox.Show("请从下表中选中一行进行修改！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (textBox20.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("姓名不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox20.Focus();
                return;
            }
            if (textBox25.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("职位不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox25.Focus();
                return;
            }
            if (comboBox11.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("部门不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                comboBox11.Focus();
                return;
            }
            // myAccessHelp is created before the number checks, so each early return from here on
            // sets it back to null.
            myAccessHelp = new AccessHelper.AccessHelp();
            if (this.textBox24.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("工号不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox24.Focus();
                myAccessHelp = null;
                return;
            }
            if (!(myAccessHelp.MatchItemValue(SoftwareConfDbFullName, DbPsw, "bxr_msg", "bxrgh", textBox24.Text.Trim())))
            {
                MessageBox.Show("无法查询到当前工号所对应的员工信息！\r\n员工工号创建后无法修改，只能通过新增员工信息方式进行变更！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox24.Focus();
                myAccessHelp = null;
                return;
            }
            // Cell 0 of the selected row is taken as the old name; after a successful update it is
            // swapped for the new name in comboBox7, so the claimant picker on the entry form
            // stays current.
            string oldName = this.dataGridView2.SelectedRows[0].Cells[0].Value.ToString();
            AccessHelper.AccessItem[] myItems = new AccessHelper.AccessItem[3];
            for (int loop = 0; loop < 3; loop++)//3 items
            {
                myItems[loop] = new AccessHelper.AccessItem();
            }
            myItems[0].name = "bxrm";
            myItems[0].val = this.textBox20.Text.Trim();
            myItems[1].name = "bxrzw";
            myItems[1].val = this.textBox25.Text.Trim();
            myItems[2].name = "bxrbm";
            myItems[2].val = this.comboBox11.Text.Trim();
            try
            {
                // When UpdateValue returns false, the inputs and comboBox7 stay as they were and
                // no message is shown.
                if (myAccessHelp.UpdateValue(SoftwareConfDbFullName, DbPsw, "bxr_msg", "bxrgh", textBox24.Text.Trim(), myItems))
                {
                    comboBox7.Items.Remove(oldName);
                    comboBox7.Items.Add(textBox20.Text.Trim());
                    comboBox7.Refresh();
                    this.textBox20.Clear();
                    this.textBox24.Clear();
                    this.textBox25.Clear();
                    this.comboBox11.Text = string.Empty;
                    MessageBox.Show("更改成功！\r\n", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("查询异常！\r\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.myAccessHelp = null;
            myItems = null;
        }

        /// <summary>
        /// Deletes the selected claimant rows, each keyed on the employee number in cell 1. Each
        /// pass works on SelectedRows[0] and removes that row from the grid after a successful
        /// delete, so the next pass sees the next selected row; j only counts the passes. With
        /// three rows selected, j starts at 3 and each of the three passes takes whichever row is
        /// first in the selection.
        /// </summary>
        private void button31_Click(object sender, EventArgs e)
        {
            if (this.dataGridView2.RowCount == 0)
            {
                MessageBox.Show("请查询后再删除！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (this.dataGridView2.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选中要删除的行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Answering No cancels before any database helper is created.
            if (MessageBox.Show("确定要删除选中行的数据吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return;
            }
            myAccessHelp = new AccessHelper.AccessHelp();
            AccessHelper.AccessMultItems myItems = new AccessHelper.AccessMultItems();
            int j = dataGridView2.SelectedRows.Count;
            int deletedCount = 0;
            while (j > 0)
            {
                j--;
                myItems = new AccessHelper.AccessMultItems();
                myItems.name = "bxrgh";
                myItems.val = this.dataGridView2.SelectedRows[0].Cells[1].Value.ToString().Trim();
                myItems.fFuzzyQuery = false;
                if (myAccessHelp.MultCondDelTabRecord(SoftwareConfDbFullName, DbPsw, "bxr_msg", new AccessHelper.AccessMultItems[] { myItems }))
                {
                    // The name in cell 0 is dropped from comboBox7 too, so the entry form can no
                    // longer pick the deleted claimant.
                    this.comboBox7.Items.Remove(this.dataGridView2.SelectedRows[0].Cells[0].Value.ToString());
                    this.comboBox7.Refresh();
                    this.dataGridView2.Rows.RemoveAt(this.dataGridView2.SelectedRows[0].Index);
                    deletedCount++;
                }
            }
            // Nothing is shown when no delete succeeded.
            if (deletedCount > 0)
            {
                MessageBox.Show("已成功删除" + deletedCount.ToString() + "条记录", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            this.myAccessHelp = null;
        }

        /// <summary>
        /// Adds a claimant to bxr_msg. Name, title, department and employee number are required,
        /// and the number must not already exist, which keeps it usable as the key for the update
        /// and delete handlers.
        /// </summary>
        private void button30_Click(object sender, EventArgs e)
        {
            if (textBox20.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("姓名不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox20.Focus();
                return;
            }
            if (textBox25.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("职位不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox25.Focus();
                return;
            }
            if (comboBox11.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("部门不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                comboBox11.Focus();
                return;
            }
            myAccessHelp = new AccessHelper.AccessHelp();
            if (this.textBox24.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("工号不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox24.Focus();
                this.myAccessHelp = null;
                return;
            }
            if (myAccessHelp.MatchItemValue(SoftwareConfDbFullName, DbPsw, "bxr_msg", "bxrgh", textBox24.Text.Trim()))
            {
                MessageBox.Show("工号：" + textBox24.Text.Trim() + "已存在，请确认！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox24.Focus();
                this.myAccessHelp = null;
                return;
            }
            // Four items in the order name, number, title, department; the array size and the loop
            // bound must match.
            AccessHelper.AccessItem[] myItems = new AccessHelper.AccessItem[4];
            for (int loop = 0; loop < 4; loop++)//4 items
            {
                myItems[loop] = new AccessHelper.AccessItem();
            }
            myItems[0].name = "bxrm";
            myItems[0].val = this.textBox20.Text.Trim();
            myItems[1].name = "bxrgh";
            myItems[1].val = this.textBox24.Text.Trim();
            myItems[2].name = "bxrzw";
            myItems[2].val = this.textBox25.Text.Trim();
            myItems[3].name = "bxrbm";
            myItems[3].val = this.comboBox11.Text.Trim();
            try
            {
                if (myAccessHelp.InsertNewVals(SoftwareConfDbFullName, DbPsw, "bxr_msg", myItems))
                {
                    // On success the new name is added to comboBox7 so it can be picked on the
                    // entry form at once, and the inputs are cleared for the next claimant.
                    comboBox7.Items.Add(textBox20.Text.Trim());
                    comboBox7.Refresh();
                    MessageBox.Show("添加成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.textBox20.Clear();
                    this.textBox24.Clear();
                    this.textBox25.Clear();
                    this.comboBox11.Text = string.Empty;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The finally block clears myAccessHelp on every exit from the try, including
                // after an exception.
                this.myAccessHelp = null;
            }
        }
    }
}
