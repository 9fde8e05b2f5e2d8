/*
 * Checks the forgotten-password mail flow from start to finish. Admin binds an address, the send
 * button is tried with inputs that must each be refused without sending, and then a valid send
 * must leave a message in the local mail receiver's log. That message must be addressed to the
 * bound address and carry admin's password. The test fails at once when SMTPD_LOG is unset or
 * names no existing file.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace EleInvoicePrint.Tests
{
    public class MailTests
    {
        // What the local mail receiver prints (README, "Password recovery by mail").
        private static readonly string Log = Environment.GetEnvironmentVariable("SMTPD_LOG");

        /// <summary>
        /// Sets admin's address through the own-password form, retyping the old password, then
        /// signs out and follows the recovery link, which must open tabPage2, where the send form
        /// is.
        /// </summary>
        private static void Bind(App app, string email)
        {
            app.Login("001", "admin");
            app.Set("textBox29", "admin");
            app.Set("textBox43", email);
            app.Call("button36_Click");
            Assert.Equal("更改成功！\r\n", app.Last);
            app.Call("button40_Click");
            app.Call("linkLabel2_LinkClicked", new LinkLabelLinkClickedEventArgs(null));
            Assert.Same(app.Get<TabPage>("tabPage2"), app.Get<TabControl>("tabControl1").SelectedTab);
        }

        private static string Send(App app, string email, string password = "authcode")
        {
            // Fills the address and password boxes, presses send and returns the last message
            // shown.
            app.Set("textBox26", email);
            app.Set("textBox10", password);
            app.Call("button46_Click");
            return app.Last;
        }

        [Fact]
        public void ForgottenPasswordIsMailedToTheRegisteredQqAddressOnly()
        {
            Assert.True(Log != null && File.Exists(Log), "SMTPD_LOG must name the mail receiver's log");
            App.Reset();
            string before = File.ReadAllText(Log);
            App.Run(app =>
            {
                Bind(app, "boss@example.com");
                // Each refusal comes before any mail is sent: an unsupported domain, an
                // unregistered address, an address with no @ and a blank address. The log must be
                // unchanged afterwards.
                Assert.Equal("目前仅支持QQ和163邮箱！", Send(app, "boss@example.com"));
                Assert.Equal("此邮箱未在本系统中注册，请确认！", Send(app, "nobody@qq.com"));
                Assert.Equal("邮箱地址格式不对！", Send(app, "bossqq.com"));
                Assert.Equal("请输入用于接收密码的邮箱！", Send(app, " "));
                // An empty password is reported even though this address's domain is unsupported,
                // so the password check runs before the domain check.
                Assert.Equal("请输入邮箱密码！", Send(app, "boss@example.com", ""));
                Assert.Equal(before, File.ReadAllText(Log));

                Bind(app, "boss@qq.com");
                Assert.Equal("邮件已发送！请登录您的邮箱查看！", Send(app, "boss@qq.com"));
            });
            // Only the text appended since the test began is parsed. The headers end at the first
            // blank line, and the body runs up to the receiver's END MESSAGE marker.
            string mail = File.ReadAllText(Log).Substring(before.Length);
            int head = mail.IndexOf("\n\n");
            Assert.Contains("To: boss@qq.com", mail.Substring(0, head));
            string body = mail.Substring(head + 2, mail.IndexOf("------------ END MESSAGE") - head - 2);
            if (mail.Substring(0, head).Contains("Content-Transfer-Encoding: base64"))
            {
                // A base64 body is joined back into one line and decoded as UTF-8 before the
                // password text is searched.
                body = Encoding.UTF8.GetString(Convert.FromBase64String(body.Replace("\n", "")));
            }
            Assert.Contains("您的密码为：admin\r\n", body);
        }
    }
}
