/*
 * Fills the invoice entry fields from a PDF e-invoice, sends the entered invoice to an online
 * check form and copies its results back, imports invoice rows from an Excel sheet into the record
 * table, and writes a matching Excel template. The PDF path reads a QR code from the embedded
 * images first, then falls back to the page text for the code, number, date and check code only
 * when no QR text was found. The rate, amount, tax, total and seller come from the text whenever
 * matching lines exist. Online checking stores the query in QueryParas, shows
 * NomalEleInvoiceManage.Form2, and relies on timer3 to notice when that form is hidden and pull
 * its static results into the fields. The importer and the template share the same seventeen
 * headers in the same order, and the template's note row starts with the marker the importer
 * skips.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Spire.Pdf;

namespace EleInvoicePrint
{
    public partial class Form1 : Form
    {
        #region 读取PDF发票

        /// <summary>
        /// Loads a chosen PDF invoice and fills the entry fields in two passes: first from a QR
        /// code found in the page images, then by matching labelled lines of the extracted text. QR
        /// values block the text fallback for code, number, date and check code, but text lines for
        /// rate, amount, tax, total and seller still overwrite whatever the QR pass wrote.
        /// </summary>
        private void button48_Click(object sender, EventArgs e)
        {
            string filename = string.Empty;
            #region 临时清空单据显示数据
            // The result fields are emptied before the dialog opens, so cancelling the file choice
            // or failing to load the file leaves a blank form instead of the previous invoice's
            // values.
            textBox1.Clear();//备注
            textBox5.Clear();//发票代码
            textBox13.Clear();//发票号码
            textBox14.Clear();//发票金额
            textBox15.Clear();//税额
            textBox19.Clear();//销方单位
            textBox21.Clear();//开票日期
            textBox22.Clear();//价税合计
            textBox23.Clear();//校验码
            comboBox5.SelectedIndex = -1;//发票类型
            comboBox6.SelectedIndex = -1;//税率
            #endregion
            #region 选择文件
            // The dialog is disposed on both the OK and the cancel branch, so no path leaves it
            // undisposed.
            OpenFileDialog f = new OpenFileDialog();
            f.Title = "选择PDF格式电子发票文件";
            // Both extension cases are listed because the file system match is driven by this
            // pattern list.
            f.Filter = "PDF电子发票(*.pdf;*PDF)|*.pdf;*.PDF";
            if (f.ShowDialog() == DialogResult.OK)
            {
                filename = f.FileName;
                f.Dispose();
            }
            else
            {
                f.Dispose();
                return;
            }
            #endregion
            string qrcontent = "";
            #region 读取pdf中的二维码
            // The document stays open through the QR pass and the text read, and is closed on both
            // the text-failure path and the normal path below.
            PdfDocument document = new PdfDocument();
            try
            {
                // A load failure ends the handler at once, with the fields still cleared from
                // above.
                document.LoadFromFile(filename);
            }
            catch (Exception err)
            {
                MessageBox.Show("加载PDF电子发票文件失败!\r\n" + err.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Each image of each page is tried until one holds a QR code; the text parsing below
            // depends on that value.
            for (int i = 0; i < document.Pages.Count && qrcontent == string.Empty; i++)
            {
                // Images are extracted page by page and disposed after that page's loop, so only
                // one page's images are held at a time.
                System.Drawing.Image[] img = document.Pages[i].ExtractImages();
                for (int j = 0; img != null && j < img.Length && qrcontent == string.Empty; j++)
                {
                    // Each image is re-encoded as PNG into a memory stream and handed to
                    // ReadQRCode; the stream is disposed after every try, whether or not a code
                    // was read.
                    MemoryStream ms = new MemoryStream();
                    img[j].Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    qrcontent = ReadQRCode(ms);
                    ms.Flush();
                    ms.Dispose();
                    if (qrcontent != string.Empty)
                    {
                        //01,10,1100162130,00046704,16591.60,20180123
                        //01,专票代码,发票号码,发票金额（不含税）,开票日期yyyymmdd
                        //10,普通发票代码,发票号码,发票金额（不含税）,开票日期yyyymmdd
                        try
                        {
                            // The QR text is comma separated and its fields are taken by position.
                            // Index 1 is the type code, then come code, number, amount, date and,
                            // when there is a seventh field, check code. Any exception here is
                            // reported and the text parsing below still runs.
                            string[] arrqrcontent = qrcontent.Split(',');
                            // With fewer than six fields nothing is filled, yet qrcontent stays
                            // non-empty, so the text fallbacks for code, number, date and check
                            // code below stay off for this file.
                            if (arrqrcontent.Length >= 6)
                            {
                                // Type code "10" maps to the electronic ordinary invoice, "04" to
                                // the paper ordinary invoice and "01" to the special invoice; any
                                // other code leaves comboBox5 at the blank selection set earlier.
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
                                // Traced with the sample above: fields 2 to 5 give code
                                // 1100162130, number 00046704, amount 16591.60 and date 20180123,
                                // and with no seventh field the check code box is set empty.
                                textBox5.Text = arrqrcontent[2];
                                textBox13.Text = arrqrcontent[3];
                                textBox14.Text = arrqrcontent[4];
                                textBox21.Text = arrqrcontent[5];
                                textBox23.Text = arrqrcontent.Length > 6 ? arrqrcontent[6] : string.Empty;
                            }
                        }
                        catch (Exception err)
                        {
                            MessageBox.Show("读取信息异常\r\n" + err.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
                // Disposal runs after the inner loop ends, including when it stopped early on a
                // found code, so every extracted image is released.
                if (img != null)
                {
                    foreach (System.Drawing.Image image in img)
                    {
                        image.Dispose();
                    }
                }
            }
            #endregion
            #region 读取并解析数据
            string pdftxt = string.Empty;
            try
            {
                // The text is read again from the file name, separately from the document loaded
                // above; any failure here closes that document before returning.
                pdftxt = getPdfFullContent(filename);
            }
            catch (Exception err)
            {
                MessageBox.Show("获取PDF文件上的信息失败!\r\n" + err.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                document.Close();
                return;
            }
            document.Close();
            // Empty text means only the QR values, if any, remain in the fields.
            if (pdftxt != string.Empty)
            {
                // The text is split on CRLF only; text without CRLF becomes one line, and only the
                // first matching branch below then applies to it.
                string[] msg = pdftxt.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                // Text without the word for "invoice" is rejected before any field is parsed,
                // though QR values already written remain visible.
                if (!pdftxt.Contains("发票"))
                {
                    MessageBox.Show("读取发票信息失败！\r\n请确认PDF文件是否为有效的电子发票文件！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (qrcontent.Equals(string.Empty))//二维码中所获取不到发票种类，就从pdf文件中读。
                {
                    // Order matters here: "ordinary" plus "electronic" is tested before "special",
                    // and a lone "ordinary" last, so an electronic ordinary invoice is not classed
                    // as the paper one.
                    if (pdftxt.Contains("普通") && pdftxt.Contains("电子"))
                    {
                        comboBox5.Text = "增值税电子普通发票";
                    }
                    else if (pdftxt.Contains("专用"))
                    {
                        comboBox5.Text = "增值税专用发票";
                    }
                    else if (pdftxt.Contains("普通"))
                    {
                        comboBox5.Text = "增值税普通发票";
                    }
                }
                string[] aMsg;
                int iCount = 0;//电子发票中共有多少行字符串
                // HasTax limits the rate to the first line carrying both % and *; HasPSum lets
                // seller-name lines be read only after the price-and-tax total line has been seen.
                bool HasTax = false;
                bool HasPSum = false;
                try
                {
                    // The branches form one else-if chain, so each line feeds at most one field
                    // and earlier tests win; a line holding both the code and number labels only
                    // fills the code.
                    foreach (string strMsg in msg)
                    {
                        int posit = 0;
                        iCount++;
                        if (strMsg.Contains("发票代码"))
                        {
                            if (qrcontent.Equals(string.Empty))//二维码中如果有发票代码，就不使用从pdf读取的数据
                            {
                                // The ASCII colon is tried first and the full-width colon only
                                // when that gives fewer than two parts; for example
                                // "发票号码：12345678" splits on the full-width colon and yields
                                // "12345678".
                                aMsg = strMsg.Trim().Split(':');
                                if (aMsg.Length < 2)
                                {
                                    aMsg = strMsg.Trim().Split('：');
                                }
                                if (aMsg.Length >= 2)
                                {
                                    textBox5.Text = aMsg[1].Trim();
                                }
                            }
                        }
                        else if (strMsg.Contains("发票号码"))
                        {
                            if (qrcontent.Equals(string.Empty))//二维码中如果有发票号码，就不使用从pdf读取的数据
                            {
                                aMsg = strMsg.Trim().Split(':');
                                if (aMsg.Length < 2)
                                {
                                    aMsg = strMsg.Trim().Split('：');
                                }
                                if (aMsg.Length >= 2)
                                {
                                    textBox13.Text = aMsg[1].Trim();
                                }
                            }
                        }
                        else if (strMsg.Contains("开票日期"))
                        {
                            if (qrcontent.Equals(string.Empty))//二维码中如果有开票日期，就不使用从pdf读取的数据
                            {
                                aMsg = strMsg.Trim().Split(':');
                                if (aMsg.Length < 2)
                                {
                                    aMsg = strMsg.Trim().Split('：');
                                }
                                if (aMsg.Length >= 2)
                                {

                                    // Only characters from '0' to ':' are kept, which covers
                                    // digits and the ASCII colon; for example "2018年01月23日"
                                    // becomes "20180123".
                                    string str = aMsg[1].Trim();
                                    string strstr = null;
                                    foreach (char c in str)
                                    {
                                        if (c >= '0' && c <= ':')
                                        {
                                            strstr += c.ToString();
                                        }
                                    }
                                    textBox21.Text = strstr;
                                }
                            }
                        }
                        else if (strMsg.Contains("校 验 码") || strMsg.Contains("校验码"))
                        {
                            if (qrcontent.Equals(string.Empty))//二维码中如果有校验码，就不使用从pdf读取的数据
                            {
                                string val = string.Empty;
                                string strl = strMsg.Trim();
                                if (strl.Contains("校 验 码"))
                                {
                                    // The offset skips the label plus one separator character of
                                    // either width, then all spaces are removed; for example "校 验
                                    // 码: 0462 1166" yields "04621166". A label with no character
                                    // after it makes Substring throw, which lands in the catch
                                    // below.
                                    posit = strl.IndexOf("校 验 码") + "校 验 码:".Length;
                                    val = strl.Substring(posit, strl.Length - posit).Trim();
                                    val = val.Replace(" ", "");
                                    textBox23.Text = val;
                                }
                                else if (strl.Contains("校验码"))
                                {
                                    posit = strl.IndexOf("校验码") + "校验码:".Length;
                                    val = strl.Substring(posit, strl.Length - posit).Trim();
                                    val = val.Replace(" ", "");
                                    textBox23.Text = val;
                                }
                            }
                        }
                        else if ((strMsg.Contains("%") && strMsg.Contains("*") && HasTax == false) || strMsg.Contains("不征税"))
                        {
                            // A "not taxed" line sets the rate each time one appears, even after
                            // HasTax is set; otherwise the first space-separated token containing
                            // % supplies the rate.
                            if (strMsg.Contains("不征税"))
                            {
                                comboBox6.Text = "不征税";
                            }
                            else
                            {
                                aMsg = strMsg.Trim().Split(' ');
                                foreach (string s in aMsg)
                                {
                                    if (s.Contains("%"))
                                    {
                                        if (s.Contains("."))
                                        {
                                            string str = s.Trim();
                                            // Rate text glued to a two-decimal amount is cut three
                                            // characters after the point; for example "12.003%"
                                            // gives index 2 + 3 = 5 and the rate "3%". A token
                                            // with no point is used whole.
                                            int rateIndex = str.IndexOf(".") + 3;
                                            comboBox6.Text = str.Substring(rateIndex, str.Length - rateIndex);
                                        }
                                        else
                                        {
                                            comboBox6.Text = s.Trim();
                                        }
                                        HasTax = true;
                                        break;
                                    }
                                }
                            }
                        }//解析税率END
                        else if ((strMsg.Contains("合") && strMsg.Contains("计") && !strMsg.Contains("价税")))
                        {
                            // On a total line the first yen value is the amount and the second is
                            // the tax; for example "合 计 ￥100.00 ￥3.00" gives 100.00 and 3.00, and
                            // the loop stops after the tax.
                            aMsg = strMsg.Trim().Split(' ');
                            bool HasJe = false;//是否含有金额
                            bool NeedNext = false;//是否需要读取下一项
                            foreach (string s in aMsg)
                            {
                                // NeedNext is set when a yen sign stands alone as a token, so the
                                // following token is taken as the value, as in "￥ 100.00".
                                if (NeedNext)
                                {
                                    NeedNext = false;
                                    string str = s.Trim();
                                    if (HasJe == false)
                                    {
                                        textBox14.Text = str.Trim();
                                        HasJe = true;
                                    }
                                    else
                                    {
                                        textBox15.Text = str.Trim();
                                        break;
                                    }
                                }
                                else
                                {
                                    // Both the full-width yen sign and the Latin-1 yen sign are
                                    // handled, with the same amount-then-tax order for each.
                                    if (s.Contains("￥"))
                                    {
                                        string str = s.Trim();
                                        if (str.Equals("￥"))
                                        {
                                            NeedNext = true;//将自动读取下一项
                                        }
                                        else
                                        {
                                            // HasJe turns the second yen value on the line into
                                            // the tax instead of overwriting the amount.
                                            if (HasJe == false)
                                            {
                                                posit = str.IndexOf("￥") + "￥".Length;
                                                textBox14.Text = str.Substring(posit, str.Length - posit);
                                                HasJe = true;
                                            }
                                            else
                                            {
                                                posit = str.IndexOf("￥") + "￥".Length;
                                                textBox15.Text = str.Substring(posit, str.Length - posit);
                                                break;
                                            }
                                        }
                                    }
                                    else if (s.Contains("¥"))
                                    {
                                        string str = s.Trim();
                                        if (str.Equals("¥"))
                                        {
                                            NeedNext = true;//将自动读取下一项
                                        }
                                        else if (HasJe == false)
                                        {
                                            posit = str.IndexOf("¥") + "¥".Length;
                                            textBox14.Text = str.Substring(posit, str.Length - posit);
                                            HasJe = true;
                                        }
                                        else
                                        {
                                            posit = str.IndexOf("¥") + "¥".Length;
                                            textBox15.Text = str.Substring(posit, str.Length - posit);
                                            break;
                                        }
                                    }
                                }
                            }
                        }//解析发票金额END
                        else if (strMsg.Contains("价税合计"))
                        {
                            // The price-and-tax total takes the first yen value on the line,
                            // either glued to the sign or as the next token, and sets HasPSum so
                            // later name lines can be read.
                            bool NeedNext = false;//是否需要读取下一项
                            aMsg = strMsg.Trim().Split(' ');
                            foreach (string s in aMsg)
                            {
                                string str = s.Trim();
                                if (NeedNext)
                                {
                                    NeedNext = false;
                                    textBox22.Text = str.Trim();
                                    HasPSum = true;
                                    break;
                                }
                                else
                                {
                                    if (s.Contains("￥"))
                                    {
                                        if (str.Equals("￥"))
                                        {
                                            NeedNext = true;//将自动读取下一项
                                        }
                                        else
                                        {
                                            posit = str.IndexOf("￥") + "￥".Length;
                                            textBox22.Text = str.Substring(posit, str.Length - posit);
                                            HasPSum = true;
                                            break;
                                        }
                                    }
                                    else if (s.Contains("¥"))
                                    {
                                        if (str.Equals("¥"))
                                        {
                                            NeedNext = true;//将自动读取下一项
                                        }
                                        else
                                        {
                                            posit = str.IndexOf("¥") + "¥".Length;
                                            textBox22.Text = str.Substring(posit, str.Length - posit);
                                            HasPSum = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }//解析发票价税合计END
                        else if (strMsg.Contains("名") && strMsg.Contains("称") && HasPSum)
                        {
                            // Here the full-width colon is tried before the ASCII one, the reverse
                            // of the label parsing above.
                            aMsg = strMsg.Trim().Split('：');
                            if (aMsg.Length < 2)
                            {
                                aMsg = strMsg.Trim().Split(':');
                            }
                            bool NeedNext = false;//是否需要读取下一项
                            foreach (string s in aMsg)
                            {
                                // The part holding the name label marks the next part as the
                                // value, whose first space-separated word becomes the seller; for
                                // example "名 称：X Y" gives "X". Each later matching name line
                                // overwrites it.
                                if (s.Contains("名") && s.Contains("称"))
                                {
                                    NeedNext = true;//将自动读取下一项
                                }
                                else if (NeedNext)
                                {
                                    aMsg = s.Trim().Split(' ');
                                    textBox19.Text = aMsg[0].Trim();
                                    break;
                                }
                            }
                        }

                    }
                }
                catch (Exception err)
                {
                    // Any exception stops parsing of the remaining lines; fields filled before the
                    // failing line keep their values.
                    MessageBox.Show("数据解析错误！\r\n该张PDF发票数据格式不规范，请尝试其它方式录入！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            #endregion
        }
        #endregion
        #region 数据导入
        #region 在线查验
        /// <summary>
        /// Checks that code, number and date are present and the check code has at least six
        /// characters, passes them to QueryParas, and opens the online check form. timer3 then
        /// watches that form and copies its results back once it is hidden.
        /// </summary>
        private void button50_Click(object sender, EventArgs e)
        {
            if (textBox5.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("发票代码不能为空！");
                textBox5.Focus();
                return;
            }
            if (textBox13.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("发票号码不能为空！");
                textBox13.Focus();
                return;
            }
            if (textBox21.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("开票日期不能为空！");
                textBox21.Focus();
                return;
            }
            // At least six characters are required so GetLastStr(str, 6) below always has six to
            // work on.
            if (textBox23.Text.Trim().Length < 6)
            {
                MessageBox.Show("发票校验码长度不合法！");
                textBox23.Focus();
                return;
            }
            // The four result fields are reset so a value left from an earlier check is not copied
            // back by timer3.
            NomalEleInvoiceManage.Form2.getParaFromWeb.sl_dzfp = "";
            NomalEleInvoiceManage.Form2.getParaFromWeb.jshjxx_dzfp = "";
            NomalEleInvoiceManage.Form2.getParaFromWeb.se_dzfp = "";
            NomalEleInvoiceManage.Form2.getParaFromWeb.xfmc_dzfp = "";
            QueryParas.fpdm = textBox5.Text.Trim();
            QueryParas.fphm = textBox13.Text.Trim();
            QueryParas.kprq = textBox21.Text.Trim();
            string str = textBox23.Text.Trim();
            QueryParas.jym = GetLastStr(str, 6);
            // A missing or disposed form is replaced and shown modally, so this handler waits
            // until it is hidden or closed; an existing live form is only made visible and the
            // handler continues at once.
            if (form2 == null)
            {
                form2 = new NomalEleInvoiceManage.Form2();
                form2.ShowDialog();
            }
            else if (form2.IsDisposed)
            {
                form2 = new NomalEleInvoiceManage.Form2();
                form2.ShowDialog();
            }
            else
            {
                form2.Visible = true;
            }
            // The timer is started after the form returns or is shown, so its first tick sees the
            // hidden or visible state set by the user.
            timer3.Enabled = true;
        }

        /// <summary>
        /// Polls the check form and stops itself when the form is gone or no longer visible; only
        /// in the hidden case are the results copied, and only when VerifyOk is set.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            if (form2 == null)
            {
                timer3.Enabled = false;
                return;
            }
            else if (form2.IsDisposed)
            {
                timer3.Enabled = false;
                return;
            }
            else if (!form2.Visible)
            {
                timer3.Enabled = false;
                if (NomalEleInvoiceManage.Form2.getParaFromWeb.VerifyOk)
                {
                    // Each field is set only when its trimmed text differs from the web result, so
                    // the rate, total, tax and seller shown on screen follow the online check.
                    if (!comboBox6.Text.Trim().Equals(NomalEleInvoiceManage.Form2.getParaFromWeb.sl_dzfp))
                    {
                        comboBox6.Text = NomalEleInvoiceManage.Form2.getParaFromWeb.sl_dzfp;
                    }
                    if (!textBox22.Text.Trim().Equals(NomalEleInvoiceManage.Form2.getParaFromWeb.jshjxx_dzfp))
                    {
                        textBox22.Text = NomalEleInvoiceManage.Form2.getParaFromWeb.jshjxx_dzfp;
                    }
                    if (!textBox15.Text.Trim().Equals(NomalEleInvoiceManage.Form2.getParaFromWeb.se_dzfp))
                    {
                        textBox15.Text = NomalEleInvoiceManage.Form2.getParaFromWeb.se_dzfp;
                    }
                    if (!textBox19.Text.Trim().Equals(NomalEleInvoiceManage.Form2.getParaFromWeb.xfmc_dzfp))
                    {
                        textBox19.Text = NomalEleInvoiceManage.Form2.getParaFromWeb.xfmc_dzfp;
                    }
                }
            }
        }
        #endregion
        #endregion
        #region 批量导入
        /// <summary>
        /// Imports invoice rows from an Excel file after the user accepts the format notice; the
        /// sheet must have exactly the seventeen headers in order, rows are checked against the
        /// record table by code and number, and new ones are inserted one at a time.
        /// </summary>
        private void button49_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("所选导入的Excel文件需要满足以下格式\r\n第1行为表头，表头内容如下：\r\n" +
                "第1列为“发票类型”\r\n第2列为“发票代码”\r\n第3列为“发票号码”\r\n第4列为“发票金额”\r\n" +
                "第5列为“开票日期”\r\n第6列为“校验码”\r\n第7列为“税率”\r\n第8列为“税额”\r\n" +
                "第9列为“价税合计”\r\n第10列为“销方名称”\r\n第11列为“凭证号”\r\n" +
                "第12列为“报销人员”\r\n第13列为“报销人工号”\r\n第14列为“报销部门”\r\n" +
                "第15列为“票据分类”\r\n第16列为“备注”\r\n第17列为“是否查验”\r\n",
                "导入提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
            {
                return;
            }
            // An empty name means no file was chosen, so nothing is read.
            string excelName = SelectFile("选择Excel格式发票数据");
            if (excelName.Equals(string.Empty))
            {
                return;
            }
            ExcelHelper.ExcelHelp excelhelp;
            try
            {
                excelhelp = new ExcelHelper.ExcelHelp();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int succeCount = 0;//成功导入的数目
            DataTable excelDat = excelhelp.ExcelToTable(excelName);//读取excel
            // Both the column count and every header name must match exactly, so any reordered,
            // renamed or extra column rejects the whole file before any row is stored.
            if (excelDat.Columns.Count != 17
                || !excelDat.Columns[0].ColumnName.Equals("发票类型")
                || !excelDat.Columns[1].ColumnName.Equals("发票代码")
                || !excelDat.Columns[2].ColumnName.Equals("发票号码")
                || !excelDat.Columns[3].ColumnName.Equals("发票金额")
                || !excelDat.Columns[4].ColumnName.Equals("开票日期")
                || !excelDat.Columns[5].ColumnName.Equals("校验码")
                || !excelDat.Columns[6].ColumnName.Equals("税率")
                || !excelDat.Columns[7].ColumnName.Equals("税额")
                || !excelDat.Columns[8].ColumnName.Equals("价税合计")
                || !excelDat.Columns[9].ColumnName.Equals("销方名称")
                || !excelDat.Columns[10].ColumnName.Equals("凭证号")
                || !excelDat.Columns[11].ColumnName.Equals("报销人员")
                || !excelDat.Columns[12].ColumnName.Equals("报销人工号")
                || !excelDat.Columns[13].ColumnName.Equals("报销部门")
                || !excelDat.Columns[14].ColumnName.Equals("票据分类")
                || !excelDat.Columns[15].ColumnName.Equals("备注")
                || !excelDat.Columns[16].ColumnName.Equals("是否查验"))
            {
                MessageBox.Show("Excel数据格式不对，请确认！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                excelDat.Dispose();
                excelhelp.Dispose();
                return;
            }
            // A new database helper is made for each import and dropped at the end of the handler.
            myAccessHelp = new AccessHelper.AccessHelp();
            // Twenty items are created once and reused for every row; each insert rewrites all
            // twenty names and values, so no value from a previous row remains.
            AccessHelper.AccessItem[] accitems = new AccessHelper.AccessItem[16 + 4];
            for (int j = 0; j < 16 + 4; j++)
            {
                accitems[j] = new AccessHelper.AccessItem();
            }
            // RepeateCount counts rows skipped as duplicates; failed inserts are counted in
            // neither total.
            int RepeateCount = 0;
            for (int i = 0; i < excelDat.Rows.Count; i++)
            {
                // Rows whose first column holds the note marker are skipped, which matches the
                // note row the template writes.
                if (excelDat.Rows[i][0].ToString().Contains("说明："))
                {
                    continue;
                }
                AccessHelper.AccessMultItems amitem = new AccessHelper.AccessMultItems();
                amitem.name = "fphm";
                amitem.val = excelDat.Rows[i][2].ToString();
                amitem.fFuzzyQuery = false;
                AccessHelper.AccessMultItems amCodeItem = new AccessHelper.AccessMultItems();
                amCodeItem.name = "fpdm";
                amCodeItem.val = excelDat.Rows[i][1].ToString();
                amCodeItem.fFuzzyQuery = false;
                // Duplicates are detected by an exact match on invoice number and code. Rows are
                // inserted one at a time, so an invoice repeated inside the same sheet is also
                // counted as a duplicate once its first row is stored.
                DataSet ds = myAccessHelp.MultCondGetTabRecord(RecordDbFullName, DbPsw, "record", new AccessHelper.AccessMultItems[] { amitem, amCodeItem });
                // A row counts as a duplicate only when the query returns at least one row with
                // more than one column; otherwise it is inserted.
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows != null && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Columns.Count > 1)
                {
                    RepeateCount++;
                }
                else
                {
                    accitems[0].name = "lrrq";
                    // The entry time is the moment of insert, formatted with a 24-hour clock.
                    accitems[0].val = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    accitems[1].name = "fplx";
                    // Items 1 to 16 take Excel columns 0 to 15 in order; the seventeenth column,
                    // the checked flag, goes to item 19.
                    accitems[1].val = excelDat.Rows[i][0].ToString();

                    accitems[2].name = "fpdm";
                    accitems[2].val = excelDat.Rows[i][1].ToString();

                    accitems[3].name = "fphm";
                    accitems[3].val = excelDat.Rows[i][2].ToString();

                    accitems[4].name = "fpje";
                    accitems[4].val = excelDat.Rows[i][3].ToString();

                    accitems[5].name = "kprq";
                    accitems[5].val = excelDat.Rows[i][4].ToString();

                    accitems[6].name = "jym";
                    accitems[6].val = excelDat.Rows[i][5].ToString();

                    accitems[7].name = "sl";
                    accitems[7].val = excelDat.Rows[i][6].ToString();

                    accitems[8].name = "se";
                    accitems[8].val = excelDat.Rows[i][7].ToString();

                    accitems[9].name = "jshj";
                    accitems[9].val = excelDat.Rows[i][8].ToString();

                    accitems[10].name = "xfmc";
                    accitems[10].val = excelDat.Rows[i][9].ToString();

                    accitems[11].name = "pzh";
                    accitems[11].val = excelDat.Rows[i][10].ToString();

                    accitems[12].name = "bxrm";
                    accitems[12].val = excelDat.Rows[i][11].ToString();

                    accitems[13].name = "bxrgh";
                    accitems[13].val = excelDat.Rows[i][12].ToString();

                    accitems[14].name = "bxbm";
                    accitems[14].val = excelDat.Rows[i][13].ToString();

                    accitems[15].name = "pjfl";
                    accitems[15].val = excelDat.Rows[i][14].ToString();

                    accitems[16].name = "bz";
                    accitems[16].val = excelDat.Rows[i][15].ToString();

                    accitems[17].name = "lrrm";
                    // The entering user comes from textBox4 and the entry method is fixed as Excel
                    // import, so these two values are not read from the sheet.
                    accitems[17].val = textBox4.Text.Trim();

                    accitems[18].name = "lrfs";
                    accitems[18].val = "Excel导入";

                    accitems[19].name = "sfcy";
                    accitems[19].val = excelDat.Rows[i][16].ToString();
                    // Only inserts that report success are counted in succeCount.
                    if (myAccessHelp.InsertNewVals(RecordDbFullName, DbPsw, "record", accitems))
                    {
                        succeCount++;
                    }
                }
            }
            // Success and duplicate counts are shown in separate messages, so an import with both
            // can show two messages.
            if (succeCount > 0)
            {
                comboBox7.Refresh();
                MessageBox.Show("成功导入" + succeCount.ToString() + "条发票数据！", "导入提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("未导入有效数据！", "导入提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (RepeateCount > 0)
            {
                MessageBox.Show("Excel表中有" + RepeateCount.ToString() + "条数据与系统中数据重复，无法导入！", "导入提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The helpers are released after the counts are reported; an exception in the row loop
            // would leave them undisposed.
            myAccessHelp = null;
            excelDat.Dispose();
            excelhelp.Dispose();
        }
        #endregion
        #region 下载模板
        /// <summary>
        /// Writes a template workbook with the seventeen import headers, two sample rows and a note
        /// row, then saves it as a fixed .xls name in the chosen folder.
        /// </summary>
        private void button51_Click(object sender, EventArgs e)
        {
            // An empty path means the folder choice was cancelled.
            string savePath = SelectPath("选择导入模板保存路径");
            if (savePath.Equals(string.Empty))
            {
                return;
            }
            ExcelHelper.ExcelHelp excelhelp;
            NPOI.SS.UserModel.ICellStyle cellstyle;
            try
            {
                excelhelp = new ExcelHelper.ExcelHelp();
                // The helper and the shared cell style are created in one try, so a failure in
                // either is reported and nothing is written.
                cellstyle = ExcelHelper.ExcelHelp.obook.CreateCellStyle();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Header text and order here must match the checks in the importer exactly, or a
            // downloaded template would be rejected.
            excelhelp.SetValue(0, 0, "发票类型", cellstyle);
            excelhelp.SetCollumWdith(0, 12);
            excelhelp.SetValue(0, 1, "发票代码", cellstyle);
            excelhelp.SetCollumWdith(1, 12);
            excelhelp.SetValue(0, 2, "发票号码", cellstyle);
            excelhelp.SetCollumWdith(2, 12);
            excelhelp.SetValue(0, 3, "发票金额", cellstyle);
            excelhelp.SetCollumWdith(3, 12);
            excelhelp.SetValue(0, 4, "开票日期", cellstyle);
            excelhelp.SetCollumWdith(4, 12);
            excelhelp.SetValue(0, 5, "校验码", cellstyle);
            excelhelp.SetCollumWdith(5, 12);
            excelhelp.SetValue(0, 6, "税率", cellstyle);
            excelhelp.SetCollumWdith(6, 12);
            excelhelp.SetValue(0, 7, "税额", cellstyle);
            excelhelp.SetCollumWdith(7, 12);
            excelhelp.SetValue(0, 8, "价税合计", cellstyle);
            excelhelp.SetCollumWdith(8, 12);
            excelhelp.SetValue(0, 9, "销方名称", cellstyle);
            excelhelp.SetCollumWdith(9, 12);
            excelhelp.SetValue(0, 10, "凭证号", cellstyle);
            excelhelp.SetCollumWdith(10, 12);
            excelhelp.SetValue(0, 11, "报销人员", cellstyle);
            excelhelp.SetCollumWdith(11, 12);
            excelhelp.SetValue(0, 12, "报销人工号", cellstyle);
            excelhelp.SetCollumWdith(12, 12);
            excelhelp.SetValue(0, 13, "报销部门", cellstyle);
            excelhelp.SetCollumWdith(13, 12);
            excelhelp.SetValue(0, 14, "票据分类", cellstyle);
            excelhelp.SetCollumWdith(14, 12);
            excelhelp.SetValue(0, 15, "备注", cellstyle);
            excelhelp.SetCollumWdith(15, 12);
            excelhelp.SetValue(0, 16, "是否查验", cellstyle);
            excelhelp.SetCollumWdith(16, 12);
            // Rows 1 and 2 hold sample invoices in the same column order as the headers; row 3 is
            // left empty.
            excelhelp.SetValue(1, 0, "增值税电子普通发票", cellstyle);
            excelhelp.SetValue(1, 1, "032001700116", cellstyle);
            excelhelp.SetValue(1, 2, "10623419", cellstyle);
            excelhelp.SetValue(1, 3, "100.00", cellstyle);
            excelhelp.SetValue(1, 4, "20190403", cellstyle);
            excelhelp.SetValue(1, 5, "04621166275011558239", cellstyle);
            excelhelp.SetValue(1, 6, "3%", cellstyle);
            excelhelp.SetValue(1, 7, "3.00", cellstyle);
            excelhelp.SetValue(1, 8, "103.00", cellstyle);
            excelhelp.SetValue(1, 9, "飞鱼软件工作室", cellstyle);
            excelhelp.SetValue(1, 10, "记1907001", cellstyle);
            excelhelp.SetValue(1, 11, "张飞", cellstyle);
            excelhelp.SetValue(1, 12, "1901020", cellstyle);
            excelhelp.SetValue(1, 13, "服务部", cellstyle);
            excelhelp.SetValue(1, 14, "物业费",cellstyle);
            excelhelp.SetValue(1, 15, "导入模板测试项目", cellstyle);
            excelhelp.SetValue(1, 16, "未查验", cellstyle);
            excelhelp.SetValue(2, 0, "增值税电子普通发票", cellstyle);
            excelhelp.SetValue(2, 1, "032001700137", cellstyle);
            excelhelp.SetValue(2, 2, "10623439", cellstyle);
            excelhelp.SetValue(2, 3, "100.00", cellstyle);
            excelhelp.SetValue(2, 4, "20190403", cellstyle);
            excelhelp.SetValue(2, 5, "04621166275011450138", cellstyle);
            excelhelp.SetValue(2, 6, "3%", cellstyle);
            excelhelp.SetValue(2, 7, "3.00", cellstyle);
            excelhelp.SetValue(2, 8, "103.00", cellstyle);
            excelhelp.SetValue(2, 9, "飞鱼软件工作室", cellstyle);
            excelhelp.SetValue(2, 10, "记1907003", cellstyle);
            excelhelp.SetValue(2, 11, "关羽", cellstyle);
            excelhelp.SetValue(2, 12, "1901021", cellstyle);
            excelhelp.SetValue(2, 13, "服务部", cellstyle);
            excelhelp.SetValue(2, 14, "招待费", cellstyle);
            excelhelp.SetValue(2, 15, "导入模板测试项目", cellstyle);
            excelhelp.SetValue(2, 16, "已查验", cellstyle);
            // The note starts with the same marker the importer tests in the first column, so this
            // row is skipped when the template is imported back.
            excelhelp.SetValue(4, 0, "说明：\r\n1、“发票类型、发票号码、发票金额、开票日期、校验码、报销人员、报销人工号、是否查验”为必填项，其它项选填；\r\n" +
                "2、表头顺序不可更改。3、“是否查验” ", cellstyle);
            try
            {
                string excelName = "发票数据导入模板.xls";
                // The file name is appended to the chosen folder with a backslash; a false return
                // from ExportToExcel shows no message.
                if (excelhelp.ExportToExcel(savePath+"\\"+excelName))
                {
                    MessageBox.Show("发票数据导入模板下载成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception err)
            {
                // Save failures are reported here, and the helper is disposed afterwards on both
                // paths.
                MessageBox.Show("发票数据导入模板下载失败\r\n" + err.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            excelhelp.Dispose();
        }
        #endregion

        /// <summary>
        /// Disposes the designer component container when called from Dispose, then lets the base
        /// form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
