/*
 * Main window of an invoice entry and printing tool. It reads and writes length-prefixed strings
 * in a hardware key and stores values in the current user's registry. It also extracts PDF text,
 * decodes barcode images, sends mail over SMTP and queries invoice records through AccessHelp on a
 * background worker. Static fields such as DevicePath, the database names, the key flags and
 * opUserMsg are shared state that other code sets and reads. The database paths are built from the
 * static names when a Form1 is constructed, so those names must be set before that.
 */
namespace EleInvoicePrint
{
    using AccessHelper;
    using Microsoft.Win32;
    using NomalEleInvoiceManage;
    using SoftKeyYT88Helper;
    using Spire.Pdf;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Net.Mail;
    using System.Text;
    using System.Windows.Forms;
    using Utility.GetNetTime;
    using ZXing;

    public partial class Form1 : Form
    {
        public static bool fExistAuthMsg;        //加密锁中是否存在授权信息
        public static KEY_TYPE KeyType;          //加密狗类型
        public static bool fKeyValid;            //加密锁是否合法
        /// <summary>
        /// Runs the record query off the UI thread. button21_Click does not start it while IsBusy,
        /// so only one query runs at a time.
        /// </summary>
        private BackgroundWorker QueryInvoiceInfoFromDbBgWorker;
        private AccessHelp myAccessHelp;
        private Form2 form2;
        private IContainer components;
        private PrintDocument printDocument1;
        private Panel panel1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripProgressBar toolStripProgressBar1;
        private Panel panel6;
        private Timer timer1;
        private Timer timer2;
        private TabControl tabControl1;
        private TabPage tabPage7;
        private Panel panel10;
        private GroupBox groupBox13;
        private Label label56;
        private CheckBox checkBox2;
        private TextBox textBox28;
        private TextBox textBox27;
        private Label label40;
        private Button button35;
        private Label label55;
        private Label label54;
        private Label label39;
        private TabPage tabPage4;
        private Panel panel4;
        private Button button9;
        private Button button34;
        private Button button2;
        private LinkLabel linkLabel1;
        private GroupBox groupBox7;
        private Label label32;
        private TextBox textBox1;
        private ComboBox comboBox8;
        private GroupBox groupBox5;
        private CheckBox checkBox1;
        private ComboBox comboBox6;
        private TextBox textBox19;
        private ComboBox comboBox9;
        private ComboBox comboBox7;
        private ComboBox comboBox5;
        private TextBox textBox23;
        private TextBox textBox22;
        private TextBox textBox21;
        private TextBox textBox18;
        private TextBox textBox17;
        private TextBox textBox15;
        private TextBox textBox14;
        private TextBox textBox13;
        private DateTimePicker dateTimePicker2;
        private TextBox textBox5;
        private Label label18;
        private Label label24;
        private Label label34;
        private Label label30;
        private Label label31;
        private Label label28;
        private Label label29;
        private Label label27;
        private Label label26;
        private Label label25;
        private Label label23;
        private Label label10;
        private Label label3;
        private Label label17;
        private Label label13;
        private TextBox textBox4;
        private Label label33;
        private TabPage tabPage1;
        private Panel panel7;
        private Panel panel9;
        private DataGridView dataGridView1;
        private GroupBox groupBox11;
        private TextBox textBox9;
        private DateTimePicker dateTimePicker1;
        private Button button24;
        private Button button22;
        private Button button21;
        private Label label51;
        private Label label22;
        private Label label50;
        private Label label21;
        private Label label20;
        private Label label19;
        private TextBox textBox34;
        private TextBox textBox12;
        private TextBox textBox30;
        private TabPage tabPage5;
        private Panel panel5;
        private TabControl tabControl2;
        private TabPage tabPage10;
        private Panel panel8;
        private Label label53;
        private Label label45;
        private TextBox textBox32;
        private TextBox textBox31;
        private Label label44;
        private TextBox textBox29;
        private Label label43;
        private Label label41;
        private Button button36;
        private Label label48;
        private Label label42;
        private TabPage tabPage11;
        private Panel panel12;
        private Panel panel13;
        private DataGridView dataGridView3;
        private GroupBox groupBox14;
        private CheckBox checkBox4;
        private TextBox textBox36;
        private TextBox textBox35;
        private Button button38;
        private Button button37;
        private Button button39;
        private CheckBox checkBox6;
        private TextBox textBox33;
        private CheckBox checkBox3;
        private Button button42;
        private CheckBox checkBox5;
        private Label label47;
        private Label label52;
        private Label label46;
        private Label label49;
        private TabPage tabPage8;
        private Panel panel11;
        private DataGridView dataGridView2;
        private Panel panel2;
        private Label label38;
        private Label label37;
        private Label label36;
        private Label label35;
        private Button button30;
        private Button button31;
        private Button button32;
        private Button button29;
        private Button button28;
        private Button button33;
        private TextBox textBox25;
        private TextBox textBox24;
        private TextBox textBox20;
        private TabPage tabPage9;
        private GroupBox groupBox2;
        private Button button27;
        private Button button8;
        private ListBox listBox3;
        private TextBox textBox16;
        private TabPage tabPage3;
        private Panel panel3;
        private GroupBox groupBox10;
        private TextBox textBox6;
        private Label label11;
        private TextBox textBox8;
        private Label label16;
        private TextBox textBox7;
        private Button button20;
        private Label label15;
        private Button button16;
        private Button button17;
        private Button button18;
        private Button button19;
        private GroupBox groupBox9;
        private TextBox textBox3;
        private Label label2;
        private TextBox textBox2;
        private Label label1;
        private Button button3;
        private Button button6;
        private Button button5;
        private Button button4;
        private GroupBox groupBox6;
        private Button button25;
        private Button button26;
        private TextBox textBox11;
        private DateTimePicker dateTimePicker3;
        private Label label58;
        private TextBox textBox38;
        private Button button41;
        private Label label57;
        private TextBox textBox37;
        private GroupBox groupBox12;
        private Button button23;
        private Button button43;
        private ListBox listBox4;
        private TextBox textBox39;
        private ComboBox comboBox10;
        private ComboBox comboBox11;
        private ComboBox comboBox12;
        private Label label59;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private Button button44;
        private LinkLabel linkLabel2;
        private TabPage tabPage2;
        private Panel panel14;
        private GroupBox groupBox15;
        private TextBox textBox10;
        private TextBox textBox26;
        private Label label61;
        private Button button46;
        private Label label64;
        private TextBox textBox40;
        private Label label62;
        private Label label60;
        private GroupBox groupBox17;
        private Label label63;
        private TextBox textBox43;
        private GroupBox groupBox16;
        private Label label65;
        private LinkLabel linkLabel3;
        private GroupBox groupBox18;
        private PictureBox pictureBox1;
        private Button button45;
        private Button button47;
        private Label label66;
        private PictureBox pictureBox2;
        private Label label67;
        private LinkLabel linkLabel4;
        private Label label68;
        private PictureBox pictureBox3;
        private Label label71;
        private Label label70;
        private GroupBox groupBox20;
        private CheckBox checkBox16;
        private CheckBox checkBox15;
        private CheckBox checkBox14;
        private GroupBox groupBox19;
        private Label label72;
        private CheckBox checkBox13;
        private CheckBox checkBox12;
        private CheckBox checkBox11;
        private CheckBox checkBox10;
        private CheckBox checkBox9;
        private CheckBox checkBox8;
        private CheckBox checkBox7;
        private StatusStrip statusStrip1;
        private Label label74;
        private Label label73;
        private Label label75;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private Label label76;
        private Button button48;
        private Button button40;
        private Button button50;
        private Timer timer3;
        private Button button51;
        private Button button49;
        private TextBox textBox41;
        private Label label4;
        private TextBox textBox42;
        private Label label5;
        /// <summary>
        /// Device path passed to every mSoftkey read and write in readstringex and writeData.
        /// </summary>
        public static string DevicePath;
        /// <summary>
        /// Holds a file name only. RecordDbFullName prefixes it with the application base directory
        /// when a Form1 is created.
        /// </summary>
        public static string RecordDbName;
        public static string SoftwareConfDbName;

        /// <summary>
        /// Reads a string stored as one length byte at addr, followed by its characters from
        /// addr+1. The length byte tells YReadString how many characters to read. For example, a
        /// length byte of 12 at addr 0 reads 12 characters starting at unit 1. If the length read
        /// fails, the return code is shown and returned and outdata is left untouched. If the
        /// string read fails, the code is shown, str is still assigned to outdata, and the nonzero
        /// code is returned.
        /// </summary>
        private int readstringex(ref string outdata, short addr, string H_KEY, string L_KEY)  //从加密锁addr单元里读出实际长度
        {
            int iRet = 0;
            byte Data = 0;
            string str = "";
            //先读出实际长度
            iRet = mSoftkey.YRead(ref Data, addr, H_KEY, L_KEY, DevicePath);
            if (iRet != 0)
            {
                MessageBox.Show("未能将数据从加密锁EPROM中读出，原因请参看返回码：" + iRet.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return iRet;
            }
            iRet = mSoftkey.YReadString(ref str, (short)(addr + 1), Data, H_KEY, L_KEY, DevicePath);  //读入数据
            if (iRet != 0)
            {
                MessageBox.Show("未能将数据从加密锁EPROM中读出，原因请参看返回码：" + iRet.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            outdata = str.ToString();    //数据读入成功
            return iRet;
        }

        /// <summary>
        /// Mirror of readstringex. It writes the characters from addr+1 first and then their byte
        /// length at addr, so a length appears only after the text it describes. The length from
        /// lstrlenA is cast to byte, so the layout only holds lengths up to 255. For example, "ABC"
        /// at addr 10 puts the characters at 11 onward and the value 3 at 10. A failed text write
        /// is shown and its code returned. A failed length write is shown, and the method then
        /// returns 0.
        /// </summary>
        private int writeData(string indata, int addr, string H_KEY, string L_KEY) //将数据写入addr开始的存储单元附里
        {
            //先将数据写入加密锁
            int iRet = (byte)mSoftkey.YWriteString(indata, addr + 1, H_KEY, L_KEY, DevicePath);
            if (iRet != 0)
            {
                MessageBox.Show("未能将数据写入到加密锁EPROM中，原因请参看返回码：" + iRet.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return iRet;
            }
            byte credit = (byte)SoftKeyYT88.lstrlenA(indata);
            //再写入数据长度
            iRet = mSoftkey.YWrite(credit, addr, H_KEY, L_KEY, DevicePath);
            if (iRet != 0)
            {
                MessageBox.Show("未能将数据写入到加密锁EPROM中，原因请参看返回码：" + iRet.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return 0;
        }

        /// <summary>
        /// Returns defaultValue when intStr is null, empty, non-numeric or outside the int range,
        /// because TryParse fails for all of these. For example, "42" gives 42 and "4x" gives the
        /// default.
        /// </summary>
        public static int ParseInt(string intStr, int defaultValue = 0)
        {
            int returnValue;
            if (int.TryParse(intStr, out returnValue))
            {
                return returnValue;
            }
            return defaultValue;
        }

        /// <summary>
        /// Returns the text between the first FirstStr and the next SecondStr after it, or empty
        /// when either marker is missing. It also returns empty up front whenever SecondStr occurs
        /// inside FirstStr. Example: TxtStr "a[xy]b" with FirstStr "[" and SecondStr "]" gives
        /// FirstIndex 1 and SecondIndex 4, so Substring(2, 2) returns "xy".
        /// </summary>
        private string GetStr(string TxtStr, string FirstStr, string SecondStr)
        {
            //IndexOf(子串,int,开始位置<<0开始>>);
            //判断头部标识是否存在
            if (FirstStr.IndexOf(SecondStr, 0) != -1)
            {
                return "";
            }
            int FirstIndex = TxtStr.IndexOf(FirstStr, 0);   //找出头部标记的位置
            // When FirstStr is absent, FirstIndex is -1 and this search starts at 0. The check
            // below then returns empty anyway.
            int SecondIndex = TxtStr.IndexOf(SecondStr, FirstIndex + 1);   //找出尾部标记的位置
            //判断头部尾部位置是否存在
            if (FirstIndex == -1 || SecondIndex == -1)
            {
                return "";
            }
            return TxtStr.Substring(FirstIndex + FirstStr.Length, SecondIndex - FirstIndex - FirstStr.Length);
        }

        /// <summary>
        /// Takes the text that follows the first FirstStr. GetLen acts as an end position in
        /// TxtStr, not a count: the substring length is GetLen minus the marker's index and length.
        /// Example: TxtStr "No:12345" with FirstStr "No:" and GetLen 8 gives FirstIndex 0, so
        /// Substring(3, 5) returns "12345". Returns empty when the marker is absent.
        /// </summary>
        private string GetStrByLen(string TxtStr, string FirstStr, int GetLen)
        {
            int FirstIndex = TxtStr.IndexOf(FirstStr, 0);   //找出头部标记的位置
            //判断头部尾部位置是否存在
            if (FirstIndex == -1)
            {
                return "";
            }
            return TxtStr.Substring(FirstIndex + FirstStr.Length, GetLen - FirstIndex - FirstStr.Length);

        }

        /// <summary>
        /// Keeps the last num characters. Strings no longer than num are returned unchanged. For
        /// example, "1234567890" with num 8 starts at index 2 and gives "34567890".
        /// </summary>
        public string GetLastStr(string str, int num)
        {
            int iIndex = 0;
            if (str.Length > num)
            {
                iIndex = str.Length - num;
                str = str.Substring(iIndex, num);
            }
            return str;
        }

        /// <summary>
        /// Writes one value under HKEY_CURRENT_USER\path, creating the key when OpenSubKey returns
        /// null. With fIsNum the string is stored as a DWORD, so SetValue must be able to convert
        /// it to a number. Otherwise it is stored as a string. Any exception, including a failed
        /// conversion or denied access, is shown in a message box and reported as false.
        /// </summary>
        public bool ModifyReg(string path, string name, string vale, bool fIsNum = false)  //修改注册表
        {
            try
            {
                RegistryKey hkml = Registry.CurrentUser;
                RegistryKey software = hkml.OpenSubKey(path, true);
                if (software == null)
                {
                    software = hkml.CreateSubKey(path);
                }
                software.GetValueNames();
                if (fIsNum)
                {
                    software.SetValue(name, vale, RegistryValueKind.DWord);
                }
                else
                {
                    software.SetValue(name, vale, RegistryValueKind.String);
                }
                hkml.Close();
                software.Close();
                return true;
            }
            catch (Exception err)  //异常处理
            {
                MessageBox.Show("软件获取运行权限失败!\r\n" + err.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Returns the named value under HKEY_CURRENT_USER\path as a string. The result is empty
        /// when the key or the name is absent, and null after an exception has been shown, so
        /// callers must handle both empty and null. The name is matched exactly and
        /// case-sensitively against GetValueNames.
        /// </summary>
        public string ReadReg(string path, string name) //读取注册表
        {
            try
            {
                RegistryKey hkml = Registry.CurrentUser;
                RegistryKey software = hkml.OpenSubKey(path, true);
                if (software == null)
                {
                    return string.Empty;
                }
                string[] v = software.GetValueNames();
                bool isExist = false;
                foreach (string key in v)
                {
                    if (key == name)
                    {
                        isExist = true;
                    }
                }
                string val = string.Empty;
                if (isExist)
                {
                    val = software.GetValue(name).ToString();
                }
                hkml.Close();
                software.Close();
                return val;
            }
            catch (Exception err)  //异常处理
            {
                MessageBox.Show("软件获取运行权限失败!\r\n" + err.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }

        /// <summary>
        /// Tries three network time sources on GetNetTimeHelper in turn: getWebTime, then
        /// DataStandardTime, then GetNetDateTime. Results from the first two are formatted with the
        /// current culture's full date/time pattern "F". The third source's string is returned as
        /// that method gives it, so the format depends on which source answered.
        /// </summary>
        public static string getNetTimeUser()    //网络时间
        {
            string theDateTime = string.Empty;
            GetNetTimeHelper getNetTimeHelper = new GetNetTimeHelper();
            DateTime? dateTimeSql = getNetTimeHelper.getWebTime();
            if (dateTimeSql != null)
            {
                theDateTime = (dateTimeSql != null) ? ((DateTime)dateTimeSql).ToString("F") : null;
            }
            else
            {
                DateTime? dateTimeGNTime = getNetTimeHelper.DataStandardTime();
                if (dateTimeGNTime != null)
                {
                    theDateTime = (dateTimeGNTime != null) ? ((DateTime)dateTimeGNTime).ToString("F") : null;
                }
                else
                {
                    theDateTime = getNetTimeHelper.GetNetDateTime();
                }
            }
            return theDateTime;
        }

        /// <summary>
        /// Shows a folder picker and returns SelectedPath whatever the dialog result. On cancel the
        /// caller gets whatever path the dialog already held, which is empty unless one was set.
        /// </summary>
        private string SelectPath(string desc)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog
            {
                Description = desc
            };
            folderBrowserDialog.ShowDialog();
            return folderBrowserDialog.SelectedPath;
        }

        /// <summary>
        /// Returns the chosen file, or empty when the dialog is not confirmed with OK.
        /// </summary>
        private string SelectFile(string desc)
        {
            OpenFileDialog openFileDlg = new OpenFileDialog();
            openFileDlg.Multiselect = false;
            openFileDlg.Title = desc;
            openFileDlg.Filter = "所有文件(*.*)|*.*";
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {

                return openFileDlg.FileName;
            }
            return string.Empty;
        }

        /// <summary>
        /// Appends content plus a line break, creating an empty file first when none exists.
        /// </summary>
        public static void AppendNewData2TxtFile(string FileName, string content)
        {
            if (!File.Exists(FileName))
            {
                FileInfo f = new FileInfo(FileName);
                f.Create().Close();
            }
            StreamWriter fs = File.AppendText(FileName);
            fs.WriteLine(content);
            fs.Flush();
            fs.Close();
        }

        /// <summary>
        /// Truncates an existing file to zero length and does not create a missing one.
        /// </summary>
        public void ClearFileContent(string FileName)
        {
            if (File.Exists(FileName))
            {
                FileStream fs = File.Open(FileName, FileMode.OpenOrCreate, FileAccess.Write);
                fs.Seek(0L, SeekOrigin.Begin);
                fs.SetLength(0L);
                fs.Close();
            }
        }

        /// <summary>
        /// Counts files directly in dir, not in subfolders, whose extension matches ext ignoring
        /// case. ext must include the dot, as FileInfo.Extension does; for example, ".pdf" matches
        /// a.PDF. An empty dir returns 0, while a directory that does not exist makes GetFiles
        /// throw.
        /// </summary>
        public static int GetFilesCount(string dir, string ext)
        {
            if (dir.Equals(string.Empty))
            {
                return 0;
            }
            int iFind = 0;
            DirectoryInfo folder = new DirectoryInfo(dir);
            foreach (FileInfo file in folder.GetFiles())
            {
                if (file.Extension.ToUpper() == ext.ToUpper())
                {
                    iFind++;
                }
            }
            return iFind;
        }

        /// <summary>
        /// Concatenates the text Spire.Pdf extracts from each page in page order, with no separator
        /// between pages. The document is disposed in finally even when loading or extraction
        /// throws, and that exception then reaches the caller.
        /// </summary>
        private string getPdfFullContent(string pdfFile)
        {


            PdfDocument doc = new PdfDocument();
            StringBuilder builder = new StringBuilder();
            try
            {
                doc.LoadFromFile(pdfFile);
                foreach (PdfPageBase page in doc.Pages)
                {
                    builder.Append(page.ExtractText());
                }
            }
            finally
            {
                doc.Dispose();
            }
            return builder.ToString();
        }

        /// <summary>
        /// Decodes one barcode from an image stream with ZXing, reading text as UTF-8, and returns
        /// empty when nothing is found. The bitmap is disposed before the result is read. The
        /// stream is not closed here and stays with the caller.
        /// </summary>
        private string ReadQRCode(Stream stream)
        {
            BarcodeReader reader = new BarcodeReader();
            reader.Options.CharacterSet = "UTF-8";
            Bitmap image = new Bitmap(stream);
            Result result = reader.Decode(image);
            image.Dispose();
            if (result != null)
            {
                return result.Text;
            }
            return "";
        }

        //发送邮件
        private static void SendMail(MailMsgClass MailMsg)
        {
            // Picks the SMTP host from the sender's address and sends nothing for any other
            // domain. The sender's address and password are used to log in, with default
            // credentials switched off. Success and failure are both reported only in message
            // boxes, so callers get neither a return value nor an exception.
            try
            {
                using (SmtpClient smtp = new SmtpClient())   //根据你发送Email的Email服务器的配置 配置SmtpClient    
                {
                    // Contains matches the domain text anywhere in the address, not only at its
                    // end.
                    if (MailMsg.fromEmail.Contains("@qq.com"))
                    {
                        smtp.Host = "smtp.qq.com";                                 //指定SMTP服务器 qq邮箱
                    }
                    else if (MailMsg.fromEmail.Contains("@163.com"))
                    {
                        smtp.Host = "smtp.163.com";                                  //163邮箱
                    }
                    else
                    {
                        MessageBox.Show("目前仅支持QQ和163邮箱！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                    smtp.UseDefaultCredentials = false;
                    smtp.Credentials = new System.Net.NetworkCredential(MailMsg.fromEmail, MailMsg.fromEmailPwd);

                    MailMessage mail = new MailMessage();
                    mail.BodyEncoding = Encoding.UTF8;
                    // Asks the server for a delivery notice only when delivery fails.
                    mail.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;
                    mail.From = new MailAddress(MailMsg.fromEmail);
                    mail.To.Add(new MailAddress(MailMsg.toEmail));
                    mail.Subject = MailMsg.subject;
                    mail.Body = MailMsg.body;
                    smtp.Send(mail);

                    MessageBox.Show("邮件已发送！请登录您的邮箱查看！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Console.WriteLine("Succeed!");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
                MessageBox.Show("邮件发送失败！\r\n失败原因："+ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private string privatekey = "RSA_PRIVATE_KEY_PLACEHOLDER";
        private string publickey = "MIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQDLK6Hw+RE///HKM1zukQTao/ybdm7RpbQ2bvDTHtDWysx46vIC4wosNZwP3bmxEpzq8f6B3jZeqtcoxCWfVNi1S1FNjyKpC55xmjzrCTNUe9mSgKwyoGU/kHpR4FyXTgP02XkuDXXJrODlDQQg0UNrgbkA9BboLxdxkZLsp1tshQIDAQAB";

        /// <summary>
        /// Key helper shared by readstringex and writeData.
        /// </summary>
        SoftKeyYT88 mSoftkey = new SoftKeyYT88();
        public string DbPsw = "DB_PASSWORD_PLACEHOLDER";
        /// <summary>
        /// These initializers run when a Form1 is constructed, so the static names must be set
        /// before then. A null name leaves just the base directory.
        /// </summary>
        public string RecordDbFullName = AppDomain.CurrentDomain.BaseDirectory + RecordDbName;
        public string SoftwareConfDbFullName = AppDomain.CurrentDomain.BaseDirectory + SoftwareConfDbName;
        public string cfgFilePath = AppDomain.CurrentDomain.BaseDirectory + "cfg/";
        public string bakupPath = AppDomain.CurrentDomain.BaseDirectory + "\\bakup";

        /// <summary>
        /// Only builds the designer controls; the field initializers above have already run by this
        /// point.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The signed-in user and the rights read from userMsg at login.
        /// </summary>
        public static class opUserMsg
        {
            public static string name;
            public static string id;
            public static bool fbxrManagePermission;
            public static bool fmanInputPermission;
            public static bool frecDelPermission;
            public static bool fscanInputPermission;
        }

        private string RegPath = "Software\\EleInvoicePrint";         //试用期记录
        private string RegPathBak = "Software\\EleInvoicePrintBak";   //试用期记录的备份
        private string pjflCfgFile = AppDomain.CurrentDomain.BaseDirectory + "cfg/pjfl.txt";  //票据分类
        private string bxbmCfgFile = AppDomain.CurrentDomain.BaseDirectory + "cfg/bxbm.txt";  //报销部门
        private string RepeatFiles = AppDomain.CurrentDomain.BaseDirectory + "cfg/RepeatFiles.txt";
        private string CanNotRecognizeFile = AppDomain.CurrentDomain.BaseDirectory + "cfg/CanNotRecognizeFile.txt";
        private string keyid = string.Empty;              //加密锁ID
        private string UsbKeyValidFlag = "USBKEY";        //加密锁授权信息的标识
        private string PcCpuValidFlag = "PCCPU";          //电脑硬件授权信息的标识

        /// <summary>
        /// Saves the chosen input method and opens the invoice form for it.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stops the timer first so each start yields a single tick. The combo text is mapped
            // to manInput, scanInput or rdPdf and saved as FucSel. Any other text returns early
            // and leaves groupBox5 as it was.
            timer1.Stop();
            timer1.Enabled = false;
            string fucSel = string.Empty;
            if (comboBox8.Text.Trim().Equals("手工录入"))
            {
                fucSel = "manInput";
            }
            else if (comboBox8.Text.Trim().Equals("扫描录入"))
            {
                fucSel = "scanInput";
            }
            else if (comboBox8.Text.Trim().Equals("PDF读取"))
            {
                fucSel = "rdPdf";
            }
            if (fucSel.Equals(string.Empty))
            {
                return;
            }
            SystemConfigHelper.WriteConfigData("FucSel", fucSel);
            groupBox5.Enabled = true;
            // The scan box and button34 are enabled only for scanInput and button48 only for
            // rdPdf. The scan box gets focus when shown.
            textBox1.Visible = fucSel.Equals("scanInput");
            button34.Enabled = fucSel.Equals("scanInput");
            button48.Enabled = fucSel.Equals("rdPdf");
            if (textBox1.Visible)
            {
                textBox1.Focus();
            }
        }

        //查询发票记录
        private void button21_Click(object sender, EventArgs e)
        {
            // Ignores the click while a query is still running, because RunWorkerAsync throws when
            // the worker is busy.
            if (QueryInvoiceInfoFromDbBgWorker.IsBusy)
            {
                return;
            }
            // fphm, bxrm, pzh and bxbm are matched exactly and lrrq fuzzily. How empty values are
            // treated is decided by MultCondGetTabRecord.
            AccessMultItems[] conditions = new AccessMultItems[]
            {
                new AccessMultItems { name = "fphm", val = textBox34.Text.Trim(), fFuzzyQuery = false },
                new AccessMultItems { name = "bxrm", val = textBox12.Text.Trim(), fFuzzyQuery = false },
                new AccessMultItems { name = "pzh", val = textBox30.Text.Trim(), fFuzzyQuery = false },
                new AccessMultItems { name = "bxbm", val = comboBox10.Text.Trim(), fFuzzyQuery = false },
                new AccessMultItems { name = "lrrq", val = textBox11.Text.Trim(), fFuzzyQuery = true }
            };
            // The progress bar stays visible until the completion handler hides it, including
            // after an error.
            toolStripProgressBar1.Visible = true;
            QueryInvoiceInfoFromDbBgWorker.RunWorkerAsync(conditions);
        }

        /// <summary>
        /// Runs on a worker thread, so it creates its own AccessHelp and touches no controls. The
        /// DataSet goes back through e.Result, and any exception comes back as e.Error.
        /// </summary>
        private void QueryInvoiceInfoFromDbBgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = new AccessHelp().MultCondGetTabRecord(RecordDbFullName, DbPsw, "record", (AccessMultItems[])e.Argument);
        }

        /// <summary>
        /// Runs on the UI thread after DoWork. It binds the first table to the grid and renames
        /// columns by position, so the headers are right only while the query returns columns in
        /// this order. The loop stops at whichever of headers or columns is shorter. For example,
        /// 37 rows sets the status text to 查询到37条记录.
        /// </summary>
        private void QueryInvoiceInfoFromDbBgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            toolStripProgressBar1.Visible = false;
            if (e.Error != null)
            {
                MessageBox.Show("查询异常！\r\n" + e.Error.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string[] headers = { "录入日期", "发票类型", "发票代码", "发票号码", "发票金额", "开票日期", "校验码", "税率", "税额", "价税合计",
                "销方名称", "凭证号", "报销人员", "报销人工号", "报销部门", "票据分类", "备注", "录入人员", "录入方式", "是否查验" };
            System.Data.DataTable table = ((System.Data.DataSet)e.Result).Tables[0];
            dataGridView1.DataSource = table;
            for (int i = 0; i < headers.Length && i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].HeaderText = headers[i];
            }
            toolStripStatusLabel5.Text = "查询到" + table.Rows.Count + "条记录";
        }
    }

    /// <summary>
    /// Type of the static Form1.KeyType.
    /// </summary>
    public enum KEY_TYPE
    {
        PC_HW,      //电脑硬件信息授权（默认）
        USB_KEY     //加密锁授权
    }

    /// <summary>
    /// The invoice that Form2 verifies online.
    /// </summary>
    public static class QueryParas
    {
        public static string fpdm;
        public static string fphm;
        public static string kprq;
        public static string jym;
    }

    /// <summary>
    /// Plain holder passed to SendMail. fromEmail selects the SMTP host and, together with
    /// fromEmailPwd, provides the login.
    /// </summary>
    public class MailMsgClass
    {
        public string fromEmail;
        public string toEmail;
        public string fromEmailPwd;
        public string subject;
        public string body;
    }
}
