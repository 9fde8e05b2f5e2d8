using System;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using AccessHelper;
using CommonHelper;



namespace EleInvoicePrint
{
    public partial class Form1 : Form
    {
       
        private void Form1_Load(object sender, EventArgs e)
        {          
            bool fChange = false;
            toolStripProgressBar1.Visible = false;
            label55.Text = string.Empty;
            opUserMsg.name = string.Empty;
            opUserMsg.id = string.Empty;
            opUserMsg.fbxrManagePermission = false;
            opUserMsg.fmanInputPermission = false;
            opUserMsg.frecDelPermission = false;
            opUserMsg.fscanInputPermission = false;
            toolStripStatusLabel3.Text = "未登录";
            fKeyValid = false;
            tabPage3.Parent = null;//使用期到此则隐藏系统设置模块        
            tabPage1.Parent = null;//查询记录，登录后显示
            tabPage4.Parent = null;//开始录入，登录后显示
            tabPage5.Parent = null;//信息管理，登录后显示
            tabPage2.Parent = null;//找回密码，单击“忘记密码？”后显示

            linkLabel1.Text = "官网|其他资源|根证书安装";
            linkLabel1.Links.Add(0, 2, "http://www.invoice-tool.example");
            linkLabel1.Links.Add(3, 4, "https://code.example/tools");
            linkLabel1.Links.Add(8, 5, "https://inv-veri.chinatax.gov.cn/zdaz.html");

            button45_Click(null, null); //刷新联系我们的二维码

            string mUrl = "http://wpa.qq.com/msgrd?v=3&uin=10000001&site=qq&menu=yes";

            pictureBox3.Image = DemoQrCode.BarcodeHelper.GenerateQrCode(mUrl, pictureBox3.Width, pictureBox3.Height);
            


            //1.先检测加密锁类型 
            if (mSoftkey.FindPort(0, ref DevicePath) != 0)
            {
                DevicePath = string.Empty;
            }
            if (DevicePath != string.Empty)
            {
                KeyType = KEY_TYPE.USB_KEY;
                string mNowDate = DateTime.Now.ToString("yyyy-MM-dd");
                string lastDate = "";
                short mAddr = 0;
                int res = readstringex(ref lastDate, mAddr, "ffffffff", "ffffffff");//从第0地址读取上次使用日期
                if (res != 0)
                {
                    MessageBox.Show("未能从加密锁中获取授权证书，错误码为：" + res.ToString() + "\r\n请将错误码反馈给软件开发人员!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                string mNowDate1 = mNowDate.Replace("-", "");
                string lastDate1 = lastDate.Replace("-", "");
                if (ParseInt(mNowDate1, 0) != 0 && ParseInt(lastDate1, 0) != 0)
                {
                    if (ParseInt(mNowDate1, 0) < ParseInt(lastDate1, 0))
                    {
                       

                        int iLoop = 10;
                        string netTimeStr = string.Empty;
                        while (iLoop > 0) //循环10次去获取生成机器码的时间，，防止偶发性的获取电脑时间错误导致机器码匹配不上
                        {
                            iLoop--;
                            netTimeStr = getNetTimeUser();
                            if (!netTimeStr.Equals(string.Empty))
                            {
                                break;
                            }
                            Thread.Sleep(1000); //延时1秒后重新获取
                        }

                        if (netTimeStr.Equals(string.Empty))
                        {
                            MessageBox.Show("本台电脑系统时间早于上次使用加密锁的时间\r\n,请将本台电脑时间设定不早于" + lastDate + "；否则无法正常使用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            Environment.Exit(0);
                        }

                        DateTime aNowDateTime1 = Convert.ToDateTime(netTimeStr);
                        string netTimeFormat = aNowDateTime1.ToString("yyyyMMdd");
                        
                        if (!mNowDate1.Equals(netTimeFormat))
                        {
                            MessageBox.Show("本台电脑系统时间未与网络时间同步,请检测本台电脑时间设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            Environment.Exit(0);
                        }
                        
                    }
                }
                else
                {
                    MessageBox.Show("软件运行异常！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Environment.Exit(0);
                }



                string usbKeyValidMsg = "";//读取验证信息。                      
                mAddr = 50;
                res = readstringex(ref usbKeyValidMsg, mAddr, "ffffffff", "ffffffff");//从第50地址读取授权信息
                if (res != 0)
                {
                    MessageBox.Show("未能从加密锁中获取授权证书，错误码为：" + res.ToString() + "\r\n请将错误码反馈给软件开发人员!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                string temp = rsaHelper.RSACrypt.decryptData(usbKeyValidMsg, privatekey, "UTF-8");
                if (temp.Equals(string.Empty))
                {
                    MessageBox.Show("此加密锁未授权，请联系软件开发人员！");
                    Environment.Exit(0);
                }
                string[] tempArry = temp.Split(',');
                if (!tempArry[2].Equals(UsbKeyValidFlag))  
                {
                    MessageBox.Show("加密锁与软件不匹配，请确认是否插入正确的加密锁。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Environment.Exit(0);
                }

                //1.数据比对，与查找到的usb-key 
                int id1 = 0; int id2 = 0;
                if (mSoftkey.GetID(ref id1, ref id2, DevicePath) != 0)
                {
                    MessageBox.Show("获取加密锁ID错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    keyid = string.Empty;
                }
                else
                {
                    keyid = id1.ToString("X8") + id2.ToString("X8");
                }

                string productDate = "";
                res = mSoftkey.GetProduceDate(ref productDate, DevicePath);//获取加密锁的日期             
                if (res != 0)
                {
                    MessageBox.Show("获取短ID错误。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }   

                if (tempArry[1] != keyid)
                {
                    fKeyValid = false;
                    MessageBox.Show("不是与当前加密狗相匹配的授权号。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);           
                }
                else
                {                                       
                    mAddr = 0;                  
                    res = writeData(mNowDate, mAddr, "ffffffff", "ffffffff"); //向加密锁同步数据
                    if (res != 0)
                    {
                        MessageBox.Show("未能将数据与加密锁同步，错误码为：" + res.ToString() + "\r\n请将错误码反馈给软件开发人员!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    string validStartDateStr =  tempArry[0].Replace("-", "");                  
                    if (ParseInt(validStartDateStr, 0) != 0 && ParseInt(mNowDate1, 0) != 0)
                    {                       
                        if (ParseInt(mNowDate1, 0) > ParseInt(validStartDateStr, 0))
                        {
                            MessageBox.Show("软件使用时间已到，授权请联系作者,QQ10000001", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            fChange = true;
                            fKeyValid = false;
                            button48.Enabled = false;
                            button34.Enabled = false;
                            button9.Enabled = false;
                            groupBox7.Enabled = false;
                            groupBox5.Enabled = false;
                            tabPage3.Parent = tabControl1;
                            tabControl1.SelectedTab = tabPage3;


                        }
                        else if (ParseInt(mNowDate1, 0) + 3 > ParseInt(validStartDateStr, 0))
                        {
                            MessageBox.Show("软件即将在" + tempArry[0] + "到期！\r\n为不影响您正常使用，请及时联系软件开发人员进行授权！联系方式：QQ 10000001", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            tabPage3.Parent = tabControl1;
                            tabControl1.SelectedTab = tabPage3;
                        }
                        else
                        {
                            fKeyValid = true;
                            fExistAuthMsg = true;
                        }
                    }
                    else
                    {
                        fKeyValid = false;
                    }
                }
               
            }

            ClearFileContent(RepeatFiles);//重复文件路径的记录文件            
            ClearFileContent(CanNotRecognizeFile);//未识别的文件路径

            if (KeyType != KEY_TYPE.USB_KEY)//﻿﻿使用系统硬件信息匹配的方式
            {
                ComputerMsg.GetHardwareMsg myGetHwMsg = new ComputerMsg.GetHardwareMsg();
                string pcCpuId = myGetHwMsg.GetCpuID();
                myGetHwMsg.GetMacAddress();
                myGetHwMsg.GetDiskID();

                if (!pcCpuId.Equals("unknow"))
                {
                    KeyType = KEY_TYPE.PC_HW;
                }
                else
                {
                    MessageBox.Show("获取电脑硬件信息失败，请检测软件是否有足够的运行权限！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                }

                fExistAuthMsg = false;
                EncryptHelper myEncryptHelper = new EncryptHelper();
                String todayDateStr = DateTime.Now.ToString("yyyyMMdd");
                int todayDate = 0;
                //判断是否使用回拨系统时间来恶意延长系统使用时间
                //﻿﻿注册表中记录每次使用的时间记录不能大于今天的时间，如果大于，则说明回拨了系统时间来恶意延长系统使用时间
                string lastopedat = string.Empty;
                lastopedat = ReadReg(RegPath, "lasopedat");
                if (!lastopedat.Equals(string.Empty))
                {
                    lastopedat = myEncryptHelper.AESDecrypt(lastopedat);
                }

                string pcAuthMsg = ReadReg(RegPath, "AuthMsg");
                if (!pcAuthMsg.Equals(string.Empty))
                {
                    string temp = rsaHelper.RSACrypt.decryptData(pcAuthMsg, privatekey, "UTF-8");
                    string[] tempArry = temp.Split(',');
                    if (tempArry[2].Equals(PcCpuValidFlag))
                    {
                        if (pcCpuId.Equals(tempArry[1]))
                        {
                            fExistAuthMsg = true;
                            string _validStartDateStr = tempArry[0].Replace("-", ""); ;

                            DateTime lastDate = DateTime.Now;
                            string _todayDateStr = lastDate.ToString("yyyyMMdd");
                            if (ParseInt(_validStartDateStr, 0) != 0 && ParseInt(_todayDateStr, 0) != 0)
                            {
                                if (ParseInt(_todayDateStr, 0) >= ParseInt(_validStartDateStr, 0))
                                {
                                    fKeyValid = false;
                                    MessageBox.Show("软件使用时间已到！\r\n请联系软件作者索取新的激活码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    fChange = true;
                                    button48.Enabled = false;
                                    button34.Enabled = false;
                                    button9.Enabled = false;
                                    groupBox7.Enabled = false;
                                    groupBox5.Enabled = false;
                                    tabPage3.Parent = tabControl1;
                                    tabControl1.SelectedTab = tabPage3;
                                }
                                else //跳过授权日期做回拨系统日期的检测
                                {
                                    Int32.TryParse(todayDateStr, out todayDate);
                                    int lastopedat2 = 0;
                                    Int32.TryParse(lastopedat, out lastopedat2);
                                    if (todayDate < lastopedat2)
                                    {
                                        int iLoop = 10;
                                        string netTimeStr = string.Empty;
                                        while (iLoop > 0) //循环10次去获取生成机器码的时间，，防止偶发性的获取电脑时间错误导致机器码匹配不上
                                        {
                                            iLoop--;
                                            netTimeStr = getNetTimeUser();
                                            if (!netTimeStr.Equals(string.Empty))
                                            {
                                                break;
                                            }
                                            Thread.Sleep(1000); //延时1秒后重新获取
                                        }
                                        if (netTimeStr.Equals(string.Empty))
                                        {
                                            MessageBox.Show("本台电脑网络异常，请检测网络连接！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }
                                        else
                                        {
                                            DateTime aNowDateTime1 = Convert.ToDateTime(netTimeStr);
                                            string netTimeFormat = aNowDateTime1.ToString("yyyyMMdd");
                                            if (!_todayDateStr.Equals(netTimeFormat))
                                            {
                                                MessageBox.Show("本台电脑系统时间未与网络时间同步,请检查本台电脑时间设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            }
                                            else
                                            {
                                                String temp2 = myEncryptHelper.AESEncrypt(todayDateStr); //保存本次使用软件的系统时间
                                                ModifyReg(RegPath, "lasopedat", temp2);
                                            }
                                        }
                                    }
                                  
                                    fKeyValid = true;
                                    if (ParseInt(_todayDateStr, 0) + 3 >= ParseInt(_validStartDateStr, 0))
                                    {
                                        MessageBox.Show("软件即将在" + _validStartDateStr + "到期！\r\n为不影响您正常使用，请及时联系软件开发人员进行授权！联系方式：QQ 10000001", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }                                   
                                }
                            }
                        }
                        else
                        {
                            fKeyValid = false;
                            MessageBox.Show("不是与当前电脑相匹配的授权号。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);                        
                        }
                    }
                    else
                    {
                        fKeyValid = false;
                    }
                }

                if (!fExistAuthMsg)//判断是否注册表中存在授权信息，有就不再检测是否在试用期内
                {
                    //读取备份注册表中调用程序次数
                    string regeditCountStr = ReadReg(RegPathBak, "cnt");
                  
                    string expiredateBak = ReadReg(RegPathBak, "per");//备份注册表
                    string expiredate = ReadReg(RegPath, "per");//原注册表
                    if (regeditCountStr.Trim() == "")
                    {
                        int cnt = 20130430; //cnt存放运行次数，要初始化
                        String temp = myEncryptHelper.AESEncrypt(cnt.ToString());
                        ModifyReg(RegPathBak, "cnt", temp);
                    }

                    if (expiredate.Trim() == "" && expiredateBak.Trim() == "")
                    {
                        //软件初次装机使用，需要初始化日期信息
                        // per 存放软件过期时间 30天                     
                        DateTime aNowDateTime1 = DateTime.Now;
                        DateTime aNowDateTime2 = aNowDateTime1.AddDays(30);
                        String dateStr = aNowDateTime2.ToString("yyyyMMdd");
                        String temp = myEncryptHelper.AESEncrypt(dateStr);
                        ModifyReg(RegPath, "per", temp);
                        ModifyReg(RegPathBak, "per", temp);                       
                        temp = myEncryptHelper.AESEncrypt(todayDateStr);
                        ModifyReg(RegPath, "lasopedat", temp);
                        byte[] bs = Encoding.Default.GetBytes(dateStr);
                        System.Security.Cryptography.MD5CryptoServiceProvider md = new System.Security.Cryptography.MD5CryptoServiceProvider();
                        string md5_dateStr = BitConverter.ToString(md.ComputeHash(bs)).Replace("-", "");
                        ModifyReg(RegPath, "date", md5_dateStr);
                        //剩余天数为30天
                    }
                    else
                    {
                        Int32.TryParse(todayDateStr, out todayDate);
                        int lastopedat1 = 0;
                        Int32.TryParse(lastopedat, out lastopedat1);
                        if (todayDate < lastopedat1)
                        {
                            int iLoop = 10;
                            string netTimeStr = string.Empty;
                            while (iLoop > 0) //循环10次去获取生成机器码的时间，，防止偶发性的获取电脑时间错误导致机器码匹配不上
                            {
                                iLoop--;
                                netTimeStr = getNetTimeUser();
                                if (!netTimeStr.Equals(string.Empty))
                                {
                                    break;
                                }
                                Thread.Sleep(1000); //延时1秒后重新获取
                            }
                            if (netTimeStr.Equals(string.Empty))
                            {
                                MessageBox.Show("本台电脑网络异常，请检测网络连接！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                DateTime aNowDateTime1 = Convert.ToDateTime(netTimeStr);
                                string netTimeFormat = aNowDateTime1.ToString("yyyyMMdd");
                                if (!todayDateStr.Equals(netTimeFormat))
                                {
                                    MessageBox.Show("本台电脑系统时间未与网络时间同步,请检查本台电脑时间设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    String temp = myEncryptHelper.AESEncrypt(todayDateStr); //保存本次使用软件的系统时间
                                    ModifyReg(RegPath, "lasopedat", temp);
                                }
                            }
                        }

                        //检查授权时间是否到期
                        string regeditCountStr2 = myEncryptHelper.AESDecrypt(regeditCountStr);                       
                        int regeditCount = 0;
                        Int32.TryParse(regeditCountStr2, out regeditCount);
                        string expiredateStr2 = myEncryptHelper.AESDecrypt(expiredate);
                        int expiredateCur = 0;
                        Int32.TryParse(expiredateStr2, out expiredateCur);
                        Int32.TryParse(todayDateStr, out todayDate);
                        if (todayDate > expiredateCur || expiredateBak.Trim() != expiredate.Trim() || regeditCount > 20130454)
                        {
                            MessageBox.Show("试用已结束，激活软件请联系作者,QQ10000001", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            fChange = true;
                            button48.Enabled = false;
                            button34.Enabled = false;
                            button9.Enabled = false;
                            groupBox7.Enabled = false;
                            tabPage3.Parent = tabControl1;
                            tabControl1.SelectedTab = tabPage3;
                        }
                        else if (!todayDateStr.Equals(lastopedat))
                        {
                            string lastopedatCode = string.Empty;
                            lastopedatCode = myEncryptHelper.AESEncrypt(todayDateStr);
                            ModifyReg(RegPath, "lasopedat", lastopedatCode);

                            regeditCount += 1;
                            lastopedatCode = string.Empty;
                            lastopedatCode = myEncryptHelper.AESEncrypt(regeditCount.ToString());
                            ModifyReg(RegPathBak, "cnt", lastopedatCode);
                        }
                    }
                }
            }

            myAccessHelp = new AccessHelper.AccessHelp();
            if (!File.Exists(SoftwareConfDbFullName))
            {
                #region//用户设置表的创建和数据初始化
                ADOX.Column[] cols = new ADOX.Column[8];
                int i = 0;
                for (i = 0; i < 8; i++)
                {
                    cols[i] = new ADOX.Column();
                    cols[i].Type = ADOX.DataTypeEnum.adLongVarWChar;
                    cols[i].DefinedSize = 255;
                    cols[i].Attributes = ADOX.ColumnAttributesEnum.adColNullable;
                }
                cols[0].Name = "userNo";
                cols[1].Name = "userName";
                cols[2].Name = "userPsw";
                cols[3].Name = "userEmail";
                cols[4].Name = "manInputPermission";
                cols[5].Name = "scanInputPermission";
                cols[6].Name = "bxrManagePermission";
                cols[7].Name = "recDelPermission";
                myAccessHelp.CreateAccessTab(SoftwareConfDbFullName, DbPsw, "userMsg", cols);

                AccessItem[] items0 = new AccessItem[8];
                for (i = 0; i < 8; i++)
                {
                    items0[i] = new AccessItem();
                }
                items0[0].name = "userNo"; items0[0].val = "001";
                items0[1].name = "userName"; items0[1].val = "admin";
                items0[2].name = "userPsw"; items0[2].val = "admin";
                items0[3].name = "userEmail"; items0[3].val = "";
                items0[4].name = "manInputPermission"; items0[4].val = "Y";
                items0[5].name = "scanInputPermission"; items0[5].val = "Y";
                items0[6].name = "bxrManagePermission"; items0[6].val = "Y";
                items0[7].name = "recDelPermission"; items0[7].val = "Y";
                myAccessHelp.InsertNewVals(SoftwareConfDbFullName, DbPsw, "userMsg", items0);//插入记录
                #endregion                              

                #region//报销人信息设置表的创建和数据初始化               
                ADOX.Column[] cols2 = new ADOX.Column[4];
                i = 0;
                for (i = 0; i < 4; i++)
                {
                    cols2[i] = new ADOX.Column();
                    cols2[i].Type = ADOX.DataTypeEnum.adLongVarWChar;
                    cols2[i].DefinedSize = 255;
                    cols2[i].Attributes = ADOX.ColumnAttributesEnum.adColNullable;
                }
                cols2[0].Name = "bxrm";
                cols2[1].Name = "bxrgh";
                cols2[2].Name = "bxrzw";
                cols2[3].Name = "bxrbm";
                myAccessHelp.CreateAccessTab(SoftwareConfDbFullName, DbPsw, "bxr_msg", cols2);                               
                #endregion               

                #region//设备硬件信息表的创建
                ADOX.Column cpuIdCol = new ADOX.Column();
                cpuIdCol.Type = ADOX.DataTypeEnum.adLongVarWChar;
                cpuIdCol.DefinedSize = 255;
                cpuIdCol.Name = "cpuId";
                cpuIdCol.Attributes = ADOX.ColumnAttributesEnum.adColNullable;

                ADOX.Column macAddrCol = new ADOX.Column();
                macAddrCol.Type = ADOX.DataTypeEnum.adLongVarWChar;
                macAddrCol.DefinedSize = 255;
                macAddrCol.Name = "macAddr";
                macAddrCol.Attributes = ADOX.ColumnAttributesEnum.adColNullable;

                ADOX.Column diskIdCol = new ADOX.Column();
                diskIdCol.Type = ADOX.DataTypeEnum.adLongVarWChar;
                diskIdCol.DefinedSize = 255;
                diskIdCol.Name = "diskId";
                diskIdCol.Attributes = ADOX.ColumnAttributesEnum.adColNullable;
                myAccessHelp.CreateAccessTab(SoftwareConfDbFullName, DbPsw, "PcHwMsg",
                                             new ADOX.Column[] { cpuIdCol, macAddrCol, diskIdCol });
                #endregion

                #region//数据库文件更新日期              
                ADOX.Column createDateCol = new ADOX.Column();
                createDateCol.Type = ADOX.DataTypeEnum.adLongVarWChar;
                createDateCol.DefinedSize = 255;
                createDateCol.Name = "dbCreateDate";
                createDateCol.Attributes = ADOX.ColumnAttributesEnum.adColNullable;
                myAccessHelp.CreateAccessTab(SoftwareConfDbFullName, DbPsw, "dbFileMsg", new ADOX.Column[] { createDateCol });

                AccessItem item1 = new AccessItem();
                item1.name = "dbCreateDate"; item1.val = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                myAccessHelp.InsertNewVals(SoftwareConfDbFullName, DbPsw, "dbFileMsg", new AccessItem[] { item1 });
                #endregion
            }
            else
            {
                try
                {
                    DataSet ds = myAccessHelp.GetTabAllRecord(SoftwareConfDbFullName, DbPsw, "bxr_msg");
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows != null && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Columns.Count >= 1)
                    {
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            comboBox7.Items.Add(ds.Tables[0].Rows[i][0].ToString());
                        }
                        comboBox7.Refresh();
                    }
                    ds.Dispose();
                }
                catch
                {
                    MessageBox.Show("数据库与软件版本不兼容，请尝试将软件（.exe）复制到其他其他文件夹重新打开确认！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);                   
                    Application.Exit();
                }
            }

            if (!File.Exists(RecordDbFullName))
            {
                #region //发票记录表的创建
                ADOX.Column[] cols = new ADOX.Column[20];

                cols[0] = new ADOX.Column();
                cols[0].Type = ADOX.DataTypeEnum.adDate;
                cols[0].DefinedSize = 64;

                int i = 0;
                for (i = 1; i < 20; i++)
                {
                    cols[i] = new ADOX.Column();
                    cols[i].Type = ADOX.DataTypeEnum.adLongVarWChar;
                    cols[i].DefinedSize = 255;
                    cols[i].Attributes = ADOX.ColumnAttributesEnum.adColNullable;
                }

                cols[0].Name = "lrrq";
                cols[1].Name = "fplx";
                cols[2].Name = "fpdm";
                cols[3].Name = "fphm";
                cols[4].Name = "fpje";
                cols[5].Name = "kprq";
                cols[6].Name = "jym";
                cols[7].Name = "sl";
                cols[8].Name = "se";
                cols[9].Name = "jshj";
                cols[10].Name = "xfmc";
                cols[11].Name = "pzh";
                cols[12].Name = "bxrm";
                cols[13].Name = "bxrgh";
                cols[14].Name = "bxbm";
                cols[15].Name = "pjfl";
                cols[16].Name = "bz";
                cols[17].Name = "lrrm";
                cols[18].Name = "lrfs";
                cols[19].Name = "sfcy";

                myAccessHelp.CreateAccessTab(RecordDbFullName, DbPsw, "record", cols);
                #endregion

                #region//数据库文件更新日期              
                ADOX.Column createDateCol = new ADOX.Column();
                createDateCol.Type = ADOX.DataTypeEnum.adLongVarWChar;
                createDateCol.DefinedSize = 255;
                createDateCol.Name = "dbCreateDate";
                createDateCol.Attributes = ADOX.ColumnAttributesEnum.adColNullable;
                myAccessHelp.CreateAccessTab(RecordDbFullName, DbPsw, "dbFileMsg", new ADOX.Column[] { createDateCol });

                AccessItem item1 = new AccessItem();
                item1.name = "dbCreateDate"; item1.val = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                myAccessHelp.InsertNewVals(RecordDbFullName, DbPsw, "dbFileMsg", new AccessItem[] { item1 });
                #endregion  
            }
            else
            {                            
                string _dbCreateDate = myAccessHelp.getFirstRowValue(RecordDbFullName, DbPsw, "dbFileMsg", "dbCreateDate");
                if (!_dbCreateDate.Equals(string.Empty))
                {
                    int m = _dbCreateDate.IndexOf("-");
                    string dbCreateYear = _dbCreateDate.Substring(0, m);
                    string thisYear = DateTime.Now.ToString("yyyy");
                    if (!dbCreateYear.Equals(thisYear))
                    {
                        if (MessageBox.Show("数据库陈旧，数据库文件是" + dbCreateYear + "年创建的！\r\n是否重新创建新的数据库？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            string bakDbFile = bakupPath + "\\手动备份";
                            if (!Directory.Exists(bakDbFile))
                            {
                                Directory.CreateDirectory(bakDbFile);
                            }

                            FileInfo fi = new FileInfo(RecordDbFullName);
                            //获取文件后缀名
                            m = fi.Name.LastIndexOf(".");
                            string tempFileName = fi.Name.Substring(0, m);
                            //文件路径
                            string destFile = bakDbFile + "\\" + tempFileName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + fi.Extension.ToLower();

                            try
                            {
                                File.Copy(RecordDbFullName, destFile); //旧的数据库备份，不删文件直接删表在计算机性能不足时出现程序无响应                               
                                File.Delete(RecordDbFullName);//删除数据库文件   

                                MessageBox.Show("数据库备份成功,软件重启后自动创建" + thisYear + "数据库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Application.Restart();//退出并重新启动软件
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("数据库文件更新异常！\r\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            fi = null;
                        }
                    }
                }
            }

            myAccessHelp = null;

            if (!fChange)//没有试用到期
            {
                //读取路径配置信息
                string excelPath = SystemConfigHelper.GetConfigData("ExcelPath", string.Empty);
                if (excelPath.Length > 0)
                {
                    textBox5.Text = excelPath;
                }

                //配置上次操作记录
                string lastOpeTask = SystemConfigHelper.GetConfigData("FucSel", string.Empty);
                if (lastOpeTask.Length > 0)
                {
                    if (lastOpeTask.Trim().Equals("manInput"))
                    {
                        comboBox8.SelectedIndex = 0;                        
                    }
                    else if (lastOpeTask.Trim().Equals("scanInput"))
                    {
                        comboBox8.SelectedIndex = 1;
                    }
                    else if (lastOpeTask.Trim().Equals("rdPdf"))
                    {
                        comboBox8.SelectedIndex = 2;
                    }
                    timer1.Interval = 50;
                    timer1.Enabled = true;
                    timer1.Start();
                }
                else
                {
                    textBox1.Visible = false;
                    comboBox8.SelectedIndex = -1;
                    button34.Enabled = false;
                    button48.Enabled = false;
                    groupBox5.Enabled = false;
                }

                string rememberPsw = SystemConfigHelper.GetConfigData("rememberPsw", string.Empty);//读取记住登录密码配置
                if (rememberPsw.Length > 0)
                {
                    if (rememberPsw.Trim().Equals("Y"))
                    {
                        checkBox2.Checked = true;
                        string loginUserNo = SystemConfigHelper.GetConfigData("loginUserNo", string.Empty);
                        if (loginUserNo.Length > 0)
                        {
                            textBox27.Text = loginUserNo;
                            timer2.Enabled = true;
                            timer2.Interval = 300;
                            timer2.Start();

                            myAccessHelp = new AccessHelper.AccessHelp();
                            string psw = myAccessHelp.AccurateGetTabOneRecord(SoftwareConfDbFullName, DbPsw, "userPsw", "userMsg", "userNo", loginUserNo);
                            if (!psw.Equals(string.Empty))
                            {
                                textBox28.Text = psw;
                            }
                           myAccessHelp = null;
                        }
                    }
                    else
                    {
                        checkBox2.Checked = false;
                    }
                }
                else
                {
                    checkBox2.Checked = false;
                }

                string _itemSel_sl = SystemConfigHelper.GetConfigData("ItemsSet_sl", string.Empty);//读取税率要素配置
                if (_itemSel_sl.Trim().Equals("Y"))
                {
                    checkBox7.Checked = true;
                }
                else
                {
                    checkBox7.Checked = false;
                }

                string _itemSel_se = SystemConfigHelper.GetConfigData("ItemsSet_se", string.Empty);//读取要素配置
                if (_itemSel_se.Trim().Equals("Y"))
                {
                    checkBox8.Checked = true;
                }
                else
                {
                    checkBox8.Checked = false;
                }

                string _itemSel_jshj = SystemConfigHelper.GetConfigData("ItemsSet_jshj", string.Empty);//读取要素配置
                if (_itemSel_jshj.Trim().Equals("Y"))
                {
                    checkBox9.Checked = true;
                }
                else
                {
                    checkBox9.Checked = false;
                }

                string _itemSel_xfmc = SystemConfigHelper.GetConfigData("ItemsSet_xfmc", string.Empty);//读取要素配置
                if (_itemSel_xfmc.Trim().Equals("Y"))
                {
                    checkBox10.Checked = true;
                }
                else
                {
                    checkBox10.Checked = false;
                }

                string _itemSel_pzh = SystemConfigHelper.GetConfigData("ItemsSet_pzh", string.Empty);//读取要素配置
                if (_itemSel_pzh.Trim().Equals("Y"))
                {
                    checkBox11.Checked = true;
                }
                else
                {
                    checkBox11.Checked = false;
                }

                string _itemSel_pjfl = SystemConfigHelper.GetConfigData("ItemsSet_pjfl", string.Empty);//读取要素配置
                if (_itemSel_pjfl.Trim().Equals("Y"))
                {
                    checkBox12.Checked = true;
                }
                else
                {
                    checkBox12.Checked = false;
                }

                string _itemSel_bz = SystemConfigHelper.GetConfigData("ItemsSet_bz", string.Empty);//读取要素配置
                if (_itemSel_bz.Trim().Equals("Y"))
                {
                    checkBox13.Checked = true;
                }
                else
                {
                    checkBox13.Checked = false;
                }

                string _getData_Auto = SystemConfigHelper.GetConfigData("AutoSave", string.Empty);//读取识别后自动保存选项配置
                if (_getData_Auto.Trim().Equals("Y"))
                {
                    checkBox14.Checked = true;
                }
                else
                {
                    checkBox14.Checked = false;
                }

                string _getData_NoNotify = SystemConfigHelper.GetConfigData("NotNotifyAfterSave", string.Empty);//读取保存后不发出通知提示选项配置
                if (_getData_NoNotify.Trim().Equals("Y"))
                {
                    checkBox15.Checked = true;
                }
                else
                {
                    checkBox15.Checked = false;
                }

                string _getData_VouchersNoAdd = SystemConfigHelper.GetConfigData("VouchersNoAdd", string.Empty);
                if (_getData_VouchersNoAdd.Trim().Equals("Y"))
                {
                    checkBox16.Checked = true;
                }
                else
                {
                    checkBox16.Checked = false;
                }
            }

            toolStripStatusLabel5.Text = string.Empty;
            if (fKeyValid == true)
            {
                KeyType = KEY_TYPE.PC_HW;
                if (KeyType == KEY_TYPE.USB_KEY)//运行专用锁后，禁止添加连接自身服务器的资源
                {
                    groupBox9.Enabled = false;
                }
            }

            if (!Directory.Exists(cfgFilePath))
            {
                Directory.CreateDirectory(cfgFilePath);
                ShortcutCreatHelper.ShortcutCreator.CreateShortcutOnDesktop(this.Text, AppDomain.CurrentDomain.BaseDirectory + this.Text + ".exe", null, AppDomain.CurrentDomain.BaseDirectory + this.Text + ".exe");
                MessageBox.Show("已在桌面创建快捷方式\n以后使用建议从桌面快捷方式打开本软件！\r\n为保证发票信息正常查验，登录后请单击“根证书安装”进行检测和安装发票查验平台的根证书！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            string msg = null;
            listBox3.Items.Clear(); //费用分类            
            if (!File.Exists(pjflCfgFile))
            {
                StreamWriter sw = File.CreateText(pjflCfgFile);
                sw.WriteLine("礼品费");
                sw.WriteLine("招待费");
                sw.WriteLine("办公费");
                sw.WriteLine("物业费");
                sw.WriteLine("水电费");
                sw.WriteLine("人事费");
                sw.WriteLine("快递费");
                sw.WriteLine("电话费");
                sw.WriteLine("过路费");
                sw.WriteLine("加油费");
                sw.WriteLine("交通费");
                sw.Dispose();
            }

            StreamReader sr = new StreamReader(pjflCfgFile);
            while ((msg = sr.ReadLine()) != null)
            {
                listBox3.Items.Add(msg);
                comboBox9.Items.Add(msg);
            }
            comboBox9.Refresh();

            //报销部门             
            if (!File.Exists(bxbmCfgFile))
            {
                StreamWriter sw = File.CreateText(bxbmCfgFile);
                sw.WriteLine("市场部");
                sw.WriteLine("销售部");
                sw.WriteLine("人事部");
                sw.WriteLine("开发部");
                sw.WriteLine("服务部");
                sw.WriteLine("生产部");
                sw.Dispose();
            }

            sr.Dispose();
            sr = new StreamReader(bxbmCfgFile);
            while ((msg = sr.ReadLine()) != null)
            {
                listBox4.Items.Add(msg);
                comboBox10.Items.Add(msg);  //记录录入模块的报销部门
                comboBox11.Items.Add(msg);  //报表查询模块的报销部门
                comboBox12.Items.Add(msg);  //报表统计模块的报销部门
            }

            comboBox10.Refresh(); //记录录入模块的报销部门
            comboBox11.Refresh(); //报表查询模块的报销部门
            comboBox12.Refresh(); //报表统计模块的报销部门  
            sr.Dispose();

            //普通发票的时候需要更改WebBrowser的版本
            WebBrowserManageHepler.WebBrowserManage.SetWebBrowserFeatures(11);//更改WebBrowser的内核为11，解决高DPI影响显示。
          
        }
    }
    //Class End
}//namespace End
