/*
 * Exercises the form's Excel export and import buttons against real .xls files in a folder under
 * App.Dir. It writes and reads those files with ExcelHelp and checks the databases with
 * AccessHelp. The constructor runs before each test, resetting the app and deleting and recreating
 * the folder, so no test sees another test's files. Any button that opens a file or folder dialog
 * needs Choose first, because the answer is installed through app.OnDialog before the click that
 * shows the dialog.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AccessHelper;
using ExcelHelper;
using Xunit;

namespace EleInvoicePrint.Tests
{
    public class ExcelTests
    {
        /// <summary>
        /// App.Dir is joined to the folder name directly, so it has to end with a separator; files
        /// inside the folder are then joined with "/".
        /// </summary>
        private static readonly string Dir = App.Dir + "excel";

        // Answers the next folder or file dialog with the path and OK, as a user would: Mono
        // shows them as a CommonDialog's DialogForm whose "owner" is the dialog.
        private static void Choose(App app, string path)
        {
            app.OnDialog = f =>
            {
                // Reflection reads the private owner field of the nested DialogForm type to reach
                // the dialog that opened the form.
                object dialog = Field(f, typeof(Form).Assembly.GetType("System.Windows.Forms.CommonDialog+DialogForm"), "owner");
                // A file dialog takes the path in its file-name combo and confirms with its
                // open/save button. Anything else is cast to FolderBrowserDialog, and that cast
                // throws if the dialog is neither kind.
                if (dialog is FileDialog)
                {
                    ((Control)Field(dialog, typeof(FileDialog), "fileNameComboBox")).Text = path;
                    ((Button)Field(dialog, typeof(FileDialog), "openSaveButton")).PerformClick();
                }
                else
                {
                    ((FolderBrowserDialog)dialog).SelectedPath = path;
                    ((Button)Field(dialog, typeof(FolderBrowserDialog), "okButton")).PerformClick();
                }
            };
        }

        private static object Field(object o, Type type, string name)
        {
            // GetField returns null when that exact type declares no such private instance field,
            // and GetValue then throws, so a renamed field fails the test at once.
            return type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static DataTable Read(string file)
        {
            // The returned table takes its column names from the sheet's header row, which the
            // header assertions in these tests rely on.
            return new ExcelHelp().ExcelToTable(Dir + "/" + file);
        }

        private static void Write(string file, params string[][] rows)
        {
            ExcelHelp excel = new ExcelHelp();
            // Cells are written zero-based, so rows[0] becomes the header row that the importers
            // check.
            for (int r = 0; r < rows.Length; r++)
            {
                for (int c = 0; c < rows[r].Length; c++)
                {
                    excel.SetValue(r, c, rows[r][c], null);
                }
            }
            excel.ExportToExcel(Dir + "/" + file);
            excel.Dispose();
        }

        // Downloads the template and imports it.
        private static void ImportTemplate(App app)
        {
            // The template is first saved into Dir under its fixed name and then imported back,
            // which adds its two sample invoices to the record table.
            Choose(app, Dir);
            app.Call("button51_Click");
            Assert.Equal("发票数据导入模板下载成功！", app.Last);
            Choose(app, Dir + "/发票数据导入模板.xls");
            app.Call("button49_Click");
        }

        public ExcelTests()
        {
            App.Reset();
            // Deletes whatever an earlier test left, so each test starts with an empty folder.
            if (Directory.Exists(Dir))
            {
                Directory.Delete(Dir, true);
            }
            Directory.CreateDirectory(Dir);
        }

        [Fact]
        public void ClaimantsExportAndImportSkippingKnownNumbers()
        {
            App.Run(app =>
            {
                app.Login("001", "admin");
                app.Set("textBox20", "张飞"); app.Set("textBox24", "1901020"); app.Set("textBox25", "会计"); app.Set("comboBox11", "服务部");
                app.Call("button30_Click");
                Choose(app, Dir);
                // The export writes a workbook with a fixed name into the chosen folder. Its
                // header row becomes the column names, so Rows[0] is the one registered claimant.
                app.Call("button29_Click");
                Assert.Equal("导出成功！", app.Last);
                DataTable sheet = Read("报销人员数据表.xls");
                Assert.Equal(new object[] { "张飞", "1901020", "会计", "服务部" }, sheet.Rows[0].ItemArray);
                Assert.Equal(1, sheet.Rows.Count);

                // The sheet holds one new claimant and one whose staff number is already
                // registered.
                Write("in.xls", new[] { "姓名", "工号", "职位", "部门" }, new[] { "关羽", "1901021", "出纳", "财务部" }, new[] { "张飞", "1901020", "会计", "服务部" });
                Choose(app, Dir + "/in.xls");
                // Messages is cleared so the import's messages can be found by position. Entries 1
                // and 2 hold the success count and the duplicate count.
                app.Messages.Clear();
                app.Call("button28_Click");
                Assert.Equal(new[] { "成功导入1条数据！", "Excel表中有1条数据与系统中数据重复，无法导入！" }, app.Messages.GetRange(1, 2));
                Assert.True(app.Get<ComboBox>("comboBox7").Items.Contains("关羽"));
                // The position is read straight from the settings database by staff number, which
                // shows the row was stored and not only added to the combo.
                Assert.Equal("出纳", new AccessHelp().AccurateGetTabOneRecord(app.Form.SoftwareConfDbFullName, "", "bxrzw", "bxr_msg", "bxrgh", "1901021"));

                // A header with two columns swapped is refused as a format error, so the importer
                // checks the order of the headers.
                Write("bad.xls", new[] { "姓名", "职位", "工号", "部门" });
                Choose(app, Dir + "/bad.xls");
                app.Call("button28_Click");
                Assert.Equal("Excel数据格式不对，请确认！", app.Last);
            });
        }

        [Fact]
        public void TemplateImportsItsSamplesOnceAndWrongHeadersAreRefused()
        {
            App.Run(app =>
            {
                app.Login("001", "admin");
                ImportTemplate(app);
                Assert.Equal("成功导入2条发票数据！", app.Last);
                DataTable records = new AccessHelp().GetTabAllRecord(app.Form.RecordDbFullName, "", "record").Tables[0];
                Assert.Equal(2, records.Rows.Count);
                // Rows[1], the second sample, is compared; its voucher, claimant, category and
                // check status all come from the template's sample data.
                Assert.Equal(new object[] { "增值税电子普通发票", "032001700137", "10623439", "100.00", "20190403", "04621166275011450138", "3%", "3.00", "103.00",
                    "飞鱼软件工作室", "记1907003", "关羽", "1901021", "服务部", "招待费", "导入模板测试项目", "admin", "Excel导入", "已查验" },
                    new ArraySegment<object>(records.Rows[1].ItemArray, 1, 19));

                // Importing the same file again adds nothing and counts both rows as duplicates.
                app.Messages.Clear();
                app.Call("button49_Click");
                Assert.Equal(new[] { "未导入有效数据！", "Excel表中有2条数据与系统中数据重复，无法导入！" }, app.Messages.GetRange(1, 2));

                DataTable template = Read("发票数据导入模板.xls");
                string[] headers = template.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
                // A sample's number under another invoice code is another invoice.
                string[] other = template.Rows[0].ItemArray.Select(o => o.ToString()).ToArray();
                other[1] = "032001700999";
                Write("other.xls", headers, other);
                Choose(app, Dir + "/other.xls");
                app.Call("button49_Click");
                Assert.Equal("成功导入1条发票数据！", app.Last);
                // Renaming header 16 alone is enough for the file to be refused, and the final
                // count of 3 shows the refused file added no rows.
                headers[16] = "查验";
                Write("bad.xls", headers);
                Choose(app, Dir + "/bad.xls");
                app.Call("button49_Click");
                Assert.Equal("Excel数据格式不对，请确认！", app.Last);
                Assert.Equal(3, new AccessHelp().GetTabAllRecord(app.Form.RecordDbFullName, "", "record").Tables[0].Rows.Count);
            });
        }

        [Fact]
        public void RecordsGridExportsHeadersAndRows()
        {
            App.Run(app =>
            {
                app.Login("001", "admin");
                ImportTemplate(app);
                app.Call("button21_Click");
                // The query result shows up only later, so the test pumps up to 100 times until
                // the status label reports two records.
                for (int i = 0; i < 100 && app.Get<StatusStrip>("statusStrip1").Items["toolStripStatusLabel5"].Text != "查询到2条记录"; i++)
                {
                    app.Pump(50);
                }
                Choose(app, Dir + "/report.xls");
                app.Call("button41_Click");
                // The export message puts the full path of the file after a CRLF.
                Assert.Equal("导出成功！\r\n" + Dir + "/report.xls", app.Last);
                DataTable sheet = Read("report.xls");
                // Column 0 is the entry date and column 19 is the check status, and row 0 holds
                // the sample numbered 10623419.
                Assert.Equal("录入日期", sheet.Columns[0].ColumnName);
                Assert.Equal("是否查验", sheet.Columns[19].ColumnName);
                Assert.Equal(2, sheet.Rows.Count);
                Assert.Equal("10623419", sheet.Rows[0]["发票号码"]);
                Assert.Equal("Excel导入", sheet.Rows[1]["录入方式"]);
            });
        }
    }
}
