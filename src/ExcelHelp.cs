using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace ExcelHelper
{
    /// <summary>
    /// Writes .xls sheets and reads .xls/.xlsx sheets with NPOI.
    /// </summary>
    public class ExcelHelp
    {
        /// <summary>
        /// The workbook of the latest ExcelHelp; callers make their cell styles from it.
        /// </summary>
        public static IWorkbook obook;

        private IWorkbook book;
        private ISheet sheet;

        public ExcelHelp()
        {
            book = new HSSFWorkbook();
            sheet = book.CreateSheet("Sheet1");
            obook = book;
        }

        /// <summary>
        /// Writes text into the cell, creating the row and cell as needed; style may be null.
        /// </summary>
        public void SetValue(int row, int col, string text, ICellStyle style)
        {
            IRow r = sheet.GetRow(row) ?? sheet.CreateRow(row);
            ICell c = r.GetCell(col) ?? r.CreateCell(col);
            c.SetCellValue(text);
            if (style != null)
            {
                c.CellStyle = style;
            }
        }

        /// <summary>
        /// Column width in characters.
        /// </summary>
        public void SetCollumWdith(int col, int chars)
        {
            sheet.SetColumnWidth(col, chars * 256);
        }

        /// <summary>
        /// Saves the workbook to path, replacing any file there. Errors are thrown.
        /// </summary>
        public bool ExportToExcel(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
            return true;
        }

        /// <summary>
        /// The first sheet of an .xls or .xlsx file: the first row gives the column names, rows
        /// missing from the sheet are skipped, every cell is text. A file that cannot be read
        /// gives an empty table (callers check the columns and report a wrong format).
        /// </summary>
        public DataTable ExcelToTable(string path)
        {
            DataTable dt = new DataTable();
            IWorkbook wb;
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    wb = WorkbookFactory.Create(fs);
                }
            }
            catch (Exception)
            {
                return dt;
            }
            if (wb.NumberOfSheets == 0)
            {
                return dt;
            }
            ISheet sh = wb.GetSheetAt(0);
            IRow header = sh.GetRow(sh.FirstRowNum);
            if (header == null)
            {
                return dt;
            }
            // Trailing blank header cells make no columns.
            int cols = Math.Max((int)header.LastCellNum, 0);
            while (cols > 0 && CellText(header.GetCell(cols - 1)).Length == 0)
            {
                cols--;
            }
            for (int c = 0; c < cols; c++)
            {
                string name = CellText(header.GetCell(c));
                if (name.Length == 0 || dt.Columns.Contains(name))
                {
                    name = "Column" + (c + 1);
                }
                dt.Columns.Add(name, typeof(string));
            }
            for (int r = sh.FirstRowNum + 1; r <= sh.LastRowNum; r++)
            {
                IRow row = sh.GetRow(r);
                if (row == null)
                {
                    continue;
                }
                DataRow dr = dt.NewRow();
                for (int c = 0; c < cols; c++)
                {
                    dr[c] = CellText(row.GetCell(c));
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Asks where to save (name + ".xls" offered) and writes the grid's visible columns and
        /// rows, headers first, in the given font.
        /// </summary>
        public void DataGridViewExportExcel(string name, DataGridView grid, string fontName, short fontSize)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Title = "导出Excel";
            dlg.FileName = name + ".xls";
            dlg.Filter = "Excel文件(*.xls)|*.xls";
            dlg.DefaultExt = "xls";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            IFont font = book.CreateFont();
            font.FontName = fontName;
            font.FontHeightInPoints = fontSize;
            ICellStyle style = book.CreateCellStyle();
            style.SetFont(font);

            // Visible columns in the order they are shown.
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (column.Visible)
                {
                    columns.Add(column);
                }
            }
            columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));

            for (int c = 0; c < columns.Count; c++)
            {
                SetValue(0, c, columns[c].HeaderText, style);
            }
            int r = 1;
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow || !row.Visible)
                {
                    continue;
                }
                for (int c = 0; c < columns.Count; c++)
                {
                    SetValue(r, c, Convert.ToString(row.Cells[columns[c].Index].Value), style);
                }
                r++;
            }

            try
            {
                ExportToExcel(dlg.FileName);
                MessageBox.Show("导出成功！\r\n" + dlg.FileName, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出失败\r\n" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void Dispose()
        {
            if (book != null)
            {
                book.Close();
                if (obook == book)
                {
                    obook = null;
                }
                book = null;
                sheet = null;
            }
        }

        // A cell as text: numbers as plain number text, formulas as their cached value, missing
        // or blank cells as "".
        private static string CellText(ICell cell)
        {
            if (cell == null)
            {
                return string.Empty;
            }
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.String:
                    return cell.StringCellValue ?? string.Empty;
                case CellType.Numeric:
                    return NumberText(cell.NumericCellValue);
                case CellType.Boolean:
                    return cell.BooleanCellValue ? "TRUE" : "FALSE";
                default:
                    return string.Empty;
            }
        }

        // 100 -> "100", 3.5 -> "3.5", no exponent for large whole numbers.
        private static string NumberText(double d)
        {
            try
            {
                return ((decimal)d).ToString(CultureInfo.InvariantCulture);
            }
            catch (OverflowException)
            {
                return d.ToString("R", CultureInfo.InvariantCulture);
            }
        }
    }
}
