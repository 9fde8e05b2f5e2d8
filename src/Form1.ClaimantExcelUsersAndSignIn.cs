/*
 * Event handlers of the main form for three areas: exporting and importing the claimant table
 * bxr_msg as an Excel sheet, managing rows of the userMsg account table, and signing users in and
 * out. The database handlers store a new AccessHelp in the shared field myAccessHelp, pass it
 * SoftwareConfDbFullName and DbPsw, and mostly set it back to null when done. Sign-in fills
 * opUserMsg with the user's name and four Y/N permission flags, and the scan and manual-date
 * handlers read those flags before acting. Tab pages are shown or hidden by setting their Parent
 * to a tab control or to null.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace EleInvoicePrint
{
    public partial class Form1 : Form
    {
        //导出报销人员信息到Excel
        private void button29_Click(object sender, EventArgs e)
        {
            //选择导出路径
            //设置为变量，全局使用
            string sdirPath = SelectPath("选择导出路径");
            // SelectPath yields an empty string when no folder is chosen, so cancelling ends the
            // export with nothing written.
            if (sdirPath.Equals(string.Empty))
                return;

            myAccessHelp = new AccessHelper.AccessHelp();
            // Starting with an empty DataSet means that if the query throws, the table check below
            // sees zero tables and the export ends after the error message.
            DataSet rdataSet = new DataSet();

            //查询数据库
            try
            {
                // Reads every row of bxr_msg; the export takes the first four columns by position,
                // so their order in the table decides what lands under each header.
                rdataSet = myAccessHelp.GetTabAllRecord(SoftwareConfDbFullName, DbPsw, "bxr_msg");
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询异常！\r\n" + ex.Message, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //判断数据源是否有效，有效则导出excel
            if (rdataSet.Tables.Count > 0 && rdataSet.Tables[0].Rows != null && rdataSet.Tables[0].Rows.Count > 0 &&
                rdataSet.Tables[0].Columns.Count >= 4)
            {

                // The export goes ahead only with at least one row and four columns; with no rows
                // nothing is written and no message is shown.
                DataTable datatoExcel = rdataSet.Tables[0];
                ExcelHelper.ExcelHelp myExcelHelper;
                NPOI.SS.UserModel.ICellStyle cellstyle;
                try
                {
                    // Helper construction and style creation share one try, so a failure in either
                    // shows the error and abandons the export before any cell is written.
                    myExcelHelper = new ExcelHelper.ExcelHelp();
                    // The style comes from the static workbook obook on ExcelHelp after the helper
                    // is constructed, and the same style object is passed to every header and data
                    // cell.
                    cellstyle = ExcelHelper.ExcelHelp.obook.CreateCellStyle();   //设置单元格样式 
                }
                catch (Exception errEx)
                {
                    MessageBox.Show(errEx.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //第0行设置表头
                myExcelHelper.SetValue(0, 0, "姓名", cellstyle);
                // Row 0 holds the four headers, each followed by its column width; these header
                // texts are exactly the names the import handler checks, so an exported file can
                // be imported back.
                myExcelHelper.SetCollumWdith(0, 10);
                myExcelHelper.SetValue(0, 1, "工号", cellstyle);
                myExcelHelper.SetCollumWdith(1, 16);
                myExcelHelper.SetValue(0, 2, "职位", cellstyle);
                myExcelHelper.SetCollumWdith(2, 12);
                myExcelHelper.SetValue(0, 3, "部门", cellstyle);
                myExcelHelper.SetCollumWdith(3, 12);
                // Data row i of the table goes to sheet row i + 1 because row 0 holds the headers;
                // for example the third database row (i = 2) is written to sheet row 3.
                for (int i = 0; i < datatoExcel.Rows.Count; i++)
                {
                    // Values pass through ToString, so a DBNull cell is written as an empty
                    // string.
                    myExcelHelper.SetValue(i + 1, 0, datatoExcel.Rows[i][0].ToString(), cellstyle);
                    myExcelHelper.SetValue(i + 1, 1, datatoExcel.Rows[i][1].ToString(), cellstyle);
                    myExcelHelper.SetValue(i + 1, 2, datatoExcel.Rows[i][2].ToString(), cellstyle);
                    myExcelHelper.SetValue(i + 1, 3, datatoExcel.Rows[i][3].ToString(), cellstyle);
                }

                try
                {
                    // The file name is fixed, so each export targets the same name in the chosen
                    // folder, e.g. folder D:\out gives D:\out\报销人员数据表.xls.
                    string excelName = "报销人员数据表.xls";
                    bool fSaveSuccessflag = myExcelHelper.ExportToExcel(sdirPath + "\\" + excelName);
                    // Only a true result shows the success box; a false result without an
                    // exception shows nothing.
                    if (fSaveSuccessflag)
                    {
                        MessageBox.Show("导出成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception EE)
                {
                    MessageBox.Show("导出失败\r\n" + EE.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Cleanup runs after both a successful save and a caught save failure, since the
                // catch does not return.
                myExcelHelper.Dispose();
                rdataSet.Dispose();
                myAccessHelp = null;

            }
        }

        //excel导入报销人员信息
        private void button28_Click(object sender, EventArgs e)
        {
            // The user must accept the required layout first; Cancel ends the import before any
            // file dialog opens.
            if (MessageBox.Show("所选导入的Excel文件需要满足以下格式\r\n第一行为表头\r\n第一列为“姓名”\r\n" +
                   "第二列为“工号”\r\n第三列为“职位”\r\n第四列为“部门”\r\n", "导入提示",
                   MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
            {
                return;
            }
            //选择要导入的excel文件
            string strExcelPath = SelectFile("选择Excel格式的报销人员信息表");
            // An empty path from SelectFile means no file was chosen.
            if (strExcelPath.Equals(string.Empty))
                return;


            ExcelHelper.ExcelHelp myExcelHelper;
            try
            {
                myExcelHelper = new ExcelHelper.ExcelHelp();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int i = 0;
            //读取excel文件
            DataTable dataTable = myExcelHelper.ExcelToTable(strExcelPath);
            //判断数据是否有效
            if (dataTable.Columns.Count != 4 ||
                !(dataTable.Columns[0].ColumnName.Equals("姓名") &&
                 dataTable.Columns[1].ColumnName.Equals("工号") &&
                 dataTable.Columns[2].ColumnName.Equals("职位") &&
                 dataTable.Columns[3].ColumnName.Equals("部门")))
            {
                // The sheet is rejected unless ExcelToTable returns exactly four columns named 姓名,
                // 工号, 职位 and 部门 in that order; any other count or order fails.
                MessageBox.Show("Excel数据格式不对，请确认！", "提示",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Both objects are released here because this early return skips the cleanup at
                // the end of the method.
                dataTable.Dispose();
                myExcelHelper.Dispose();
                return;
            }

            myAccessHelp = new AccessHelper.AccessHelp();
            // One array of four items is created once and reused for every row; each row
            // overwrites both names and values before its insert.
            AccessHelper.AccessItem[] myAccItems = new AccessHelper.AccessItem[4];
            i = 0;
            for (; i < 4; i++)
            {
                myAccItems[i] = new AccessHelper.AccessItem();
            }
            // successNo counts inserted rows and ExistNo counts rows skipped because their job
            // number is already in the table.
            int successNo = 0;
            int ExistNo = 0;

            for (i = 0; i < dataTable.Rows.Count; i++)
            {

                // Duplicates are found by the job number in sheet column 1 against field bxrgh; a
                // matching row is skipped and never updates the stored record.
                if (myAccessHelp.MatchItemValue(SoftwareConfDbFullName, DbPsw, "bxr_msg", "bxrgh",
                    dataTable.Rows[i][1].ToString()))
                {
                    ExistNo++;
                    continue;
                }

                // Sheet columns map by position: 0 to bxrm, 1 to bxrgh, 2 to bxrzw, 3 to bxrbm.
                myAccItems[0].name = "bxrm";
                myAccItems[0].val = dataTable.Rows[i][0].ToString();
                myAccItems[1].name = "bxrgh";
                myAccItems[1].val = dataTable.Rows[i][1].ToString();
                myAccItems[2].name = "bxrzw";
                myAccItems[2].val = dataTable.Rows[i][2].ToString();
                myAccItems[3].name = "bxrbm";
                myAccItems[3].val = dataTable.Rows[i][3].ToString();
                // On a false return the row is neither counted nor added to the combo boxes, and
                // the loop moves on.
                if (myAccessHelp.InsertNewVals(SoftwareConfDbFullName, DbPsw, "bxr_msg", myAccItems))
                {
                    successNo++;
                    // comboBox7 gets every inserted name, while comboBox12 gets a department only
                    // if it is not already listed, so the department list keeps unique values.
                    comboBox7.Items.Add(dataTable.Rows[i][0].ToString());
                    if (!comboBox12.Items.Contains(dataTable.Rows[i][3].ToString()))
                        comboBox12.Items.Add(dataTable.Rows[i][3].ToString());
                }
            }

            //如果导入的记录条数大于0则提示导入成功
            if (successNo > 0)
            {
                comboBox7.Refresh();
                // Example: a ten-row sheet with three known job numbers, six accepted inserts and
                // one rejected insert reports 6 imported rows here and then warns about 3
                // duplicates below.
                MessageBox.Show("成功导入" + successNo.ToString() + "条数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("未导入有效数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // The duplicate warning comes in addition to the success or no-data box, not instead
            // of it.
            if (ExistNo>0)
            {
                MessageBox.Show("Excel表中有"+ExistNo.ToString()+"条数据与系统中数据重复，无法导入！", 
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            myAccessHelp = null;
            dataTable.Dispose();
            myExcelHelper.Dispose();

        }

        //扫描录入
        private void button34_Click(object sender, EventArgs e)
        {
            // Scanning needs the scan permission set at sign-in; after sign-out all flags are
            // false, so the button only warns.
            if (!opUserMsg.fscanInputPermission)
            {
                MessageBox.Show("你没有扫码录入发票信息的权限，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //激活条码输入框，准备读条码（查验码）
            textBox1.Focus();
        }

        //手工录入开票时间选择后，显示到文本框上
        private void dateTimePicker2_CloseUp(object sender, EventArgs e)
        {
            // The picker's formatted Text is copied into the text box, then the two controls swap
            // visibility back, undoing the swap made in textBox21_Click.
            textBox21.Text = dateTimePicker2.Text;
            dateTimePicker2.Visible = false;
            textBox21.Visible = true;
        }

        //手工输入开票时间
        private void textBox21_Click(object sender, EventArgs e)
        {
            // Clicking the date box opens the picker only for users with manual-entry permission.
            if (!opUserMsg.fmanInputPermission)
            {
                MessageBox.Show(opUserMsg.name + "\r\n您没有手工录入权限，请联系管理员确认！", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //隐藏文本框，显示日期选框
            textBox21.Visible = false;

            dateTimePicker2.Visible = true;
            dateTimePicker2.Focus();

            // F4 drops down a DateTimePicker's calendar, so sending it right after the picker gets
            // focus opens the calendar at once; the Focus call must come first for the key to
            // reach the picker.
            SendKeys.Send("{F4}");
        }

        //查询用户信息
        private void button42_Click(object sender, EventArgs e)
        {
            // The grid is cleared first, so a failed or empty query leaves no stale rows on
            // screen.
            dataGridView3.DataSource = null;

            myAccessHelp = new AccessHelper.AccessHelp();
            DataSet rUserMsg = new DataSet();

            // With both the name and job-number boxes blank, every userMsg row is listed;
            // otherwise a two-condition query is built.
            if (textBox35.Text.Trim().Equals(string.Empty) && textBox36.Text.Trim().Equals(string.Empty))
            {
                try
                {
                    rUserMsg = myAccessHelp.GetTabAllRecord(SoftwareConfDbFullName, DbPsw,
                        "userMsg");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("查询异常！\r\n" + ex.Message, "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
             {
                // Both conditions use exact matching and are always sent, even when only one box
                // is filled; how an empty value is handled is up to MultCondGetTabRecord.
                AccessHelper.AccessMultItems[] mAccItems=new AccessHelper.AccessMultItems[2];
                mAccItems[0] = new AccessHelper.AccessMultItems();
                mAccItems[0].name = "userNo";
                mAccItems[0].val = textBox36.Text.Trim();
                mAccItems[0].fFuzzyQuery = false;
                mAccItems[1] = new AccessHelper.AccessMultItems();
                mAccItems[1].name = "userName";
                mAccItems[1].val = textBox35.Text.Trim();
                mAccItems[1].fFuzzyQuery = false;
                
                try
                {
                    rUserMsg = myAccessHelp.MultCondGetTabRecord(SoftwareConfDbFullName,
                        DbPsw, "userMsg", mAccItems);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("查询异常！\r\n" + ex.Message, "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }

            // Results are shown only when the first table has rows and at least four columns; the
            // layout code then addresses columns 3 to 7 by index and eight fields by name.
            if (rUserMsg.Tables.Count > 0 && rUserMsg.Tables[0].Rows != null && rUserMsg.Tables[0].Rows.Count > 0
               && rUserMsg.Tables[0].Columns.Count >= 4)
            {
                dataGridView3.DataSource = rUserMsg.Tables[0].DefaultView;
                // Columns 0 to 2 size to their content, while columns 3 to 7 get fixed pixel
                // widths.
                for (int i = 0; i < 3; i++)
                {
                    dataGridView3.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                }
                
                dataGridView3.Columns[3].Width = 155;
                dataGridView3.Columns[4].Width = 125;
                dataGridView3.Columns[5].Width = 126;
                dataGridView3.Columns[6].Width = 155;
                dataGridView3.Columns[7].Width = 156;

                // Headers are set by database field name, so they follow the field wherever it
                // sits; the widths above are tied to position instead.
                dataGridView3.Columns["userNo"].HeaderText = "工号";
                dataGridView3.Columns["userName"].HeaderText = "姓名";
                dataGridView3.Columns["userPsw"].HeaderText = "密码";
                dataGridView3.Columns["userEmail"].HeaderText = "邮箱";
                dataGridView3.Columns["manInputPermission"].HeaderText = "手工录入权限";
                dataGridView3.Columns["scanInputPermission"].HeaderText = "扫描录入权限";
                dataGridView3.Columns["bxrManagePermission"].HeaderText = "报销人员管理权限";
                dataGridView3.Columns["recDelPermission"].HeaderText = "报销记录删除权限";

                MessageBox.Show("查询到" + rUserMsg.Tables[0].Rows.Count.ToString() + "条记录！", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("未查询到匹配的记录！", "提示",
                       MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            rUserMsg.Dispose();
            myAccessHelp = null;
        }
        
        //添加用户信息
        private void button37_Click(object sender, EventArgs e)
        {
            // Checks run in this order: name, password, email, job number; each failure focuses
            // the box concerned and stops.
            if (textBox35.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("姓名不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox35.Focus();
                return;
            }
            if (textBox33.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("密码不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox33.Focus();
                return;
            }
            
            // The helper is created before the email check because that check queries the
            // database.
            myAccessHelp = new AccessHelper.AccessHelp();
            
            if (textBox40.Text.Trim().Equals(string.Empty))
            {
                // A blank email is allowed only after the user confirms with OK; Cancel returns
                // focus to the email box.
                if (MessageBox.Show("邮箱确定不用吗？\r\n填写邮箱账号方便后期密码找回和快速登录！","错误提示",
                    MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.Cancel)
                {
                    textBox40.Focus();
                    return;
                }
            }
            else
            {
                // A non-blank email must not already belong to any userMsg row, which keeps each
                // email tied to one account for email sign-in.
                if (myAccessHelp.MatchItemValue(SoftwareConfDbFullName,DbPsw,"userMsg","userEmail",textBox40.Text.Trim()))
                {
                    MessageBox.Show("邮箱："+textBox40.Text.Trim()+" 已存在，请确认！", "错误提示", MessageBoxButtons.OK, 
                        MessageBoxIcon.Error);
                    textBox40.Focus();
                    myAccessHelp = null;
                    return;
                }
            }

                
            if (textBox36.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("工号不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox36.Focus();
                myAccessHelp = null;
                return;
            }
            // Job numbers must be unique as well; the insert below is never reached for one that
            // exists.
            if (myAccessHelp.MatchItemValue(SoftwareConfDbFullName,DbPsw, "userMsg","userNo",textBox36.Text.Trim()))
            {
                MessageBox.Show("工号："+textBox36.Text.Trim()+" 已存在，请确认！", "错误提示",MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
                textBox36.Focus();
                myAccessHelp = null;
                return;
            }
            

            // Eight field/value pairs, one per userMsg field written on creation; the four
            // permissions are stored as the strings "Y" and "N", which sign-in compares against
            // "Y".
            AccessHelper.AccessItem[] myAccItems = new AccessHelper.AccessItem[8];//完成新建用户信息记录的新值变量
            for (int i = 0; i < 8; i++)
            {
                myAccItems[i] = new AccessHelper.AccessItem();
            }
            myAccItems[0].name = "userNo";
            myAccItems[0].val = textBox36.Text.Trim();
            myAccItems[1].name = "userName";
            myAccItems[1].val = textBox35.Text.Trim();
            myAccItems[2].name = "userPsw";
            myAccItems[2].val = textBox33.Text.Trim();
            myAccItems[3].name = "userEmail";
            myAccItems[3].val = textBox40.Text.Trim();
            myAccItems[4].name = "manInputPermission";
            // Each checkbox maps to one permission field: checkBox3 manual entry, checkBox4
            // scanning, checkBox5 claimant management, checkBox6 record deletion.
            if (checkBox3.Checked)
                myAccItems[4].val = "Y";
            else
                myAccItems[4].val = "N";
            myAccItems[5].name = "scanInputPermission";
            if (checkBox4.Checked)
                myAccItems[5].val = "Y";
            else
                myAccItems[5].val = "N";
            myAccItems[6].name = "bxrManagePermission";
            if (checkBox5.Checked)
                myAccItems[6].val = "Y";
            else
                myAccItems[6].val = "N";
            myAccItems[7].name = "recDelPermission";
            if (checkBox6.Checked)
                myAccItems[7].val = "Y";
            else
                myAccItems[7].val = "N";

            try
            {
                // The finally block clears myAccessHelp whether the insert returns true, returns
                // false or throws; a false result shows no message.
                if (myAccessHelp.InsertNewVals(SoftwareConfDbFullName, DbPsw, "userMsg", myAccItems))
                {
                    MessageBox.Show("添加成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return;
            }
            catch(Exception EX)
            {
                MessageBox.Show(EX.Message, "错误提示", MessageBoxButtons.OK,MessageBoxIcon.Error);
                return;
            }
            finally
            {
                myAccessHelp = null;
            }
          
        }

        //修改用户信息
        private void button39_Click(object sender, EventArgs e)
        {

            // Job number "001" must keep all four permissions: an edit that would clear any of
            // them is refused before the database is touched.
            if (textBox36.Text.Trim().Equals("001"))
            {
                if (!checkBox3.Checked || !checkBox4.Checked || !checkBox5.Checked || !checkBox6.Checked)
                {
                    MessageBox.Show("管理员权限不允许修改！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                    return;
                }
            }
            myAccessHelp = new AccessHelper.AccessHelp();
            if (textBox36.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("工号不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox36.Focus();
                myAccessHelp = null;
                return;
            }
            // The job number is the key of the update and cannot itself be changed; an unknown
            // number is refused rather than inserted.
            if (!myAccessHelp.MatchItemValue(SoftwareConfDbFullName, DbPsw, "userMsg", "userNo", textBox36.Text.Trim()))
            {
                MessageBox.Show("无法查询到当前工号所对应的员工信息！\r\n工号不能修改！！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox36.Focus();
                myAccessHelp = null;
                return;
            }

            // Seven pairs, as in the add handler minus userNo, which here is passed to UpdateValue
            // as the row key instead of a value to write.
            AccessHelper.AccessItem[] myAccItems = new AccessHelper.AccessItem[7];//完成用户信息记录修改变量
            for (int i = 0; i < 7; i++)
            {
                myAccItems[i] = new AccessHelper.AccessItem();
            }
            // Every field is overwritten with the current form contents, so a blank name, password
            // or email box writes an empty value.
            myAccItems[0].name = "userName";
            myAccItems[0].val = textBox35.Text.Trim();
            myAccItems[1].name = "userPsw";
            myAccItems[1].val = textBox33.Text.Trim();
            myAccItems[2].name = "userEmail";
            myAccItems[2].val = textBox40.Text.Trim();
            myAccItems[3].name = "manInputPermission";
            if (checkBox3.Checked)
                myAccItems[3].val = "Y";
            else
                myAccItems[3].val = "N";
            myAccItems[4].name = "scanInputPermission";
            if (checkBox4.Checked)
                myAccItems[4].val = "Y";
            else
                myAccItems[4].val = "N";
            myAccItems[5].name = "bxrManagePermission";
            if (checkBox5.Checked)
                myAccItems[5].val = "Y";
            else
                myAccItems[5].val = "N";
            myAccItems[6].name = "recDelPermission";
            if (checkBox6.Checked)
                myAccItems[6].val = "Y";
            else
                myAccItems[6].val = "N";

            // UpdateValue targets the userMsg row whose userNo equals the trimmed job number and
            // writes all seven pairs.
            try
            {
                //更新列表数据
                if (myAccessHelp.UpdateValue(SoftwareConfDbFullName, DbPsw, "userMsg", "userNo",
                    textBox36.Text.Trim(), myAccItems))
                {
                    MessageBox.Show("更改成功！\r\n", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询异常！\r\n" + ex.Message, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            myAccessHelp = null;
            myAccItems = null;
        }

        //删除用户信息
        private void button38_Click(object sender, EventArgs e)
        {
            // Deletion works on rows selected in the grid filled by the query handler, so a query
            // must run first.
            if (dataGridView3.RowCount == 0)
            {
                MessageBox.Show("请查询后再删除！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (dataGridView3.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选中要删除的行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show("确定要删除选中行的数据吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                return;
            //开始执行删除操作;
            myAccessHelp = new AccessHelper.AccessHelp();

            AccessHelper.AccessMultItems myOneItem = new AccessHelper.AccessMultItems();//初始化删除条件变量
            // The loop runs once per selected row; each pass reads SelectedRows[0], and removing
            // that grid row after a successful delete makes another selected row the first.
            int rows = dataGridView3.SelectedRows.Count;
            int successNo = 0;
            while (rows > 0)
            {
                rows--;
                //逐行删除表中的数据行
                myOneItem = new AccessHelper.AccessMultItems();
                myOneItem.name = "userNo";
                // Cell 0 holds userNo, the first field of the userMsg table bound by the query
                // handler.
                myOneItem.val = dataGridView3.SelectedRows[0].Cells[0].Value.ToString().Trim();              
                myOneItem.fFuzzyQuery = false;
                // The delete condition is an exact match on that single job number.
                if (myAccessHelp.MultCondDelTabRecord(SoftwareConfDbFullName, DbPsw,
                    "userMsg", new AccessHelper.AccessMultItems[] { myOneItem }))
                {
                    dataGridView3.Rows.RemoveAt(dataGridView3.SelectedRows[0].Index);
                    successNo++;
                }
            }


            // The edit boxes and permission checkboxes are cleared only when at least one row was
            // deleted.
            if (successNo > 0)
            {
                MessageBox.Show("已成功删除" + successNo.ToString() + "条记录", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                textBox35.Clear();
                textBox36.Clear();
                textBox33.Clear();
                textBox40.Clear();
                checkBox3.Checked=false;
                checkBox4.Checked = false;
                checkBox5.Checked = false;
                checkBox6.Checked = false;
            }
            myAccessHelp = null;

        }

        //用户更改账号密码
        private void button36_Click(object sender, EventArgs e)
        {
            // The old password is required even when only the email is being changed.
            if (textBox29.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("请输入旧密码！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox29.Focus();
                return;
            }
            //如果要求更改密码
            if (!(textBox31.Text.Trim().Equals(string.Empty) && textBox32.Text.Trim().Equals(string.Empty)))
            {
                // The new-password checks run only if either new box has text; with both blank the
                // password is kept.
                if (textBox31.Text.Trim().Equals(string.Empty))
                {
                    MessageBox.Show("请输入新密码！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBox31.Focus();
                    return;
                }
                // Both entries are trimmed before comparing, so "abc " and "abc" count as equal.
                if (! textBox31.Text.Trim().Equals(textBox32.Text.Trim()))
                {
                    MessageBox.Show("新密码两次输入的不一致！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBox32.Focus();
                    return;
                }
            }

            myAccessHelp = new AccessHelper.AccessHelp();

            // For a non-blank email the lookup returns the userNo that owns it, and an empty
            // result means no owner.
            if (!textBox43.Text.Trim().Equals(string.Empty))
            {
                //邮箱已绑定到其他工号
                string bindUserNo = myAccessHelp.AccurateGetTabOneRecord(SoftwareConfDbFullName, DbPsw, "userNo", "userMsg",
                    "userEmail", textBox43.Text.Trim());
                // The email is accepted when it has no owner or is already owned by the signed-in
                // user, whose job number label45 holds since sign-in.
                if (!bindUserNo.Equals(string.Empty) && !bindUserNo.Equals(label45.Text.Trim()))
                {
                    MessageBox.Show("该邮箱已绑定，请联系管理员解绑或绑定其他邮箱！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            
            // Fetches the stored password of the signed-in job number; an empty result is treated
            // as a lookup failure.
            string upassword = myAccessHelp.AccurateGetTabOneRecord(SoftwareConfDbFullName, DbPsw, "userPsw", "userMsg",
                "userNo", label45.Text.Trim());

            if (upassword.Equals(string.Empty))
            {
                MessageBox.Show("数据库查询错误！\r\n", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!upassword.Equals(textBox29.Text.Trim()))
            {
                MessageBox.Show("旧密码错误！\r\n", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            AccessHelper.AccessItem[] myItem=new AccessHelper.AccessItem[2];

            myItem[0] = new AccessHelper.AccessItem();
            // The new value comes from the confirmation box, which after the checks above equals
            // the new-password box; if it is blank the old password is written back, e.g. old "a1"
            // with both new boxes blank stores "a1" again.
            myItem[0].name = "userPsw";
            //未输入新密码时保留旧密码
            myItem[0].val = textBox32.Text.Trim().Equals(string.Empty) ? textBox29.Text.Trim() : textBox32.Text.Trim();
            myItem[1] = new AccessHelper.AccessItem();
            // The email is always written, so saving with the email box cleared removes the email
            // from this account.
            myItem[1].name = "userEmail";
            myItem[1].val = textBox43.Text.Trim();
            try
            {
                //更改密码
                if (myAccessHelp.UpdateValue(SoftwareConfDbFullName, DbPsw, "userMsg", "userNo",
                    label45.Text.Trim(), myItem))
                {
                    MessageBox.Show("更改成功！\r\n", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询异常！\r\n" + ex.Message, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            myAccessHelp = null;
        }
        
        //用户登录
        private void button35_Click(object sender, EventArgs e)
        {
            if (textBox27.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("请输入工号！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox27.Focus();
                return;
            }
            if (textBox28.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("请输入密码！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox28.Focus();
                return;
            }

            myAccessHelp = new AccessHelper.AccessHelp();

            string upassword;
            // Input containing both "@" and "." is looked up as an email; anything else, e.g.
            // "001", is looked up as a job number.
            if (textBox27.Text.Trim().Contains("@") && textBox27.Text.Trim().Contains("."))
            {
                //输入的是邮箱信息
                 upassword = myAccessHelp.AccurateGetTabOneRecord(SoftwareConfDbFullName, DbPsw, "userPsw", 
                     "userMsg", "userEmail", textBox27.Text.Trim());

            }
            else
            {
                //输入的是工号信息
                 upassword = myAccessHelp.AccurateGetTabOneRecord(SoftwareConfDbFullName, DbPsw, "userPsw", 
                     "userMsg","userNo", textBox27.Text.Trim());
            }
            // Passwords are required when users are added, so an empty result is read as no
            // matching account.
            if (upassword.Equals(string.Empty))
            {
                MessageBox.Show("此工号不存在，请确认！\r\n", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myAccessHelp = null;
                return;
            }
            if (!upassword.Equals(textBox28.Text.Trim()))
            {
                MessageBox.Show("密码错误！\r\n", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myAccessHelp = null;
                return;
            }

            //数据库查询读取相关信息的临时变量

            AccessHelper.AccessMultItems loginItem = new AccessHelper.AccessMultItems();
            // The same "@" and "." test picks the key field again, this time to fetch the whole
            // row.
            if (textBox27.Text.Trim().Contains("@") && textBox27.Text.Trim().Contains("."))
            {
                //输入的是邮箱信息
                loginItem.name = "userEmail";
                loginItem.val = textBox27.Text.Trim();
            }
            else
            {
                //输入的是工号信息
                loginItem.name = "userNo";
                loginItem.val = textBox27.Text.Trim();
            }
            loginItem.fFuzzyQuery = false;

            DataSet resultSet = myAccessHelp.MultCondGetTabRecord(SoftwareConfDbFullName, 
                DbPsw, "userMsg",new AccessHelper.AccessMultItems[] {loginItem});

            // Row fields are read by position: 0 job number, 1 name, 3 email, and 4 to 7 the
            // manual, scan, claimant-management and record-deletion flags, matching the field
            // order written by the add handler.
            if (resultSet.Tables.Count >0 && resultSet.Tables[0].Rows != null &&resultSet.Tables[0].Rows.Count>0
                && resultSet.Tables[0].Columns.Count>1)
            {
                //记录登录的操作人员信息
                textBox4.Text= label53.Text = toolStripStatusLabel3.Text = opUserMsg.name = 
                    resultSet.Tables[0].Rows[0][1].ToString();
                // label45 keeps the signed-in job number; the password-change handler uses it as
                // its key.
                label45.Text = resultSet.Tables[0].Rows[0][0].ToString();
                if (resultSet.Tables[0].Rows[0][3].ToString().Trim().Equals(string.Empty))
                {
                    label70.Text = "未绑定邮箱！";
                }
                else
                {
                    label70.Text = resultSet.Tables[0].Rows[0][3].ToString();
                }
                //手工录入权限
                if (resultSet.Tables[0].Rows[0][4].ToString().Equals("Y"))
                    opUserMsg.fmanInputPermission = true;
                else
                {
                    // Without manual permission, comboBox8 is also cleared if it currently shows
                    // the manual-entry mode; the scan branch below does the same for the scan
                    // mode.
                    opUserMsg.fmanInputPermission= false;
                    if (comboBox8.Text.Trim().Equals("手工录入"))
                        comboBox8.SelectedIndex = -1;
                }
                //扫码录入权限
                if (resultSet.Tables[0].Rows[0][5].ToString().Equals("Y"))
                    opUserMsg.fscanInputPermission = true;
                else
                {
                    opUserMsg.fscanInputPermission = false;
                    if (comboBox8.Text.Trim().Equals("扫描录入"))
                        comboBox8.SelectedIndex = -1;
                }
                //报销人员管理权限
                if (resultSet.Tables[0].Rows[0][6].ToString().Equals("Y"))
                    opUserMsg.fbxrManagePermission = true;
                else
                {
                    opUserMsg.fbxrManagePermission = false;
                }
                //本地报销数据库中报销记录删除权限
                if (resultSet.Tables[0].Rows[0][7].ToString().Equals("Y"))
                    opUserMsg.frecDelPermission = true;
                else
                {
                    opUserMsg.frecDelPermission = false;
                }
            }

            //只要是管理员就可以修改用户账号密码
            if (toolStripStatusLabel3.Text.Trim().Equals("管理员") || toolStripStatusLabel3.Text.Trim().Equals("admin"))
            { tabPage11.Parent = tabControl2; }
            else
            { tabPage11.Parent = null; }

            //提示登录成功
            MessageBox.Show(opUserMsg.name + "\r\n欢迎使用本软件！\r\n", "登录成功", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Just before this, tabPage11 is attached to tabControl2 only when the status-bar name
            // is 管理员 or admin, so that tab depends on the user's name field, not on a permission
            // flag.
            tabControl1.SelectedIndex = 1;
            
            //记录登录用户工号信息
            if (checkBox2.Checked)
            {
                // With checkBox2 ticked, the sign-in input as typed, job number or email, is saved
                // under loginUserNo in the configuration.
                SystemConfigHelper.WriteConfigData("loginUserNo", textBox27.Text.Trim());
            }

            //显示以下tablpage
            tabPage4.Parent = tabControl1;//开始录入
            tabPage1.Parent = tabControl1;//查询记录
            tabPage5.Parent = tabControl1;//信息管理
            //隐藏登录页
            tabPage2.Parent = null;
            //导航到开始录入页面
            tabControl1.SelectedTab = tabPage4;
            myAccessHelp = null;

        }

        //工号文本框内容改变
        private void textBox27_TextChanged(object sender, EventArgs e)
        {
            // Each non-empty edit enables timer2 with a 1500 ms interval, and timer2_Tick then
            // looks up the name, so the lookup waits for the timer instead of running on every
            // keystroke; clearing the box blanks the name label.
            if (! textBox27.Text.Trim().Equals(string.Empty))
            {
                timer2.Enabled = true;
                timer2.Interval = 1500;
                timer2.Start();
            }
            else
            {
                label55.Text = "";
            }

                        
        }

        //通过工号查询员工姓名
        private void timer2_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so each firing performs one lookup; the next edit of the
            // box starts it again.
            timer2.Stop();
            timer2.Enabled = false;

            myAccessHelp = new AccessHelper.AccessHelp();
            //input admin Email
            if (textBox27.Text.Trim().Contains("@") && textBox27.Text.Trim().Contains("."))
            {
                // The name lookup uses the same "@" and "." rule as sign-in, reading userName by
                // email or by job number.
                label55.Text = myAccessHelp.AccurateGetTabOneRecord(SoftwareConfDbFullName,
                DbPsw, "userName", "userMsg", "userEmail", textBox27.Text.Trim());
            }
            else
            {
                label55.Text = myAccessHelp.AccurateGetTabOneRecord(SoftwareConfDbFullName,
                DbPsw, "userName", "userMsg", "userNo", textBox27.Text.Trim());
            }
            

            myAccessHelp = null;

        }

        //记住密码checkbox
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state is saved straight to the configuration as "Y" or "N" every time
            // it changes.
            if (checkBox2.Checked)
            {
                SystemConfigHelper.WriteConfigData("rememberPsw", "Y");
            }
            else
            {
                SystemConfigHelper.WriteConfigData("rememberPsw", "N");
            }
        }
        
        //用户注销
        private void button40_Click(object sender, EventArgs e)
        {
            // Sign-out detaches the three work tabs and resets opUserMsg, so every permission
            // check reads false until the next sign-in.
            tabPage1.Parent = null;
            tabPage4.Parent = null;
            tabPage5.Parent = null;
            textBox4.Clear();
            label53.Text = string.Empty;
            opUserMsg.name = string.Empty;
            opUserMsg.id = string.Empty;
            opUserMsg.fbxrManagePermission = false;
            opUserMsg.fmanInputPermission = false;
            opUserMsg.frecDelPermission = false;
            opUserMsg.fscanInputPermission = false;
            toolStripStatusLabel3.Text = "未登录";
        }

        //手工录入时间事件
        private void dateTimePicker3_CloseUp(object sender, EventArgs e)
        {
            // Same swap as dateTimePicker2_CloseUp, for the dateTimePicker3 and textBox11 pair.
            textBox11.Text = dateTimePicker3.Text;
            dateTimePicker3.Visible = false;
            textBox11.Visible = true;
        }
    }
}
