/*
 * Builds the main window: it hides itself during Load, sets up dragging and the border, and
 * records each named control's starting layout. It then picks the language, attaches
 * three-language tooltips, starts a named-pipe WCF host in the background, and runs an elevated
 * install script when the desk band is not showing, before it shows itself. Resizing depends on
 * shared state. GetAllInitInfo must fill controlInfo first, then UpdateScale sets scaleX/scaleY
 * against the fixed 1300x749 base. ControlsChange then lays every recorded control out again from
 * its base values, and ChangeInitInfo records or re-bases controls it finds unregistered or
 * changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WindowsHook;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using CCWin;
using Microsoft.VisualBasic.Devices;
using System.Runtime.Serialization.Formatters.Binary;
using USBHandleKeyBoard_14.Style;
using WindowsDeskBand;
using System.ServiceModel;
using System.IO.Pipes;
using System.ServiceModel.Description;
using BandTest_WinForm_;
using System.Security.Principal;
using Microsoft.Win32;
using System.Net;

namespace USBHandleKeyBoard_14
{
    public partial class NewForm : CCSkinMain
    {
        /// <summary>
        /// Maps each control's Name to "left,top,width,height,fontSize" as its unscaled base. The
        /// font size is written with the invariant culture so it never holds a comma that would
        /// break the split on ','.
        /// </summary>
        Dictionary<string, string> controlInfo = new Dictionary<string, string>();
        public TextBox tb;
        //窗体小化后的大小
        public int minWidth = 750;
        public int minHeight = 450;
        //窗体宽高
        int formWidth;
        /// <summary>
        /// formWidth and formHeight are the base size that UpdateScale divides by, so they must be
        /// set before the first UpdateScale call.
        /// </summary>
        int formHeight;
        bool showFlag = true; //显示页面更改标记

        double scaleX;//水平缩放比例
        double scaleY;//垂直缩放比例

        /// <summary>
        /// Form width and height rescaled by the primary screen against 1920x1080. These are filled
        /// in during Load.
        /// </summary>
        public int screenWidth;
        public int screenHeight;

        public int pid = 3141;  //设备pid
        public int vid = 29699;

        Thread openDeviceThread; //查看设备线程
        WebClient downWebClient = new WebClient();//下载客户端

        private PTool methodPrint = new PTool(true,true);
        private PTool eventPrint = new PTool(true, true);

        private WindowsHook.Style.Border borderSetter = new WindowsHook.Style.Border();
        private bool isInit = true;

        TextBox oldBox;

        ArrayList shortcutItems = new ArrayList();
        ushort deviceIndex = 1;
        //支持的产品代码列表
        ushort[] productIds = { 0xE027, 0xE028 };
        ushort[] vendorIds = { 0x1A86 };



        Button oldBtnPic;
        Button oldBtnTboxPic;

        List<int> indexs = new List<int>();
        List<List<ushort>> devices = new List<List<ushort>>();
        // The handle OpenDevice opened for the selected device, closed before the next scan reopens it.
        IntPtr selectHandle = new IntPtr(-1);
        bool isEmpty = false;
        string textLengthStr = "38";

        string notifyStr = "";

        DateTime birthday;

        //存储全部读取出来的快捷宏动作
        /// <summary>
        /// Maps shortcut names to key values. getKey searches it by value.
        /// </summary>
        Dictionary<string, string> shortDic = new Dictionary<string, string>();

        bool showKeyTip = true; //本次悬停是否还要设置按键提示

        string oldTxt = string.Empty; //读取键盘按键前记录之前的文本

        bool isDebug = false;

        #region
        Button oldArrow;

        CtrlComboBox ccb;

        Label oldItem;

        CheckBox oldCheck;

        int rank = 0;

        Panel oldPanel;

        #endregion

        int deviceCount = 0; // 已连接的设备数量
        ushort selectPid; //设置或读取当前设备所对应地pid
        ushort selectVid; //设置或读取当前设备所对应地vid
        int selectDeviceIndex = 0; //当前设备索引

        bool isPullOrInsert = false; //表示是否存在设备插拔动作

        bool isFirstInsert; //是否暂时进行设备个数判断
        bool isWrongBt; //蓝牙初始化是否失败

        bool isNotify = false;

        byte[] bCommandReadTemper = new byte[9] { 0x00, 0x01, 0xB0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        private IClientServer _client = new ClientServer();

        bool sendTestFlag;

        private System.ComponentModel.IContainer components;
        private Panel panel2;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private Panel panel12;
        private Panel panel13;
        private Panel panel14;
        private Label label9;
        private Label label10;
        private Label label11;
        private Panel panel15;
        private Label label12;
        private Panel panel16;
        private Label label13;
        private Panel panel17;
        private Label label14;
        private Panel panel18;
        private Label label15;
        private Panel panel19;
        private Label label16;
        private ComboBox comboBox1;
        private System.Windows.Forms.Timer load;
        private Panel mousePanel;
        private CheckBox ckbMouseLeft;
        private GroupBox groupBox1;
        private CheckBox ckbMouseRight;
        private CheckBox ckbMouseMiddle;
        private GroupBox groupBox2;
        private Label label25;
        private Label label26;
        private Label label27;
        private NumericUpDown numericUpDown1;
        private CCWin.SkinControl.SkinButton button3;
        private NumericUpDown numericUpDown3;
        private NumericUpDown numericUpDown2;
        private Panel stringPanel;
        private TextBox textBox1;
        private CCWin.SkinControl.SkinButton button5;
        private CCWin.SkinControl.SkinButton button9;
        private CCWin.SkinControl.SkinButton button8;
        private CCWin.SkinControl.SkinButton button7;
        private CCWin.SkinControl.SkinButton button6;
        private Label label17;
        private System.Windows.Forms.Timer timer2;
        private Panel panel21;
        private PictureBox pictureBox13;
        private PictureBox pictureBox14;
        private PictureBox pictureBox15;
        private PictureBox pictureBox16;
        private PictureBox pictureBox17;
        private PictureBox pictureBox18;
        private PictureBox pictureBox19;
        private PictureBox pictureBox20;
        private PictureBox pictureBox21;
        private PictureBox pictureBox22;
        private NotifyIcon notifyIcon1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem exitToolStripMenuItem;
        private Panel videoPanel;
        private CheckBox checkBox23;
        private CheckBox checkBox22;
        private CheckBox checkBox21;
        private CheckBox checkBox20;
        private CheckBox checkBox19;
        private CheckBox checkBox18;
        private CheckBox checkBox17;
        private CheckBox checkBox16;
        private CheckBox checkBox15;
        private CheckBox checkBox14;
        private CheckBox checkBox13;
        private CheckBox checkBox12;
        private CheckBox checkBox11;
        private CheckBox checkBox10;
        private CheckBox checkBox9;
        private CheckBox checkBox5;
        private CheckBox checkBox6;
        private CheckBox checkBox7;
        private CheckBox checkBox8;
        private OpenFileDialog openFileDialog1;
        private ToolTip toolTip1;
        private ContextMenuStrip selectMenu;
        private ToolStripMenuItem itemPress;
        private ToolStripMenuItem itemMove;
        private CCWin.SkinControl.SkinTabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private BackgroundWorker backgroundWorker1;
        private BackgroundWorker upfirewarework;
        private Label label45;
        private BackgroundWorker backgroundWorker2;
        private BackgroundWorker saveBackground;
        private Label label49;
        private PictureBox pictureBox41;
        private PictureBox pictureBox43;
        private PictureBox pictureBox44;
        private Panel panel3;
        private Label stateLabel;
        private Panel picPanel;
        private CCWin.SkinControl.SkinButton button4;
        private CCWin.SkinControl.SkinButton button12;
        private CCWin.SkinControl.SkinButton button14;
        private CCWin.SkinControl.SkinButton button13;
        private CCWin.SkinControl.SkinButton button15;
        private CCWin.SkinControl.SkinButton button16;
        private Label label47;
        private ProgressBar progressBar2;
        private PictureBox pictureBox30;
        private CCWin.SkinControl.SkinButton button31;
        private CCWin.SkinControl.SkinButton button24;
        private CCWin.SkinControl.SkinButton button18;
        private TextBox testTip;
        private CCWin.SkinControl.SkinButton button2;
        private CCWin.SkinControl.SkinButton button10;
        private CCWin.SkinControl.SkinButton button35;
        private Label lblVersion;
        private Label label24;
        private Label label23;
        private TextBox key15;
        private TextBox key13;
        private TextBox key6;
        private CCWin.SkinControl.SkinButton button11;
        private Label label30;
        private Label label31;
        private Label label29;
        private PictureBox pictureBox12;
        private CCWin.SkinControl.SkinButton mouseBtn5;
        private TextBox mouseTxt5;
        private CCWin.SkinControl.SkinButton mouseBtn4;
        private TextBox mouseTxt4;
        private Panel panel1;
        private Panel panel6;
        private PictureBox pictureBox5;
        private Label label2;
        private Panel panel20;
        private PictureBox pictureBox11;
        private Label label22;
        private Panel panel4;
        private Label label8;
        private PictureBox maximizePic;
        private Panel gamePanel;
        private CheckBox checkBox30;
        private CheckBox checkBox31;
        private CheckBox checkBox32;
        private CheckBox checkBox33;
        private CheckBox checkBox34;
        private CheckBox checkBox35;
        private CheckBox checkBox36;
        private CheckBox checkBox37;
        private CheckBox checkBox38;
        private CheckBox checkBox39;
        private CheckBox checkBox41;
        private CheckBox checkBox42;
        private ComboBox comboBox3;
        private CCWin.SkinControl.SkinButton skinButton2;
        private CCWin.SkinControl.SkinButton skinButton1;
        private CCWin.SkinControl.SkinButton skinButton5;
        private CCWin.SkinControl.SkinButton skinButton4;
        private CCWin.SkinControl.SkinButton skinButton3;
        private Label nubl;
        private Label settingLbl;
        private GroupBox gp5;
        private PictureBox p4;
        private Panel panel5;
        private Label birthdayTagLbl;
        private Label birthdayLbl;
        private TabControl tabControl2;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private TabPage tabPage9;
        private TabPage tabPage10;
        private TabPage tabPage11;
        private TabPage tabPage12;
        private TabPage tabPage13;
        private Panel panel7;
        private Label label1;
        private Label label3;
        private CCWin.SkinControl.SkinButton skinButton8;
        private Label label4;
        private CCWin.SkinControl.SkinButton skinButton9;
        private CCWin.SkinControl.SkinButton skinButton10;
        private ComboBox comboBox4;
        private Label label5;
        private Label label6;
        private ProgressBar progressBar1;
        private PictureBox pictureBox4;
        private PictureBox pictureBox6;
        private CCWin.SkinControl.SkinButton skinButton13;
        private CCWin.SkinControl.SkinButton skinButton14;
        private CCWin.SkinControl.SkinButton skinButton15;
        private TextBox textBox4;
        private CCWin.SkinControl.SkinButton skinButton16;
        private CCWin.SkinControl.SkinButton skinButton17;
        private Label label20;
        private Label label21;
        private Label label32;
        private TextBox MOS3_TBX_02;
        private TextBox MOS3_TBX_03;
        private TextBox MOS3_TBX_01;
        private CCWin.SkinControl.SkinButton skinButton18;
        private GroupBox groupBox5;
        private Label label33;
        private PictureBox pictureBox7;
        private Panel panel8;
        private Panel panel9;
        private CCWin.SkinControl.SkinButton skinButton19;
        private CCWin.SkinControl.SkinButton skinButton20;
        private CCWin.SkinControl.SkinButton skinButton22;
        private PictureBox pictureBox8;
        private Panel panel10;
        private PictureBox NotFoundPbx;
        private TextBox textBox10;
        private Label label7;
        private Panel panel22;
        private PictureBox pictureBox24;
        private Label label41;
        private Panel panel11;
        private Panel panel23;
        private CCWin.SkinControl.SkinButton MOS8K_1;
        private CCWin.SkinControl.SkinButton MOS8K_2;
        private CCWin.SkinControl.SkinButton MOS8K_3;
        private Label label18;
        private Label label19;
        private CCWin.SkinControl.SkinButton MOS8K_03;
        private CCWin.SkinControl.SkinButton MOS8K_01;
        private Label label35;
        private Label label36;
        private ProgressBar progressBar3;
        private CCWin.SkinControl.SkinButton skinButton24;
        private CCWin.SkinControl.SkinButton skinButton25;
        private Label label37;
        private Label label38;
        private Label label39;
        private TextBox MOS8K_T2;
        private TextBox MOS8K_T3;
        private TextBox MOS8K_T1;
        private CCWin.SkinControl.SkinButton skinButton26;
        private CCWin.SkinControl.SkinButton MOS8K_9;
        private CCWin.SkinControl.SkinButton MOS8K_8;
        private CCWin.SkinControl.SkinButton MOS8K_7;
        private CCWin.SkinControl.SkinButton MOS8K_4;
        private CCWin.SkinControl.SkinButton MOS8K_5;
        private CCWin.SkinControl.SkinButton MOS8K_6;
        private TextBox MOS8K_T9;
        private TextBox MOS8K_T8;
        private TextBox MOS8K_T7;
        private TextBox MOS8K_T6;
        private CCWin.SkinControl.SkinButton MOS8K_09;
        private CCWin.SkinControl.SkinButton MOS8K_08;
        private TextBox MOS8K_T5;
        private CCWin.SkinControl.SkinButton MOS8K_07;
        private CCWin.SkinControl.SkinButton MOS8K_06;
        private CCWin.SkinControl.SkinButton MOS8K_05;
        private TextBox MOS8K_T4;
        private CCWin.SkinControl.SkinButton MOS8K_04;
        private CCWin.SkinControl.SkinButton MOS8K_02;
        private GroupBox groupBox6;
        private Label label40;
        private Label label34;
        private CheckBox DPIMinus;
        private CheckBox DPIPlus;
        private Label label43;
        private Label label42;
        private ComboBox comboBox5;
        private PictureBox pictureBox10;
        private PictureBox pictureBox23;
        private CheckBox DPISwitch;
        private Label label44;
        private System.Windows.Forms.Timer readTH;
        private System.Windows.Forms.Timer FormOperate;
        private Panel keyboardPanel;
        private CheckBox checkBox26;
        private GroupBox groupBox4;
        private CCWin.SkinControl.SkinButton button33;
        private Label label28;
        private NumericUpDown numericUpDown4;
        private PictureBox pictureBox42;
        private CheckBox checkBox25;
        private CCWin.SkinControl.SkinButton button17;
        private CheckBox checkBox24;
        private GroupBox groupBox3;
        private RadioButton radioButton4;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private ComboBox comboBox2;
        private CheckBox checkBox4;
        private CheckBox checkBox3;
        private CheckBox checkBox2;
        private CheckBox checkBox1;
        private GroupBox THSetGbx;
        private RadioButton huashidurdn;
        private RadioButton sheshiduredio;
        private System.Windows.Forms.Timer UnitOperate;

        /// <summary>
        /// Only builds the designer controls. Layout recording, language selection and the pipe
        /// host all wait for Load.
        /// </summary>
        public NewForm()
        {
            InitializeComponent();
        }

        private void NewForm_Load(object sender, EventArgs e)
        {
            // The form stays hidden while layout, language and tooltips are set up. It is shown
            // again at the end of Load.
            this.Hide();
            this.ImeMode = System.Windows.Forms.ImeMode.Disable;

            // 拖动窗体
            this.borderSetter.SetDragMove(panel2, this);
            // 更改边框颜色
            WindowsHook.Style.Border.SetFormBoder(this, 2, System.Drawing.Color.Black);

            // These measured values are replaced just below, so the scale base is always the
            // 1300x749 layout rather than the size the form opens at.
            formWidth = this.Width;    //获取窗体的宽度
            formHeight = this.Height;  //获取窗体的高度



            formWidth = 1300;
            formHeight = 749;

            // Must run before any ControlsChange call, because ControlsChange only repositions
            // controls that have an entry in controlInfo.
            GetAllInitInfo(this);    //记录窗体和其控件的初始位置和大小

            // 更新缩放比率
            UpdateScale();

            double rate = Convert.ToDouble(this.Width) / Convert.ToDouble(this.Height);
            Rectangle rect = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            // Example: a 2560-pixel-wide primary screen with a 1300-wide form gives (2560 / 1920)
            // * 1300 = 1733.
            screenWidth = (int)((Convert.ToDouble(rect.Width) / 1920.0) * this.Width);
            screenHeight = (int)((Convert.ToDouble(rect.Height) / 1080.0) * this.Height);
            label9.ForeColor = Color.White;
            label10.ForeColor = Color.White;
            // For Language 1 the handler is called directly. Any other value selects index
            // Language - 1, which raises SelectedIndexChanged only when the index actually
            // changes.
            if(Properties.Settings.Default.Language == 1)
            {
                comboBox1_SelectedIndexChanged(null, null);
            }
            else
            {
                this.comboBox1.SelectedIndex = Properties.Settings.Default.Language - 1;
            }     
            
            // Each tooltip is given Chinese, English and Japanese text. refreshTip below applies
            // them after all controls are registered.
            Describe.setTip(radioButton1, "不能连按，连按相当于只按下一次", "Long press is invalid", "長押し無効");
            Describe.setTip(radioButton2, "默认的模式", "Default mode", "デフォルトのモード");
            Describe.setTip(radioButton3, "将多个按键组合", "Combine multiple keys", "複数のボタンを組み合わせます");
            Describe.setTip(radioButton4, "每隔一段时间,自动输出一次,下方可设置间隔时间","Auto output","しばらくの間、自動的に1回出力され、下には間隔が設けられています");
            Describe.setTip(pictureBox41, "帮助", "help", "手伝いをする");
            Describe.setTip(pictureBox42, "软键盘", "Soft keyboard", "ソフトキーボード");
            Describe.setTip(pictureBox43, "检查更新", "Check the update", "更新をチェックする");
            Describe.setTip(pictureBox1, "检查固件更新", "Check the firmware update", "ファームウェアの更新をチェックする");

            Describe.setTip(button11, "清空选中的文本框", "Clears the selected text box", "テキストボックスの内容をゼロにする");
            Describe.setTip(button10, "保存所有按键", "Save all key", "ボタンを保存します");
            Describe.setTip(button2, "所有按键恢复默认设置", "All keys restore default Settings", "すべてのボタンをデフォルトに戻す");
            Describe.setTip(button17, "使用外部脚本", "Using external scripts", "外部脚本を用いる");
            Describe.setTip(checkBox15, "IE浏览器", "Internet Explorer", "IEブラウザー");
            Describe.setTip(checkBox16, "IE浏览器", "Internet Explorer", "IEブラウザー");
            Describe.refreshTip();

            // The pipe host opens off the UI thread so Load is not held up. Any exception from
            // opening it is passed to the error handler, which shows its message.
            BackWork.Run(
                () =>
                {
                    OpenClientServer();
                }
            , null, ex =>
            {
                MessageBox.Show(ex.Message);
            });
            Console.WriteLine(BandOperate.IsShowDeskBand(typeof(BandTest_WinForm_.BandControlT)));
            // A result of 1 leaves the band alone. Any other result, 2 included, takes the same
            // steps: run the install script, then show the band.
            if (BandOperate.IsShowDeskBand(typeof(BandTest_WinForm_.BandControlT)) != 1)
            {
                if (BandOperate.IsShowDeskBand(typeof(BandTest_WinForm_.BandControlT)) == 2)
                {
                    openBandBat();
                    BandOperate.ShowBand(typeof(BandTest_WinForm_.BandControlT));
                }
                else
                {
                    openBandBat();
                    BandOperate.ShowBand(typeof(BandTest_WinForm_.BandControlT));
                }
            }
            // isInit is cleared only after the form is visible, once every Load step above has
            // run.
            this.Show();
            isInit = false;
        }
        /// <summary>
        /// Logs the number of every window message. For message 0x0110 it also logs the Result and
        /// the message and shows the Result in a box. Every message then goes on to the base
        /// handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            BandTest_WinForm_.Utils1.LogUtil.DLog(m.Msg.ToString());
            if (m.Msg == 0x0110)
            {
                BandTest_WinForm_.Utils1.LogUtil.DLog(m.Result);
                BandTest_WinForm_.Utils1.LogUtil.DLog(m.ToString());
                MessageBox.Show(m.Result.ToString());
            }
            base.WndProc(ref m);
        }







        // 打开软件执行绑定操作
        public void openBandBat()
        {
            // Runs InstallBand.bat from the application folder and blocks the calling thread until
            // the script exits. During Load that thread is the UI thread.
            Process p = null;
            try
            {
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                bool currentUserIsElevated = principal.IsInRole(WindowsBuiltInRole.Administrator);
                // The base directory is used as the working folder so the relative file name
                // "InstallBand.bat" resolves next to the executable.
                string workingPath = AppDomain.CurrentDomain.BaseDirectory;
                p = new Process();
                // 设置工作路径
                p.StartInfo.WorkingDirectory = workingPath;
                // 设置要启动的应用程序 
                p.StartInfo.FileName = "InstallBand.bat";
                // 设置启动参数 
                p.StartInfo.Arguments = "10";
                // 设置不显示启动窗口 
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                // The "runas" verb only takes effect with UseShellExecute set to true, and it asks
                // Windows to start the script elevated. If the user declines the prompt, Start
                // throws, and the catch below handles it.
                p.StartInfo.Verb = "runas";
                p.StartInfo.UseShellExecute = true;
                // 开始启动 
                p.Start();
                // 等待执行完成 
                p.WaitForExit();
                // 完成后关闭 
                p.Close();
                Console.WriteLine("执行成功！");
            }
            catch (Exception e)
            {
                // Failures are written only to the console, so Load continues whether or not the
                // script ran.
                Console.WriteLine("Exception Occurred :{0},{1}", e.Message, e.StackTrace);
                p.Close();
            }
        }




        #region WCF
        /// <summary>
        /// Opens a WCF service host for ClientServer on a local named pipe. The relative address ""
        /// makes the endpoint listen at the base address itself.
        /// </summary>
        private void OpenClientServer()
        {
            // The quotas and message size are raised to their Int32 maximum or to large fixed
            // values so big payloads are not rejected. Open and close time out after one minute,
            // send and receive after ten.
            NetNamedPipeBinding binding = new NetNamedPipeBinding()
            {

                MaxBufferPoolSize = 524288,
                MaxReceivedMessageSize = 2147483647,
                ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas
                {
                    MaxArrayLength = 6553600,
                    MaxStringContentLength = 2147483647,
                    MaxBytesPerRead = 6553600,
                    MaxDepth = 6553600,
                    MaxNameTableCharCount = 6553600
                },
                CloseTimeout = new TimeSpan(0, 1, 0),
                OpenTimeout = new TimeSpan(0, 1, 0),
                ReceiveTimeout = new TimeSpan(0, 10, 0),
                SendTimeout = new TimeSpan(0, 10, 0),

            };
            // The pipe binding is set to no transport security.
            binding.Security.Mode = NetNamedPipeSecurityMode.None;

            Uri baseAddress = new Uri("net.pipe://localhost/EltaRenTrans");
            // The host is kept only in this local variable. Once Open succeeds it keeps listening,
            // and nothing here closes it.
            ServiceHost serviceHost = new ServiceHost(typeof(ClientServer), baseAddress);

            ServiceMetadataBehavior behavior = new ServiceMetadataBehavior();
            serviceHost.Description.Behaviors.Add(behavior);

            // ServiceHost adds a ServiceBehaviorAttribute for the service type by default, so Find
            // returns it. Its MaxItemsInObjectGraph is then raised to Int32.MaxValue.
            ServiceBehaviorAttribute sba = serviceHost.Description.Behaviors.Find<ServiceBehaviorAttribute>();
            sba.MaxItemsInObjectGraph = 2147483647;

            serviceHost.AddServiceEndpoint(typeof(IClientServer), binding, "");


            // Open throws if the address is already in use, for example by a second running
            // instance. The exception reaches Load's error handler.
            serviceHost.Open();
        }
        #endregion





        /// <summary>
        /// 记录窗体和其中控件的初始位置和大小
        /// </summary>
        /// <param name="CrlContainer"></param>
        protected void GetAllInitInfo(Control CrlContainer)
        {
            // Walks the whole control tree recursively and stores each named control's geometry
            // and font size. Dictionary.Add throws on a name that is already present, so this may
            // run only once over a given tree.
            foreach (Control item in CrlContainer.Controls)
            {
                // Controls with blank names are not recorded, but their children are still visited
                // through the recursion below.
                if (item.Name.Trim() != "")
                {
                    //add control inital info to controlInfo
                    controlInfo.Add(item.Name, item.Left + "," + item.Top + "," + item.Width + "," + item.Height + "," + item.Font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }

                // A UserControl's inner controls are not recorded. The UserControl is scaled as
                // one unit.
                if (!(item is UserControl) && item.Controls.Count > 0)
                {
                    //circle for controls
                    GetAllInitInfo(item);
                }
            }
        }
        /// <summary>
        /// 改变新控件或闲置控件缩放比例
        /// </summary>
        /// <param name="CrlContainer"></param>
        private void ChangeInitInfo(Control CrlContainer)
        {
            // Records any unregistered named children and re-bases registered ones that were
            // changed outside scaling. For each value, a control whose current figure differs from
            // base * scale gets its current figure stored as its new base.
            double[] initInfoArr = new double[5];
            foreach (Control item in CrlContainer.Controls)
            {
                if (item.Name.Trim() != "")
                {
                    // A control created after Load gets an entry here, with its current geometry
                    // as its base.
                    if (!controlInfo.ContainsKey(item.Name))
                    {
                        //add control inital info to controlInfo
                        controlInfo.Add(item.Name, item.Left + "," + item.Top + "," + item.Width + "," + item.Height + "," + item.Font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    }
                    // Entries hold five comma-separated fields: left, top, width, height and font
                    // size, in that order.
                    string[] controlInfoArr = controlInfo[item.Name].Split(',');  //获取原始控件的大小，位置和字体等信息
                    for (int i = 0; i < 5; i++)
                    {
                        initInfoArr[i] = Convert.ToDouble(controlInfoArr[i], System.Globalization.CultureInfo.InvariantCulture);
                    }

                    int left = Convert.ToInt32(initInfoArr[0]);
                    int top = Convert.ToInt32(initInfoArr[1]);
                    int width = Convert.ToInt32(initInfoArr[2]);
                    int height = Convert.ToInt32(initInfoArr[3]);
                    // Rebuilds the recorded font size from the parsed double by going through the
                    // current culture in both directions.
                    Font oldFont = new Font(item.Font.Name, float.Parse(initInfoArr[4].ToString()));
                    // Example: base Left 100 with scaleX 1.5 is expected at 150. If the control
                    // now sits at 170, 170 becomes its base, so the next ControlsChange places it
                    // at 170 * scaleX.
                    if (item.Left != Convert.ToInt32(left * scaleX))
                    {
                        left = item.Left;
                    }

                    if (item.Top != Convert.ToInt32(top * scaleY))
                    {
                        top = item.Top;
                    }

                    if (item.Width != Convert.ToInt32(width * scaleX))
                    {
                        width = item.Width;
                    }

                    if (item.Height != Convert.ToInt32(height * scaleY))
                    {
                        height = item.Height;
                    }
                    // If the font was changed outside scaling, the control's current font size
                    // becomes the new base font size.
                    if (item.Font.Size != float.Parse((oldFont.Size * Math.Min(scaleX, scaleY)).ToString()))
                    {
                        oldFont = new Font(item.Font.Name, float.Parse(item.Font.Size.ToString()));
                    }
                    // Always true at this point, because a missing entry was added above. The
                    // entry is overwritten with the possibly re-based values.
                    if (controlInfo.ContainsKey(item.Name))
                    {
                        controlInfo[item.Name] = left + "," + top + "," + width + "," + height + "," + oldFont.Size.ToString(System.Globalization.CultureInfo.InvariantCulture);  //修改已初始化控件信息
                    }
                }

                // Recurses into the children, so nested controls are registered and re-based too.
                if (!(item is UserControl) && item.Controls.Count > 0)
                {
                    //circle for controls
                    ChangeInitInfo(item);
                }
            }
        }


        /// <summary>
        /// 更新缩放比率的宽和高
        /// </summary>
        void UpdateScale()
        {
            // Example: a form 1950 wide against the 1300 base gives scaleX 1.5. A height of 749
            // gives scaleY 1.0.
            scaleX = Convert.ToDouble(this.Width) / formWidth;
            scaleY = Convert.ToDouble(this.Height) / formHeight;
        }

        /// <summary>
        /// 控件随窗体伸缩
        /// </summary>
        /// <param name="CrlContainer"></param>
        private void ControlsChange(System.Windows.Forms.Control CrlContainer)
        {
            // Sets each recorded control's bounds to its base values times scaleX and scaleY. The
            // font size is multiplied by the smaller of the two, so text grows no faster than the
            // narrower axis.
            double[] initInfoArr = new double[5];

            foreach (System.Windows.Forms.Control item in CrlContainer.Controls)
            {
                // Nothing is done while the form is 50 pixels or smaller in either dimension.
                // Unnamed controls and their whole subtrees are skipped here too.
                if (item.Name.Trim() != "" && this.Height > 50 && this.Width > 50)
                {
                    // Children are rescaled before their parent's own bounds are set.
                    if (!(item is UserControl) && item.Controls.Count > 0)
                    {
                        //circle for controls
                        ControlsChange(item);
                    }
                    // Controls with no entry are handed to ChangeInitInfo instead. That method
                    // registers the control's children, not the control itself.
                    if (controlInfo.ContainsKey(item.Name))
                    {
                        string[] controlInfoArr = controlInfo[item.Name].Split(',');
                        //get old inital inform
                        for (int i = 0; i < 5; i++)
                        {
                            initInfoArr[i] = Convert.ToDouble(controlInfoArr[i], System.Globalization.CultureInfo.InvariantCulture);
                        }
                        // Width and height are always computed from the stored base rather than
                        // from the current size, so repeated resizes do not add up rounding error.
                        double newWidth = (initInfoArr[2]) * scaleX;
                        double newHeight = (initInfoArr[3]) * scaleY;
                        //计算缩放后的新尺寸
                        item.Left = Convert.ToInt32(initInfoArr[0] * scaleX);
                        item.Top = Convert.ToInt32(initInfoArr[1] * scaleY);
                        item.Width = Convert.ToInt32(newWidth);
                        item.Height = Convert.ToInt32(newHeight);
                        // Example: a base font of 9 with scaleX 1.5 and scaleY 1.2 gives 9 * 1.2 =
                        // 10.8. The font style is kept.
                        item.Font = new Font(item.Font.Name, float.Parse((initInfoArr[4] * Math.Min(scaleX, scaleY)).ToString()), item.Font.Style);

                        // After comboBox1 is rescaled, it is focused and its Enabled flag is
                        // toggled off and back on.
                        if (item.Name.Equals("comboBox1"))
                        {
                            item.Focus();
                            item.Enabled = false;
                            item.Enabled = true;
                        }
                        // Each CtrlComboBox has its SelectedText assigned back to itself after
                        // rescaling.
                        if (item.GetType().Name.Equals("CtrlComboBox"))
                        {
                            // When panel13 is disabled, it is enabled around that assignment and
                            // disabled again afterwards, so its state is the same on exit.
                            if (!panel13.Enabled)
                            {
                                panel13.Enabled = true;
                                ((CtrlComboBox)item).SelectedText = ((CtrlComboBox)item).SelectedText;
                                panel13.Enabled = false;
                            }
                            else
                            {
                                ((CtrlComboBox)item).SelectedText = ((CtrlComboBox)item).SelectedText;
                            }
                        }
                    }
                    else
                    {
                        //有新增或闲置控件取消缩放
                        ChangeInitInfo(item);
                    }
                }
            }
        }
    }
}
