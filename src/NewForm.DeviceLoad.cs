/*
 * Scans for USB devices, opens the one selected, and updates the form to match what the device
 * reports; it also handles resizing with a minimum size, the close and minimize buttons, and
 * creating the combination-key combo box. A tick of load_Tick calls StartDeviceThread, which runs
 * OpenDevice on a worker thread. OpenDevice probes every product and vendor ID pair, keeps the
 * devices whose input and output lengths are both 9, and sets deviceCount, the selected device and
 * the isPullOrInsert and isFirstInsert flags. When that flag shows a change, showDeviceSelect
 * calls loadDevice, which joins the worker thread and reads the version within three seconds.
 * loadDevice then either fills the form through DataBindControl and showDevice, or resets it to
 * the no-device state, and refreshDeviceCmb rebuilds the device lists. The handle in selectHandle
 * belongs to this code: it is closed before each reopen and set to -1 once no device is found.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CCWin;
using System.Drawing;
using System.Threading;
using System.Drawing.Design;
using USBHandleKeyBoard;
using CCWin.SkinControl;
using USBHandleKeyBoard_14.Model;
using USBHandleKeyBoard_14.ADL;
using WindowsHook;
using USBHandleKeyBoard_14.Style;
using WindowsHook.Style;
using System.ServiceModel;
using WindowsDeskBand;

namespace USBHandleKeyBoard_14
{
    //下拉菜单项
    public class CtrlComboBox : ComboBox
    {
        /// <summary>
        /// getCtrlComBox names StrText and StrValue as the DisplayMember and ValueMember of a new
        /// instance of this class.
        /// </summary>
        public string StrText { get; set; }
        public string StrValue { get; set; }
    }
    /// <summary>
    /// 易键云2.0
    /// </summary>
    public partial class NewForm : CCSkinMain
    {
        /// <summary>
        /// Keeps the window at least minWidth by minHeight in the Normal state, then rescales the
        /// controls. Setting Width, Height or Size in here raises SizeChanged again, and the second
        /// pass finds the size within limits. For example, with minWidth 600, a width of 400 and a
        /// height above minHeight, only Width is set to 600.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {

            //如果窗体大小发生变化
            if (WindowState == FormWindowState.Normal && Width > 50 && formWidth > 50)
            {
                if (Width < minWidth)
                {
                    // When both sides are too small they are corrected with one Size assignment,
                    // so there is one resize instead of two.
                    if (Height < minHeight)
                    {
                        Size = new Size(minWidth, minHeight);
                    }
                    else
                    {
                        this.Width = minWidth;
                    }
                }
                else if (Height < minHeight)
                {
                    this.Height = minHeight;
                }
            }
            // The base call raises SizeChanged for subscribers after any clamping above.
            base.OnSizeChanged(e);

            //缩放控件
            if (controlInfo.Count > 0 && this.Height > 50 && this.Width > 50)
            {
                // UpdateScale is called before both ControlsChange passes, and panel3 gets its own
                // pass after the form's.
                UpdateScale();
                ControlsChange(this);
                ControlsChange(panel3);
            }
        }

        //设置控件的Name
        protected string getName(Control control)
        {
            // rank is a field shared with GetControlTotal, so it is reset before each count. The
            // search starts at this.Controls[0], not at the form. If two named controls of the
            // same runtime type as control exist there, rank becomes 2 and the result is the type
            // name followed by 3.
            rank = 0;
            GetControlTotal(this.Controls[0], control);
            return control.GetType().Name + (rank + 1);
        }

        //遍历窗体中的所有控件
        protected void GetControlTotal(Control CrlContainer, Control control)
        {
            // Walks the tree depth first. It counts controls that have a non-blank Name and
            // exactly the same runtime type name, so subclasses do not match.
            foreach (Control CurrentControl in CrlContainer.Controls)
            {
                if (CurrentControl.Name.Trim() != "" &&
                    (CurrentControl.GetType().Name.Equals(control.GetType().Name)))
                {
                    rank++;
                }
                //如果当前控件是UserControl，则不再遍历
                if (CurrentControl is UserControl)
                    continue;
                 if (CurrentControl.Controls.Count > 0)
                    GetControlTotal(CurrentControl,control);
            }
        }

        /// <summary>
        /// Draws a one-pixel line along the bottom edge. Height - 1 is the last visible row,
        /// because drawing at Height would fall outside the panel.
        /// </summary>
        private void panel_Paint(object sender, PaintEventArgs e) {
            Panel panel = ((Panel)sender);
            Graphics g = e.Graphics;
            // The Pen is disposed by the using block after each paint.
            using (Pen pen = new Pen(Color.FromArgb(196, 197, 201)))
            {
                g.DrawLine(pen, panel.Width - 1, panel.Height - 1, 0, panel.Height - 1);
            }
        }

        private void pictureBox_MouseMove(object sender, MouseEventArgs e) {
            // The cursor is set on the whole form, not on the picture box, so MouseLeave must put
            // it back.
            this.Cursor = Cursors.Hand;
        }

        private void pictureBox_MouseLeave(object sender, EventArgs e) {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The close button's behaviour depends on the IsClose setting: 0 asks through SelectForm,
        /// 1 exits, and 2 only hides. Any other value does nothing.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.IsClose == 0)
            {
                SelectForm sf = new SelectForm();
                sf.ShowDialog();
                // OK closes and disposes the form, No only hides it, and any other dialog result
                // leaves the form as it is.
                if (sf.DialogResult == DialogResult.OK)
                {
                    this.Close();
                    this.Dispose();
                }
                else if (sf.DialogResult == DialogResult.No)
                {
                    this.Hide();
                }
            }
            else if (Properties.Settings.Default.IsClose == 1)
            {
               
                // Before closing, the desk band of type BandControlT is hidden.
                BandOperate.HideBand(typeof(BandTest_WinForm_.BandControlT));
                        this.Close();
                        this.Dispose();
                
            }
            else if (Properties.Settings.Default.IsClose == 2)
            {
                // Hiding keeps the form and its timers alive, whereas Close ends it.
                this.Hide();
            }
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        //打开设备
        public bool OpenDevice()
        {
            //遍历所有的USB设备,获取当前窗口设备数量
            int curDeviceCount = 0;
            // firstIndex, firPid and firVid record the first matching device of this scan. They
            // are only used when no device is selected yet.
            int firstIndex = 0;
            ushort firPid = 0;
            ushort firVid = 0;
            // The list is rebuilt from empty on each scan, with or without a selection.
            devices.Clear();
            // Products form the outer loop and vendors the inner one. Entries in devices therefore
            // appear in product order and then vendor order, with the index rising inside each
            // pair.
            for (int i = 0; i < productIds.Length; i++)//这是产品ID  1
            {
                for (int j = 0; j < vendorIds.Length; j++)//这是厂商ID  2
                {
                    int curPidCount = 0;
                    // Indexes 1 to 7 are tried for each pair. The first failed open or wrong
                    // length ends that pair, so an index after a gap is never reached.
                    for (int k = 1; k < 8; k++)
                    {
                        PublicValue.p = EvleNoUSB.OpenUSBDeviceEx(vendorIds[j], productIds[i], (ushort)k);//打开USB设备，POINTAPI
                        // A handle of -1 means nothing opened at this index.
                        if (PublicValue.p.ToInt32() == -1)
                        {
                            break;
                        }
                        PublicValue.dwBytesToRead = EvleNoUSB.GetInputLength(PublicValue.p);//获取可从USB设备接收的数据字节数,  这是读取
                        PublicValue.dwBytesToWrite = EvleNoUSB.GetOutputLength(PublicValue.p);//获取可向USB设备发送的数据字节数  这是写
                        closeDevice(PublicValue.p);//探测用的句柄用完即关
                        // Only devices that report exactly 9 bytes both ways are counted; any
                        // other length stops the probe for this pair.
                        if (PublicValue.dwBytesToRead != 9 || PublicValue.dwBytesToWrite != 9)//不等于九 就跳出来
                        {
                            break;
                        }
                        curPidCount++;
                        curDeviceCount++;
                        // Each entry holds product ID, vendor ID and index, in that order.
                        List<ushort> device = new List<ushort>();
                        device.Add(productIds[i]);
                        device.Add(vendorIds[j]);
                        device.Add((ushort)k);
                        devices.Add(device);
                        // k starts at 1, so firstIndex == 0 means nothing has been recorded yet.
                        // If a pair has devices at indexes 1 and 2, firstIndex becomes 1 with that
                        // pair's IDs.
                        if (selectDeviceIndex == 0 && firstIndex == 0)
                        {
                            firstIndex = k;
                            firPid = productIds[i];
                            firVid = vendorIds[j];
                        }
                    }
                }
            }
            // A count that rises from 0 marks a first insert; showDeviceSelect uses isFirstInsert
            // to skip starting another scan.
            if (deviceCount == 0 && deviceCount < curDeviceCount)
            {
                isPullOrInsert = true;
                isFirstInsert = true;
            }

            // With no selection the stored count follows the scan, so the check below passes
            // whenever at least one device was found.
            if (selectDeviceIndex == 0)
            {
                deviceCount = curDeviceCount;
            }
            // With a selection held, deviceCount is still the previous scan's count. For example,
            // if 2 devices were present and one is unplugged, 1 ≠ 2 leads to the else branch. That
            // branch clears the selection and records the new count, and the next scan picks the
            // first device again.
            if (deviceCount == curDeviceCount && curDeviceCount != 0)
            {
                if (selectDeviceIndex == 0)
                {
                    selectDeviceIndex = firstIndex;
                    selectPid = firPid;
                    selectVid = firVid;
                }
                // The scan closes each probed handle and leaves PublicValue.p holding the last one,
                // which may be -1 or belong to another device. That is why the selected device is
                // opened again here, after the handle opened by the previous scan is closed, and
                // its lengths are read again.
                closeDevice(selectHandle);
                // The new handle goes to selectHandle, which this code owns and closes on the next
                // reopen, and to PublicValue.p for the read and write code.
                PublicValue.p = selectHandle = EvleNoUSB.OpenUSBDeviceEx(selectVid, selectPid, (ushort)selectDeviceIndex);//打开USB设备，POINTAPI
                PublicValue.dwBytesToRead = EvleNoUSB.GetInputLength(PublicValue.p);//获取可从USB设备接收的数据字节数
                PublicValue.dwBytesToWrite = EvleNoUSB.GetOutputLength(PublicValue.p);//获取可向USB设备发送的数据字节数
                return true;
            }
            else
            {
                // The selection is dropped whenever the counts differ or nothing was found, and
                // false is returned so PublicValue.isopen becomes false.
                selectDeviceIndex = 0;
                selectPid = 0;
                selectVid = 0;
                if (deviceCount != curDeviceCount)
                {
                    isPullOrInsert = true;
                }

                deviceCount = curDeviceCount;
            }
            return false;
        }

        //关闭设备 当是蓝牙的时候会报错 所以容错
        private void closeDevice(IntPtr handle)
        {
            try
            {
                // -1 is the marker for no handle, which is what OpenUSBDeviceEx returns on failure
                // and what loadDevice stores after losing the device.
                if (handle.ToInt32() != -1)
                {
                    // Any exception from CloseUSBDevice is swallowed, so a failed close never
                    // reaches the caller.
                    EvleNoUSB.CloseUSBDevice(handle);
                }
            }
            catch
            {

            }
        }

        //打开设备连接
        private void isOpenMethod()
        {
            // Runs on the worker thread. The result reaches the UI thread through
            // PublicValue.isopen, which loadDevice reads after joining this thread.
            PublicValue.isopen = OpenDevice();
        }

        //读取设备的线程
        private void StartDeviceThread()
        {
            // The first call creates the thread and starts it.
            if (openDeviceThread == null)
            {
                openDeviceThread = new Thread(isOpenMethod);
                openDeviceThread.Start();
            }
            if (isDebug == false) {
                // A thread that has finished is replaced, but a scan still in progress is left
                // running, so this method never starts a second scan alongside it.
                if (openDeviceThread.ThreadState == ThreadState.Stopped)
                {
                    openDeviceThread = new Thread(isOpenMethod);
                    openDeviceThread.Start();
                }
            }
            else
            {
                // In debug mode the scan runs inline on the caller's thread; the thread created on
                // the very first call has still been started.
                PublicValue.isopen = OpenDevice();
            }
            
        }

        
        //显示设备选择列表
        private void showDeviceSelect()
        {
            // Work happens only after a scan has flagged a change in the device count.
            if (isPullOrInsert)
            {
                isPullOrInsert = false;
                // On a first insert the scan that found the device is reused. Otherwise a fresh
                // scan is started, which loadDevice then joins.
                if (!isFirstInsert)
                {
                    StartDeviceThread();
                }
                else
                {
                    isFirstInsert = false;
                }
                // loadDevice runs first, so the lists rebuilt from deviceCount reflect the scan it
                // waited for.
                loadDevice();
                refreshDeviceCmb();
            }
        }
        //刷新设备选择列表
        private void refreshDeviceCmb()
        {
            switch (USBHandleKeyBoard_14.Properties.Settings.Default.Language) {
                case 1:
                    // The caption is set from the old selection before Items is cleared. An index
                    // of -1 gives 1 (−1 + 2), and index 2 gives 3. A Language other than 1, 2 or 3
                    // leaves the captions unchanged and adds no items.
                    comboBox3.Text = "设备" + (comboBox3.SelectedIndex + (comboBox3.SelectedIndex == -1 ? 2 : 1));
                    comboBox5.Text = "设备" + (comboBox5.SelectedIndex + (comboBox5.SelectedIndex == -1 ? 2 : 1));
                    break;
                case 2:
                    comboBox3.Text = "Device" + (comboBox3.SelectedIndex + (comboBox3.SelectedIndex == -1 ? 2 : 1));
                    comboBox5.Text = "Device" + (comboBox5.SelectedIndex + (comboBox5.SelectedIndex == -1 ? 2 : 1));
                    break;
                case 3:
                    comboBox3.Text = "設備" + (comboBox3.SelectedIndex + (comboBox3.SelectedIndex == -1 ? 2 : 1));
                    comboBox5.Text = "設備" + (comboBox5.SelectedIndex + (comboBox5.SelectedIndex == -1 ? 2 : 1));
                    break;
            }
            comboBox3.Items.Clear();
            comboBox5.Items.Clear();
            // The selectors are hidden for zero or one device, since there is nothing to choose
            // between.
            if (deviceCount <= 1)
            {
                comboBox3.Visible = false;
                comboBox5.Visible = false;
            }
            else
            {
                comboBox3.Visible = true;
                comboBox5.Visible = true;
            }
            // One item per device found, numbered from 1, so item i stands for the (i + 1)-th
            // entry in scan order.
            for (int i = 0; i < deviceCount; i++)
            {
                switch (USBHandleKeyBoard_14.Properties.Settings.Default.Language)
                {
                    case 1:
                        comboBox3.Items.Add("设备" + (i + 1));
                        comboBox5.Items.Add("设备" + (i + 1));
                        break;
                    case 2:
                        comboBox3.Items.Add("Device" + (i + 1));
                        comboBox5.Items.Add("Device" + (i + 1));
                        break;
                    case 3:
                        comboBox3.Items.Add("設備" + (i + 1));
                        comboBox5.Items.Add("設備" + (i + 1));
                        break;
                }
            }

        }

        //周期性读取设备和属性
        private void load_Tick(object sender, EventArgs e)
        {
            // Each tick starts a scan if none is running; showDeviceSelect then acts on whatever
            // the last finished scan flagged.
            StartDeviceThread();
            // panel13 is moved to tabControl2's right edge whenever its X differs from panel3's
            // right edge.
            if (panel13.Location.X != panel3.Location.X + panel3.Width)
            {
                panel13.Location = new Point(tabControl2.Location.X + tabControl2.Width, panel13.Location.Y);
            }
            showDeviceSelect();
            // ChangeInitInfo is called only when Border.ResetBoder returns false.
            if (!Border.ResetBoder(this, 2)) {
                ChangeInitInfo(this);
            }
        }
        //加载设备
        private void loadDevice()
        {
            // The error flag is cleared so that any error seen below comes from this load.
            PublicValue.iserror = false;

            //尽量避免Thread加Thread.sleep来保证代码执行顺序
            //使用回调或者lamda表达式或者事件来执行代码
            readTH.Enabled = false;
            // readTH is only turned back on at the end of the method, so the early returns below
            // leave it disabled.
            if (openDeviceThread == null)
            {
                Console.WriteLine("读取设备的线程未创建");
                return;
            }
            
            // Join blocks the UI thread until the scan ends, so PublicValue.isopen and the handle
            // are current before they are read.
            openDeviceThread.Join();
            //读取设备的线程结束之后，读取设备的版本号
            try
            {
                if (PublicValue.isopen)
                {
                    // The key list is emptied before a new read, so keys from a previous device do
                    // not remain.
                    ArryKeyModel.keylist.Clear();
                    ReadVersion rv = DeviceADL.ReadVs;
                    // ReadVs runs asynchronously through the delegate so the wait can be limited
                    // to 3000 ms instead of blocking indefinitely.
                    IAsyncResult result = rv.BeginInvoke(null, null);
                    if (!result.AsyncWaitHandle.WaitOne(3000, false))//3s内没读到设备则认为读取失败
                    {
                        ShowMessage("读取设备版本失败，请重新插拔设备，或检查是否插入了冲突的设备。", "Failed to read the device version, please replug the device, or check whether a conflicting device was inserted", "デバイスのバージョンの読み取りに失敗したか、デバイスを再接続するか、競合するデバイスが挿入されているかどうかを確認してください。");
                        return;
                    }
                    // An empty version after trimming is treated as an unreadable device, and the
                    // method stops before any further reads.
                    if (DeviceADL.DeviceVs.Trim().Equals(""))
                    {
                        switch (Properties.Settings.Default.Language)
                        {
                            case 1://中文
                                MessageBox.Show("无法读取插入的设备，检查是否插入了冲突的设备");
                                break;
                            case 2://英文
                                MessageBox.Show("The inserted device cannot be read to check whether a conflicting device has been inserted");
                                break;
                            case 3://日文
                                MessageBox.Show("挿入された装置を読み込み、衝突した装置が挿入されているかどうかをチェックする");
                                break;
                        }
                        return;
                    }

                    // iserror was cleared at the start, so the else branch further down runs only
                    // if the version read itself set it.
                    if (!PublicValue.iserror)
                    {
                        panel13.Enabled = true;
                        showFlag = true;
                        // An empty lblVersion means the form is coming from the no-device state,
                        // so the status labels are blanked first.
                        if (lblVersion.Text.Equals("")) {
                            stateLabel.Text = "";
                            label35.Text="";
                        }
                        // NUL characters are stripped from the version before it is shown; the
                        // model checks below use the same stripped text.
                        lblVersion.Text = DeviceADL.DeviceVs.Replace("\0", "");
                        label37.Text= DeviceADL.DeviceVs.Replace("\0", "");
                        pictureBox30.Visible = true;
                        panel1.Visible = true;
                        panel1.Enabled = true;
                        panel13.Visible = true;
                        switch (Properties.Settings.Default.Language)
                        {
                            case 1://中文
                                stateLabel.Text = "找到设备";
                                label35.Text = "找到设备";
                                break;
                            case 2://英文
                                stateLabel.Text = "Device Found";
                                label35.Text = "Device Found";
                                break;
                            case 3://日文
                                stateLabel.Text = "デバイスが見つかりました";
                                label35.Text = "デバイスが見つかりました";
                                break;
                        }
                        // Once a device is loaded, load is switched off and timer2 on. The
                        // no-device branch switches load back on.
                        load.Enabled = false;
                        timer2.Enabled = true;
                        // Model-dependent reads are chosen by version number. At 3.5 the press
                        // model is read but not the sensitivity; at 3.6 both are read. A number
                        // that cannot be read counts as 0, so neither read happens.
                        if (PubMethod.GetVersionNumber(DeviceADL.DeviceVs.Replace("\0", "")) > 3.4)//如果没有get到，就等于0
                        {
                            DeviceADL.ReadPressModel();
                        }
                        
                        // The birthday and key reads happen for every version.
                        DeviceADL.ReadBirthday();
                        DeviceADL.ReadKey();
                        if (PubMethod.GetVersionNumber(DeviceADL.DeviceVs.Replace("\0", "")) >= 3.6)
                        {
                            DeviceADL.readSensitivity();
                        }
                        // If any read above set iserror, the status text is blanked and
                        // DataBindControl is skipped, so no partial data is shown.
                        if (PublicValue.iserror)
                        {
                            stateLabel.Text = "";
                        }
                        else
                        {
                            Console.WriteLine(nubl.Location + "=======" + nubl.Visible);
                            DataBindControl();
                        }


                        ChangeText(birthdayTagLbl, "制造日期：", "Manufacture date:", "製造期日：");
                        // The date is built from the integer parts, so month and day are not
                        // zero-padded.
                        birthdayLbl.Text = PublicValue.Birthday.Year + "/" + PublicValue.Birthday.Month + "/" + PublicValue.Birthday.Day;
                        label19.Text = PublicValue.Birthday.Year + "/" + PublicValue.Birthday.Month + "/" + PublicValue.Birthday.Day;
                        Align.OrderY(label24, label23, birthdayTagLbl);
                        Align.PutTopAlignment(birthdayTagLbl, birthdayLbl);
                        // English (Language 2) left-aligns the captions and places each value to
                        // the right of its caption. The other languages right-align the captions.
                        if (Properties.Settings.Default.Language != 2)
                        {
                            Align.PutRightAlignment(label24, label23);
                            Align.PutRightAlignment(label24, birthdayTagLbl);

                            Align.PutLeftAlignment(stateLabel, lblVersion);
                            Align.PutLeftAlignment(lblVersion, birthdayLbl);
                        }
                        else
                        {
                            Align.PutLeftAlignment(label24, label23);
                            Align.PutLeftAlignment(label24, birthdayTagLbl);
                            Align.PutRightTop(label23, lblVersion);
                            Align.PutRightTop(birthdayTagLbl, birthdayLbl);
                        }
                        // If the caption and value still overlap after alignment, the value is
                        // moved to the right of the caption.
                        if (Align.IsOverlap(birthdayTagLbl, birthdayLbl))
                        {
                            Align.PutRightTop(birthdayTagLbl, birthdayLbl);
                        }
                        birthdayTagLbl.Visible = true;
                        birthdayLbl.Visible = true;

                        label18.Visible = true;
                        label19.Visible = true;
                        // For Japanese, SetQuarter also receives the two picture boxes.
                        if (Properties.Settings.Default.Language != 3)
                        {
                            Align.SetQuarter(panel3, label24, stateLabel, label23, lblVersion, birthdayTagLbl, birthdayLbl);
                        }
                        else
                        {
                            Align.SetQuarter(panel3, label24, stateLabel, label23, lblVersion, birthdayTagLbl, birthdayLbl, pictureBox23, pictureBox30);
                        }

                        Align.PutRightAlignment(stateLabel, pictureBox23, pictureBox23.Width);
                        pictureBox23.BringToFront();
                        // The model is chosen by a substring of the version, tested in order, so
                        // 2MOS2 is matched before any later family.
                        if (DeviceADL.DeviceVs.Replace("\0", "").Contains("2MOS2")) {
                            tabControl2.SelectedIndex = 0;
                            DPIMinus.Enabled = false;
                            DPIPlus.Enabled = false;
                            DPISwitch.Enabled = false;
                        }
                        else if (DeviceADL.DeviceVs.Replace("\0", "").Contains("2MOS3")) {
                            tabControl2.SelectedIndex = 1;
                        }
                        else if (DeviceADL.DeviceVs.Replace("\0", "").Contains("MOS8K") || DeviceADL.DeviceVs.Replace("\0", "").Contains("MOS8A") || DeviceADL.DeviceVs.Replace("\0", "").Contains("MOS9T") || DeviceADL.DeviceVs.Replace("\0", "").Contains("MOS9M")
                            || DeviceADL.DeviceVs.Replace("\0", "").Contains("MOS9K") || DeviceADL.DeviceVs.Replace("\0", "").Contains("MOS9A") || DeviceADL.DeviceVs.Contains("MOS9U")) {
                            // MOS8K gets its own picture. The other models in this group share one
                            // picture, and label22 shows the version up to its first underscore;
                            // for example, "ABC_12" shows "ABC".
                            if (DeviceADL.DeviceVs.Replace("\0", "").Contains("MOS8K"))
                            {
                                // Image.FromFile resolves a relative path against the current
                                // working directory and throws if the file is missing; the catch
                                // below then shows the stack trace.
                                panel23.BackgroundImage = Image.FromFile("Images/MOS8K.jpg");
                            }
                            else
                            {
                                panel23.BackgroundImage = Image.FromFile("Images/MOS8A.jpg");
                                label22.Text = DeviceADL.DeviceVs.Replace("\0", "").Split('_')[0];
                            }
                           
                            // The usage time read from the device is shown and also stored in
                            // PubMethod.useTime.
                            label43.Text= DeviceADL.ReadUserTime().ToString();
                            PubMethod.useTime = label43.Text;
                            tabControl2.SelectedIndex = 3;
                            DPIMinus.Enabled = true;
                            DPIPlus.Enabled = true;
                            DPISwitch.Enabled = true;
                        }
                    }
                    else
                    {
                        // In the error case the version is still shown. load stays enabled, so
                        // scanning continues, only when DeviceADL.count is -1.
                        lblVersion.Text = DeviceADL.DeviceVs.Replace("\0", "");
                        tabControl2.SelectedIndex = 2;
                        if (DeviceADL.count != -1)
                        {
                            load.Enabled = false;
                        }
                    }
                }
                else //没有找到设备
                {
                    // No device: the controls are taken back to the empty state, and the
                    // model-specific changes made by showDevice are reversed.
                    tabControl2.SelectedIndex = 2;
                    hideBluetoothButton();
                    label29.Visible = false;
                    label30.Visible = false;
                    label31.Visible = false;
                    pictureBox23.Visible = false;
                    //关闭之前打开的设备；扫描时探测的句柄已经关闭
                    closeDevice(selectHandle);
                    // Storing -1 makes later calls to closeDevice skip this handle, so a repeat of
                    // this branch does not close it again.
                    selectHandle = new IntPtr(-1);

                    stateLabel.Text = "";
                    panel1.Enabled = false;
                    // Only the caption and status label are laid out, because the version and date
                    // rows are hidden below.
                    Align.SetQuarter(panel3, label24, stateLabel);
                    label23.Location = new Point(label24.Location.X, label23.Location.Y);
                    birthdayTagLbl.Visible = false;
                    birthdayLbl.Visible = false;

                    label18.Visible = false;
                    label19.Visible = false;

                    switch (Properties.Settings.Default.Language)
                    {
                        case 1://中文
                            stateLabel.Text = "未找到设备";
                            label35.Text = "未找到设备";
                            break;
                        case 2://英文
                            stateLabel.Text = "No Device Found";
                            label35.Text = "No Device Found";
                            break;
                        case 3://日文
                            stateLabel.Text = "デバイスが見つかりません";
                            label35.Text = "デバイスが見つかりません";
                            break;
                    }
                    // load is switched off when a device is found; switching it back on here lets
                    // load_Tick keep looking for one.
                    if (!load.Enabled)
                    {
                        load.Enabled = true;
                    }

                    lblVersion.Text = "";
                    pictureBox12.Image = Image.FromFile("Images/USB.png");
                    closeButton();
                    panel13.Enabled = false;
                    picPanel.Visible = false;
                    p4.Visible = false;

                    pictureBox30.Visible = false;
                    // showDevice's per-model changes are reversed: the USBD11 label loses the red
                    // set for count 5, and panel19, hidden for count 14, is shown again.
                    switch (DeviceADL.count)
                    {

                        case 5:
                            if (PublicValue.FStype == dicType.USBD11)
                            {
                                label2.ForeColor = Color.FromArgb(63, 77, 97);
                            }
                            break;
                        case 14:
                            panel19.Visible = true;
                            break;
                        case 7:
                            break;
                    }
                    switch (Properties.Settings.Default.Language)
                    {
                        case 1://中文
                            notifyStr = "未找到设备";
                            break;
                        case 2://英文
                            notifyStr = "No Device Found";
                            break;
                        case 3://日文
                            notifyStr = "デバイスが見つかりません";
                            break;
                    }
                    // Only direct children of panel3 are reset. Text boxes are cleared unless
                    // tagged "test", and combo boxes are always cleared; a "key" tag changes
                    // nothing unless the control is a TextBox.
                    foreach (Control control in panel3.Controls) {
                        if (control is System.Windows.Forms.TextBox || "key".Equals(control.Tag)) {
                            if (!"test".Equals(control.Tag) && control is System.Windows.Forms.TextBox) {
                                control.Text = string.Empty;
                                control.BackColor = Color.White;
                            }
                        }
                        if (control is System.Windows.Forms.ComboBox) {
                            control.Text = string.Empty;
                            control.BackColor = Color.White;
                        }
                    }
                }
            }
            catch (Exception ex) {
                // An exception shows only its stack trace; ChangeInitInfo and the re-enabling of
                // readTH still run afterwards.
                MessageBox.Show(ex.StackTrace);
            }
            ChangeInitInfo(this);
            readTH.Enabled = true;
        }
        private void closeButton() {
            // Each of button5 to button9 whose text is "∧" gets a simulated click through
            // PerformClick, which runs its Click handlers.
            if (button5.Text.Equals("∧"))
            {
                button5.PerformClick();
            }
            if (button6.Text.Equals("∧"))
            {
                button6.PerformClick();
            }
            if (button7.Text.Equals("∧"))
            {
                button7.PerformClick();
            }
            if (button8.Text.Equals("∧"))
            {
                button8.PerformClick();
            }
            if (button9.Text.Equals("∧"))
            {
                button9.PerformClick();
            }
        }

        private CtrlComboBox getCtrlComBox()
        {
            //comboBox-#
            CtrlComboBox cmb = new CtrlComboBox();
            // DropDown style lets the user type into the box as well as pick an item.
            cmb.DropDownStyle = ComboBoxStyle.DropDown;
            cmb.DisplayMember = "StrText";
            cmb.ValueMember = "StrValue";
            // 每次重建都从标题开始：与旧列表共用 shortcutItems 的 CurrencyManager 会带上旧的选中项，并把它设给选中的按键
            cmb.BindingContext = new BindingContext();
            // The name is computed before the box is added anywhere, and its empty Name keeps it
            // out of the count.
            cmb.Name = getName(cmb);
            // The vertical position depends on which entry of comboBox1 is selected: index 2 puts
            // the box lower.
            if(comboBox1.SelectedIndex == 2)
                cmb.Location = new System.Drawing.Point(80, 258);
            else
                cmb.Location = new System.Drawing.Point(80, 148);
            cmb.Size = new System.Drawing.Size(121, 25);
            // The new box shares the SelectedIndexChanged handler of comboBox3.
            cmb.SelectedIndexChanged += new System.EventHandler(comboBox3_SelectedIndexChanged);
            switch (Properties.Settings.Default.Language)
            {
                case 1://中文
                    cmb.Text = "组合键";
                    break;
                case 2://英文
                    cmb.Text = "Composite key";
                    break;
                case 3://日文
                    cmb.Text = "コンビネーションキー";
                    break;
            }
            // At most 8 items are shown before the list scrolls.
            cmb.MaxDropDownItems = 8;
            return cmb;
        }

        #region 显示设备数据
        /// <summary>
        /// 绑定控件
        /// </summary>
        private void DataBindControl()
        {
            // The layout for the model is set before its data is shown, and both use the same
            // DeviceADL.count.
            showDevice(DeviceADL.count);
            showDeviceData(DeviceADL.count);
            
        }

        /// <summary>
        /// 显示设备软件界面
        /// </summary>
        /// <param name="count"></param>
        private void showDevice(int count)
        {
            // Only 2MOS2 devices get the picture and Bluetooth handling; the other models only
            // have one label marked red.
            if (DeviceADL.DeviceVs.Contains("2MOS2")) //这是设备名字为MOS2的   图标
            {
                picPanel.Visible = false;
                switch (count) //通过键盘大小寸来更改图标 2，3，4，5，6  霍尔电阻
                {
                    // In case 3 the tests are not chained, so when more than one matches, the last
                    // matching picture wins.
                    case 2:
                        pictureBox12.Image = Image.FromFile("Images/fs2_03.png");
                        break;
                    case 3:
                        if (PublicValue.FStype == dicType.FSDoubleBT && DeviceADL.DeviceVs.Contains("FS2016BT2")) {
                            pictureBox12.Image = Image.FromFile("Images/FS2016BT2.png");
                        }
                        if (PublicValue.FStype == dicType.FSTribleBT)
                        {
                            pictureBox12.Image = Image.FromFile("Images/FS3_P-02-01.png");
                        }
                        if (PublicValue.FStype == dicType.FSTribleNOBT)
                        {
                            pictureBox12.Image = Image.FromFile("Images/USB Switch3-02-01.png");
                        }
                        if (PublicValue.FStype == dicType.USBS1)
                        {
                            pictureBox12.Image = Image.FromFile("Images/USB Switch6_1-01.png");
                        }
                        break;
                    case 5:
                        // The red label and the visible panels set here are undone in loadDevice's
                        // no-device branch.
                        if (PublicValue.FStype == dicType.USBD11)
                        {
                            picPanel.Visible = true;
                            p4.Visible = true;
                            label2.ForeColor = Color.Red;
                        }
                        break;
                    case 6:
                        // When isHK6II is 1, the two extra buttons and the picture panel are shown
                        // instead of the fixed picture.
                        if (DeviceADL.isHK6II == 1) {
                            button15.Visible = true;
                            button16.Visible = true;
                            picPanel.Visible = true;
                        }
                        else {
                            pictureBox12.Image = Image.FromFile("Images/USB Switch6-02-01.png");
                        }
                        break;
                    case 7: //厂商型号为7  这个是CZW键盘
                        pictureBox12.Image = Image.FromFile("Images/USB Switch6_1-01.png");
                        break;
                    case 14://厂商型号为0xB  这个是中变键盘
                        panel19.Visible = false;
                        pictureBox12.Image = Image.FromFile("Images/DIY-02-01.png");
                        break;
                    case 4:
                        break;
                }
                if (DeviceADL.DeviceVs.Contains("FS2016BT1") || DeviceADL.DeviceVs.Contains("FS2016BT2")) { //蓝牙键盘 这里是判断蓝牙键盘是否是2016BT1  当2016BT1连接手机时，需要激活键盘 而2016BT2只需要上电就提供电源视为激活。
                    string strKeyPairTime = DeviceADL.ReadKeyPairTime();
                    // An empty key-pair time, or -1, switches to the USB picture, disables the
                    // settings controls and sets isWrongBt. decimal.Parse throws on non-numeric
                    // text.
                    if (string.IsNullOrEmpty(strKeyPairTime) || decimal.Parse(strKeyPairTime) == decimal.MinusOne)
                    {
                        pictureBox12.Image = Image.FromFile("Images/USB.png");
                        tabControl1.Enabled = false;
                        button11.Enabled = false;
                        button10.Enabled = false;
                        button2.Enabled = false;
                        if (Properties.Settings.Default.Language == 2)
                        {
                            MessageBox.Show("Bluetooth initialization failed. Please replug the device！");
                        }
                        else if (Properties.Settings.Default.Language == 1)
                        {
                            MessageBox.Show("蓝牙初始化失败，请重新插拔设备！");
                        }
                        else
                        {
                            MessageBox.Show("ブルートゥース初期化に失敗し、設備を再調達して下さい。！");
                        }
                        isWrongBt = true;
                    }
                    else
                    {
                        tabControl1.Enabled = true;
                        button11.Enabled = true;
                        button10.Enabled = true;
                        button2.Enabled = true;//蓝牙配对按钮

                        // The raw value is divided by 1000 and rounded to two places. For example,
                        // 3712 gives 3.71, while 850 gives 0.85, which is then set to 0.
                        double v = DeviceADL.ReadVBat();
                        double voltage = PubMethod.JSRound(v / 1000.0, 2);
                        if (voltage < 1) {
                            voltage = 0;//电压低于1伏就当成0伏处理
                        }
                        decimal t = decimal.Parse(strKeyPairTime);
                        pictureBox30.Visible = true;
                        // button18 is placed differently depending on whether the Bluetooth
                        // controls are shown.
                        button18.Location = new Point(475,450);
                        showBluetoothButton();
                        isWrongBt = false;
                    }
                    
                }
                else {
                    button18.Location = new Point(473, 461);
                    pictureBox30.Visible = false;
                    hideBluetoothButton();
                }
                if (DeviceADL.DeviceVs.Contains("2MOS2")) { //mos2 是有线
                    pictureBox30.Visible = true;

                    Align.PutRightTop(stateLabel, pictureBox23,10, 0);
                    Align.SetQuarter(panel3, label24, stateLabel, pictureBox23, pictureBox30);
                    label23.Location = new Point(label24.Location.X, label23.Location.Y);
                }

                // lblVersion shares label23's row. It starts at stateLabel's X when label23 ends
                // before that point, otherwise right after label23. For example, label23 at X 20
                // with width 60 ends at 80, so with stateLabel at 100 the version goes to X 100.
                if (label23.Location.X + label23.Width <= stateLabel.Location.X)
                {
                    lblVersion.Location = new Point(stateLabel.Location.X, label23.Location.Y);
                }
                else
                {
                    lblVersion.Location = new Point(label23.Location.X + label23.Width, label23.Location.Y);
                }
            }
            else if (DeviceADL.DeviceVs.Contains("2MOS3"))
            {
                label22.ForeColor = Color.Red;
            }
            else if (DeviceADL.DeviceVs.Contains("MOS8K")) {
                label41.ForeColor = Color.Red;
            }
            else if (DeviceADL.DeviceVs.Contains("MOS8A")) {
                label22.ForeColor = Color.Red;
            }
            else if (DeviceADL.DeviceVs.Contains("MOS9T") || DeviceADL.DeviceVs.Replace("\0", "").Contains("MOS9M")
                || DeviceADL.DeviceVs.Replace("\0", "").Contains("MOS9K") || DeviceADL.DeviceVs.Replace("\0", "").Contains("MOS9A") || DeviceADL.DeviceVs.Contains("MOS9U"))
            {
                label22.ForeColor = Color.Red;
            }
        }
        #endregion
    }
}
