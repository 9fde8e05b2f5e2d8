using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using EleInvoicePrint;

namespace Utility.GetNetTime
{
    /// <summary>
    /// Network time for the licence checks. The web page comes from the setting WebTimeUrl and
    /// the NTP server from NtpServer; each answer is null (or "") when unset or unreachable.
    /// </summary>
    public class GetNetTimeHelper
    {
        /// <summary>
        /// The Date header of the web page, as the server sends it; null on failure.
        /// </summary>
        private static string ReadDateHeader()
        {
            string url = SystemConfigHelper.GetConfigData("WebTimeUrl", string.Empty);
            if (url.Length == 0)
            {
                return null;
            }
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "HEAD";
                request.Timeout = 3000;
                using (WebResponse response = request.GetResponse())
                {
                    return response.Headers["Date"];
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public DateTime? getWebTime()
        {
            DateTime time;
            string date = ReadDateHeader();
            if (date != null && DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
            {
                return time;
            }
            return null;
        }

        /// <summary>
        /// Asks the NTP server (UDP port 123) and returns its transmit time as local time.
        /// </summary>
        public DateTime? DataStandardTime()
        {
            string server = SystemConfigHelper.GetConfigData("NtpServer", string.Empty);
            if (server.Length == 0)
            {
                return null;
            }
            try
            {
                byte[] ntpData = new byte[48];
                ntpData[0] = 0x1B; // LI = 0, version 3, mode 3 (client)
                using (UdpClient client = new UdpClient())
                {
                    client.Client.ReceiveTimeout = 3000;
                    client.Connect(server, 123);
                    client.Send(ntpData, ntpData.Length);
                    IPEndPoint remote = null;
                    ntpData = client.Receive(ref remote);
                }
                ulong seconds = (ulong)ntpData[40] << 24 | (ulong)ntpData[41] << 16 | (ulong)ntpData[42] << 8 | ntpData[43];
                ulong fraction = (ulong)ntpData[44] << 24 | (ulong)ntpData[45] << 16 | (ulong)ntpData[46] << 8 | ntpData[47];
                ulong milliseconds = seconds * 1000 + fraction * 1000 / 0x100000000UL;
                return new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(milliseconds).ToLocalTime();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The web page's Date header text unparsed, or "" on failure.
        /// </summary>
        public string GetNetDateTime()
        {
            return ReadDateHeader() ?? string.Empty;
        }
    }
}
