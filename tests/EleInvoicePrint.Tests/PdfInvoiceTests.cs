/*
 * Builds PDF invoices with PdfPig and a ZXing QR image, then drives the app's PDF-reading button
 * against them and checks the ten invoice fields it fills. Pdf writes each file into App.Dir, Read
 * answers the file dialog through reflection and clicks button48, and Fields collects control
 * texts in a fixed order for comparison. The cases are a QR code with text, text only, a QR code
 * behind other images, a six-field QR text, a PDF with no invoice data and a file that is not a
 * PDF.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Writer;
using Xunit;
using ZXing;

namespace EleInvoicePrint.Tests
{
    public class PdfInvoiceTests
    {
        /// <summary>
        /// Reflection flags for private instance fields, used by Read to reach dialog controls that
        /// the dialog does not expose.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        // A one-page PDF with the lines printed from the top, and a QR code when qr is given.
        // With logos, a plain image comes before the QR code and a second page holds one too.
        private static string Pdf(string name, string qr, bool logos, params string[] lines)
        {
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            // The lines are Chinese, so a TrueType font is embedded from a fixed path, and the
            // test needs that font file to be present.
            PdfDocumentBuilder.AddedFont font = builder.AddTrueTypeFont(File.ReadAllBytes("/usr/share/fonts/truetype/arphic-gbsn00lp/gbsn00lp.ttf"));
            PdfPageBuilder page = builder.AddPage(PageSize.A4);
            for (int i = 0; i < lines.Length; i++)
            {
                page.AddText(lines[i], 10, new PdfPoint(40, 780 - 20 * i), font);
            }
            if (logos)
            {
                using (Bitmap image = new Bitmap(60, 60))
                using (MemoryStream png = new MemoryStream())
                {
                    Graphics.FromImage(image).Clear(Color.Red);
                    image.Save(png, ImageFormat.Png);
                    // The red square is added before the QR image, so the reader has to look past
                    // the first image on the page.
                    page.AddPng(png.ToArray(), new PdfRectangle(40, 40, 100, 100));
                    // A second page gets the same plain image, and the assertions expect the QR
                    // result from page one to survive that later image.
                    builder.AddPage(PageSize.A4).AddPng(png.ToArray(), new PdfRectangle(40, 40, 100, 100));
                }
            }
            if (qr != null)
            {
                using (MemoryStream png = new MemoryStream())
                {
                    // The QR text is rendered as a 120x120 PNG and placed at the top right in an
                    // 80-point square, beside the text lines.
                    new BarcodeWriter { Format = BarcodeFormat.QR_CODE, Options = { Width = 120, Height = 120 } }.Write(qr).Save(png, ImageFormat.Png);
                    page.AddPng(png.ToArray(), new PdfRectangle(450, 700, 530, 780));
                }
            }
            // The file is written under App.Dir, and its full path is what Read later types into
            // the dialog.
            File.WriteAllBytes(App.Dir + name, builder.Build());
            return App.Dir + name;
        }

        // Picks the file in the open dialog as a user would: types its path and clicks Open.
        private static void Read(App app, string path)
        {
            // OnDialog receives the shown dialog form, whose private owner field holds the
            // FileDialog; its private file-name box and Open button are reached by these exact
            // field names.
            app.OnDialog = f =>
            {
                object dialog = f.GetType().GetField("owner", Private).GetValue(f);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
            };
            // Messages is cleared first, so the assertions after each Read see only the messages
            // from that one open.
            app.Messages.Clear();
            app.Call("button48_Click");
        }

        /// <summary>
        /// The expected values show the order: invoice type, code, number, date, check code, tax
        /// rate, amount, tax, total and seller name.
        /// </summary>
        private static string[] Fields(App app)
        {
            return new[] { "comboBox5", "textBox5", "textBox13", "textBox21", "textBox23", "comboBox6", "textBox14", "textBox15", "textBox22", "textBox19" }
                .Select(app.Text).ToArray();
        }

        [Fact]
        public void PdfReadingFillsTheInvoiceFromQrCodeAndText()
        {
            App.Reset();
            string[] body = { "名 称： 北京购买方公司", "*餐饮服务*餐费 1 100.00 100.00 3% 3.00", "合 计 ￥100.00 ￥3.00",
                "价税合计（大写） 壹佰零叁圆整 （小写）￥103.00", "名 称： 北京某某餐饮有限公司 地址、电话：" };
            // The comma-separated QR text is expected to supply the code, number, amount, date and
            // check code from its third to seventh fields.
            string qr = "01,10,011001900111,12345678,100.00,20190123,12345678901234567890,8A2B,";
            string[] qrText = new[] { "北京增值税电子普通发票" }.Concat(body).ToArray();
            // The type drops the city prefix of the title line, and the seller is taken from the
            // second 名 称 line, not the buyer's line before it.
            string[] fromQr = { "增值税电子普通发票", "011001900111", "12345678", "20190123", "12345678901234567890", "3%", "100.00", "3.00", "103.00", "北京某某餐饮有限公司" };
            string qrPdf = Pdf("qr.pdf", qr, false, qrText);
            string logoPdf = Pdf("logo.pdf", qr, true, qrText);
            string sixPdf = Pdf("six.pdf", "01,10,011001900111,12345678,100.00,20190123", false, qrText);
            string textPdf = Pdf("text.pdf", null, false, new[] { "北京增值税专用发票", "发票代码： 1100182130", "发票号码： 00046704",
                "开票日期： 2018年01月23日", "校 验 码： 11111 22222 33333 44444" }.Concat(body).ToArray());
            string other = Pdf("other.pdf", null, false, "会议通知");
            // A plain text file with a .pdf name exercises the load-failure path.
            File.WriteAllText(App.Dir + "notpdf.pdf", "plain text");
            App.Run(app =>
            {
                app.Login("001", "admin");
                app.Get<ComboBox>("comboBox8").SelectedItem = "PDF读取";
                app.Call("comboBox8_DropDownClosed");
                // The drop-down change is given time to take effect before button48 is checked as
                // enabled.
                app.Pump(800);
                Assert.True(app.Get<Button>("button48").Enabled);

                Read(app, qrPdf);
                Assert.Empty(app.Messages);
                Assert.Equal(fromQr, Fields(app));

                Read(app, textPdf);
                Assert.Empty(app.Messages);
                // Without a QR code, the fields come from labelled lines: 2018年01月23日 becomes
                // 20180123, and the spaced check code is joined into 20 digits.
                Assert.Equal(new[] { "增值税专用发票", "1100182130", "00046704", "20180123", "11111222223333344444", "3%", "100.00", "3.00", "103.00", "北京某某餐饮有限公司" }, Fields(app));

                // The QR code is found behind another image, and a later page's image keeps it.
                Read(app, logoPdf);
                Assert.Empty(app.Messages);
                Assert.Equal(fromQr, Fields(app));
                // A QR text of six fields, as in the program's sample, has no check code.
                Read(app, sixPdf);
                Assert.Empty(app.Messages);
                // Only the first five fields are compared here.
                Assert.Equal(new[] { "增值税电子普通发票", "011001900111", "12345678", "20190123", "" }, Fields(app).Take(5));

                Read(app, other);
                Assert.StartsWith("读取发票信息失败！", app.Last);
                Read(app, App.Dir + "notpdf.pdf");
                Assert.StartsWith("加载PDF电子发票文件失败!", app.Last);
                // The code box is empty after the two failed reads, even though earlier reads had
                // filled it.
                Assert.Equal("", app.Text("textBox5"));
            });
        }
    }
}
