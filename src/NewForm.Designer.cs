namespace USBHandleKeyBoard_14
{
    partial class NewForm
    {
        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewForm));
            this.panel2 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.pictureBox41 = new System.Windows.Forms.PictureBox();
            this.pictureBox43 = new System.Windows.Forms.PictureBox();
            this.pictureBox44 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.maximizePic = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label24 = new System.Windows.Forms.Label();
            this.stateLabel = new System.Windows.Forms.Label();
            this.pictureBox23 = new System.Windows.Forms.PictureBox();
            this.pictureBox30 = new System.Windows.Forms.PictureBox();
            this.label23 = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.birthdayTagLbl = new System.Windows.Forms.Label();
            this.birthdayLbl = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.nubl = new System.Windows.Forms.Label();
            this.picPanel = new System.Windows.Forms.Panel();
            this.p4 = new System.Windows.Forms.PictureBox();
            this.button4 = new CCWin.SkinControl.SkinButton();
            this.button12 = new CCWin.SkinControl.SkinButton();
            this.button13 = new CCWin.SkinControl.SkinButton();
            this.button14 = new CCWin.SkinControl.SkinButton();
            this.button15 = new CCWin.SkinControl.SkinButton();
            this.button16 = new CCWin.SkinControl.SkinButton();
            this.skinButton1 = new CCWin.SkinControl.SkinButton();
            this.skinButton2 = new CCWin.SkinControl.SkinButton();
            this.skinButton3 = new CCWin.SkinControl.SkinButton();
            this.skinButton4 = new CCWin.SkinControl.SkinButton();
            this.skinButton5 = new CCWin.SkinControl.SkinButton();
            this.mouseTxt4 = new System.Windows.Forms.TextBox();
            this.mouseTxt5 = new System.Windows.Forms.TextBox();
            this.mouseBtn4 = new CCWin.SkinControl.SkinButton();
            this.mouseBtn5 = new CCWin.SkinControl.SkinButton();
            this.key6 = new System.Windows.Forms.TextBox();
            this.key15 = new System.Windows.Forms.TextBox();
            this.key13 = new System.Windows.Forms.TextBox();
            this.button24 = new CCWin.SkinControl.SkinButton();
            this.button18 = new CCWin.SkinControl.SkinButton();
            this.button31 = new CCWin.SkinControl.SkinButton();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.testTip = new System.Windows.Forms.TextBox();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.label47 = new System.Windows.Forms.Label();
            this.button11 = new CCWin.SkinControl.SkinButton();
            this.button2 = new CCWin.SkinControl.SkinButton();
            this.button10 = new CCWin.SkinControl.SkinButton();
            this.button35 = new CCWin.SkinControl.SkinButton();
            this.MOS3_TBX_01 = new System.Windows.Forms.TextBox();
            this.MOS3_TBX_02 = new System.Windows.Forms.TextBox();
            this.MOS3_TBX_03 = new System.Windows.Forms.TextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label6 = new System.Windows.Forms.Label();
            this.skinButton8 = new CCWin.SkinControl.SkinButton();
            this.skinButton9 = new CCWin.SkinControl.SkinButton();
            this.skinButton10 = new CCWin.SkinControl.SkinButton();
            this.panel10 = new System.Windows.Forms.Panel();
            this.NotFoundPbx = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.panel23 = new System.Windows.Forms.Panel();
            this.MOS8K_1 = new CCWin.SkinControl.SkinButton();
            this.MOS8K_2 = new CCWin.SkinControl.SkinButton();
            this.MOS8K_3 = new CCWin.SkinControl.SkinButton();
            this.MOS8K_4 = new CCWin.SkinControl.SkinButton();
            this.MOS8K_5 = new CCWin.SkinControl.SkinButton();
            this.MOS8K_6 = new CCWin.SkinControl.SkinButton();
            this.MOS8K_7 = new CCWin.SkinControl.SkinButton();
            this.MOS8K_8 = new CCWin.SkinControl.SkinButton();
            this.MOS8K_9 = new CCWin.SkinControl.SkinButton();
            this.MOS8K_01 = new CCWin.SkinControl.SkinButton();
            this.MOS8K_T1 = new System.Windows.Forms.TextBox();
            this.MOS8K_02 = new CCWin.SkinControl.SkinButton();
            this.MOS8K_T2 = new System.Windows.Forms.TextBox();
            this.MOS8K_03 = new CCWin.SkinControl.SkinButton();
            this.MOS8K_T3 = new System.Windows.Forms.TextBox();
            this.MOS8K_04 = new CCWin.SkinControl.SkinButton();
            this.MOS8K_T4 = new System.Windows.Forms.TextBox();
            this.MOS8K_05 = new CCWin.SkinControl.SkinButton();
            this.MOS8K_T5 = new System.Windows.Forms.TextBox();
            this.MOS8K_06 = new CCWin.SkinControl.SkinButton();
            this.MOS8K_T6 = new System.Windows.Forms.TextBox();
            this.MOS8K_07 = new CCWin.SkinControl.SkinButton();
            this.MOS8K_T7 = new System.Windows.Forms.TextBox();
            this.MOS8K_08 = new CCWin.SkinControl.SkinButton();
            this.MOS8K_T8 = new System.Windows.Forms.TextBox();
            this.MOS8K_09 = new CCWin.SkinControl.SkinButton();
            this.MOS8K_T9 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.THSetGbx = new System.Windows.Forms.GroupBox();
            this.sheshiduredio = new System.Windows.Forms.RadioButton();
            this.huashidurdn = new System.Windows.Forms.RadioButton();
            this.progressBar3 = new System.Windows.Forms.ProgressBar();
            this.label36 = new System.Windows.Forms.Label();
            this.skinButton24 = new CCWin.SkinControl.SkinButton();
            this.skinButton25 = new CCWin.SkinControl.SkinButton();
            this.skinButton26 = new CCWin.SkinControl.SkinButton();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.pictureBox20 = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.button5 = new CCWin.SkinControl.SkinButton();
            this.panel16 = new System.Windows.Forms.Panel();
            this.pictureBox19 = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this.button6 = new CCWin.SkinControl.SkinButton();
            this.panel17 = new System.Windows.Forms.Panel();
            this.pictureBox18 = new System.Windows.Forms.PictureBox();
            this.label14 = new System.Windows.Forms.Label();
            this.button7 = new CCWin.SkinControl.SkinButton();
            this.panel18 = new System.Windows.Forms.Panel();
            this.pictureBox17 = new System.Windows.Forms.PictureBox();
            this.label15 = new System.Windows.Forms.Label();
            this.button8 = new CCWin.SkinControl.SkinButton();
            this.panel19 = new System.Windows.Forms.Panel();
            this.pictureBox21 = new System.Windows.Forms.PictureBox();
            this.label16 = new System.Windows.Forms.Label();
            this.button9 = new CCWin.SkinControl.SkinButton();
            this.tabControl1 = new CCWin.SkinControl.SkinTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.keyboardPanel = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.pictureBox42 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.button17 = new CCWin.SkinControl.SkinButton();
            this.checkBox24 = new System.Windows.Forms.CheckBox();
            this.checkBox25 = new System.Windows.Forms.CheckBox();
            this.checkBox26 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.button33 = new CCWin.SkinControl.SkinButton();
            this.mousePanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ckbMouseLeft = new System.Windows.Forms.CheckBox();
            this.ckbMouseRight = new System.Windows.Forms.CheckBox();
            this.ckbMouseMiddle = new System.Windows.Forms.CheckBox();
            this.DPIPlus = new System.Windows.Forms.CheckBox();
            this.DPIMinus = new System.Windows.Forms.CheckBox();
            this.DPISwitch = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.label27 = new System.Windows.Forms.Label();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.button3 = new CCWin.SkinControl.SkinButton();
            this.stringPanel = new System.Windows.Forms.Panel();
            this.label49 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.videoPanel = new System.Windows.Forms.Panel();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.checkBox13 = new System.Windows.Forms.CheckBox();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.checkBox16 = new System.Windows.Forms.CheckBox();
            this.checkBox17 = new System.Windows.Forms.CheckBox();
            this.checkBox18 = new System.Windows.Forms.CheckBox();
            this.checkBox19 = new System.Windows.Forms.CheckBox();
            this.checkBox20 = new System.Windows.Forms.CheckBox();
            this.checkBox21 = new System.Windows.Forms.CheckBox();
            this.checkBox22 = new System.Windows.Forms.CheckBox();
            this.checkBox23 = new System.Windows.Forms.CheckBox();
            this.gamePanel = new System.Windows.Forms.Panel();
            this.checkBox30 = new System.Windows.Forms.CheckBox();
            this.checkBox31 = new System.Windows.Forms.CheckBox();
            this.checkBox32 = new System.Windows.Forms.CheckBox();
            this.checkBox33 = new System.Windows.Forms.CheckBox();
            this.checkBox34 = new System.Windows.Forms.CheckBox();
            this.checkBox35 = new System.Windows.Forms.CheckBox();
            this.checkBox36 = new System.Windows.Forms.CheckBox();
            this.checkBox37 = new System.Windows.Forms.CheckBox();
            this.checkBox38 = new System.Windows.Forms.CheckBox();
            this.checkBox39 = new System.Windows.Forms.CheckBox();
            this.checkBox41 = new System.Windows.Forms.CheckBox();
            this.checkBox42 = new System.Windows.Forms.CheckBox();
            this.load = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.readTH = new System.Windows.Forms.Timer(this.components);
            this.FormOperate = new System.Windows.Forms.Timer(this.components);
            this.UnitOperate = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemPress = new System.Windows.Forms.ToolStripMenuItem();
            this.itemMove = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.saveBackground = new System.ComponentModel.BackgroundWorker();
            this.upfirewarework = new System.ComponentModel.BackgroundWorker();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.panel3.SuspendLayout();
            this.picPanel.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel23.SuspendLayout();
            this.THSetGbx.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel19.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.keyboardPanel.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.mousePanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.stringPanel.SuspendLayout();
            this.videoPanel.SuspendLayout();
            this.gamePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximizePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.p4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotFoundPbx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox42)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.selectMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.comboBox1);
            this.panel2.Controls.Add(this.pictureBox41);
            this.panel2.Controls.Add(this.pictureBox43);
            this.panel2.Controls.Add(this.pictureBox44);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.pictureBox3);
            this.panel2.Controls.Add(this.maximizePic);
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1300, 40);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(560, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(180, 20);
            resources.ApplyResources(this.label9, "label9");
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(12, 12);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(200, 17);
            resources.ApplyResources(this.label11, "label11");
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] {
            "中文",
            "English",
            "日本語"});
            // 先选中中文再挂事件：Language 为 1 时 NewForm_Load 直接调用事件处理
            this.comboBox1.SelectedIndex = 0;
            this.comboBox1.Location = new System.Drawing.Point(930, 8);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(100, 25);
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // pictureBox41
            // 
            this.pictureBox41.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox41.BackColor = System.Drawing.Color.White;
            this.pictureBox41.Location = new System.Drawing.Point(1045, 8);
            this.pictureBox41.Name = "pictureBox41";
            this.pictureBox41.Size = new System.Drawing.Size(24, 24);
            this.pictureBox41.Click += new System.EventHandler(this.help_Click);
            this.pictureBox41.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBox41.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
            // 
            // pictureBox43
            // 
            this.pictureBox43.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox43.BackColor = System.Drawing.Color.White;
            this.pictureBox43.Location = new System.Drawing.Point(1077, 8);
            this.pictureBox43.Name = "pictureBox43";
            this.pictureBox43.Size = new System.Drawing.Size(24, 24);
            this.pictureBox43.Click += new System.EventHandler(this.pimgUpdate_Click);
            this.pictureBox43.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBox43.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
            // 
            // pictureBox44
            // 
            this.pictureBox44.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox44.BackColor = System.Drawing.Color.White;
            this.pictureBox44.Location = new System.Drawing.Point(1109, 8);
            this.pictureBox44.Name = "pictureBox44";
            this.pictureBox44.Size = new System.Drawing.Size(24, 24);
            this.pictureBox44.Click += new System.EventHandler(this.pictureBox44_Click);
            this.pictureBox44.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBox44.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
            // 
            // pictureBox1
            // 
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Location = new System.Drawing.Point(1141, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.Click += new System.EventHandler(this.pbx_setting_Click);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
            // 
            // pictureBox3
            // 
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.BackColor = System.Drawing.Color.White;
            this.pictureBox3.Location = new System.Drawing.Point(1180, 8);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(24, 24);
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            this.pictureBox3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBox3.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
            // 
            // maximizePic
            // 
            this.maximizePic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.maximizePic.Image = System.Drawing.Image.FromFile("Images/maximize.png");
            this.maximizePic.Location = new System.Drawing.Point(1212, 8);
            this.maximizePic.Name = "maximizePic";
            this.maximizePic.Size = new System.Drawing.Size(24, 24);
            this.maximizePic.Click += new System.EventHandler(this.maximizePic_Click);
            this.maximizePic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.maximizePic.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
            // 
            // pictureBox2
            // 
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.BackColor = System.Drawing.Color.White;
            this.pictureBox2.Location = new System.Drawing.Point(1244, 8);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            this.pictureBox2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBox2.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.panel4.Controls.Add(this.label8);
            this.panel4.Location = new System.Drawing.Point(0, 40);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(160, 40);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(40, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 17);
            resources.ApplyResources(this.label8, "label8");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.label41);
            this.panel1.Location = new System.Drawing.Point(0, 80);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(160, 669);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(77)))), ((int)(((byte)(97)))));
            this.label2.Location = new System.Drawing.Point(20, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 17);
            resources.ApplyResources(this.label2, "label2");
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(20, 55);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(130, 17);
            resources.ApplyResources(this.label22, "label22");
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(20, 90);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(130, 17);
            resources.ApplyResources(this.label41, "label41");
            // 
            // tabControl2
            // 
            this.tabControl2.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl2.ItemSize = new System.Drawing.Size(0, 1);
            this.tabControl2.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Controls.Add(this.tabPage8);
            this.tabControl2.Controls.Add(this.tabPage9);
            this.tabControl2.Location = new System.Drawing.Point(160, 40);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Size = new System.Drawing.Size(680, 709);
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.White;
            this.tabPage6.Controls.Add(this.panel3);
            this.tabPage6.Location = new System.Drawing.Point(4, 5);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(672, 700);
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.White;
            this.tabPage7.Controls.Add(this.MOS3_TBX_01);
            this.tabPage7.Controls.Add(this.MOS3_TBX_02);
            this.tabPage7.Controls.Add(this.MOS3_TBX_03);
            this.tabPage7.Controls.Add(this.progressBar1);
            this.tabPage7.Controls.Add(this.label6);
            this.tabPage7.Controls.Add(this.skinButton8);
            this.tabPage7.Controls.Add(this.skinButton9);
            this.tabPage7.Controls.Add(this.skinButton10);
            this.tabPage7.Location = new System.Drawing.Point(4, 5);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(672, 700);
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.Color.White;
            this.tabPage8.Controls.Add(this.panel10);
            this.tabPage8.Location = new System.Drawing.Point(4, 5);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(672, 700);
            // 
            // tabPage9
            // 
            this.tabPage9.BackColor = System.Drawing.Color.White;
            this.tabPage9.Controls.Add(this.label38);
            this.tabPage9.Controls.Add(this.label35);
            this.tabPage9.Controls.Add(this.label39);
            this.tabPage9.Controls.Add(this.label37);
            this.tabPage9.Controls.Add(this.label18);
            this.tabPage9.Controls.Add(this.label19);
            this.tabPage9.Controls.Add(this.label42);
            this.tabPage9.Controls.Add(this.label43);
            this.tabPage9.Controls.Add(this.comboBox5);
            this.tabPage9.Controls.Add(this.panel23);
            this.tabPage9.Controls.Add(this.MOS8K_01);
            this.tabPage9.Controls.Add(this.MOS8K_T1);
            this.tabPage9.Controls.Add(this.MOS8K_02);
            this.tabPage9.Controls.Add(this.MOS8K_T2);
            this.tabPage9.Controls.Add(this.MOS8K_03);
            this.tabPage9.Controls.Add(this.MOS8K_T3);
            this.tabPage9.Controls.Add(this.MOS8K_04);
            this.tabPage9.Controls.Add(this.MOS8K_T4);
            this.tabPage9.Controls.Add(this.MOS8K_05);
            this.tabPage9.Controls.Add(this.MOS8K_T5);
            this.tabPage9.Controls.Add(this.MOS8K_06);
            this.tabPage9.Controls.Add(this.MOS8K_T6);
            this.tabPage9.Controls.Add(this.MOS8K_07);
            this.tabPage9.Controls.Add(this.MOS8K_T7);
            this.tabPage9.Controls.Add(this.MOS8K_08);
            this.tabPage9.Controls.Add(this.MOS8K_T8);
            this.tabPage9.Controls.Add(this.MOS8K_09);
            this.tabPage9.Controls.Add(this.MOS8K_T9);
            this.tabPage9.Controls.Add(this.label44);
            this.tabPage9.Controls.Add(this.THSetGbx);
            this.tabPage9.Controls.Add(this.progressBar3);
            this.tabPage9.Controls.Add(this.label36);
            this.tabPage9.Controls.Add(this.skinButton24);
            this.tabPage9.Controls.Add(this.skinButton25);
            this.tabPage9.Controls.Add(this.skinButton26);
            this.tabPage9.Location = new System.Drawing.Point(4, 5);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(672, 700);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label24);
            this.panel3.Controls.Add(this.stateLabel);
            this.panel3.Controls.Add(this.pictureBox23);
            this.panel3.Controls.Add(this.pictureBox30);
            this.panel3.Controls.Add(this.label23);
            this.panel3.Controls.Add(this.lblVersion);
            this.panel3.Controls.Add(this.birthdayTagLbl);
            this.panel3.Controls.Add(this.birthdayLbl);
            this.panel3.Controls.Add(this.comboBox3);
            this.panel3.Controls.Add(this.pictureBox12);
            this.panel3.Controls.Add(this.nubl);
            this.panel3.Controls.Add(this.picPanel);
            this.panel3.Controls.Add(this.mouseTxt4);
            this.panel3.Controls.Add(this.mouseTxt5);
            this.panel3.Controls.Add(this.mouseBtn4);
            this.panel3.Controls.Add(this.mouseBtn5);
            this.panel3.Controls.Add(this.key6);
            this.panel3.Controls.Add(this.key15);
            this.panel3.Controls.Add(this.key13);
            this.panel3.Controls.Add(this.button24);
            this.panel3.Controls.Add(this.button18);
            this.panel3.Controls.Add(this.button31);
            this.panel3.Controls.Add(this.label30);
            this.panel3.Controls.Add(this.label29);
            this.panel3.Controls.Add(this.label31);
            this.panel3.Controls.Add(this.testTip);
            this.panel3.Controls.Add(this.progressBar2);
            this.panel3.Controls.Add(this.label47);
            this.panel3.Controls.Add(this.button11);
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.button10);
            this.panel3.Controls.Add(this.button35);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(672, 700);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(40, 20);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(80, 17);
            resources.ApplyResources(this.label24, "label24");
            // 
            // stateLabel
            // 
            this.stateLabel.AutoSize = true;
            this.stateLabel.Location = new System.Drawing.Point(140, 20);
            this.stateLabel.Name = "stateLabel";
            this.stateLabel.Size = new System.Drawing.Size(80, 17);
            this.stateLabel.Text = "";
            // 
            // pictureBox23
            // 
            this.pictureBox23.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox23.Location = new System.Drawing.Point(260, 18);
            this.pictureBox23.Name = "pictureBox23";
            this.pictureBox23.Size = new System.Drawing.Size(20, 20);
            // 
            // pictureBox30
            // 
            this.pictureBox30.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox30.Image = System.Drawing.Image.FromFile("Images/connect.png");
            this.pictureBox30.Location = new System.Drawing.Point(290, 18);
            this.pictureBox30.Name = "pictureBox30";
            this.pictureBox30.Size = new System.Drawing.Size(20, 20);
            this.pictureBox30.Click += new System.EventHandler(this.pictureBox30_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(40, 50);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(80, 17);
            resources.ApplyResources(this.label23, "label23");
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(140, 50);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(80, 17);
            this.lblVersion.Text = "";
            // 
            // birthdayTagLbl
            // 
            this.birthdayTagLbl.AutoSize = true;
            this.birthdayTagLbl.Location = new System.Drawing.Point(40, 80);
            this.birthdayTagLbl.Name = "birthdayTagLbl";
            this.birthdayTagLbl.Size = new System.Drawing.Size(80, 17);
            resources.ApplyResources(this.birthdayTagLbl, "birthdayTagLbl");
            this.birthdayTagLbl.Visible = false;
            // 
            // birthdayLbl
            // 
            this.birthdayLbl.AutoSize = true;
            this.birthdayLbl.Location = new System.Drawing.Point(140, 80);
            this.birthdayLbl.Name = "birthdayLbl";
            this.birthdayLbl.Size = new System.Drawing.Size(80, 17);
            this.birthdayLbl.Text = "";
            this.birthdayLbl.Visible = false;
            // 
            // comboBox3
            // 
            this.comboBox3.Location = new System.Drawing.Point(520, 16);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(120, 25);
            this.comboBox3.Visible = false;
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // pictureBox12
            // 
            this.pictureBox12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox12.Location = new System.Drawing.Point(136, 115);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(400, 270);
            // 
            // nubl
            // 
            this.nubl.AutoSize = true;
            this.nubl.Location = new System.Drawing.Point(600, 90);
            this.nubl.Name = "nubl";
            this.nubl.Size = new System.Drawing.Size(10, 17);
            this.nubl.Text = "";
            // 
            // picPanel
            // 
            this.picPanel.Controls.Add(this.p4);
            this.picPanel.Controls.Add(this.button4);
            this.picPanel.Controls.Add(this.button12);
            this.picPanel.Controls.Add(this.button13);
            this.picPanel.Controls.Add(this.button14);
            this.picPanel.Controls.Add(this.button15);
            this.picPanel.Controls.Add(this.button16);
            this.picPanel.Controls.Add(this.skinButton1);
            this.picPanel.Controls.Add(this.skinButton2);
            this.picPanel.Controls.Add(this.skinButton3);
            this.picPanel.Controls.Add(this.skinButton4);
            this.picPanel.Controls.Add(this.skinButton5);
            this.picPanel.Location = new System.Drawing.Point(60, 115);
            this.picPanel.Name = "picPanel";
            this.picPanel.Size = new System.Drawing.Size(560, 270);
            this.picPanel.Visible = false;
            // 
            // p4
            // 
            this.p4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.p4.Location = new System.Drawing.Point(180, 10);
            this.p4.Name = "p4";
            this.p4.Size = new System.Drawing.Size(200, 190);
            this.p4.Visible = false;
            // 
            // button4
            // 
            this.button4.Image = System.Drawing.Image.FromFile("Images/1-02.png");
            this.button4.Location = new System.Drawing.Point(20, 205);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(60, 60);
            this.button4.Tag = "1-02.png";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button_pic_Click);
            // 
            // button12
            // 
            this.button12.Image = System.Drawing.Image.FromFile("Images/2-02.png");
            this.button12.Location = new System.Drawing.Point(125, 205);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(60, 60);
            this.button12.Tag = "2-02.png";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button_pic_Click);
            // 
            // button13
            // 
            this.button13.Image = System.Drawing.Image.FromFile("Images/3-02.png");
            this.button13.Location = new System.Drawing.Point(230, 205);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(60, 60);
            this.button13.Tag = "3-02.png";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button_pic_Click);
            // 
            // button14
            // 
            this.button14.Image = System.Drawing.Image.FromFile("Images/4-02.png");
            this.button14.Location = new System.Drawing.Point(335, 205);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(60, 60);
            this.button14.Tag = "4-02.png";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.button_pic_Click);
            // 
            // button15
            // 
            this.button15.Image = System.Drawing.Image.FromFile("Images/5-02.png");
            this.button15.Location = new System.Drawing.Point(440, 205);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(60, 60);
            this.button15.Tag = "5-02.png";
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Visible = false;
            this.button15.Click += new System.EventHandler(this.button_pic_Click);
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(440, 10);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(100, 30);
            resources.ApplyResources(this.button16, "button16");
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Visible = false;
            this.button16.Click += new System.EventHandler(this.button_pic_Click);
            // 
            // skinButton1
            // 
            this.skinButton1.Location = new System.Drawing.Point(85, 220);
            this.skinButton1.Name = "skinButton1";
            this.skinButton1.Size = new System.Drawing.Size(28, 28);
            resources.ApplyResources(this.skinButton1, "skinButton1");
            this.skinButton1.UseVisualStyleBackColor = true;
            this.skinButton1.Click += new System.EventHandler(this.button_pic_Click);
            // 
            // skinButton2
            // 
            this.skinButton2.Location = new System.Drawing.Point(190, 220);
            this.skinButton2.Name = "skinButton2";
            this.skinButton2.Size = new System.Drawing.Size(28, 28);
            resources.ApplyResources(this.skinButton2, "skinButton2");
            this.skinButton2.UseVisualStyleBackColor = true;
            this.skinButton2.Click += new System.EventHandler(this.button_pic_Click);
            // 
            // skinButton3
            // 
            this.skinButton3.Location = new System.Drawing.Point(295, 220);
            this.skinButton3.Name = "skinButton3";
            this.skinButton3.Size = new System.Drawing.Size(28, 28);
            resources.ApplyResources(this.skinButton3, "skinButton3");
            this.skinButton3.UseVisualStyleBackColor = true;
            this.skinButton3.Click += new System.EventHandler(this.button_pic_Click);
            // 
            // skinButton4
            // 
            this.skinButton4.Location = new System.Drawing.Point(400, 220);
            this.skinButton4.Name = "skinButton4";
            this.skinButton4.Size = new System.Drawing.Size(28, 28);
            resources.ApplyResources(this.skinButton4, "skinButton4");
            this.skinButton4.UseVisualStyleBackColor = true;
            this.skinButton4.Click += new System.EventHandler(this.button_pic_Click);
            // 
            // skinButton5
            // 
            this.skinButton5.Location = new System.Drawing.Point(505, 220);
            this.skinButton5.Name = "skinButton5";
            this.skinButton5.Size = new System.Drawing.Size(28, 28);
            resources.ApplyResources(this.skinButton5, "skinButton5");
            this.skinButton5.UseVisualStyleBackColor = true;
            this.skinButton5.Click += new System.EventHandler(this.button_pic_Click);
            // 
            // mouseTxt4
            // 
            this.mouseTxt4.Location = new System.Drawing.Point(60, 380);
            this.mouseTxt4.Name = "mouseTxt4";
            this.mouseTxt4.Size = new System.Drawing.Size(150, 23);
            this.mouseTxt4.Visible = false;
            this.mouseTxt4.Enter += new System.EventHandler(this.key_Enter);
            this.mouseTxt4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.key_MouseClick);
            this.mouseTxt4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtkey1_KeyUp);
            this.mouseTxt4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.key_MouseMove);
            this.mouseTxt4.MouseLeave += new System.EventHandler(this.key_MouseLeave);
            // 
            // mouseTxt5
            // 
            this.mouseTxt5.Location = new System.Drawing.Point(320, 380);
            this.mouseTxt5.Name = "mouseTxt5";
            this.mouseTxt5.Size = new System.Drawing.Size(150, 23);
            this.mouseTxt5.Visible = false;
            this.mouseTxt5.Enter += new System.EventHandler(this.key_Enter);
            this.mouseTxt5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.key_MouseClick);
            this.mouseTxt5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtkey1_KeyUp);
            this.mouseTxt5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.key_MouseMove);
            this.mouseTxt5.MouseLeave += new System.EventHandler(this.key_MouseLeave);
            // 
            // mouseBtn4
            // 
            this.mouseBtn4.Location = new System.Drawing.Point(180, 405);
            this.mouseBtn4.Name = "mouseBtn4";
            this.mouseBtn4.Size = new System.Drawing.Size(30, 23);
            resources.ApplyResources(this.mouseBtn4, "mouseBtn4");
            this.mouseBtn4.UseVisualStyleBackColor = true;
            this.mouseBtn4.Visible = false;
            this.mouseBtn4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.button18_MouseClick);
            // 
            // mouseBtn5
            // 
            this.mouseBtn5.Location = new System.Drawing.Point(440, 405);
            this.mouseBtn5.Name = "mouseBtn5";
            this.mouseBtn5.Size = new System.Drawing.Size(30, 23);
            resources.ApplyResources(this.mouseBtn5, "mouseBtn5");
            this.mouseBtn5.UseVisualStyleBackColor = true;
            this.mouseBtn5.Visible = false;
            this.mouseBtn5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.button18_MouseClick);
            // 
            // key6
            // 
            this.key6.Location = new System.Drawing.Point(60, 420);
            this.key6.Name = "key6";
            this.key6.Size = new System.Drawing.Size(150, 23);
            this.key6.Visible = false;
            this.key6.Enter += new System.EventHandler(this.key_Enter);
            this.key6.MouseClick += new System.Windows.Forms.MouseEventHandler(this.key_MouseClick);
            this.key6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtkey1_KeyUp);
            this.key6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.key_MouseMove);
            this.key6.MouseLeave += new System.EventHandler(this.key_MouseLeave);
            // 
            // key15
            // 
            this.key15.Location = new System.Drawing.Point(320, 420);
            this.key15.Name = "key15";
            this.key15.Size = new System.Drawing.Size(150, 23);
            this.key15.Visible = false;
            this.key15.Enter += new System.EventHandler(this.key_Enter);
            this.key15.MouseClick += new System.Windows.Forms.MouseEventHandler(this.key_MouseClick);
            this.key15.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtkey1_KeyUp);
            this.key15.MouseMove += new System.Windows.Forms.MouseEventHandler(this.key_MouseMove);
            this.key15.MouseLeave += new System.EventHandler(this.key_MouseLeave);
            // 
            // key13
            // 
            this.key13.Location = new System.Drawing.Point(525, 420);
            this.key13.Name = "key13";
            this.key13.Size = new System.Drawing.Size(120, 23);
            this.key13.Visible = false;
            this.key13.Enter += new System.EventHandler(this.key_Enter);
            this.key13.MouseClick += new System.Windows.Forms.MouseEventHandler(this.key_MouseClick);
            this.key13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtkey1_KeyUp);
            this.key13.MouseMove += new System.Windows.Forms.MouseEventHandler(this.key_MouseMove);
            this.key13.MouseLeave += new System.EventHandler(this.key_MouseLeave);
            // 
            // button24
            // 
            this.button24.Location = new System.Drawing.Point(212, 450);
            this.button24.Name = "button24";
            this.button24.Size = new System.Drawing.Size(30, 23);
            resources.ApplyResources(this.button24, "button24");
            this.button24.UseVisualStyleBackColor = true;
            this.button24.Visible = false;
            this.button24.MouseClick += new System.Windows.Forms.MouseEventHandler(this.button18_MouseClick);
            // 
            // button18
            // 
            this.button18.Location = new System.Drawing.Point(473, 450);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(30, 23);
            resources.ApplyResources(this.button18, "button18");
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Visible = false;
            this.button18.MouseClick += new System.Windows.Forms.MouseEventHandler(this.button18_MouseClick);
            // 
            // button31
            // 
            this.button31.Location = new System.Drawing.Point(615, 450);
            this.button31.Name = "button31";
            this.button31.Size = new System.Drawing.Size(30, 23);
            resources.ApplyResources(this.button31, "button31");
            this.button31.UseVisualStyleBackColor = true;
            this.button31.Visible = false;
            this.button31.MouseClick += new System.Windows.Forms.MouseEventHandler(this.button18_MouseClick);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(65, 497);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(60, 17);
            this.label30.Text = "";
            this.label30.Visible = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(350, 497);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(60, 17);
            this.label29.Text = "";
            this.label29.Visible = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(600, 497);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(60, 17);
            this.label31.Text = "";
            this.label31.Visible = false;
            // 
            // testTip
            // 
            this.testTip.Multiline = true;
            this.testTip.ReadOnly = true;
            this.testTip.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.testTip.BackColor = System.Drawing.Color.White;
            this.testTip.Location = new System.Drawing.Point(40, 525);
            this.testTip.Name = "testTip";
            this.testTip.Size = new System.Drawing.Size(590, 50);
            this.testTip.Tag = "test";
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(40, 585);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(500, 15);
            this.progressBar2.Visible = false;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(550, 584);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(40, 17);
            this.label47.Text = "";
            this.label47.Visible = false;
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(130, 620);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(110, 32);
            resources.ApplyResources(this.button11, "button11");
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            this.button11.MouseClick += new System.Windows.Forms.MouseEventHandler(this.button11_MouseClick);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(280, 620);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(110, 32);
            resources.ApplyResources(this.button2, "button2");
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(430, 620);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(110, 32);
            resources.ApplyResources(this.button10, "button10");
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button35
            // 
            this.button35.Location = new System.Drawing.Point(560, 620);
            this.button35.Name = "button35";
            this.button35.Size = new System.Drawing.Size(100, 32);
            resources.ApplyResources(this.button35, "button35");
            this.button35.UseVisualStyleBackColor = true;
            this.button35.Visible = false;
            this.button35.Click += new System.EventHandler(this.button35_Click);
            // 
            // MOS3_TBX_01
            // 
            this.MOS3_TBX_01.Location = new System.Drawing.Point(60, 420);
            this.MOS3_TBX_01.Name = "MOS3_TBX_01";
            this.MOS3_TBX_01.Size = new System.Drawing.Size(150, 23);
            this.MOS3_TBX_01.Enter += new System.EventHandler(this.key_Enter);
            this.MOS3_TBX_01.MouseClick += new System.Windows.Forms.MouseEventHandler(this.key_MouseClick);
            this.MOS3_TBX_01.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtkey1_KeyUp);
            this.MOS3_TBX_01.MouseMove += new System.Windows.Forms.MouseEventHandler(this.key_MouseMove);
            this.MOS3_TBX_01.MouseLeave += new System.EventHandler(this.key_MouseLeave);
            // 
            // MOS3_TBX_02
            // 
            this.MOS3_TBX_02.Location = new System.Drawing.Point(265, 420);
            this.MOS3_TBX_02.Name = "MOS3_TBX_02";
            this.MOS3_TBX_02.Size = new System.Drawing.Size(150, 23);
            this.MOS3_TBX_02.Enter += new System.EventHandler(this.key_Enter);
            this.MOS3_TBX_02.MouseClick += new System.Windows.Forms.MouseEventHandler(this.key_MouseClick);
            this.MOS3_TBX_02.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtkey1_KeyUp);
            this.MOS3_TBX_02.MouseMove += new System.Windows.Forms.MouseEventHandler(this.key_MouseMove);
            this.MOS3_TBX_02.MouseLeave += new System.EventHandler(this.key_MouseLeave);
            // 
            // MOS3_TBX_03
            // 
            this.MOS3_TBX_03.Location = new System.Drawing.Point(470, 420);
            this.MOS3_TBX_03.Name = "MOS3_TBX_03";
            this.MOS3_TBX_03.Size = new System.Drawing.Size(150, 23);
            this.MOS3_TBX_03.Enter += new System.EventHandler(this.key_Enter);
            this.MOS3_TBX_03.MouseClick += new System.Windows.Forms.MouseEventHandler(this.key_MouseClick);
            this.MOS3_TBX_03.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtkey1_KeyUp);
            this.MOS3_TBX_03.MouseMove += new System.Windows.Forms.MouseEventHandler(this.key_MouseMove);
            this.MOS3_TBX_03.MouseLeave += new System.EventHandler(this.key_MouseLeave);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(30, 585);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(500, 15);
            this.progressBar1.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(30, 525);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 17);
            this.label6.Text = "";
            this.label6.Visible = false;
            // 
            // skinButton8
            // 
            this.skinButton8.Location = new System.Drawing.Point(130, 620);
            this.skinButton8.Name = "skinButton8";
            this.skinButton8.Size = new System.Drawing.Size(110, 32);
            resources.ApplyResources(this.skinButton8, "skinButton8");
            this.skinButton8.UseVisualStyleBackColor = true;
            this.skinButton8.Click += new System.EventHandler(this.button11_Click);
            this.skinButton8.MouseClick += new System.Windows.Forms.MouseEventHandler(this.button11_MouseClick);
            // 
            // skinButton9
            // 
            this.skinButton9.Location = new System.Drawing.Point(280, 620);
            this.skinButton9.Name = "skinButton9";
            this.skinButton9.Size = new System.Drawing.Size(110, 32);
            resources.ApplyResources(this.skinButton9, "skinButton9");
            this.skinButton9.UseVisualStyleBackColor = true;
            this.skinButton9.Click += new System.EventHandler(this.button2_Click);
            // 
            // skinButton10
            // 
            this.skinButton10.Location = new System.Drawing.Point(430, 620);
            this.skinButton10.Name = "skinButton10";
            this.skinButton10.Size = new System.Drawing.Size(110, 32);
            resources.ApplyResources(this.skinButton10, "skinButton10");
            this.skinButton10.UseVisualStyleBackColor = true;
            this.skinButton10.Click += new System.EventHandler(this.button10_Click);
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.NotFoundPbx);
            this.panel10.Controls.Add(this.label7);
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(672, 700);
            // 
            // NotFoundPbx
            // 
            this.NotFoundPbx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.NotFoundPbx.Image = System.Drawing.Image.FromFile("Images/USB.png");
            this.NotFoundPbx.Location = new System.Drawing.Point(136, 115);
            this.NotFoundPbx.Name = "NotFoundPbx";
            this.NotFoundPbx.Size = new System.Drawing.Size(400, 270);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(200, 420);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(280, 20);
            resources.ApplyResources(this.label7, "label7");
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(30, 20);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(80, 17);
            resources.ApplyResources(this.label38, "label38");
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(130, 20);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(80, 17);
            this.label35.Text = "";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(30, 45);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(80, 17);
            resources.ApplyResources(this.label39, "label39");
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(130, 45);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(80, 17);
            this.label37.Text = "";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(30, 70);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(80, 17);
            resources.ApplyResources(this.label18, "label18");
            this.label18.Visible = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(130, 70);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(80, 17);
            this.label19.Text = "";
            this.label19.Visible = false;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(330, 20);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(80, 17);
            resources.ApplyResources(this.label42, "label42");
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(430, 20);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(80, 17);
            this.label43.Text = "";
            // 
            // comboBox5
            // 
            this.comboBox5.Location = new System.Drawing.Point(520, 42);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(120, 25);
            this.comboBox5.Visible = false;
            this.comboBox5.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // panel23
            // 
            this.panel23.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel23.Controls.Add(this.MOS8K_1);
            this.panel23.Controls.Add(this.MOS8K_2);
            this.panel23.Controls.Add(this.MOS8K_3);
            this.panel23.Controls.Add(this.MOS8K_4);
            this.panel23.Controls.Add(this.MOS8K_5);
            this.panel23.Controls.Add(this.MOS8K_6);
            this.panel23.Controls.Add(this.MOS8K_7);
            this.panel23.Controls.Add(this.MOS8K_8);
            this.panel23.Controls.Add(this.MOS8K_9);
            this.panel23.Location = new System.Drawing.Point(30, 100);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(300, 300);
            // 
            // MOS8K_1
            // 
            this.MOS8K_1.Image = System.Drawing.Image.FromFile("Images/1-02.png");
            this.MOS8K_1.Location = new System.Drawing.Point(15, 15);
            this.MOS8K_1.Name = "MOS8K_1";
            this.MOS8K_1.Size = new System.Drawing.Size(80, 80);
            this.MOS8K_1.Tag = "1-02.png";
            this.MOS8K_1.UseVisualStyleBackColor = true;
            // 
            // MOS8K_2
            // 
            this.MOS8K_2.Image = System.Drawing.Image.FromFile("Images/2-02.png");
            this.MOS8K_2.Location = new System.Drawing.Point(110, 15);
            this.MOS8K_2.Name = "MOS8K_2";
            this.MOS8K_2.Size = new System.Drawing.Size(80, 80);
            this.MOS8K_2.Tag = "2-02.png";
            this.MOS8K_2.UseVisualStyleBackColor = true;
            // 
            // MOS8K_3
            // 
            this.MOS8K_3.Image = System.Drawing.Image.FromFile("Images/3-02.png");
            this.MOS8K_3.Location = new System.Drawing.Point(205, 15);
            this.MOS8K_3.Name = "MOS8K_3";
            this.MOS8K_3.Size = new System.Drawing.Size(80, 80);
            this.MOS8K_3.Tag = "3-02.png";
            this.MOS8K_3.UseVisualStyleBackColor = true;
            // 
            // MOS8K_4
            // 
            this.MOS8K_4.Image = System.Drawing.Image.FromFile("Images/4-02.png");
            this.MOS8K_4.Location = new System.Drawing.Point(15, 110);
            this.MOS8K_4.Name = "MOS8K_4";
            this.MOS8K_4.Size = new System.Drawing.Size(80, 80);
            this.MOS8K_4.Tag = "4-02.png";
            this.MOS8K_4.UseVisualStyleBackColor = true;
            // 
            // MOS8K_5
            // 
            this.MOS8K_5.Image = System.Drawing.Image.FromFile("Images/5-02.png");
            this.MOS8K_5.Location = new System.Drawing.Point(110, 110);
            this.MOS8K_5.Name = "MOS8K_5";
            this.MOS8K_5.Size = new System.Drawing.Size(80, 80);
            this.MOS8K_5.Tag = "5-02.png";
            this.MOS8K_5.UseVisualStyleBackColor = true;
            // 
            // MOS8K_6
            // 
            this.MOS8K_6.Image = System.Drawing.Image.FromFile("Images/6-02.png");
            this.MOS8K_6.Location = new System.Drawing.Point(205, 110);
            this.MOS8K_6.Name = "MOS8K_6";
            this.MOS8K_6.Size = new System.Drawing.Size(80, 80);
            this.MOS8K_6.Tag = "6-02.png";
            this.MOS8K_6.UseVisualStyleBackColor = true;
            // 
            // MOS8K_7
            // 
            this.MOS8K_7.Image = System.Drawing.Image.FromFile("Images/7-02.png");
            this.MOS8K_7.Location = new System.Drawing.Point(15, 205);
            this.MOS8K_7.Name = "MOS8K_7";
            this.MOS8K_7.Size = new System.Drawing.Size(80, 80);
            this.MOS8K_7.Tag = "7-02.png";
            this.MOS8K_7.UseVisualStyleBackColor = true;
            // 
            // MOS8K_8
            // 
            this.MOS8K_8.Image = System.Drawing.Image.FromFile("Images/8-02.png");
            this.MOS8K_8.Location = new System.Drawing.Point(110, 205);
            this.MOS8K_8.Name = "MOS8K_8";
            this.MOS8K_8.Size = new System.Drawing.Size(80, 80);
            this.MOS8K_8.Tag = "8-02.png";
            this.MOS8K_8.UseVisualStyleBackColor = true;
            // 
            // MOS8K_9
            // 
            this.MOS8K_9.Image = System.Drawing.Image.FromFile("Images/9-02.png");
            this.MOS8K_9.Location = new System.Drawing.Point(205, 205);
            this.MOS8K_9.Name = "MOS8K_9";
            this.MOS8K_9.Size = new System.Drawing.Size(80, 80);
            this.MOS8K_9.Tag = "9-02.png";
            this.MOS8K_9.UseVisualStyleBackColor = true;
            // 
            // MOS8K_01
            // 
            this.MOS8K_01.Location = new System.Drawing.Point(360, 100);
            this.MOS8K_01.Name = "MOS8K_01";
            this.MOS8K_01.Size = new System.Drawing.Size(28, 28);
            resources.ApplyResources(this.MOS8K_01, "MOS8K_01");
            this.MOS8K_01.UseVisualStyleBackColor = true;
            // 
            // MOS8K_T1
            // 
            this.MOS8K_T1.Location = new System.Drawing.Point(395, 102);
            this.MOS8K_T1.Name = "MOS8K_T1";
            this.MOS8K_T1.Size = new System.Drawing.Size(230, 23);
            this.MOS8K_T1.Enter += new System.EventHandler(this.key_Enter);
            this.MOS8K_T1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.key_MouseClick);
            this.MOS8K_T1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtkey1_KeyUp);
            this.MOS8K_T1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.key_MouseMove);
            this.MOS8K_T1.MouseLeave += new System.EventHandler(this.key_MouseLeave);
            // 
            // MOS8K_02
            // 
            this.MOS8K_02.Location = new System.Drawing.Point(360, 133);
            this.MOS8K_02.Name = "MOS8K_02";
            this.MOS8K_02.Size = new System.Drawing.Size(28, 28);
            resources.ApplyResources(this.MOS8K_02, "MOS8K_02");
            this.MOS8K_02.UseVisualStyleBackColor = true;
            // 
            // MOS8K_T2
            // 
            this.MOS8K_T2.Location = new System.Drawing.Point(395, 135);
            this.MOS8K_T2.Name = "MOS8K_T2";
            this.MOS8K_T2.Size = new System.Drawing.Size(230, 23);
            this.MOS8K_T2.Enter += new System.EventHandler(this.key_Enter);
            this.MOS8K_T2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.key_MouseClick);
            this.MOS8K_T2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtkey1_KeyUp);
            this.MOS8K_T2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.key_MouseMove);
            this.MOS8K_T2.MouseLeave += new System.EventHandler(this.key_MouseLeave);
            // 
            // MOS8K_03
            // 
            this.MOS8K_03.Location = new System.Drawing.Point(360, 166);
            this.MOS8K_03.Name = "MOS8K_03";
            this.MOS8K_03.Size = new System.Drawing.Size(28, 28);
            resources.ApplyResources(this.MOS8K_03, "MOS8K_03");
            this.MOS8K_03.UseVisualStyleBackColor = true;
            // 
            // MOS8K_T3
            // 
            this.MOS8K_T3.Location = new System.Drawing.Point(395, 168);
            this.MOS8K_T3.Name = "MOS8K_T3";
            this.MOS8K_T3.Size = new System.Drawing.Size(230, 23);
            this.MOS8K_T3.Enter += new System.EventHandler(this.key_Enter);
            this.MOS8K_T3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.key_MouseClick);
            this.MOS8K_T3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtkey1_KeyUp);
            this.MOS8K_T3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.key_MouseMove);
            this.MOS8K_T3.MouseLeave += new System.EventHandler(this.key_MouseLeave);
            // 
            // MOS8K_04
            // 
            this.MOS8K_04.Location = new System.Drawing.Point(360, 199);
            this.MOS8K_04.Name = "MOS8K_04";
            this.MOS8K_04.Size = new System.Drawing.Size(28, 28);
            resources.ApplyResources(this.MOS8K_04, "MOS8K_04");
            this.MOS8K_04.UseVisualStyleBackColor = true;
            // 
            // MOS8K_T4
            // 
            this.MOS8K_T4.Location = new System.Drawing.Point(395, 201);
            this.MOS8K_T4.Name = "MOS8K_T4";
            this.MOS8K_T4.Size = new System.Drawing.Size(230, 23);
            this.MOS8K_T4.Enter += new System.EventHandler(this.key_Enter);
            this.MOS8K_T4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.key_MouseClick);
            this.MOS8K_T4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtkey1_KeyUp);
            this.MOS8K_T4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.key_MouseMove);
            this.MOS8K_T4.MouseLeave += new System.EventHandler(this.key_MouseLeave);
            // 
            // MOS8K_05
            // 
            this.MOS8K_05.Location = new System.Drawing.Point(360, 232);
            this.MOS8K_05.Name = "MOS8K_05";
            this.MOS8K_05.Size = new System.Drawing.Size(28, 28);
            resources.ApplyResources(this.MOS8K_05, "MOS8K_05");
            this.MOS8K_05.UseVisualStyleBackColor = true;
            // 
            // MOS8K_T5
            // 
            this.MOS8K_T5.Location = new System.Drawing.Point(395, 234);
            this.MOS8K_T5.Name = "MOS8K_T5";
            this.MOS8K_T5.Size = new System.Drawing.Size(230, 23);
            this.MOS8K_T5.Enter += new System.EventHandler(this.key_Enter);
            this.MOS8K_T5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.key_MouseClick);
            this.MOS8K_T5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtkey1_KeyUp);
            this.MOS8K_T5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.key_MouseMove);
            this.MOS8K_T5.MouseLeave += new System.EventHandler(this.key_MouseLeave);
            // 
            // MOS8K_06
            // 
            this.MOS8K_06.Location = new System.Drawing.Point(360, 265);
            this.MOS8K_06.Name = "MOS8K_06";
            this.MOS8K_06.Size = new System.Drawing.Size(28, 28);
            resources.ApplyResources(this.MOS8K_06, "MOS8K_06");
            this.MOS8K_06.UseVisualStyleBackColor = true;
            // 
            // MOS8K_T6
            // 
            this.MOS8K_T6.Location = new System.Drawing.Point(395, 267);
            this.MOS8K_T6.Name = "MOS8K_T6";
            this.MOS8K_T6.Size = new System.Drawing.Size(230, 23);
            this.MOS8K_T6.Enter += new System.EventHandler(this.key_Enter);
            this.MOS8K_T6.MouseClick += new System.Windows.Forms.MouseEventHandler(this.key_MouseClick);
            this.MOS8K_T6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtkey1_KeyUp);
            this.MOS8K_T6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.key_MouseMove);
            this.MOS8K_T6.MouseLeave += new System.EventHandler(this.key_MouseLeave);
            // 
            // MOS8K_07
            // 
            this.MOS8K_07.Location = new System.Drawing.Point(360, 298);
            this.MOS8K_07.Name = "MOS8K_07";
            this.MOS8K_07.Size = new System.Drawing.Size(28, 28);
            resources.ApplyResources(this.MOS8K_07, "MOS8K_07");
            this.MOS8K_07.UseVisualStyleBackColor = true;
            // 
            // MOS8K_T7
            // 
            this.MOS8K_T7.Location = new System.Drawing.Point(395, 300);
            this.MOS8K_T7.Name = "MOS8K_T7";
            this.MOS8K_T7.Size = new System.Drawing.Size(230, 23);
            this.MOS8K_T7.Enter += new System.EventHandler(this.key_Enter);
            this.MOS8K_T7.MouseClick += new System.Windows.Forms.MouseEventHandler(this.key_MouseClick);
            this.MOS8K_T7.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtkey1_KeyUp);
            this.MOS8K_T7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.key_MouseMove);
            this.MOS8K_T7.MouseLeave += new System.EventHandler(this.key_MouseLeave);
            // 
            // MOS8K_08
            // 
            this.MOS8K_08.Location = new System.Drawing.Point(360, 331);
            this.MOS8K_08.Name = "MOS8K_08";
            this.MOS8K_08.Size = new System.Drawing.Size(28, 28);
            resources.ApplyResources(this.MOS8K_08, "MOS8K_08");
            this.MOS8K_08.UseVisualStyleBackColor = true;
            // 
            // MOS8K_T8
            // 
            this.MOS8K_T8.Location = new System.Drawing.Point(395, 333);
            this.MOS8K_T8.Name = "MOS8K_T8";
            this.MOS8K_T8.Size = new System.Drawing.Size(230, 23);
            this.MOS8K_T8.Enter += new System.EventHandler(this.key_Enter);
            this.MOS8K_T8.MouseClick += new System.Windows.Forms.MouseEventHandler(this.key_MouseClick);
            this.MOS8K_T8.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtkey1_KeyUp);
            this.MOS8K_T8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.key_MouseMove);
            this.MOS8K_T8.MouseLeave += new System.EventHandler(this.key_MouseLeave);
            // 
            // MOS8K_09
            // 
            this.MOS8K_09.Location = new System.Drawing.Point(360, 364);
            this.MOS8K_09.Name = "MOS8K_09";
            this.MOS8K_09.Size = new System.Drawing.Size(28, 28);
            resources.ApplyResources(this.MOS8K_09, "MOS8K_09");
            this.MOS8K_09.UseVisualStyleBackColor = true;
            // 
            // MOS8K_T9
            // 
            this.MOS8K_T9.Location = new System.Drawing.Point(395, 366);
            this.MOS8K_T9.Name = "MOS8K_T9";
            this.MOS8K_T9.Size = new System.Drawing.Size(230, 23);
            this.MOS8K_T9.Enter += new System.EventHandler(this.key_Enter);
            this.MOS8K_T9.MouseClick += new System.Windows.Forms.MouseEventHandler(this.key_MouseClick);
            this.MOS8K_T9.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtkey1_KeyUp);
            this.MOS8K_T9.MouseMove += new System.Windows.Forms.MouseEventHandler(this.key_MouseMove);
            this.MOS8K_T9.MouseLeave += new System.EventHandler(this.key_MouseLeave);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(30, 420);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(400, 17);
            this.label44.Text = "";
            this.label44.Visible = false;
            // 
            // THSetGbx
            // 
            this.THSetGbx.Controls.Add(this.sheshiduredio);
            this.THSetGbx.Controls.Add(this.huashidurdn);
            this.THSetGbx.Location = new System.Drawing.Point(30, 445);
            this.THSetGbx.Name = "THSetGbx";
            this.THSetGbx.Size = new System.Drawing.Size(300, 55);
            resources.ApplyResources(this.THSetGbx, "THSetGbx");
            this.THSetGbx.Visible = false;
            // 
            // sheshiduredio
            // 
            this.sheshiduredio.Location = new System.Drawing.Point(15, 22);
            this.sheshiduredio.Name = "sheshiduredio";
            this.sheshiduredio.Size = new System.Drawing.Size(110, 24);
            resources.ApplyResources(this.sheshiduredio, "sheshiduredio");
            this.sheshiduredio.UseVisualStyleBackColor = true;
            this.sheshiduredio.Click += new System.EventHandler(this.sheshiduredio_Click);
            // 
            // huashidurdn
            // 
            this.huashidurdn.Location = new System.Drawing.Point(150, 22);
            this.huashidurdn.Name = "huashidurdn";
            this.huashidurdn.Size = new System.Drawing.Size(110, 24);
            resources.ApplyResources(this.huashidurdn, "huashidurdn");
            this.huashidurdn.UseVisualStyleBackColor = true;
            this.huashidurdn.Click += new System.EventHandler(this.huashidurdn_Click);
            // 
            // progressBar3
            // 
            this.progressBar3.Location = new System.Drawing.Point(30, 585);
            this.progressBar3.Name = "progressBar3";
            this.progressBar3.Size = new System.Drawing.Size(500, 15);
            this.progressBar3.Visible = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(30, 525);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(40, 17);
            this.label36.Text = "";
            this.label36.Visible = false;
            // 
            // skinButton24
            // 
            this.skinButton24.Location = new System.Drawing.Point(130, 620);
            this.skinButton24.Name = "skinButton24";
            this.skinButton24.Size = new System.Drawing.Size(110, 32);
            resources.ApplyResources(this.skinButton24, "skinButton24");
            this.skinButton24.UseVisualStyleBackColor = true;
            this.skinButton24.Click += new System.EventHandler(this.button11_Click);
            this.skinButton24.MouseClick += new System.Windows.Forms.MouseEventHandler(this.button11_MouseClick);
            // 
            // skinButton25
            // 
            this.skinButton25.Location = new System.Drawing.Point(280, 620);
            this.skinButton25.Name = "skinButton25";
            this.skinButton25.Size = new System.Drawing.Size(110, 32);
            resources.ApplyResources(this.skinButton25, "skinButton25");
            this.skinButton25.UseVisualStyleBackColor = true;
            this.skinButton25.Click += new System.EventHandler(this.button2_Click);
            // 
            // skinButton26
            // 
            this.skinButton26.Location = new System.Drawing.Point(430, 620);
            this.skinButton26.Name = "skinButton26";
            this.skinButton26.Size = new System.Drawing.Size(110, 32);
            resources.ApplyResources(this.skinButton26, "skinButton26");
            this.skinButton26.UseVisualStyleBackColor = true;
            this.skinButton26.Click += new System.EventHandler(this.button10_Click);
            // 
            // panel13
            // 
            this.panel13.Enabled = false;
            this.panel13.Controls.Add(this.panel14);
            this.panel13.Controls.Add(this.panel15);
            this.panel13.Controls.Add(this.panel16);
            this.panel13.Controls.Add(this.panel17);
            this.panel13.Controls.Add(this.panel18);
            this.panel13.Controls.Add(this.panel19);
            this.panel13.Controls.Add(this.tabControl1);
            this.panel13.Location = new System.Drawing.Point(840, 40);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(460, 709);
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.panel14.Controls.Add(this.label10);
            this.panel14.Location = new System.Drawing.Point(0, 0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(460, 60);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(180, 21);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 17);
            resources.ApplyResources(this.label10, "label10");
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.Color.White;
            this.panel15.Controls.Add(this.pictureBox20);
            this.panel15.Controls.Add(this.label12);
            this.panel15.Controls.Add(this.button5);
            this.panel15.Location = new System.Drawing.Point(0, 60);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(460, 55);
            this.panel15.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // pictureBox20
            // 
            this.pictureBox20.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox20.Image = System.Drawing.Image.FromFile("Images/keyboard.png");
            this.pictureBox20.Location = new System.Drawing.Point(20, 14);
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.Size = new System.Drawing.Size(26, 26);
            this.pictureBox20.Tag = "1";
            this.pictureBox20.Click += new System.EventHandler(this.pictureBox_sel_Click);
            this.pictureBox20.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBox20.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(60, 18);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(120, 17);
            this.label12.Tag = "1";
            resources.ApplyResources(this.label12, "label12");
            this.label12.Click += new System.EventHandler(this.label_sel_Click);
            this.label12.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.label12.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(405, 12);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(36, 30);
            this.button5.Tag = "1";
            this.button5.Text = "∨";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.label_Click);
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.White;
            this.panel16.Controls.Add(this.pictureBox19);
            this.panel16.Controls.Add(this.label13);
            this.panel16.Controls.Add(this.button6);
            this.panel16.Location = new System.Drawing.Point(0, 115);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(460, 55);
            this.panel16.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // pictureBox19
            // 
            this.pictureBox19.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox19.Image = System.Drawing.Image.FromFile("Images/mouse.png");
            this.pictureBox19.Location = new System.Drawing.Point(20, 14);
            this.pictureBox19.Name = "pictureBox19";
            this.pictureBox19.Size = new System.Drawing.Size(26, 26);
            this.pictureBox19.Tag = "2";
            this.pictureBox19.Click += new System.EventHandler(this.pictureBox_sel_Click);
            this.pictureBox19.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBox19.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(60, 18);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(120, 17);
            this.label13.Tag = "2";
            resources.ApplyResources(this.label13, "label13");
            this.label13.Click += new System.EventHandler(this.label_sel_Click);
            this.label13.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.label13.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(405, 12);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(36, 30);
            this.button6.Tag = "2";
            this.button6.Text = "∨";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.label_Click);
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.White;
            this.panel17.Controls.Add(this.pictureBox18);
            this.panel17.Controls.Add(this.label14);
            this.panel17.Controls.Add(this.button7);
            this.panel17.Location = new System.Drawing.Point(0, 170);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(460, 55);
            this.panel17.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // pictureBox18
            // 
            this.pictureBox18.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox18.Image = System.Drawing.Image.FromFile("Images/string.png");
            this.pictureBox18.Location = new System.Drawing.Point(20, 14);
            this.pictureBox18.Name = "pictureBox18";
            this.pictureBox18.Size = new System.Drawing.Size(26, 26);
            this.pictureBox18.Tag = "3";
            this.pictureBox18.Click += new System.EventHandler(this.pictureBox_sel_Click);
            this.pictureBox18.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBox18.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(60, 18);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(120, 17);
            this.label14.Tag = "3";
            resources.ApplyResources(this.label14, "label14");
            this.label14.Click += new System.EventHandler(this.label_sel_Click);
            this.label14.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.label14.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(405, 12);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(36, 30);
            this.button7.Tag = "3";
            this.button7.Text = "∨";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.label_Click);
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.Color.White;
            this.panel18.Controls.Add(this.pictureBox17);
            this.panel18.Controls.Add(this.label15);
            this.panel18.Controls.Add(this.button8);
            this.panel18.Location = new System.Drawing.Point(0, 225);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(460, 55);
            this.panel18.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // pictureBox17
            // 
            this.pictureBox17.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox17.Image = System.Drawing.Image.FromFile("Images/media.png");
            this.pictureBox17.Location = new System.Drawing.Point(20, 14);
            this.pictureBox17.Name = "pictureBox17";
            this.pictureBox17.Size = new System.Drawing.Size(26, 26);
            this.pictureBox17.Tag = "4";
            this.pictureBox17.Click += new System.EventHandler(this.pictureBox_sel_Click);
            this.pictureBox17.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBox17.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(60, 18);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(120, 17);
            this.label15.Tag = "4";
            resources.ApplyResources(this.label15, "label15");
            this.label15.Click += new System.EventHandler(this.label_sel_Click);
            this.label15.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.label15.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(405, 12);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(36, 30);
            this.button8.Tag = "4";
            this.button8.Text = "∨";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.label_Click);
            // 
            // panel19
            // 
            this.panel19.BackColor = System.Drawing.Color.White;
            this.panel19.Controls.Add(this.pictureBox21);
            this.panel19.Controls.Add(this.label16);
            this.panel19.Controls.Add(this.button9);
            this.panel19.Location = new System.Drawing.Point(0, 280);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(460, 55);
            this.panel19.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // pictureBox21
            // 
            this.pictureBox21.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox21.Image = System.Drawing.Image.FromFile("Images/game.png");
            this.pictureBox21.Location = new System.Drawing.Point(20, 14);
            this.pictureBox21.Name = "pictureBox21";
            this.pictureBox21.Size = new System.Drawing.Size(26, 26);
            this.pictureBox21.Tag = "5";
            this.pictureBox21.Click += new System.EventHandler(this.pictureBox_sel_Click);
            this.pictureBox21.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBox21.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(60, 18);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(120, 17);
            this.label16.Tag = "5";
            resources.ApplyResources(this.label16, "label16");
            this.label16.Click += new System.EventHandler(this.label_sel_Click);
            this.label16.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.label16.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(405, 12);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(36, 30);
            this.button9.Tag = "5";
            this.button9.Text = "∨";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.label_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(460, 709);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabControl1_MouseClick);
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.keyboardPanel);
            this.tabPage1.Location = new System.Drawing.Point(4, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(452, 679);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.mousePanel);
            this.tabPage2.Location = new System.Drawing.Point(4, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(452, 679);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.stringPanel);
            this.tabPage3.Location = new System.Drawing.Point(4, 4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(452, 679);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.White;
            this.tabPage4.Controls.Add(this.videoPanel);
            this.tabPage4.Location = new System.Drawing.Point(4, 4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(452, 679);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.White;
            this.tabPage5.Controls.Add(this.gamePanel);
            this.tabPage5.Location = new System.Drawing.Point(4, 4);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(452, 679);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            // 
            // keyboardPanel
            // 
            this.keyboardPanel.AutoScroll = true;
            this.keyboardPanel.Controls.Add(this.checkBox1);
            this.keyboardPanel.Controls.Add(this.checkBox2);
            this.keyboardPanel.Controls.Add(this.checkBox3);
            this.keyboardPanel.Controls.Add(this.checkBox4);
            this.keyboardPanel.Controls.Add(this.pictureBox42);
            this.keyboardPanel.Controls.Add(this.label1);
            this.keyboardPanel.Controls.Add(this.label3);
            this.keyboardPanel.Controls.Add(this.comboBox2);
            this.keyboardPanel.Controls.Add(this.label4);
            this.keyboardPanel.Controls.Add(this.button17);
            this.keyboardPanel.Controls.Add(this.checkBox24);
            this.keyboardPanel.Controls.Add(this.checkBox25);
            this.keyboardPanel.Controls.Add(this.checkBox26);
            this.keyboardPanel.Controls.Add(this.groupBox3);
            this.keyboardPanel.Controls.Add(this.groupBox4);
            this.keyboardPanel.Location = new System.Drawing.Point(0, 115);
            this.keyboardPanel.Name = "keyboardPanel";
            this.keyboardPanel.Size = new System.Drawing.Size(452, 564);
            this.keyboardPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.keyboardPanell_MouseClick);
            this.keyboardPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.keyboardPanel_MouseMove);
            this.keyboardPanel.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.keyboardPanelll_MouseWheel);
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(20, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(85, 24);
            this.checkBox1.Tag = "Alt";
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(110, 20);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(85, 24);
            this.checkBox2.Tag = "Ctrl";
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox3
            // 
            this.checkBox3.Location = new System.Drawing.Point(200, 20);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(85, 24);
            this.checkBox3.Tag = "Windows";
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox4
            // 
            this.checkBox4.Location = new System.Drawing.Point(290, 20);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(85, 24);
            this.checkBox4.Tag = "Shift";
            resources.ApplyResources(this.checkBox4, "checkBox4");
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // pictureBox42
            // 
            this.pictureBox42.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox42.BackColor = System.Drawing.Color.Gainsboro;
            this.pictureBox42.Location = new System.Drawing.Point(390, 60);
            this.pictureBox42.Name = "pictureBox42";
            this.pictureBox42.Size = new System.Drawing.Size(28, 28);
            this.pictureBox42.Click += new System.EventHandler(this.osk_Click);
            this.pictureBox42.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBox42.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(350, 17);
            resources.ApplyResources(this.label1, "label1");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 17);
            resources.ApplyResources(this.label3, "label3");
            // 
            // comboBox2
            // 
            this.comboBox2.Items.AddRange(new object[] {
            "PageUp",
            "PageDown",
            "CapsLock",
            "Enter",
            "Application",
            "Home",
            "End",
            "Insert",
            "Delete",
            "Esc",
            "Tab",
            "Backspace",
            "Space",
            "PrintScreen",
            "ScrollLock",
            "Pause",
            "NumLock",
            "Up",
            "Down",
            "Left",
            "Right",
            "F1",
            "F2",
            "F3",
            "F4",
            "F5",
            "F6",
            "F7",
            "F8",
            "F9",
            "F10",
            "F11",
            "F12"});
            this.comboBox2.Location = new System.Drawing.Point(80, 110);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(121, 25);
            resources.ApplyResources(this.comboBox2, "comboBox2");
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 152);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 17);
            resources.ApplyResources(this.label4, "label4");
            // 
            // button17
            // 
            this.button17.Location = new System.Drawing.Point(215, 146);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(90, 28);
            resources.ApplyResources(this.button17, "button17");
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // checkBox24
            // 
            this.checkBox24.Location = new System.Drawing.Point(20, 185);
            this.checkBox24.Name = "checkBox24";
            this.checkBox24.Size = new System.Drawing.Size(85, 24);
            this.checkBox24.Tag = "無変換";
            resources.ApplyResources(this.checkBox24, "checkBox24");
            this.checkBox24.UseVisualStyleBackColor = true;
            this.checkBox24.Visible = false;
            this.checkBox24.Click += new System.EventHandler(this.checkBox25_Click);
            // 
            // checkBox25
            // 
            this.checkBox25.Location = new System.Drawing.Point(110, 185);
            this.checkBox25.Name = "checkBox25";
            this.checkBox25.Size = new System.Drawing.Size(85, 24);
            this.checkBox25.Tag = "変換";
            resources.ApplyResources(this.checkBox25, "checkBox25");
            this.checkBox25.UseVisualStyleBackColor = true;
            this.checkBox25.Visible = false;
            this.checkBox25.Click += new System.EventHandler(this.checkBox25_Click);
            // 
            // checkBox26
            // 
            this.checkBox26.Location = new System.Drawing.Point(200, 185);
            this.checkBox26.Name = "checkBox26";
            this.checkBox26.Size = new System.Drawing.Size(220, 24);
            this.checkBox26.Tag = "カタカナ ひらがな ローマ字";
            resources.ApplyResources(this.checkBox26, "checkBox26");
            this.checkBox26.UseVisualStyleBackColor = true;
            this.checkBox26.Visible = false;
            this.checkBox26.Click += new System.EventHandler(this.checkBox25_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButton1);
            this.groupBox3.Controls.Add(this.radioButton2);
            this.groupBox3.Controls.Add(this.radioButton3);
            this.groupBox3.Controls.Add(this.radioButton4);
            this.groupBox3.Location = new System.Drawing.Point(20, 295);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(400, 170);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(20, 24);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(200, 20);
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Click += new System.EventHandler(this.rdodan_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(20, 62);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(200, 20);
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Click += new System.EventHandler(this.rdochang_Click);
            // 
            // radioButton3
            // 
            this.radioButton3.Location = new System.Drawing.Point(20, 100);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(200, 20);
            resources.ApplyResources(this.radioButton3, "radioButton3");
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Click += new System.EventHandler(this.rdwuchong_Click);
            // 
            // radioButton4
            // 
            this.radioButton4.Location = new System.Drawing.Point(20, 138);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(200, 20);
            resources.ApplyResources(this.radioButton4, "radioButton4");
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.Click += new System.EventHandler(this.radioButton4_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Enabled = false;
            this.groupBox4.Controls.Add(this.label28);
            this.groupBox4.Controls.Add(this.numericUpDown4);
            this.groupBox4.Controls.Add(this.button33);
            this.groupBox4.Location = new System.Drawing.Point(20, 475);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(400, 60);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(15, 27);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(80, 17);
            resources.ApplyResources(this.label28, "label28");
            // 
            // numericUpDown4
            // 
            this.numericUpDown4.Maximum = new decimal(new int[] {1000, 0, 0, 0});
            this.numericUpDown4.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.numericUpDown4.Value = new decimal(new int[] {1, 0, 0, 0});
            this.numericUpDown4.Location = new System.Drawing.Point(100, 24);
            this.numericUpDown4.Name = "numericUpDown4";
            this.numericUpDown4.Size = new System.Drawing.Size(100, 23);
            this.numericUpDown4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown4_KeyPress);
            // 
            // button33
            // 
            this.button33.Location = new System.Drawing.Point(220, 21);
            this.button33.Name = "button33";
            this.button33.Size = new System.Drawing.Size(80, 28);
            resources.ApplyResources(this.button33, "button33");
            this.button33.UseVisualStyleBackColor = true;
            this.button33.Click += new System.EventHandler(this.button33_Click);
            // 
            // mousePanel
            // 
            this.mousePanel.Controls.Add(this.groupBox1);
            this.mousePanel.Controls.Add(this.DPIPlus);
            this.mousePanel.Controls.Add(this.DPIMinus);
            this.mousePanel.Controls.Add(this.DPISwitch);
            this.mousePanel.Controls.Add(this.groupBox2);
            this.mousePanel.Location = new System.Drawing.Point(0, 115);
            this.mousePanel.Name = "mousePanel";
            this.mousePanel.Size = new System.Drawing.Size(452, 564);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ckbMouseLeft);
            this.groupBox1.Controls.Add(this.ckbMouseRight);
            this.groupBox1.Controls.Add(this.ckbMouseMiddle);
            this.groupBox1.Location = new System.Drawing.Point(15, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(410, 60);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            // 
            // ckbMouseLeft
            // 
            this.ckbMouseLeft.Location = new System.Drawing.Point(15, 24);
            this.ckbMouseLeft.Name = "ckbMouseLeft";
            this.ckbMouseLeft.Size = new System.Drawing.Size(120, 24);
            resources.ApplyResources(this.ckbMouseLeft, "ckbMouseLeft");
            this.ckbMouseLeft.UseVisualStyleBackColor = true;
            this.ckbMouseLeft.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // ckbMouseRight
            // 
            this.ckbMouseRight.Location = new System.Drawing.Point(145, 24);
            this.ckbMouseRight.Name = "ckbMouseRight";
            this.ckbMouseRight.Size = new System.Drawing.Size(120, 24);
            this.ckbMouseRight.Tag = "右键";
            resources.ApplyResources(this.ckbMouseRight, "ckbMouseRight");
            this.ckbMouseRight.UseVisualStyleBackColor = true;
            this.ckbMouseRight.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // ckbMouseMiddle
            // 
            this.ckbMouseMiddle.Location = new System.Drawing.Point(275, 24);
            this.ckbMouseMiddle.Name = "ckbMouseMiddle";
            this.ckbMouseMiddle.Size = new System.Drawing.Size(120, 24);
            resources.ApplyResources(this.ckbMouseMiddle, "ckbMouseMiddle");
            this.ckbMouseMiddle.UseVisualStyleBackColor = true;
            this.ckbMouseMiddle.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // DPIPlus
            // 
            this.DPIPlus.Location = new System.Drawing.Point(30, 88);
            this.DPIPlus.Name = "DPIPlus";
            this.DPIPlus.Size = new System.Drawing.Size(120, 24);
            resources.ApplyResources(this.DPIPlus, "DPIPlus");
            this.DPIPlus.UseVisualStyleBackColor = true;
            this.DPIPlus.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // DPIMinus
            // 
            this.DPIMinus.Location = new System.Drawing.Point(160, 88);
            this.DPIMinus.Name = "DPIMinus";
            this.DPIMinus.Size = new System.Drawing.Size(120, 24);
            resources.ApplyResources(this.DPIMinus, "DPIMinus");
            this.DPIMinus.UseVisualStyleBackColor = true;
            this.DPIMinus.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // DPISwitch
            // 
            this.DPISwitch.Location = new System.Drawing.Point(290, 88);
            this.DPISwitch.Name = "DPISwitch";
            this.DPISwitch.Size = new System.Drawing.Size(120, 24);
            resources.ApplyResources(this.DPISwitch, "DPISwitch");
            this.DPISwitch.UseVisualStyleBackColor = true;
            this.DPISwitch.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.numericUpDown1);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Controls.Add(this.numericUpDown2);
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.numericUpDown3);
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Location = new System.Drawing.Point(15, 125);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(410, 150);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(15, 28);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(60, 17);
            resources.ApplyResources(this.label25, "label25");
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Maximum = new decimal(new int[] {127, 0, 0, 0});
            this.numericUpDown1.Minimum = new decimal(new int[] {127, 0, 0, -2147483648});
            this.numericUpDown1.Location = new System.Drawing.Point(90, 25);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(100, 23);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(15, 63);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(60, 17);
            resources.ApplyResources(this.label26, "label26");
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.Maximum = new decimal(new int[] {127, 0, 0, 0});
            this.numericUpDown2.Minimum = new decimal(new int[] {127, 0, 0, -2147483648});
            this.numericUpDown2.Location = new System.Drawing.Point(90, 60);
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new System.Drawing.Size(100, 23);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(15, 98);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(60, 17);
            resources.ApplyResources(this.label27, "label27");
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.Maximum = new decimal(new int[] {127, 0, 0, 0});
            this.numericUpDown3.Minimum = new decimal(new int[] {127, 0, 0, -2147483648});
            this.numericUpDown3.Location = new System.Drawing.Point(90, 95);
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new System.Drawing.Size(100, 23);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(240, 60);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(90, 28);
            resources.ApplyResources(this.button3, "button3");
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // stringPanel
            // 
            this.stringPanel.Controls.Add(this.label49);
            this.stringPanel.Controls.Add(this.textBox1);
            this.stringPanel.Controls.Add(this.label17);
            this.stringPanel.Location = new System.Drawing.Point(0, 115);
            this.stringPanel.Name = "stringPanel";
            this.stringPanel.Size = new System.Drawing.Size(452, 564);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.ForeColor = System.Drawing.Color.Red;
            this.label49.Location = new System.Drawing.Point(150, 7);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(120, 17);
            this.label49.Text = "";
            this.label49.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.MaxLength = 38;
            this.textBox1.Location = new System.Drawing.Point(20, 35);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(400, 23);
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(360, 65);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(60, 17);
            resources.ApplyResources(this.label17, "label17");
            // 
            // videoPanel
            // 
            this.videoPanel.AutoScroll = true;
            this.videoPanel.Controls.Add(this.checkBox5);
            this.videoPanel.Controls.Add(this.checkBox6);
            this.videoPanel.Controls.Add(this.checkBox7);
            this.videoPanel.Controls.Add(this.checkBox8);
            this.videoPanel.Controls.Add(this.checkBox9);
            this.videoPanel.Controls.Add(this.checkBox10);
            this.videoPanel.Controls.Add(this.checkBox11);
            this.videoPanel.Controls.Add(this.checkBox12);
            this.videoPanel.Controls.Add(this.checkBox13);
            this.videoPanel.Controls.Add(this.checkBox14);
            this.videoPanel.Controls.Add(this.checkBox15);
            this.videoPanel.Controls.Add(this.checkBox16);
            this.videoPanel.Controls.Add(this.checkBox17);
            this.videoPanel.Controls.Add(this.checkBox18);
            this.videoPanel.Controls.Add(this.checkBox19);
            this.videoPanel.Controls.Add(this.checkBox20);
            this.videoPanel.Controls.Add(this.checkBox21);
            this.videoPanel.Controls.Add(this.checkBox22);
            this.videoPanel.Controls.Add(this.checkBox23);
            this.videoPanel.Location = new System.Drawing.Point(0, 115);
            this.videoPanel.Name = "videoPanel";
            this.videoPanel.Size = new System.Drawing.Size(452, 564);
            this.videoPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.videoPanel_MouseClick);
            this.videoPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.videoPanel_MouseMove);
            this.videoPanel.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.videoPanel_MouseWheel);
            // 
            // checkBox5
            // 
            this.checkBox5.Location = new System.Drawing.Point(20, 15);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(200, 24);
            this.checkBox5.Tag = "1";
            resources.ApplyResources(this.checkBox5, "checkBox5");
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox6
            // 
            this.checkBox6.Location = new System.Drawing.Point(230, 15);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(200, 24);
            this.checkBox6.Tag = "2";
            resources.ApplyResources(this.checkBox6, "checkBox6");
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox7
            // 
            this.checkBox7.Location = new System.Drawing.Point(20, 45);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(200, 24);
            this.checkBox7.Tag = "3";
            resources.ApplyResources(this.checkBox7, "checkBox7");
            this.checkBox7.UseVisualStyleBackColor = true;
            this.checkBox7.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox8
            // 
            this.checkBox8.Location = new System.Drawing.Point(230, 45);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(200, 24);
            this.checkBox8.Tag = "4";
            resources.ApplyResources(this.checkBox8, "checkBox8");
            this.checkBox8.UseVisualStyleBackColor = true;
            this.checkBox8.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox9
            // 
            this.checkBox9.Location = new System.Drawing.Point(20, 75);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(200, 24);
            this.checkBox9.Tag = "5";
            resources.ApplyResources(this.checkBox9, "checkBox9");
            this.checkBox9.UseVisualStyleBackColor = true;
            this.checkBox9.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox10
            // 
            this.checkBox10.Location = new System.Drawing.Point(230, 75);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(200, 24);
            this.checkBox10.Tag = "6";
            resources.ApplyResources(this.checkBox10, "checkBox10");
            this.checkBox10.UseVisualStyleBackColor = true;
            this.checkBox10.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox11
            // 
            this.checkBox11.Location = new System.Drawing.Point(20, 105);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(200, 24);
            this.checkBox11.Tag = "7";
            resources.ApplyResources(this.checkBox11, "checkBox11");
            this.checkBox11.UseVisualStyleBackColor = true;
            this.checkBox11.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox12
            // 
            this.checkBox12.Location = new System.Drawing.Point(230, 105);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Size = new System.Drawing.Size(200, 24);
            this.checkBox12.Tag = "8";
            resources.ApplyResources(this.checkBox12, "checkBox12");
            this.checkBox12.UseVisualStyleBackColor = true;
            this.checkBox12.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox13
            // 
            this.checkBox13.Location = new System.Drawing.Point(20, 135);
            this.checkBox13.Name = "checkBox13";
            this.checkBox13.Size = new System.Drawing.Size(200, 24);
            this.checkBox13.Tag = "9";
            resources.ApplyResources(this.checkBox13, "checkBox13");
            this.checkBox13.UseVisualStyleBackColor = true;
            this.checkBox13.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox14
            // 
            this.checkBox14.Location = new System.Drawing.Point(230, 135);
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.Size = new System.Drawing.Size(200, 24);
            this.checkBox14.Tag = "10";
            resources.ApplyResources(this.checkBox14, "checkBox14");
            this.checkBox14.UseVisualStyleBackColor = true;
            this.checkBox14.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox15
            // 
            this.checkBox15.Location = new System.Drawing.Point(20, 165);
            this.checkBox15.Name = "checkBox15";
            this.checkBox15.Size = new System.Drawing.Size(200, 24);
            this.checkBox15.Tag = "11";
            resources.ApplyResources(this.checkBox15, "checkBox15");
            this.checkBox15.UseVisualStyleBackColor = true;
            this.checkBox15.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox16
            // 
            this.checkBox16.Location = new System.Drawing.Point(230, 165);
            this.checkBox16.Name = "checkBox16";
            this.checkBox16.Size = new System.Drawing.Size(200, 24);
            this.checkBox16.Tag = "12";
            resources.ApplyResources(this.checkBox16, "checkBox16");
            this.checkBox16.UseVisualStyleBackColor = true;
            this.checkBox16.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox17
            // 
            this.checkBox17.Location = new System.Drawing.Point(20, 195);
            this.checkBox17.Name = "checkBox17";
            this.checkBox17.Size = new System.Drawing.Size(200, 24);
            this.checkBox17.Tag = "13";
            resources.ApplyResources(this.checkBox17, "checkBox17");
            this.checkBox17.UseVisualStyleBackColor = true;
            this.checkBox17.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox18
            // 
            this.checkBox18.Location = new System.Drawing.Point(230, 195);
            this.checkBox18.Name = "checkBox18";
            this.checkBox18.Size = new System.Drawing.Size(200, 24);
            this.checkBox18.Tag = "14";
            resources.ApplyResources(this.checkBox18, "checkBox18");
            this.checkBox18.UseVisualStyleBackColor = true;
            this.checkBox18.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox19
            // 
            this.checkBox19.Location = new System.Drawing.Point(20, 225);
            this.checkBox19.Name = "checkBox19";
            this.checkBox19.Size = new System.Drawing.Size(200, 24);
            this.checkBox19.Tag = "15";
            resources.ApplyResources(this.checkBox19, "checkBox19");
            this.checkBox19.UseVisualStyleBackColor = true;
            this.checkBox19.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox20
            // 
            this.checkBox20.Location = new System.Drawing.Point(230, 225);
            this.checkBox20.Name = "checkBox20";
            this.checkBox20.Size = new System.Drawing.Size(200, 24);
            this.checkBox20.Tag = "16";
            resources.ApplyResources(this.checkBox20, "checkBox20");
            this.checkBox20.UseVisualStyleBackColor = true;
            this.checkBox20.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox21
            // 
            this.checkBox21.Location = new System.Drawing.Point(20, 255);
            this.checkBox21.Name = "checkBox21";
            this.checkBox21.Size = new System.Drawing.Size(200, 24);
            this.checkBox21.Tag = "17";
            resources.ApplyResources(this.checkBox21, "checkBox21");
            this.checkBox21.UseVisualStyleBackColor = true;
            this.checkBox21.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox22
            // 
            this.checkBox22.Location = new System.Drawing.Point(230, 255);
            this.checkBox22.Name = "checkBox22";
            this.checkBox22.Size = new System.Drawing.Size(200, 24);
            this.checkBox22.Tag = "18";
            resources.ApplyResources(this.checkBox22, "checkBox22");
            this.checkBox22.UseVisualStyleBackColor = true;
            this.checkBox22.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox23
            // 
            this.checkBox23.Location = new System.Drawing.Point(20, 285);
            this.checkBox23.Name = "checkBox23";
            this.checkBox23.Size = new System.Drawing.Size(200, 24);
            this.checkBox23.Tag = "19";
            resources.ApplyResources(this.checkBox23, "checkBox23");
            this.checkBox23.UseVisualStyleBackColor = true;
            this.checkBox23.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // gamePanel
            // 
            this.gamePanel.Controls.Add(this.checkBox30);
            this.gamePanel.Controls.Add(this.checkBox31);
            this.gamePanel.Controls.Add(this.checkBox32);
            this.gamePanel.Controls.Add(this.checkBox33);
            this.gamePanel.Controls.Add(this.checkBox34);
            this.gamePanel.Controls.Add(this.checkBox35);
            this.gamePanel.Controls.Add(this.checkBox36);
            this.gamePanel.Controls.Add(this.checkBox37);
            this.gamePanel.Controls.Add(this.checkBox38);
            this.gamePanel.Controls.Add(this.checkBox39);
            this.gamePanel.Controls.Add(this.checkBox41);
            this.gamePanel.Controls.Add(this.checkBox42);
            this.gamePanel.Location = new System.Drawing.Point(0, 115);
            this.gamePanel.Name = "gamePanel";
            this.gamePanel.Size = new System.Drawing.Size(452, 564);
            // 
            // checkBox30
            // 
            this.checkBox30.Location = new System.Drawing.Point(20, 15);
            this.checkBox30.Name = "checkBox30";
            this.checkBox30.Size = new System.Drawing.Size(200, 24);
            this.checkBox30.Tag = "1";
            resources.ApplyResources(this.checkBox30, "checkBox30");
            this.checkBox30.UseVisualStyleBackColor = true;
            this.checkBox30.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox31
            // 
            this.checkBox31.Location = new System.Drawing.Point(230, 15);
            this.checkBox31.Name = "checkBox31";
            this.checkBox31.Size = new System.Drawing.Size(200, 24);
            this.checkBox31.Tag = "2";
            resources.ApplyResources(this.checkBox31, "checkBox31");
            this.checkBox31.UseVisualStyleBackColor = true;
            this.checkBox31.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox32
            // 
            this.checkBox32.Location = new System.Drawing.Point(20, 45);
            this.checkBox32.Name = "checkBox32";
            this.checkBox32.Size = new System.Drawing.Size(200, 24);
            this.checkBox32.Tag = "3";
            resources.ApplyResources(this.checkBox32, "checkBox32");
            this.checkBox32.UseVisualStyleBackColor = true;
            this.checkBox32.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox33
            // 
            this.checkBox33.Location = new System.Drawing.Point(230, 45);
            this.checkBox33.Name = "checkBox33";
            this.checkBox33.Size = new System.Drawing.Size(200, 24);
            this.checkBox33.Tag = "4";
            resources.ApplyResources(this.checkBox33, "checkBox33");
            this.checkBox33.UseVisualStyleBackColor = true;
            this.checkBox33.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox34
            // 
            this.checkBox34.Location = new System.Drawing.Point(20, 75);
            this.checkBox34.Name = "checkBox34";
            this.checkBox34.Size = new System.Drawing.Size(200, 24);
            this.checkBox34.Tag = "5";
            resources.ApplyResources(this.checkBox34, "checkBox34");
            this.checkBox34.UseVisualStyleBackColor = true;
            this.checkBox34.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox35
            // 
            this.checkBox35.Location = new System.Drawing.Point(230, 75);
            this.checkBox35.Name = "checkBox35";
            this.checkBox35.Size = new System.Drawing.Size(200, 24);
            this.checkBox35.Tag = "6";
            resources.ApplyResources(this.checkBox35, "checkBox35");
            this.checkBox35.UseVisualStyleBackColor = true;
            this.checkBox35.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox36
            // 
            this.checkBox36.Location = new System.Drawing.Point(20, 105);
            this.checkBox36.Name = "checkBox36";
            this.checkBox36.Size = new System.Drawing.Size(200, 24);
            this.checkBox36.Tag = "7";
            resources.ApplyResources(this.checkBox36, "checkBox36");
            this.checkBox36.UseVisualStyleBackColor = true;
            this.checkBox36.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox37
            // 
            this.checkBox37.Location = new System.Drawing.Point(230, 105);
            this.checkBox37.Name = "checkBox37";
            this.checkBox37.Size = new System.Drawing.Size(200, 24);
            this.checkBox37.Tag = "8";
            resources.ApplyResources(this.checkBox37, "checkBox37");
            this.checkBox37.UseVisualStyleBackColor = true;
            this.checkBox37.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox38
            // 
            this.checkBox38.Location = new System.Drawing.Point(20, 135);
            this.checkBox38.Name = "checkBox38";
            this.checkBox38.Size = new System.Drawing.Size(200, 24);
            this.checkBox38.Tag = "9";
            resources.ApplyResources(this.checkBox38, "checkBox38");
            this.checkBox38.UseVisualStyleBackColor = true;
            this.checkBox38.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox39
            // 
            this.checkBox39.Location = new System.Drawing.Point(230, 135);
            this.checkBox39.Name = "checkBox39";
            this.checkBox39.Size = new System.Drawing.Size(200, 24);
            this.checkBox39.Tag = "10";
            resources.ApplyResources(this.checkBox39, "checkBox39");
            this.checkBox39.UseVisualStyleBackColor = true;
            this.checkBox39.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox41
            // 
            this.checkBox41.Location = new System.Drawing.Point(20, 165);
            this.checkBox41.Name = "checkBox41";
            this.checkBox41.Size = new System.Drawing.Size(200, 24);
            this.checkBox41.Tag = "11";
            resources.ApplyResources(this.checkBox41, "checkBox41");
            this.checkBox41.UseVisualStyleBackColor = true;
            this.checkBox41.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // checkBox42
            // 
            this.checkBox42.Location = new System.Drawing.Point(230, 165);
            this.checkBox42.Name = "checkBox42";
            this.checkBox42.Size = new System.Drawing.Size(200, 24);
            this.checkBox42.Tag = "12";
            resources.ApplyResources(this.checkBox42, "checkBox42");
            this.checkBox42.UseVisualStyleBackColor = true;
            this.checkBox42.Click += new System.EventHandler(this.ckbAlt_Click);
            // 
            // load
            // 
            this.load.Interval = 1000;
            this.load.Tick += new System.EventHandler(this.load_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // readTH
            // 
            this.readTH.Interval = 2000;
            this.readTH.Tick += new System.EventHandler(this.readTH_Tick);
            // 
            // FormOperate
            // 
            this.FormOperate.Enabled = true;
            this.FormOperate.Interval = 1000;
            this.FormOperate.Tick += new System.EventHandler(this.FormOperate_Tick);
            // 
            // UnitOperate
            // 
            this.UnitOperate.Enabled = true;
            this.UnitOperate.Interval = 1000;
            this.UnitOperate.Tick += new System.EventHandler(this.UnitOperate_Tick);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = System.Drawing.SystemIcons.Application;
            resources.ApplyResources(this.notifyIcon1, "notifyIcon1");
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseMove);
            this.notifyIcon1.BalloonTipClosed += new System.EventHandler(this.notifyIcon1_BalloonTipClosed);
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // selectMenu
            // 
            this.selectMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemPress,
            this.itemMove});
            this.selectMenu.Name = "selectMenu";
            this.selectMenu.Size = new System.Drawing.Size(125, 48);
            // 
            // itemPress
            // 
            this.itemPress.Name = "itemPress";
            this.itemPress.Size = new System.Drawing.Size(124, 22);
            this.itemPress.Click += new System.EventHandler(this.itemPress_Click);
            // 
            // itemMove
            // 
            this.itemMove.Name = "itemMove";
            this.itemMove.Size = new System.Drawing.Size(124, 22);
            this.itemMove.Click += new System.EventHandler(this.itemMove_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // upfirewarework
            // 
            this.upfirewarework.DoWork += new System.ComponentModel.DoWorkEventHandler(this.upfirewarework_DoWork);
            this.upfirewarework.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.upfirewarework_RunWorkerCompleted);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.WorkerReportsProgress = true;
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            this.backgroundWorker2.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker2_ProgressChanged);
            this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.restartPolling);
            // 
            // saveBackground
            // 
            this.saveBackground.DoWork += new System.ComponentModel.DoWorkEventHandler(this.saveBackground_DoWork);
            this.saveBackground.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.restartPolling);
            // 
            // NewForm
            // 
            this.ClientSize = new System.Drawing.Size(1300, 749);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.panel13);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NewForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            resources.ApplyResources(this, "$this");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NewForm_FormClosed);
            this.Load += new System.EventHandler(this.NewForm_Load);
            this.Shown += new System.EventHandler(this.NewForm_Shown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.selectMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximizePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.p4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotFoundPbx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox42)).EndInit();
            this.gamePanel.ResumeLayout(false);
            this.gamePanel.PerformLayout();
            this.videoPanel.ResumeLayout(false);
            this.videoPanel.PerformLayout();
            this.stringPanel.ResumeLayout(false);
            this.stringPanel.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.mousePanel.ResumeLayout(false);
            this.mousePanel.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.keyboardPanel.ResumeLayout(false);
            this.keyboardPanel.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.THSetGbx.ResumeLayout(false);
            this.THSetGbx.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.picPanel.ResumeLayout(false);
            this.picPanel.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
