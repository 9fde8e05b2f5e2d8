/*
 * Checks the invoice held in QueryParas against a remote verification service, reads its reply as
 * key=value lines, and puts the tax rate, tax amount, total and seller name into the static
 * getParaFromWeb fields, with VerifyOk marking success. Each time the form becomes visible, and
 * again at the start of each check, VerifyOk is cleared, so an earlier success never counts for a
 * new attempt. When a non-modal instance is closed by the user, it is hidden instead, so the form
 * and its results stay available.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using EleInvoicePrint;

namespace NomalEleInvoiceManage
{
    /// <summary>
    /// Checks one invoice (QueryParas) with the verification service at the setting VerifyUrl.
    /// The results stay in getParaFromWeb for Form1 to copy once this form is hidden.
    /// </summary>
    public class Form2 : Form
    {
        /// <summary>
        /// These static fields are shared by every instance. The string fields are written only on
        /// success and are not cleared after a failure, so only VerifyOk tells whether they belong
        /// to the current check.
        /// </summary>
        public static class getParaFromWeb
        {
            public static bool VerifyOk;
            public static string sl_dzfp;
            public static string jshjxx_dzfp;
            public static string se_dzfp;
            public static string xfmc_dzfp;
        }

        private Label label1;
        private Button button1;
        private TextBox textBox1;

        public Form2()
        {
            label1 = new Label();
            button1 = new Button();
            textBox1 = new TextBox();
            SuspendLayout();
            label1.Location = new System.Drawing.Point(12, 12);
            label1.Size = new System.Drawing.Size(460, 60);
            button1.Location = new System.Drawing.Point(12, 80);
            button1.Size = new System.Drawing.Size(75, 25);
            button1.Text = "查验";
            button1.Click += new EventHandler(button1_Click);
            textBox1.Location = new System.Drawing.Point(12, 115);
            textBox1.Size = new System.Drawing.Size(460, 120);
            textBox1.Multiline = true;
            textBox1.ReadOnly = true;
            ClientSize = new System.Drawing.Size(484, 250);
            Controls.Add(label1);
            Controls.Add(button1);
            Controls.Add(textBox1);
            StartPosition = FormStartPosition.CenterParent;
            Text = "发票查验";
            FormClosing += new FormClosingEventHandler(Form2_FormClosing);
            VisibleChanged += new EventHandler(Form2_VisibleChanged);
            ResumeLayout(false);
        }

        // Form1 shows the same form again for the next invoice: each showing starts a new check.
        private void Form2_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged is also raised when the form is hidden; this guard keeps a hide from
            // clearing VerifyOk and the result text before Form1 reads them.
            if (Visible)
            {
                getParaFromWeb.VerifyOk = false;
                label1.Text = "发票代码：" + QueryParas.fpdm + "\r\n发票号码：" + QueryParas.fphm + "\r\n开票日期：" + QueryParas.kprq + "\r\n校验码后六位：" + QueryParas.jym;
                textBox1.Text = "";
            }
        }

        //查验
        private void button1_Click(object sender, EventArgs e)
        {
            getParaFromWeb.VerifyOk = false;
            try
            {
                // Uri.EscapeDataString throws on a null argument, so an unset QueryParas field
                // ends up in the catch block as a connection failure.
                string url = SystemConfigHelper.GetConfigData("VerifyUrl", string.Empty) + "?fpdm=" + Uri.EscapeDataString(QueryParas.fpdm) +
                    "&fphm=" + Uri.EscapeDataString(QueryParas.fphm) + "&kprq=" + Uri.EscapeDataString(QueryParas.kprq) + "&jym=" + Uri.EscapeDataString(QueryParas.jym);
                Dictionary<string, string> answer = new Dictionary<string, string>();
                using (WebResponse response = WebRequest.Create(url).GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // The split is at the first '=', so "msg=a=b" gives key "msg" and value
                        // "a=b". Lines with no '=' or an empty key (m <= 0) are skipped, and a
                        // repeated key keeps its last value.
                        int m = line.IndexOf('=');
                        if (m > 0)
                        {
                            answer[line.Substring(0, m).Trim()] = line.Substring(m + 1).Trim();
                        }
                    }
                }
                string result;
                answer.TryGetValue("result", out result);
                // The comparison is case-sensitive; a missing "result" key leaves null and takes
                // the failure branch.
                if ("ok".Equals(result))
                {
                    // The indexer throws KeyNotFoundException if a field is missing, which the
                    // catch reports; VerifyOk is set only after all four reads, so it stays false,
                    // although fields read before the missing one are already overwritten.
                    getParaFromWeb.sl_dzfp = answer["sl"];
                    getParaFromWeb.se_dzfp = answer["se"];
                    getParaFromWeb.jshjxx_dzfp = answer["jshj"];
                    getParaFromWeb.xfmc_dzfp = answer["xfmc"];
                    getParaFromWeb.VerifyOk = true;
                    textBox1.Text = "查验成功！\r\n税率：" + getParaFromWeb.sl_dzfp + "\r\n税额：" + getParaFromWeb.se_dzfp +
                        "\r\n价税合计：" + getParaFromWeb.jshjxx_dzfp + "\r\n销方名称：" + getParaFromWeb.xfmc_dzfp;
                }
                else
                {
                    string msg;
                    answer.TryGetValue("msg", out msg);
                    textBox1.Text = "查验失败！\r\n" + msg;
                    MessageBox.Show(msg, "查验失败", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                textBox1.Text = "查验失败！\r\n" + ex.Message;
                MessageBox.Show("查验服务连接失败！\r\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Closing only hides the form, so Form1's timer3 can read the result. Shown with
        // ShowDialog it is only hidden anyway, and the close must go through: Mono enables Form1
        // again only when the dialog's FormClosed is raised.
        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close from code or system shutdown, or any close while shown modally, is let
            // through.
            if (e.CloseReason == CloseReason.UserClosing && !Modal)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
