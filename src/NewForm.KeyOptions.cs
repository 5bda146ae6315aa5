/*
 * Handles the key-editing panel of NewForm: hover tooltips on key boxes, trigger and lock options,
 * the category tabs, special-key checkboxes, a device write-and-read self test, firmware update,
 * sensitivity writes and Bluetooth pairing. Most handlers edit the KeyModel kept in the Tag of the
 * selected text box `tb` (or `oldBox`) and set IsPatternChange so the change is picked up later.
 * The self test and the sensitivity write both work through the shared ArryKeyModel.keylist: it is
 * cleared and filled, then each entry is passed to a DeviceADL call until one fails. The tab index
 * decides the Combin code that marks which category a key belongs to.
 */
using CCWin;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using USBHandleKeyBoard;
using USBHandleKeyBoard_14.ADL;
using USBHandleKeyBoard_14.Model;
using USBHandleKeyBoard_14.Properties;

namespace USBHandleKeyBoard_14
{
    public partial class NewForm : CCSkinMain
    {
        void key_MouseMove(object sender, MouseEventArgs e)
        {

            TextBox box = sender as TextBox;

            string keys = getKey(box.Text);
            // showKeyTip lets the tooltip be set once per hover instead of on every mouse move.
            // MouseLeave re-arms it. Text with no key leaves the flag set.
            if (!string.IsNullOrEmpty(keys)&&showKeyTip==true)
            {
                showKeyTip = false;
                // RemoveAll drops tips set on other boxes, so only the hovered box carries a
                // tooltip.
                toolTip1.RemoveAll();
                toolTip1.SetToolTip(box, keys);
            }
           
        }

        void key_MouseLeave (object sender, EventArgs e)
        {
            showKeyTip = true;

        }
        /// <summary>
        /// Only acts when radioButton3 is checked and a key box is selected. It switches the key to
        /// the Iswuchong mode, clears the lock flag and disables groupBox4, the opposite of what
        /// radioButton4_Click does.
        /// </summary>
        void rdwuchong_Click(object sender, EventArgs e)
        {
            if (radioButton3.Checked)
            {
                if (tb != null)
                {
                    KeyModel keymodel = (KeyModel)tb.Tag;
                    keymodel.Iswuchong = true;
                    keymodel.IsSuoding = false;
                    groupBox4.Enabled = false;
                    keymodel.IsPatternChange = true;
                }
            
            }
        }

        /// <summary>
        /// Loads the given key strings into the shared keylist through AddKeyModels and writes them
        /// to the device. It returns false only if a write fails.
        /// </summary>
        bool initTestDevice(int Count, string[] strs)
        {
            // The list is shared with ReadKey, showDeviceData and the sensitivity writer, so it is
            // emptied first to leave only this batch in it.
            ArryKeyModel.keylist.Clear();
            AddKeyModels(strs);  //将数据先存储到集合中再发送

            bool allWritten = true;
            // With no open device handle nothing is written and allWritten stays true, so the caller
            // sees success without any write.
            if (PublicValue.p.ToInt32() != -1)
            {
                // The 300 ms wait runs once before the batch, not between keys, and only when
                // PublicValue.p is not -1.
                Thread.Sleep(300);
                // Writing stops at the first failed key, so later keys are never sent once one
                // write fails.
                foreach (var kdl in ArryKeyModel.keylist)
                {
                    if (!DeviceADL.WriteKeyValue(kdl))
                    {
                        allWritten = false;
                        break;
                    }
                }
            }

            return allWritten;


        }
        /// <summary>
        /// Builds one KeyModel for each of the first Count entries of keyCodes and writes them like
        /// initTestDevice. Each entry is Combin 1 with long press on. Key_code holds the decimal
        /// text of the input code, for example 38 gives "38". Key_byte is the converted USB code,
        /// and both display texts come from KeyString of that converted byte.
        /// </summary>
        bool initTest5keyDevice(int Count, byte[] keyCodes)
        {
            ArryKeyModel.keylist.Clear();
          
            //将这几个键先存储到集合中再发送
            for (int i = 0; i < Count; i++)
            {
                byte keyb = KeyCodeConvertUSBCode.KeyConvert(keyCodes[i]);
                KeyModel kdl = new KeyModel();
                kdl.Key_byte = keyb;
           
                kdl.Combin = 1;
                kdl.Key_code = keyCodes[i].ToString();
                kdl.Keychangtext = KeyCodeConvertUSBCode.KeyString(keyb);
                // Key numbers are 1-based: index 0 becomes key 1.
                kdl.KeyNumber = i + 1;
                kdl.Keyvalue = kdl.Keychangtext;
                kdl.Islongpress = true;

                ArryKeyModel.keylist.Add(kdl);
            }

            bool allWritten = true;
            if (PublicValue.p.ToInt32() != -1)
            {
                Thread.Sleep(300);
                foreach (var kdl in ArryKeyModel.keylist)
                {
                    if (!DeviceADL.WriteKeyValue(kdl))
                    {
                        allWritten = false;
                        break;
                    }
                }
            }

            return allWritten;

        }
        /// <summary>
        /// Self test. It writes a known set of values, reads them back, and compares the first
        /// three. On a match it writes a second, feedback set; for FS2016BT1, FS2016BT2 and 2MOS2
        /// devices it also restores factory settings. Each outcome is reported in testTip in the
        /// language chosen by Settings.Default.Language (1, 2 or 3); any other value leaves the
        /// text unchanged.
        /// </summary>
        void sendTestOrder()
        {
            sendTestFlag = false;
         
            int Count = DeviceADL.count;
            // A count of -1 ends the test before anything is written.
            if (Count == -1)
            {
                switch (Settings.Default.Language)
                {
                    case 1:
                        testTip.Text = "没有设备或设备遇到问题，\n请拔出设备后初始设备键值,\n才能正常使用。";
                        break;
                    case 2:
                        testTip.Text = "No equipment or equipment have problems,\n please unplug the device after the initial equipment key,\n to normal use.";
                        break;
                    case 3:
                        testTip.Text = "デバイスがないか、デバイスに問題があります。デバイスを外し、キー設定を初期化して、ご使用ください。"; break;
                }
                return;
            }
            // The two default sets differ in their first three entries ("c","b","a" against
            // "a","b","c"). A passing test therefore ends with different values on those keys than
            // the ones it checked.
            string[] initValues = { "c", "b", "a", "d", "e", "f", "g", "1", "2", "3", "4", "5", "6", "7" };
            string[] feedBackValues = { "a", "b", "c", "d", "e", "f", "g", "1", "2", "3", "4", "5", "6", "7" };


            // These device strings use the mouse-button set instead. Some checks strip embedded
            // NUL characters from DeviceVs first, so a NUL inside the reported string cannot break
            // the match.
            if (DeviceADL.DeviceVs.Contains("2MOS2")||DeviceADL.DeviceVs.Contains("MOS8K") || DeviceADL.DeviceVs.Contains("MOS8A") || DeviceADL.DeviceVs.Contains("MOS9T") || DeviceADL.DeviceVs.Replace("\0", "").Contains("MOS9M") || DeviceADL.DeviceVs.Replace("\0", "").Contains("MOS9K") || DeviceADL.DeviceVs.Replace("\0", "").Contains("MOS9A") || DeviceADL.DeviceVs.Contains("MOS9U"))
            {
                initValues = new string[] { KeyStringSetter.mouseMiddle, KeyStringSetter.mouseRight, KeyStringSetter.mouseLeft, "PageUp", "PageDown", "a", "b", "c", "d", "e", "f", "g", "1", "2" };
                feedBackValues = new string[] { KeyStringSetter.mouseLeft, KeyStringSetter.mouseRight, KeyStringSetter.mouseMiddle, "Windows+e", "Alt+F4", "DPI+", "DPI-", "PageUp", "PageDown", "e", "f", "g", "1", "2", "3", "4" };
            }
            // USB5Key devices get these raw codes through initTest5keyDevice rather than strings.
            // Count entries are read from this array.
            byte[] feedBackValue5key = { 38, 39, 40, 37 };

            // A failed write skips the read and goes straight to the "cannot set the data"
            // message.
            if (initTestDevice(Count, initValues))
            {
              
                try
                {
                    DeviceADL.ReadKey();
                }
                catch (Exception)
                {
                    switch (Settings.Default.Language)
                    {
                        case 1:
                            testTip.Text = "设备测试结果异常：设备无法读取数据";
                            break;
                        case 2:
                            testTip.Text = "Device test result exception: the device cannot read the data";
                            break;
                        case 3:
                            testTip.Text = "デバイステストの結果、データを読み取ることができない"; break;
                    }
                    return;
                }
            
                // The comparison uses keylist as it stands after ReadKey and needs at least two
                // entries. With exactly two, the third value is taken as "a", which matches the
                // third default init value "a".
                string keyValue1 = ArryKeyModel.keylist[0].Keyvalue.Trim();
                string keyValue2 = ArryKeyModel.keylist[1].Keyvalue.Trim();
                string keyValue3 = ArryKeyModel.keylist.Count == 2 ? "a" : ArryKeyModel.keylist[2].Keyvalue.Trim();


                string first = initValues[0];
                string second = initValues[1];
                string third = initValues[2];

                // All three must match with exact, case-sensitive string equality after trimming.
                // For example, read-back "c","b","a" against the defaults passes, while
                // "C","b","a" fails.
                if (first.Equals(keyValue1) && second.Equals(keyValue2) && third.Equals(keyValue3))
                {
                    //有五个就发送5键数据，没有就发通用数据
                    bool feedBackWritten = false;//反初始化
                 
                    // If DeviceVs contains "USB5Key", the 5-key path is used. Every other device
                    // gets the general feedback strings.
                    if (DeviceADL.DeviceVs.Contains("USB5Key"))
                    {
                        feedBackWritten = initTest5keyDevice(Count, feedBackValue5key);
                    }
                    else
                    {
                        feedBackWritten = initTestDevice(Count, feedBackValues);
                    }
                    if (feedBackWritten)
                    {
                        // For these devices, initBT's result only changes the colour (green or
                        // red) and, in Chinese, the wording. The English and Japanese texts are
                        // the same in both cases.
                        if (DeviceADL.DeviceVs.Contains("FS2016BT1")||DeviceADL.DeviceVs.Contains("FS2016BT2") || DeviceADL.DeviceVs.Contains("2MOS2"))
                        {
                            if (DeviceADL.initBT())//恢复出厂设置
                            {
                                testTip.ForeColor = Color.Green;
                                switch (Settings.Default.Language)
                                {
                                    case 1:
                                        testTip.Text = "设备测试结果正常，成功恢复出厂设置"; break;
                                    case 2:
                                        testTip.Text = "Device test results are normal"; break;
                                    case 3:
                                        testTip.Text = "正常に測定します"; break;
                                }
                                //正常
                            }
                            else
                            {
                                testTip.ForeColor = Color.Red;
                                switch (Settings.Default.Language)
                                {
                                    case 1:
                                        testTip.Text = "设备测试结果正常，恢复出厂设置失败"; break;
                                    case 2:
                                        testTip.Text = "Device test results are normal"; break;
                                    case 3:
                                        testTip.Text = "正常に測定します"; break;
                                }

                            }

                        }
                        else
                        {
                            testTip.ForeColor = Color.Green;
                            switch (Settings.Default.Language)
                            {
                                case 1:
                                    testTip.Text = "设备测试结果正常"; break;
                                case 2:
                                    testTip.Text = "Device test results are normal"; break;
                                case 3:
                                    testTip.Text = "正常に測定します"; break;
                            }

                        }
                    }
                    else
                    {
                        switch (Settings.Default.Language)
                        {
                            case 1:
                                testTip.Text = "设备测试结果异常：设备初始化失败";
                                break;
                            case 2:
                                testTip.Text = "Device test result exception: initialization failed";
                                break;
                            case 3:
                                testTip.Text = "デバイスのテスト結果は、デバイスの初期化が失敗した"; break;
                        }

                        //Test Fail
                    }
                    // After any feedback attempt, the keys are read again and the form is
                    // refreshed with the device count. This happens even when the feedback write
                    // failed.
                    DeviceADL.ReadKey();
                    showDeviceData(DeviceADL.count);
                }
                else
                {
                    switch (Settings.Default.Language)
                    {
                        case 1:
                            testTip.Text = "设备测试结果异常：输出与读取值不一致";
                            break;
                        case 2:
                            testTip.Text = "Device test result exception: the output is inconsistent with the reading";
                            break;
                        case 3:
                            testTip.Text = "デバイステストの结果、出力と読む値は一致しません"; break;
                    }
                    //Test Fail
                }
            }
            else
            {
                switch (Settings.Default.Language)
                {
                    case 1:
                        testTip.Text = "设备测试结果异常：设备无法设置数据";
                        break;
                    case 2:
                        testTip.Text = "Device test result exception: the device cannot set the data";
                        break;
                    case 3:
                        testTip.Text = "デバイスはデータを設定できません"; break;
                }
                //Test Fail
            }
        }


      
        /// <summary>
        /// On a left click, focuses the box stored in the button's Tag and opens the trigger menu
        /// at the button. When a key is selected, it ticks the menu item that matches its
        /// PressModel.
        /// </summary>
        private void button18_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Button bt = sender as Button;
                TextBox keyBox = bt.Tag as TextBox;
                keyBox.Focus();

                // The menu position adds the button's location to the form's Location, plus a
                // fixed 81-pixel vertical offset.
                selectMenu.Show(this.Location.X + bt.Location.X, this.Location.Y + bt.Location.Y + 81);


                if (oldBox != null)
                {
                    switch (Settings.Default.Language)
                    {
                        case 1:
                            this.itemMove.Text = "松开时触发";
                            this.itemPress.Text = "按下时触发";
                            break;
                        case 2:
                            this.itemMove.Text = "Release trigger";
                            this.itemPress.Text = "Press trigger";
                            break;
                        case 3:
                            this.itemMove.Text = "起動時のトリガ";
                            this.itemPress.Text = "次から次へと";
                            break;
                    }

                    KeyModel keymodel = oldBox.Tag as KeyModel;
                    // PressModel 0 ticks the release item and 1 ticks the press item. Any other
                    // value leaves both images as they were.
                    if (keymodel.PressModel == 0)
                    {
                        itemMove.Image = Image.FromFile("Images/seleced.png");
                        itemPress.Image = null;
                    }
                    else if (keymodel.PressModel == 1)
                    {
                        itemPress.Image = Image.FromFile("Images/seleced.png");
                        itemMove.Image = null;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the selected key to trigger on press (PressModel 1) and marks the key as changed.
        /// itemMove_Click below sets release (0) the same way.
        /// </summary>
        void itemPress_Click(object sender, EventArgs e)
        {
            if (oldBox != null)
            {
                KeyModel keymodel = oldBox.Tag as KeyModel;
                keymodel.PressModel = 1;
                keymodel.IsPatternChange = true;

            }
        }
        /// <summary>
        /// Counterpart of itemPress_Click: PressModel 0 means trigger on release.
        /// </summary>
        void itemMove_Click(object sender, EventArgs e)
        {
            if (oldBox != null)
            {
                KeyModel keymodel = oldBox.Tag as KeyModel;
                keymodel.PressModel = 0;
                keymodel.IsPatternChange = true;

            }
        }
       
        //手动释放
        void radioButton4_Click(object sender, EventArgs e)
        {
            // Lock mode needs firmware 3.6 or later, read from DeviceVs with NULs removed. On
            // older firmware the code clicks button11 and shows an unsupported-version message
            // instead of changing the key.
            if (PubMethod.GetVersionNumber(DeviceADL.DeviceVs.Replace("\0", "")) >= 3.6)
            {


                if (radioButton4.Checked)
                {
                    if (tb != null)
                    {
                        KeyModel keymodel = (KeyModel)tb.Tag;
                        groupBox4.Enabled = true;
                        keymodel.IsSuoding = true;
                        keymodel.IsPatternChange = true;
                    }
                }
            }
            else
            {
                button11.PerformClick();
                switch (Settings.Default.Language)
                {
                    case 1:
                        MessageBox.Show("不支持当前版本！");
                        break;
                    case 2:
                        MessageBox.Show("This function does not support this version!");
                        break;
                    case 3:
                        MessageBox.Show("現在のバージョンをサポートしない。!"); break;
                }
            }
        }

        /// <summary>
        /// Blocks the decimal point so the lock time stays an integer for int.Parse in
        /// button33_Click. It also clamps the value to 1000, judged by the value as it stands when
        /// the key is pressed.
        /// </summary>
        private void numericUpDown4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                e.Handled = true;
            }
            if (numericUpDown4.Value > 1000)
            {
                numericUpDown4.Value = 1000;
            }
        }
        #region 视频界面的鼠标监听（不知道为什么这个panel无法响应滚轮事件，暂用此方法）
        /// <summary>
        /// Scrolls videoPanel by hand. The event point is moved by the form's Location to
        /// approximate screen coordinates. Scrolling only happens if that point falls inside the
        /// panel's on-screen display rectangle.
        /// </summary>
        private void videoPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);
            p.Offset(this.Location);
            if (videoPanel.RectangleToScreen(videoPanel.DisplayRectangle).Contains(p))
            {
                // Wheel-up gives a positive Delta, so the offset shrinks and the view moves up.
                // For example, scroll value 300 with Delta 120 gives 180. The horizontal offset is
                // reset to 0.
                videoPanel.AutoScrollPosition = new System.Drawing.Point(0, videoPanel.VerticalScroll.Value - e.Delta);
            }
        }

        /// <summary>
        /// Focusing the panel on click or hover lets it receive wheel input in WinForms.
        /// </summary>
        private void videoPanel_MouseClick(object sender, MouseEventArgs e)
        {
            videoPanel.Focus();
        }

        private void videoPanel_MouseMove(object sender, MouseEventArgs e)
        {
            videoPanel.Focus();
        }
        #endregion


        #region 键盘界面的鼠标监听（不知道为什么这个panel无法响应滚轮事件，暂用此方法）
        /// <summary>
        /// Same wheel scrolling as for videoPanel, applied to keyboardPanel.
        /// </summary>
        private void keyboardPanelll_MouseWheel(object sender, MouseEventArgs e)
        {
            System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);
            p.Offset(this.Location);
            if (keyboardPanel.RectangleToScreen(keyboardPanel.DisplayRectangle).Contains(p))
            {
                keyboardPanel.AutoScrollPosition = new System.Drawing.Point(0, keyboardPanel.VerticalScroll.Value - e.Delta);
            }
        }

        private void keyboardPanell_MouseClick(object sender, MouseEventArgs e)
        {
            keyboardPanel.Focus();
        }

        private void keyboardPanel_MouseMove(object sender, MouseEventArgs e)
        {
            keyboardPanel.Focus();
        }
        #endregion
        /// <summary>
        /// Highlights the chosen tab's icon and label and records them in oldItem and oldPanel. It
        /// also colours the selected key box by category: keyboard light green, mouse silver,
        /// string sky blue, media orange, game cornflower blue.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

            KeyModel keymodel = tb == null ? null : (KeyModel)tb.Tag;

            TabControl tc = (TabControl)sender;

            // The indexes 0 to 4 follow the same order as GetCombin and DealCombin, so the three
            // must change together.
            switch (tc.SelectedIndex)
            {
                case 0:
                    pictureBox20.Image = Image.FromFile("Images/keyboard_1.png");
                    label12.ForeColor = Color.Red;
                    oldItem = label12;
                    oldPanel = keyboardPanel;
                    if (tb != null)
                    {
                        tb.BackColor = Color.LightGreen;
                    }
                    switch (Settings.Default.Language)
                    {
                        case 1:
                            comboBox2.Text = "特殊键";
                            break;
                        case 2:
                            comboBox2.Text = "Special keys";
                            break;
                        case 3:
                            comboBox2.Text = "特殊キー"; break;
                    }
                    radioButton1.Checked = true;
                    break;
                case 1:
                    pictureBox19.Image = Image.FromFile("Images/mouse_1.png");
                    label13.ForeColor = Color.Red;
                    oldItem = label13;
                    oldPanel = mousePanel;
                    if (tb != null)
                    {
                        tb.BackColor = Color.Silver;
                    }
                    break;
                case 2:
                    pictureBox18.Image = Image.FromFile("Images/string_1.png");
                    label14.ForeColor = Color.Red;
                    oldItem = label14;
                    oldPanel = stringPanel;
                    if (tb != null)
                    {
                        tb.BackColor = Color.SkyBlue;
                    }
                    break;
                case 3:
                    pictureBox17.Image = Image.FromFile("Images/media_1.png");
                    label15.ForeColor = Color.Red;
                    oldItem = label15;
                    oldPanel = videoPanel;
                    if (tb != null)
                    {
                        tb.BackColor = Color.Orange;
                    }
                    break;
                case 4:
                    pictureBox21.Image = Image.FromFile("Images/game_1.png");
                    label16.ForeColor = Color.Red;
                    oldItem = label16;
                    oldPanel = gamePanel;
                    if (tb != null)
                    {
                        tb.BackColor = Color.CornflowerBlue;
                    }
                    gamePanel.Enabled = true;

                    break;
            }
        }

        private void tabControl1_MouseClick(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Clears the inputs of every category except the current tab. For example, on tab 2 it
        /// clears the modifier checkboxes, the mouse boxes and numbers, and the media and game
        /// checkboxes, but keeps textBox1. The game branch also enables gamePanel for each of its
        /// controls unless the device is FS2016BT1 or FS2016BT2.
        /// </summary>
        void CleanChecked(KeyModel model)
        {
            int index = this.tabControl1.SelectedIndex;
            switch (index)
            {
                case 0:
                    break;
                default:
                    checkBox1.Checked = false;
                    checkBox2.Checked = false;
                    checkBox3.Checked = false;
                    checkBox4.Checked = false;
                    break;
            }
            switch (index)
            {
                case 1:
                    break;
                default:
                    ckbMouseLeft.Checked = false;
                    ckbMouseMiddle.Checked = false;
                    ckbMouseRight.Checked = false;
                    numericUpDown1.Text = "0";
                    numericUpDown2.Text = "0";
                    numericUpDown3.Text = "0";
                    break;
            }
            switch (index)
            {
                case 2:
                    break;
                default:
                    textBox1.Text = "";
                    break;
            }
            switch (index)
            {
                case 3:
                    break;
                default:
                    foreach (Control c in videoPanel.Controls)
                    {
                        if (c is CheckBox)
                        {
                            ((CheckBox)c).Checked = false;
                        }

                    }
                    break;
            }

            switch (index)
            {
                case 4:
                    break;
                default:
                    foreach (Control c in gamePanel.Controls)
                    {
                        if (!DeviceADL.DeviceVs.Contains("FS2016BT1") && !DeviceADL.DeviceVs.Contains("FS2016BT2"))
                        {
                            gamePanel.Enabled = true;
                        }
                        if (c is CheckBox)
                        {
                            ((CheckBox)c).Checked = false;
                        }

                    }
                    break;
            }
        }
        /// <summary>
        /// Recodes the key for the current tab using the same mapping as GetCombin. Every tab
        /// except the mouse tab clears Mouse_key, and the string tab also turns long press off.
        /// </summary>
        void DealCombin(KeyModel model)
        {
            int index = this.tabControl1.SelectedIndex;
            switch (index)
            {
                case 0:                  
                    model.Combin = 3;
                    model.Mouse_key = 0;
                    break;
                case 1:
                    model.Combin = 2;
                    break;
                case 2:
                    model.Combin = 4;
                    model.Islongpress = false;
                    model.Mouse_key = 0;
                    break;
                case 3:
                    model.Combin = 7;
                    model.Mouse_key = 0;
                    break;
                case 4:
                    model.Combin = 8;
                    model.Mouse_key = 0;
                    break;
            }
        }
       /// <summary>
       /// Only resets the key when its Combin differs from the current tab's code. For example, a
       /// key with Combin 2 (mouse) edited on tab 0 gets code 3, Mouse_key 0, and all non-keyboard
       /// inputs cleared. GetCombin never returns 1, so a Combin 1 key is always recoded.
       /// </summary>
       void ManageChecked(KeyModel model)
        {
            int index = this.tabControl1.SelectedIndex;
            if (model.Combin != GetCombin(index))
            {
                CleanChecked(model);
                DealCombin(model);
            }
        }
        /// <summary>
        /// Maps a tab index to its Combin code: 0→3, 1→2, 2→4, 3→7, 4→8. Any other index logs a
        /// console message and returns 0.
        /// </summary>
        int GetCombin(int index)
        {
            switch (index)
            {
                case 0:
                    return 3;
                case 1:
                    return 2;
                case 2:
                    return 4;
                case 3:
                    return 7;
                case 4:
                    return 8;              
                default:
                    Console.WriteLine("存在未收录的index");
                    return 0;
            }
        }
       
        /// <summary>
        /// In lock mode, stores the lock time from numericUpDown4 on the selected key. It also sets
        /// the lock flag and Combin 3, the keyboard code.
        /// </summary>
        private void button33_Click(object sender, EventArgs e)
        {

            if (tb != null)
            {
                if (radioButton4.Checked)
                {
                    KeyModel keymodel = (KeyModel)tb.Tag;
                    // Empty text counts as 1. Any other text goes straight to int.Parse.
                    int time = int.Parse(string.IsNullOrEmpty(numericUpDown4.Text) ? "1" : numericUpDown4.Text);
                    keymodel.SuoDingTime = time;
                    keymodel.IsSuoding = true;
                    keymodel.Combin = 3;
                    tb.Tag = keymodel;
                }
            }
        }

        /// <summary>
        /// Only a return value of 1 from isNeedUpdate offers an update. Every other value reports
        /// that the version is current.
        /// </summary>
        private void pbx_setting_Click(object sender, EventArgs e)
        {
            int hadNewVersion = PubMethod.isNeedUpdate();
            if (hadNewVersion == 1)
            {
                string str = "";
                switch (Settings.Default.Language)
                {
                    case 1:
                        str = "程序检测到新的固件版本，是否立即升级？";
                        break;
                    case 2:
                        str = "Program detects a new version, whether the update immediately?";
                        break;
                    case 3:
                        str = "更新が見つかりました。更新しますか";
                        break;
                }
                // When the user confirms, the device is put into boot mode first, then the
                // firmware is downloaded.
                if (MessageBox.Show(str, "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    DeviceADL.intoBoot();
                    DownloadFile(PubMethod.newFirmware);
                }
            }
            else
            {
                string str="";
                switch (Settings.Default.Language)
                {
                    case 1:
                        str = "此版本是最新版本！";
                        break;
                    case 2:
                        str = "This is the latest version！";
                        break;

                    case 3:
                        str = "このバージョンは最新バージョンです!";
                        break;
                }
                MessageBox.Show(str);
            }
           
        }

        /// <summary>
        /// 逐个写入灵敏度并提示设置结果
        /// </summary>

        void ShowErrorMessage(int value, int sen2, int sen3, int type)
        {
            // allWritten is true only if every key's sensitivity was written. An empty keylist leaves it
            // false and shows the failure message.
            bool allWritten = false;
            // Each key's sensitivity is written in list order. The first failure stops the loop.
            foreach (var km in ArryKeyModel.keylist)
            {
                if (DeviceADL.setSensitivity(km))
                {
                    allWritten = true;
                }
                else
                {
                    allWritten = false;
                    break;
                }
            }
            // Success sets showFlag before the message box.
            if (allWritten)
            {

                showFlag = true;
                switch (Settings.Default.Language)
                {
                    case 1:
                        MessageBox.Show("设置成功!");
                        break;
                    case 2:
                        MessageBox.Show("Successfully set!");
                        break;
                    case 3:
                        MessageBox.Show("設定が成功しました"); break;
                }

                // Reading sensitivity back right after the write refreshes the displayed values
                // from the device.
                DeviceADL.readSensitivity();//再读一次刷新UI
            }
            else
            {
                switch (Settings.Default.Language)
                {
                    case 1:
                        MessageBox.Show("设置失败!");
                        break;
                    case 2:
                        MessageBox.Show("Set to fail！");
                        break;
                    case 3:
                        MessageBox.Show("設定が失敗しました"); break;
                }

            }

        }

        private void button34_Click(object sender, EventArgs e)
        {
            int sen1 = 0;
            int sen2 = 0;
            int sen3 = 0;
            int check = 0;

            if (sen1 == 0 || sen2 == 0 || sen3 == 0)
            {
                MessageBox.Show("读取灵敏度失败！");
            }
        }

        public void changeBottomButtonLocation()
        {
            switch (Settings.Default.Language)
            {
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;
            }
        }
        public void showBluetoothButton()
        {
            // button35 opens the bluetoothSet dialog (see button35_Click).
            button35.Visible = true;
        }
        public void hideBluetoothButton()
        {
            button35.Visible = false;
        }
        /// <summary>
        /// Shared click handler for checkboxes whose Tag holds a key name or a number. It edits the
        /// selected key's Keychangtext, then writes it back to the box. Nothing happens without a
        /// selected key.
        /// </summary>
        private void checkBox25_Click(object sender, EventArgs e)
        {
            KeyModel keymodel = tb == null ? null : (KeyModel)tb.Tag;
            CheckBox cb = (CheckBox)sender;
            if (tb != null && keymodel != null)
            {
                if (cb.Checked)
                {
                    // These three Japanese input-mode keys exclude one another: checking one
                    // unchecks the other two.
                    if (cb.Tag.ToString().Equals("無変換"))
                    {
                        checkBox25.Checked = false;
                        checkBox26.Checked = false;
                    }
                    if (cb.Tag.ToString().Equals("変換"))
                    {
                        checkBox24.Checked = false;
                        checkBox26.Checked = false;
                    }
                    if (cb.Tag.ToString().Equals("カタカナ ひらがな ローマ字"))
                    {
                        checkBox25.Checked = false;
                        checkBox24.Checked = false;
                    }

                    int num;
                    // A numeric tag makes the checkbox act like a radio button. The previously
                    // remembered box is unchecked and this one becomes oldCheck; the key text is
                    // not changed.
                    if (Int32.TryParse(cb.Tag.ToString(), out num))
                    {
                        if (oldCheck != null)
                        {
                            oldCheck.Checked = false;
                        }
                        cb.Checked = true;
                        oldCheck = cb;

                    }
                    else
                    {
                        // A named key replaces the non-modifier part of the current text, or
                        // becomes the text when it is empty.
                        string keyText = cb.Tag.ToString();
                        string oldValue = keymodel.Keychangtext;
                        if (string.IsNullOrEmpty(oldValue))
                        {
                            keymodel.Keychangtext = keyText;
                        }
                        else  //不是空就继续添加
                        {
                            // For "Ctrl+Shift+a" with key "F1", each part not containing Ctrl,
                            // Alt, Windows or Shift is replaced, giving "Ctrl+Shift+F1". Empty
                            // pieces are dropped, so "Ctrl++" becomes "Ctrl" before any replacing.
                            if (oldValue.Contains("+"))
                            {
                                string[] s_list = oldValue.Split(new char[] { '+' }, StringSplitOptions.RemoveEmptyEntries);


                                for (int i = 0; i < s_list.Length; i++)
                                {
                                    // The modifier test is a substring match, so any part
                                    // containing one of these words is kept.
                                    if (s_list[i].Contains("Ctrl") || s_list[i].Contains("Alt") || s_list[i].Contains("Windows") || s_list[i].Contains("Shift"))
                                    {
                                        //跳过  采用功能键方式传值  修饰键
                                    }
                                    else
                                    {
                                        s_list[i] = keyText;
                                    }
                                }
                                oldValue = string.Join("+", s_list);
                            }
                            else
                            {
                                // Text with no "+" is replaced whole unless it contains a modifier
                                // word. So "a" becomes the new key, while "Ctrl" stays "Ctrl".
                                if (oldValue.Contains("Ctrl") || oldValue.Contains("Alt") || oldValue.Contains("Windows") || oldValue.Contains("Shift"))
                                {
                                    //跳过  采用功能键方式传值  修饰键
                                }
                                else
                                {
                                    oldValue = oldValue.Replace(oldValue, keyText);
                                }
                            }

                            keymodel.Keychangtext = oldValue;

                        }
                        // Key_code and Key_byte always take the new key, even when the text kept
                        // only a modifier.
                        keymodel.Key_code = keyText;
                        keymodel.Key_byte = KeyCodeConvertUSBCode.GetSpecial(keyText);
                        tb.Text = keymodel.Keychangtext;
                        tb.Tag = keymodel;
                    }


                }
                else
                {
                    // Unchecking a numeric-tag box clears the whole key text.
                    int num;
                    if (Int32.TryParse(cb.Tag.ToString(), out num))
                    {
                        keymodel.Keychangtext = "";
                    }
                    else if (keymodel.Keychangtext != null && keymodel.Keychangtext != "")
                    {
                        //字符有些可能没有 +，但是也没有并列，所以需要限制
                        string[] s_list = keymodel.Keychangtext.Split('+');
                        if (s_list.Length != 0)
                        {
                            // For "Ctrl+F1": unchecking "Ctrl" matches the first part,
                            // case-insensitively, and removes "Ctrl+" to leave "F1". Unchecking
                            // "F1" does not match the first part, so "+F1" is removed to leave
                            // "Ctrl".
                            if (s_list[0].ToLower() == cb.Tag.ToString().ToLower())
                            {
                                if (s_list.Length > 1)
                                {
                                    if (s_list[1] != "")
                                    {
                                        keymodel.Keychangtext = keymodel.Keychangtext.Replace(cb.Tag.ToString() + "+", "");
                                    }
                                }
                                else
                                {
                                    keymodel.Keychangtext = keymodel.Keychangtext.Replace(cb.Tag.ToString(), "");
                                }
                            }
                            else
                            {
                                keymodel.Keychangtext = keymodel.Keychangtext.Replace("+" + cb.Tag.ToString(), "");
                            }
                        }
                    }
                }
                // Keyboard (3) and Combin 1 keys are shown in lower case. Other categories show
                // the text as stored.
                if (keymodel.Combin==3||keymodel.Combin==1)
                {
                    tb.Text = keymodel.Keychangtext.ToLower();
                }
                else
                {
                    tb.Text = keymodel.Keychangtext;
                }
            }

        }


        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
        }


        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The Bluetooth settings dialog is modal, so the form waits until it closes.
        /// </summary>
        private void button35_Click(object sender, EventArgs e)
        {
            bluetoothSet form = new bluetoothSet();
            form.ShowDialog();

        }


        /// <summary>
        /// 点击连接图标：进入蓝牙配对模式
        /// </summary>
        private void pictureBox30_Click(object sender, EventArgs e)
        {
            // The IsBusy check keeps a second click from starting another pairing attempt while
            // one is running.
            if (!backgroundWorker1.IsBusy)
            {
                backgroundWorker1.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs the pairing command off the UI thread. Progress 1 and 100 bracket the device
        /// exchange, which needs WorkerReportsProgress enabled on the worker. The result message
        /// boxes are shown from this worker thread.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {

            backgroundWorker1.ReportProgress(1);
            bool success = intoBTCon1();
            backgroundWorker1.ReportProgress(100);
            if (success)
            {
                switch (Settings.Default.Language)
                {
                    case 1:
                        MessageBox.Show("现已进入配对模式！");
                        break;
                    case 2:
                        MessageBox.Show("Enter pairing mode now！");
                        break;

                    case 3:
                        MessageBox.Show("ペアリングモードモードに入る！"); break;
                }
               
            }
            else
            {
                // The failure text is Chinese only for language 1. Every other language, Japanese
                // included, gets the English text.
                if (Settings.Default.Language == 1)
                {
                    MessageBox.Show("无法进入配对状态，请检查设备是否连接到电脑，或采用开关配对模式！！！");
                }
                else
                {
                    MessageBox.Show("Error,can not enter paring mode!try later!");
                }

            }

        }
        /// <summary>
        /// Sends a 9-byte pairing command and reads one reply. It returns true only if reply byte 1
        /// is 0xA0 and byte 2 is 0x55.
        /// </summary>
        private  bool intoBTCon1()
        {
            byte[] intoBTCon = { Convert.ToByte("00", 16), Convert.ToByte("01", 16), Convert.ToByte("89", 16),
        Convert.ToByte("00", 16), Convert.ToByte("00", 16), Convert.ToByte("00", 16), Convert.ToByte("00", 16),
        Convert.ToByte("00", 16), Convert.ToByte("00", 16) };
            // Byte 2 is overwritten here, so the 0x89 written above is never sent; 0xA0 goes out
            // in its place.
            intoBTCon[0x02] = 0xA0;
            byte[] DataT = new byte[PublicValue.dwBytesToRead];

            // Write and read lengths come from PublicValue, not from the array sizes. If the write
            // fails, no read happens.
            if (EvleNoUSB.WriteUSB(PublicValue.p, intoBTCon, PublicValue.dwBytesToWrite, ref PublicValue.lpNumberOfBytesWritten))
            {

                try
                {
                    EvleNoUSB.ReadUSB(PublicValue.p, DataT, PublicValue.dwBytesToRead, ref PublicValue.lpNumberOfBytesRead);
                }
                catch (Exception)
                {
                    MessageBox.Show("1");
                }
            }
            // If the write failed or the read threw, DataT is still all zero, so the check fails
            // and false is returned.
            byte y = DataT[2];
            byte z = DataT[1];
            if (y == 0x55 && z == 0xA0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// USB接受数据包的事件函数
        /// iEventStatus 为IN_USBNOTIFY_ARRIVAL或BN_USBNOTIFY_REMOVAL，分别表示USB设备连接或者拔出
        /// DevIndexArray 数组，表示这个事件在哪个设备上发生的。
        /// </summary>
        /// <param name="iEventStatus"></param>
        /// <param name="DevIndexArray"></param>
        /// <param name="DevCnt"></param>
        static void usbNotify(int iEventStatus, int DevIndexArray, int DevCnt)
        {
          
        }


    }
}
