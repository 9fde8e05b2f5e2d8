// Stand-in for the national invoice verification platform, which cannot be reached from here.
// Usage: mono VerifyServer.exe <prefix, e.g. http://127.0.0.1:8731/verify/> <invoices.csv>
// The CSV holds one invoice a line: code, number, date, check code, rate, tax, total, seller.
// GET <prefix>?fpdm=..&fphm=..&kprq=..&jym=.. answers UTF-8 key=value lines: result=ok with
// sl, se, jshj, xfmc when code, number and date match and the check code ends with jym, else
// result=fail with msg.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace VerifyServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            string[][] invoices = File.ReadAllLines(args[1], Encoding.UTF8).Where(l => l.Trim() != "").Select(l => l.Split(',')).ToArray();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args[0]);
            listener.Start();
            Console.WriteLine("listening on " + args[0]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                var q = context.Request.QueryString;
                string[] inv = invoices.FirstOrDefault(i => i[0] == q["fpdm"] && i[1] == q["fphm"] && i[2] == q["kprq"]
                    && !string.IsNullOrEmpty(q["jym"]) && i[3].EndsWith(q["jym"]));
                string answer = inv != null
                    ? "result=ok\nsl=" + inv[4] + "\nse=" + inv[5] + "\njshj=" + inv[6] + "\nxfmc=" + inv[7] + "\n"
                    : "result=fail\nmsg=查无此票，请核对发票代码、号码、开票日期和校验码\n";
                byte[] body = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
    }
}
