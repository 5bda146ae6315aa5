/*
 * Switches the main configuration form between Chinese, English and Japanese, and drives the
 * editing of one key-matrix box at a time. A language change tears down and rebuilds the shortcut
 * combo box, applies the culture, saves Language as 1, 2 or 3, reloads the shortcut CSV, readjusts
 * the window and then reloads devices. Every other text choice in the file branches on that saved
 * Language value. Entering a key box highlights its picture buttons, opens the page that matches
 * the box's KeyModel.Combin and fills that page from the model, remembering the box in tb and
 * oldBox for the next entry. The shared selection handler then writes a picked shortcut back into
 * tb, or switches the open device, while shortcutItems and shortDic are filled only by
 * readShortcuts and are emptied before each reload.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinControl;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;
using System.Diagnostics;
using USBHandleKeyBoard_14.ADL;
using USBHandleKeyBoard_14.Model;
using USBHandleKeyBoard_14.MultipleLanguage;
using USBHandleKeyBoard_14.Style;
using USBHandleKeyBoard;

namespace USBHandleKeyBoard_14
{
    /// <summary>
    /// 主配置软件
    /// </summary>
    public partial class NewForm :CCSkinMain
    {  
    
        //语言选择框改变事件
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The load timer and timer2 are switched off while the layout and texts are rebuilt.
            // load is turned back on near the end of this handler, and timer2 is not restarted
            // here.
            load.Enabled = false;
            timer2.Enabled = false;
            label44.Visible = false;

            // The starting state is kept so a maximized window can be put back after the resize
            // logic below, which works on the normal-size window. The maximize button image is
            // swapped to match in both directions.
            FormWindowState oldformstate = this.WindowState;
            if (this.WindowState == FormWindowState.Maximized)//必须恢复才可以重新调整大小
            {
                this.maximizePic.Image = Image.FromFile("Images/maximize.png");
                this.WindowState = FormWindowState.Normal;
            }
            
            // pictureBox12 stays hidden for the whole rebuild and is shown again once the layout
            // has been adjusted.
            pictureBox12.Visible = false;
            if (ccb != null)
            {
                // shortcutItems and shortDic must be emptied before readShortcuts runs again, because it
                // appends to shortcutItems and adds to shortDic. Leftover keys would make the reload fail on
                // the first repeated key.
                shortcutItems.Clear();
                shortDic.Clear();
                if (this.keyboardPanel.Controls.Contains(ccb))
                {
                    this.keyboardPanel.Controls.Remove(ccb);
                    ccb = null;
                }
            }
            // A new combo box is built on every language change, and readShortcuts binds it to shortcutItems.
            ccb = getCtrlComBox();
            this.keyboardPanel.Controls.Add(ccb);
            // Only the Japanese branch shows the 無変換/変換/カナ row and moves comboBox2 below it;
            // every language starts from the designer layout.
            checkBox24.Visible = false;
            checkBox25.Visible = false;
            checkBox26.Visible = false;
            comboBox2.Location = new Point(80, 110);
           
            // Index 0, 1 and 2 map to the cultures zh-CHS, en-US and ja-JP and to a saved Language
            // of 1, 2 and 3. Any other index changes neither the culture nor the shortcut list,
            // which leaves the new combo box unbound.
            if (comboBox1.SelectedIndex == 0)
            {
                // The connection status is captured before SetLang and written back after
                // ChangeLanguage has translated it. This keeps the status through the switch, in
                // the new language.
                string str = stateLabel.Text;
                SetLanguage.SetLang("zh-CHS", this, typeof(NewForm));
                // Language is saved before ChangeLanguage and readShortcuts run, because both read
                // Properties.Settings.Default.Language to pick the text for the new language.
                Properties.Settings.Default.Language = 1;
                Properties.Settings.Default.Save();
                ChangeLanguage(ref str);
                stateLabel.Text = str;
                // A CSV chosen through button17 is stored in Path and wins over the built-in
                // per-language file, so a custom list stays loaded across language changes. Only
                // an empty Path falls back to the default file under file/.
                string path = Properties.Settings.Default.Path;
                if (string.IsNullOrEmpty(path))
                {
                    readShortcuts("file/shortcuts-zh.csv");
                }
                else
                {
                    readShortcuts(path);
                }
            }
            else if (comboBox1.SelectedIndex == 1)
            {
                string str = stateLabel.Text;  //连接状态
                SetLanguage.SetLang("en-US", this, typeof(NewForm));
                Properties.Settings.Default.Language = 2;
                Properties.Settings.Default.Save();
                ChangeLanguage(ref str);
                stateLabel.Text = str;
                string path = Properties.Settings.Default.Path;
                if (string.IsNullOrEmpty(path))
                {
                    readShortcuts("file/shortcuts-en.csv");
                }
                else
                {
                    readShortcuts(path);
                }
            }
            else if (comboBox1.SelectedIndex == 2)
            {
                string str = stateLabel.Text;
                SetLanguage.SetLang("ja-JP", this, typeof(NewForm));
                Properties.Settings.Default.Language = 3;
                Properties.Settings.Default.Save();
                ChangeLanguage(ref str);
                stateLabel.Text = str;
                string path = Properties.Settings.Default.Path;
               
                checkBox24.Visible = true;
                checkBox25.Visible = true;
                checkBox26.Visible = true;
                comboBox2.Location = new Point(80, 217);
                if (string.IsNullOrEmpty(path))
                {
                    readShortcuts("file/shortcuts-jp.csv");
                }
                else
                {
                    readShortcuts(path);
                }
            }

            // A window that was maximized has already been set to Normal above. The size is
            // restored through ChangeInitInfo only when both the width and the height differ from
            // screenWidth and screenHeight. If formWidth or formHeight then exceeds the primary
            // screen, the form is clamped to the screen bounds and the scale and control layout
            // are recomputed. Example: 1920 by 1080 on a 1366 by 768 screen gives a 1366 by 768
            // form.
            if (this.WindowState != FormWindowState.Maximized)
            {
                if (this.Width != screenWidth && this.Height != screenHeight)
                {
                    Console.WriteLine("警告:窗口大小不同或分辨率不为1920*1080!");

                    ChangeInitInfo(this);//按记录恢复大小
                    Rectangle r = Screen.PrimaryScreen.Bounds;
                    if (formWidth > r.Width || formHeight > r.Height)//设置的窗口大小>屏幕分辨率则按屏幕窗口大小设置
                    {
                        int w = r.Width;
                        int h = r.Height;
                        Console.WriteLine(w + "  " + this.Width);
                        this.Size = new Size(w, h);
                        Console.WriteLine(this.Size);
                        UpdateScale();
                        Console.WriteLine(scaleX);
                        ControlsChange(this);
                        Console.WriteLine(panel14.Location);

                    }
                }
            }
            else
            {
                // This branch runs only when the window is still maximized at this point, and only
                // the scale factors are refreshed.
                UpdateScale();
            }

            pictureBox12.Visible = true;
            load.Enabled = true;
            // The update check runs on a new worker thread so PubMethod.HasUpdate and its message
            // box do not block this handler. Each language change starts another check.
            Thread thread = new Thread(CheckUpdate);
            thread.Start();

            //修改按键显示值
            KeyStringSetter.ChangeKeyString(this);
            //刷新提示信息
            Style.Describe.refreshTip();

            //重新调整分组大小
            // radioButton4.Visible also reads false while the form or the keyboard tab is hidden,
            // so only a group that is shown can tell whether radioButton4 itself is hidden.
            if (groupBox3.Visible && !radioButton4.Visible)
            {
                // Example: with radioButton3 at Y 60 and 20 pixels high, the group is cut to 88
                // pixels high. It then ends 8 pixels below radioButton3, dropping the space left
                // for radioButton4.
                groupBox3.Size = new Size(groupBox3.Width, radioButton3.Location.Y + radioButton3.Height + 8);
            }

            //居中显示
            Align.SetCenter(this.label9);
            Align.SetCenter(label8);
            Align.SetCenter(label10);
            refreshDeviceCmb();
            // Devices are reloaded only when PublicValue.isopen is set and isInit is false;
            // otherwise tabControl2 is switched to its third page.
            if (USBHandleKeyBoard_14.Model.PublicValue.isopen && !this.isInit)
            {

                loadDevice();
            }
            else
            {

                tabControl2.SelectedIndex = 2;
            }
             // The window state is put back only after every size and layout change above, so a
             // maximized form re-maximizes over the rebuilt layout.
             this.WindowState = oldformstate;

            if (WindowState == FormWindowState.Maximized)
            {
                this.maximizePic.Image = Image.FromFile("Images/recover.png");
            }

        }

        /// <summary>
        /// Runs on the worker thread started by the language change. The menu text is changed only
        /// through BeginInvoke, which queues the change on the UI thread. The question text is
        /// chosen by the saved Language and stays empty for any value other than 1 to 3.
        /// </summary>
        private void CheckUpdate()
        {
            string str = "";
            switch (Properties.Settings.Default.Language)
            {
                case 1:
                    {
                        this.BeginInvoke(new Action(() => this.exitToolStripMenuItem.Text = "退出"));
                        str = "程序检测到新版本，是否立即更新？";
                         break;
                    }
                    
                case 2:
                    {
                        this.BeginInvoke(new Action(() => this.exitToolStripMenuItem.Text = "Exit"));
                        str = "Program detects a new version, whether the update immediately?";
                        break;
                    } 
                case 3:
                   { this.BeginInvoke(new Action(() => this.exitToolStripMenuItem.Text = "脱退"));
                    str = "更新が見つかりました。更新しますか?";
                    break; } 
            }

            if (PubMethod.HasUpdate())
            {

                // The box is shown from this worker thread with ServiceNotification, so it has no
                // owner window and does not need a UI-thread call.
                if (MessageBox.Show(str, " ", MessageBoxButtons.YesNo, MessageBoxIcon.None,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification) == DialogResult.Yes)
                {
                    // Only a Yes answer, with the updater present in the startup folder, starts
                    // the updater and then ends the whole process with exit code 0 from this
                    // thread. If the file is missing, nothing happens and the program keeps
                    // running.
                    if (File.Exists(Application.StartupPath + "/EvleNoWebUpdate.exe"))
                    {
                        Process.Start(Application.StartupPath + "/EvleNoWebUpdate.exe");
                        Environment.Exit(0);
                    }
                }
            }
        }


        /// <summary>
        /// Translates a connection status into the saved Language, changing the text in place
        /// through ref and also returning it. Example: "Device Found" with Language 3 becomes the
        /// Japanese found status, while with Language 2 it stays as it is, because no branch
        /// targets its own language. Any text outside the six known statuses, including an empty
        /// one, is returned as it came.
        /// </summary>
        public string ChangeLanguage(ref string str)
        {
            switch (str)
            {
                case "找到设备":
                    if (Properties.Settings.Default.Language == 2)
                    {
                        str = "Device Found";
                    }
                    if (Properties.Settings.Default.Language == 3)
                    {
                        str = "デバイスが見つかりました";
                    }
                    break;

                case "未找到设备":
                    if (Properties.Settings.Default.Language == 2)
                    {
                        str = "No Device Found";
                    }
                    if (Properties.Settings.Default.Language == 3)
                    {
                        str = "デバイスが見つかりません";
                    }
                    break;

                case "Device Found":
                    if (Properties.Settings.Default.Language == 1)
                    {
                        str = "找到设备";
                    }
                    if (Properties.Settings.Default.Language == 3)
                    {
                        str = "デバイスが見つかりました";
                    }
                    break;

                case "No Device Found":
                    if (Properties.Settings.Default.Language == 1)
                    {
                        str = "未找到设备";
                    }
                    if (Properties.Settings.Default.Language == 3)
                    {
                        str = "デバイスが見つかりません";
                    }
                    break;
                case "デバイスが見つかりました":
                    if (Properties.Settings.Default.Language == 2)
                    {
                        str = "Device Found";
                    }
                    if (Properties.Settings.Default.Language == 1)
                    {
                        str = "找到设备";
                    }
                    break;
                case "デバイスが見つかりません":
                    if (Properties.Settings.Default.Language == 1)
                    {
                        str = "未找到设备";
                    }
                    if (Properties.Settings.Default.Language == 2)
                    {
                        str = "No Device Found";
                    }
                    break;
            }

            return str;
        }

        //左侧菜单文字点击事件
        private void label_sel_Click(object sender, EventArgs e)
        {
            // Each side-menu label carries a number in Tag. Tags 1 to 5 click button5 to button9,
            // so a label and its button share one code path. Any other number does nothing, and a
            // Tag that is not a number makes int.Parse throw.
            Label lb = (Label)sender;
            switch (int.Parse(lb.Tag.ToString()))
            {
                case 1:
                    button5.PerformClick();
                    break;
                case 2:
                    button6.PerformClick();
                    break;
                case 3:
                    button7.PerformClick();
                    break;
                case 4:
                    button8.PerformClick();
                    break;
                case 5:
                    button9.PerformClick();
                    break;
                default:
                    break;
            }
        }

        //左侧菜单图片点击事件
        private void pictureBox_sel_Click(object sender, EventArgs e)
        {
            // Uses the same Tag mapping as label_sel_Click, so a picture and a label with the same
            // Tag open the same page.
            PictureBox pb = (PictureBox)sender;
            switch (int.Parse(pb.Tag.ToString()))
            {
                case 1:
                    button5.PerformClick();
                    break;
                case 2:
                    button6.PerformClick();
                    break;
                case 3:
                    button7.PerformClick();
                    break;
                case 4:
                    button8.PerformClick();
                    break;
                case 5:
                    button9.PerformClick();
                    break;
                default: break;
            }
        }


        /// <summary>
        /// When DeviceADL.count is 5, either button of a pair focuses the same matrix box; for
        /// example, skinButton2 and button12 both go to key15. button16 only tells the user, in the
        /// saved language, that the DPI switch button is fixed. ManageChecked with a fresh KeyModel
        /// runs after the switch for every button name, including names not listed.
        /// </summary>
        private void button_pic_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            switch (bt.Name)
            {
                case "skinButton1":
                    if (DeviceADL.count == 5)
                    {
                        key6.Focus();
                    }
                    break;
                case "button4":
                    if (DeviceADL.count == 5)
                    {
                        key6.Focus();
                    }
                    break;
                case "skinButton2":
                    if (DeviceADL.count == 5)
                    {
                        key15.Focus();
                    }
                    break;
                case "button12":
                    if (DeviceADL.count == 5)
                    {
                        key15.Focus();
                    }
                    break;
                case "skinButton3":
                    if (DeviceADL.count == 5)
                    {
                        key13.Focus();
                    }
                    break;
                case "button13":
                    if (DeviceADL.count == 5)
                    {
                        key13.Focus();
                    }
                    break;

                case "skinButton4":
                    if (DeviceADL.count == 5)
                    {
                        mouseTxt4.Focus();
                    }

                    break;
                case "button14":
                    if (DeviceADL.count == 5)
                    {
                        mouseTxt4.Focus();
                    }
                    break;
                case "skinButton5":
                    if (DeviceADL.count == 5)
                    {
                        mouseTxt5.Focus();
                    }
                    break;

                case "button15":
                    if (DeviceADL.count == 5)
                    {
                        mouseTxt5.Focus();
                    }
                    break;
                case "button16":
                    if (DeviceADL.count == 5)
                    {
                        switch (Properties.Settings.Default.Language)
                        {
                            case 1:
                                MessageBox.Show("DPI切换按钮为固定功能，不可修改。");
                                break;
                            case 2:
                                MessageBox.Show("DPI switch button is fixed and cannot be modified.");
                                break;
                            case 3:
                                MessageBox.Show("dpiボタンは固定機能になり、修正はできない。");
                                break;
                        }
                    }
                    break;
            }

            ManageChecked(new KeyModel());
        }

        //配置矩阵文本框鼠标单击事件
        private void key_Enter(object sender, EventArgs e)
        {
            // Entering a box first resets the editing controls with an empty KeyModel, then
            // records the box as tb, which the shortcut handler later writes into.
            methodPrint.PriL();
            ManageChecked(new KeyModel());
            TextBox box = (TextBox)sender;
            tb = box;
            showFlag = true;   //标志为，不显示当前按钮的配置

            // The previously entered box loses its highlight. If it was left blank and is not the
            // box being entered, its text and Keychangtext go back to the model's Keyvalue, unless
            // isEmpty is set. isEmpty holds for one entry only and is cleared here.
            if (oldBox != null)
            {
                oldBox.BackColor = Color.White;
                KeyModel oldModel = (KeyModel)oldBox.Tag;
                if (!isEmpty)
                {
                    if (oldBox.Text.Trim().Equals(""))
                    {
                        if (oldBox != tb)
                        {
                            oldBox.Text = oldModel.Keyvalue;
                            oldModel.Keychangtext = oldModel.Keyvalue;
                        }
                    }
                }

                isEmpty = false;
            }


            //屏蔽图片切换,前提是设备为6键设备，DPI灯为非灯联动效果（默认屏蔽6号设备）
            if (((DeviceADL.count == 6 && DeviceADL.isHK6II == 1) || (DeviceADL.count == 4 || DeviceADL.count == 9 || DeviceADL.count == 5)))
            {
                // For the listed device counts the previous highlight is undone first. Each
                // highlighted button's Tag must hold the file name of its normal image under
                // Images/.
                if (oldBtnPic != null)
                {
                    string pic_name = oldBtnPic.Tag.ToString();
                    oldBtnPic.Image = Image.FromFile("Images/" + pic_name);
                    oldBtnTboxPic.Image = Image.FromFile("Images/" + pic_name);
                }
                //7键设备修改
                if (DeviceADL.DeviceVs.Contains("MOS8K") || DeviceADL.DeviceVs.Contains("MOS8A") || DeviceADL.DeviceVs.Contains("MOS9T") || DeviceADL.DeviceVs.Replace("\0", "").Contains("MOS9M") || DeviceADL.DeviceVs.Replace("\0", "").Contains("MOS9K") || DeviceADL.DeviceVs.Replace("\0", "").Contains("MOS9A") || DeviceADL.DeviceVs.Contains("MOS9U"))
                {
                    // Box names are expected as a key part and a tab part joined by an underscore,
                    // and a name without '_' makes index 1 throw. Example: box "keyA_2" gives key
                    // "keyA" and tab "2", so buttons "keyA_2" and "keyA_02" get 2-01-01.png. The
                    // digit tests run from 1 to 9, and the first match wins.
                    string key_name = box.Name.Split('_')[0];  //获取按键名称
                    string tab_name = box.Name.Split('_')[1];//获取Tabpage当前栏
                    if (tab_name.Contains("1"))
                    {
                        // Tab 1 looks the buttons up as non-public instance fields by name,
                        // ignoring case, while the other tabs search the control tree with
                        // Controls.Find. In both cases a name with no match throws, through the
                        // null field or the empty result array.
                        Button btnpic = (Button)this.GetType().GetField(key_name + "_1", System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(this);
                        Button btntxtpic = (Button)this.GetType().GetField(key_name + "_01", System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(this);
                        btnpic.Image = Image.FromFile("Images/" + "1-01-01" + ".png");
                        btntxtpic.Image = Image.FromFile("Images/" + "1-01-01" + ".png");
                        // Both highlighted buttons are remembered so the next entry can restore
                        // their normal images.
                        oldBtnPic = btnpic;
                        oldBtnTboxPic = btntxtpic;
                    }
                    else if (tab_name.Contains("2"))
                    {
                        Button btnpic = (Button)this.Controls.Find(key_name + "_2", true)[0];
                        Button btntxtpic = (Button)this.Controls.Find(key_name + "_02", true)[0];
                        btnpic.Image = Image.FromFile("Images/" + "2-01-01" + ".png");
                        btntxtpic.Image = Image.FromFile("Images/" + "2-01-01" + ".png");
                        oldBtnPic = btnpic;
                        oldBtnTboxPic = btntxtpic;
                    }
                    else if (tab_name.Contains("3"))
                    {
                        Button btnpic = (Button)(this.Controls.Find(key_name + "_3", true)[0]);
                        Button btntxtpic = (Button)this.Controls.Find(key_name + "_03", true)[0];
                        btnpic.Image = Image.FromFile("Images/" + "3-01-01" + ".png");
                        btntxtpic.Image = Image.FromFile("Images/" + "3-01-01" + ".png");
                        oldBtnPic = btnpic;
                        oldBtnTboxPic = btntxtpic;
                    }
                    else if (tab_name.Contains("4"))
                    {
                        Button btnpic = (Button)(this.Controls.Find(key_name + "_4", true)[0]);
                        Button btntxtpic = (Button)this.Controls.Find(key_name + "_04", true)[0];

                        btnpic.Image = Image.FromFile("Images/" + "4-01-01" + ".png");
                        btntxtpic.Image = Image.FromFile("Images/" + "4-01-01" + ".png");
                        oldBtnPic = btnpic;
                        oldBtnTboxPic = btntxtpic;
                    }
                    else if (tab_name.Contains("5"))
                    {
                        Button btnpic = (Button)(this.Controls.Find(key_name + "_5", true)[0]);
                        Button btntxtpic = (Button)this.Controls.Find(key_name + "_05", true)[0];

                        btnpic.Image = Image.FromFile("Images/" + "5-01" + ".png");
                        btntxtpic.Image = Image.FromFile("Images/" + "5-01" + ".png");
                        oldBtnPic = btnpic;
                        oldBtnTboxPic = btntxtpic;
                    }
                    else if (tab_name.Contains("6"))
                    {
                        Button btnpic = (Button)(this.Controls.Find(key_name + "_6", true)[0]);
                        Button btntxtpic = (Button)this.Controls.Find(key_name + "_06", true)[0];

                        btnpic.Image = Image.FromFile("Images/" + "6-01-01" + ".png");
                        btntxtpic.Image = Image.FromFile("Images/" + "6-01-01" + ".png");
                        oldBtnPic = btnpic;
                        oldBtnTboxPic = btntxtpic;
                    }
                    else if (tab_name.Contains("7"))
                    {
                        Button btnpic = (Button)(this.Controls.Find(key_name + "_7", true)[0]);
                        Button btntxtpic = (Button)this.Controls.Find(key_name + "_07", true)[0];

                        btnpic.Image = Image.FromFile("Images/" + "1-07-01" + ".png");
                        btntxtpic.Image = Image.FromFile("Images/" + "1-07-01" + ".png");
                        oldBtnPic = btnpic;
                        oldBtnTboxPic = btntxtpic;
                    }
                    else if (tab_name.Contains("8"))
                    {
                        Button btnpic = (Button)(this.Controls.Find(key_name + "_8", true)[0]);
                        Button btntxtpic = (Button)this.Controls.Find(key_name + "_08", true)[0];

                        btnpic.Image = Image.FromFile("Images/" + "1-08-01" + ".png");
                        btntxtpic.Image = Image.FromFile("Images/" + "1-08-01" + ".png");
                        oldBtnPic = btnpic;
                        oldBtnTboxPic = btntxtpic;
                    }
                    else if (tab_name.Contains("9"))
                    {
                        Button btnpic = (Button)(this.Controls.Find(key_name + "_9", true)[0]);
                        Button btntxtpic = (Button)this.Controls.Find(key_name + "_09", true)[0];

                        btnpic.Image = Image.FromFile("Images/" + "1-09-01" + ".png");
                        btntxtpic.Image = Image.FromFile("Images/" + "1-09-01" + ".png");
                        oldBtnPic = btnpic;
                        oldBtnTboxPic = btntxtpic;
                    }
                }
                //6键HK6II
                else if (DeviceADL.DeviceVs.Contains("2MOS2"))
                {
                    // The six-key device uses a fixed pair of buttons per box name. A box that is
                    // not listed changes no picture and leaves oldBtnPic as it was.
                    switch (box.Name)
                    {
                        case "key6":
                            button4.Image = Image.FromFile("Images/" + "1-01-01" + ".png");
                            skinButton1.Image = Image.FromFile("Images/" + "1-01-01" + ".png");
                            oldBtnPic = button4;
                            oldBtnTboxPic = skinButton1;
                            break;
                        case "key13":
                            button13.Image = Image.FromFile("Images/" + "3-01-01" + ".png");
                            skinButton3.Image = Image.FromFile("Images/" + "3-01-01" + ".png");
                            oldBtnPic = button13;
                            oldBtnTboxPic = skinButton3;
                            break;
                        case "key15":
                            button12.Image = Image.FromFile("Images/" + "2-01-01" + ".png");
                            skinButton2.Image = Image.FromFile("Images/" + "2-01-01" + ".png");
                            oldBtnPic = button12;
                            oldBtnTboxPic = skinButton2;
                            break;
                        case "mouseTxt4":

                            button14.Image = Image.FromFile("Images/" + "4-01-01" + ".png");
                            skinButton4.Image = Image.FromFile("Images/" + "4-01-01" + ".png");
                            oldBtnPic = button14;
                            oldBtnTboxPic = skinButton4;
                            break;
                        case "mouseTxt5":

                            button15.Image = Image.FromFile("Images/" + "5-01" + ".png");
                            skinButton5.Image = Image.FromFile("Images/" + "5-01" + ".png");
                            oldBtnPic = button15;
                            oldBtnTboxPic = skinButton5;
                            break;
                    }
                }
            }

            // The box's Tag must hold its KeyModel. Combin picks the editing page: 1 and 3
            // keyboard, 4 macro, 2 and 5 mouse, 7 video and 8 game. Each case clicks the matching
            // side button, colours the box and selects the matching tabControl1 page, and any
            // other value opens no page.
            KeyModel model = (KeyModel)box.Tag;
            //键盘
            switch (model.Combin)
            {
                case 1:
                case 3:
                    button5.PerformClick();
                    // The box shows Combin 1 and 3 lower-cased, so the modifiers are read from
                    // Keychangtext, which keeps their case.
                    string keyText = model.Keychangtext;

                    // Example: "Ctrl+Shift+a" splits into three parts and checks checkBox2 and
                    // checkBox4. The four boxes are cleared first, and each part sets at most one
                    // box, tested in the order Alt, Ctrl, Windows, Shift.
                    string[] parts = keyText.Split('+');
                    checkBox1.Checked = false;
                    checkBox2.Checked = false;
                    checkBox3.Checked = false;
                    checkBox4.Checked = false;

                    foreach (string part in parts)
                    {
                        if (part.Contains("Alt"))
                        {
                            checkBox1.Checked = true;
                        }
                        else if (part.Contains("Ctrl"))
                        {
                            checkBox2.Checked = true;
                        }
                        else if (part.Contains("Windows"))
                        {
                            checkBox3.Checked = true;
                        }
                        else if (part.Contains("Shift"))
                        {
                            checkBox4.Checked = true;
                        }
                    }

                    // The mode radio buttons follow a fixed priority: IsSuoding, then Iswuchong,
                    // then Islongpress, and otherwise the plain mode. groupBox4 is enabled only in
                    // the IsSuoding case.
                    groupBox4.Enabled = false;

                    if (model.IsSuoding)
                    {
                        radioButton4.Checked = true;
                        groupBox4.Enabled = true;
                    }
                    else if (model.Iswuchong)
                    {
                        radioButton3.Checked = true;
                    }
                    else if (model.Islongpress)
                    {
                        radioButton2.Checked = true;
                    }
                    else
                    {
                        radioButton1.Checked = true;
                    }
                    // Each Combin case gives the entered box its own colour, so the active
                    // function type can be seen in the matrix.
                    box.BackColor = Color.LightGreen;
                    tabControl1.SelectedTab = tabControl1.TabPages[0];
                    break;
                case 4:
                    button7.PerformClick(); //进入按键宏页面
                    // The macro page receives the box's displayed text rather than a model field.
                    textBox1.Text = box.Text;
                    box.BackColor = Color.SkyBlue;
                    tabControl1.SelectedTab = tabControl1.TabPages[2];
                    break;
                case 2:
                case 5:
                    button6.PerformClick();//进入鼠标页面
                    // All six mouse options are cleared first. Mouse_key 1, 2, 4, 5, 6 and 7 then
                    // check exactly one of them, and any other value, such as 3, leaves all of
                    // them cleared.
                    this.ckbMouseLeft.Checked = false;
                    this.ckbMouseRight.Checked = false;
                    this.ckbMouseMiddle.Checked = false;
                    this.DPIPlus.Checked = false;
                    this.DPIMinus.Checked = false;
                    this.DPISwitch.Checked = false;
                    switch (model.Mouse_key)
                    {
                        case 1:
                            ckbMouseLeft.Checked = true;
                            break;
                        case 2:
                            ckbMouseRight.Checked = true;
                            break;
                        case 4:
                            ckbMouseMiddle.Checked = true;
                            break;
                        case 5:
                            DPIPlus.Checked = true;
                            break;
                        case 6:
                            DPIMinus.Checked = true;
                            break;
                        case 7:
                            DPISwitch.Checked = true;
                            break;
                    }
                    this.numericUpDown1.Text = "" + model.Mouse_x;
                    this.numericUpDown2.Text = "" + model.Mouse_y;
                    this.numericUpDown3.Text = "" + model.Wheel;
                    box.BackColor = Color.Silver;
                    tabControl1.SelectedTab = tabControl1.TabPages[1];
                    break;

                case 7:
                    box.BackColor = Color.Orange;
                    button8.PerformClick();
                    // Every control in videoPanel is cast to CheckBox and must have a Tag. Only
                    // the box whose Tag text equals model.Video is checked and kept in oldCheck.
                    // When none matches, all are cleared and oldCheck keeps its earlier box.
                    foreach (Control c in videoPanel.Controls)
                    {
                        if (c.Tag.ToString().Equals("" + model.Video))
                        {
                            ((CheckBox)c).Checked = true;
                            oldCheck = (CheckBox)c;
                        }
                        else
                        {
                            ((CheckBox)c).Checked = false;
                        }
                    }
                    tabControl1.SelectedTab = tabControl1.TabPages[3];
                    break;
                case 8:
                    box.BackColor = Color.OliveDrab;
                    button9.PerformClick();
                    // Uses the same matching as the video page, against gamePanel and model.Game.
                    foreach (Control c in gamePanel.Controls)
                    {
                        if (c.Tag.ToString().Equals("" + model.Game))
                        {
                            ((CheckBox)c).Checked = true;
                            oldCheck = (CheckBox)c;
                        }
                        else
                        {
                            ((CheckBox)c).Checked = false;
                        }
                    }
                    tabControl1.SelectedTab = tabControl1.TabPages[4];
                    break;

            }
            // showFlag is true only while this method fills in the controls for the entered box.
            showFlag = false;
            // Combin 0 opens no page in the switch above, so closeButton runs instead.
            if (model.Combin == 0)
            {
                closeButton();
            }
            // The box is kept for the next call, which resets its colour and restores its text if
            // it was left blank.
            oldBox = box;
        }

        /// <summary>
        /// 启动系统按键设置
        /// </summary>
        /// <returns></returns>
        public bool StartSystemKey()
        {
            // Starts the Windows on-screen keyboard. Any failure to start it, such as a missing
            // file, is caught and reported as false rather than thrown.
            try
            {
                Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = @"C:\WINDOWS\system32\osk.exe";
                p.Start();
                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }


        private void osk_Click(object sender, EventArgs e)
        {
            // Each language starts its own on-screen keyboard program from the application folder:
            // osk.exe, osk2.exe or osk3.exe for Language 1, 2 or 3. Close only frees this Process
            // object, and the started program keeps running. Any other Language value starts
            // nothing.
            if (Properties.Settings.Default.Language == 1)
            {
                string path = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                Process oskProcess = new Process();
                oskProcess.StartInfo.FileName = path + "osk.exe";
                oskProcess.Start();
                oskProcess.Close();
            }
            else if (Properties.Settings.Default.Language == 2)
            {
                string path = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                Process oskProcess = new Process();
                oskProcess.StartInfo.FileName = path + "osk2.exe";
                oskProcess.Start();
                oskProcess.Close();
            }
            else if (Properties.Settings.Default.Language == 3)
            {
                string path = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                Process oskProcess = new Process();
                oskProcess.StartInfo.FileName = path + "osk3.exe";
                oskProcess.Start();
                oskProcess.Close();
            }
        }
        /// <summary>
        /// 弹出帮助文档
        /// </summary>

        private void help_Click(object sender, EventArgs e)
        {
            // Each click opens another non-modal help window.
            help h = new help();
            h.Show();
        }





        /// <summary>
        /// 退出主菜单
        /// </summary>
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 气泡消息提示
        /// </summary>
        private void notifyIcon1_MouseMove(object sender, MouseEventArgs e)
        {
            // isNotify keeps mouse moves over the tray icon from showing the balloon again while
            // one is up. It is cleared when the balloon closes or the icon is double-clicked, and
            // nothing is shown while notifyStr is empty.
            if (isNotify == false && !string.IsNullOrEmpty(notifyStr))
            {
                isNotify = true;
                notifyIcon1.ShowBalloonTip(1000, " ", notifyStr, ToolTipIcon.None);
            }
        }
        private void notifyIcon1_BalloonTipClosed(object sender, EventArgs e)
        {
            isNotify = false;
        }

        private void pictureBox25_Click(object sender, EventArgs e)
        {
            // Hides the form to the tray; the form stays alive, and notifyIcon1_DoubleClick shows
            // it again.
            Visible = false;
        }

        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            // Making the form visible and setting Normal together also brings back a window that
            // was minimized before it was hidden.
            Visible = true;
            this.WindowState = FormWindowState.Normal;
            isNotify = false;
        }

        /// <summary>
        /// Loads a shortcut CSV into shortcutItems and shortDic and binds the list to ccb, which
        /// must already be built. Each line is split at its first comma: the part before is the
        /// combo item's display text, its value and the key in shortDic, and the rest is the key
        /// text. Example: "Copy,Ctrl+c" adds item "Copy" and maps it to "Ctrl+c"; a second comma
        /// stays in the value. Lines without a comma are skipped.
        /// </summary>
        private void readShortcuts(string path)
        {
            StreamReader sr = null;
            try
            {
                // The file is decoded as UTF-8, so names in Chinese or Japanese only come through
                // correctly from a UTF-8 file.
                sr = new StreamReader(path, System.Text.Encoding.UTF8);

                String line = "";
                string value = "";
                // The heading text follows the saved Language and is empty for any other value.
                switch (Properties.Settings.Default.Language)
                {
                    case 1: value = "组合键"; break;
                    case 2: value = "Key combination"; break;
                    case 3: value = "コンビネーションキー"; break;
                }
                // The first entry is a heading in the current language, so shortcut rows start at
                // index 1 of shortcutItems.
                shortcutItems.Add(new ComboBoxData(value, value));
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Contains(","))
                    {
                        string key = line.Substring(0, line.IndexOf(","));
                        string val = line.Substring(line.IndexOf(",") + 1);
                        shortcutItems.Add(new ComboBoxData(key, key));
                        // Dictionary.Add throws on a key already present. A CSV with a repeated
                        // first column, or a reload without emptying shortDic first, therefore
                        // falls into the catch below, which closes the file. Rows read before the
                        // repeat stay in shortcutItems, but DataSource is never set.
                        shortDic.Add(key, val);
                    }
                }

                // The list is bound only after every line has been read, so a failed read leaves
                // ccb unbound.
                ccb.DataSource = shortcutItems;
                sr.Close();
            }
            catch (System.Exception)
            {
                if (sr != null)
                {
                    sr.Close();
                }
                // A missing or unreadable file ends here, as does a repeated key, and all of them
                // get the same message in the saved language.
                switch (Properties.Settings.Default.Language)
                {
                    case 1: MessageBox.Show("文件读取错误，请检查文件格式"); break;
                    case 2: MessageBox.Show("File read error, please check the file format"); break;
                    case 3: MessageBox.Show("ファイルがエラーを読み取って、ファイルのフォーマットをチェックしてください。"); break;
                }

            }

        }

        private void button17_Click(object sender, EventArgs e)
        {
            // Only .csv files are offered. Cancelling the dialog changes nothing: neither the
            // saved Path nor the list.
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.Filter = "csv files (*.csv)|*.csv";

                if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    switch (Properties.Settings.Default.Language)
                    {
                        case 1: ccb.Text = "组合键"; break;
                        case 2: ccb.Text = "Composite key"; break;
                        case 3: ccb.Text = "コンビネーションキー"; break;
                    }

                    string path1 = openFileDialog1.FileName;

                    // Saving Path makes this file the shortcut list for later language changes,
                    // which read Path before falling back to the built-in file.
                    Properties.Settings.Default.Path = path1;
                    Properties.Settings.Default.Save();


                    // Cleared and rebuilt for the same reason as in the language change:
                    // readShortcuts appends to shortcutItems and shortDic.
                    if (ccb != null)
                    {
                        shortcutItems.Clear();
                        shortDic.Clear();
                        if (this.keyboardPanel.Controls.Contains(ccb))
                        {
                            this.keyboardPanel.Controls.Remove(ccb);
                            ccb = null;
                        }
                        ccb = getCtrlComBox();
                        this.keyboardPanel.Controls.Add(ccb);
                    }

                    readShortcuts(path1);
                }
            
        }

        /// <summary>
        /// Shared by the shortcut combo box and the device combo boxes, and the sender's type
        /// decides which. A CtrlComboBox sender is treated as the shortcut list; any other sender
        /// must be a ComboBox.
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is CtrlComboBox)
            {
                // 快捷键列表：第一项是标题，选中的名称由 shortDic 给出按键（如“Ctrl+c”）
                CtrlComboBox cmb = (CtrlComboBox)sender;
                // Index 0 is the heading from readShortcuts and -1 means nothing is selected.
                // ManageLeft must also return true before the entered box is changed.
                if (cmb.SelectedIndex < 1 || !ManageLeft())
                {
                    return;
                }
                // tb is the box recorded by the last key_Enter. Its KeyModel is updated, and its
                // text is then set to the chosen key text.
                KeyModel model = (KeyModel)tb.Tag;
                ManageChecked(model);
                // 与键盘输入相同
                model.Keychangtext = shortDic[cmb.SelectedValue.ToString()];
                SetCombination(model, model.Keychangtext);
                // The modifier boxes mirror Func_code as it stands after SetCombination has run on
                // the chosen key text.
                checkBox1.Checked = model.Func_code.Contains("Alt");
                checkBox2.Checked = model.Func_code.Contains("Ctrl");
                checkBox3.Checked = model.Func_code.Contains("Windows");
                checkBox4.Checked = model.Func_code.Contains("Shift");
                tb.Text = model.Keychangtext;
            }
            else
            {
                // 设备选择框：第 N 项是 devices 中第 N 个设备 [pid, vid, index]；清空列表时为 -1，
                // refreshDeviceCmb 在清空前写入的标题也会选中旧列表中的一项，设备拔出后已不在 devices 中
                ComboBox cmb = (ComboBox)sender;
                if (cmb.SelectedIndex == -1 || cmb.SelectedIndex >= devices.Count)
                {
                    return;
                }
                List<ushort> device = devices[cmb.SelectedIndex];
                // Picking the device that is already selected returns early. This also stops the
                // mirrored selection below from reopening it, because the selected ids are updated
                // before the other box is set.
                if (device[0] == selectPid && device[1] == selectVid && device[2] == selectDeviceIndex)
                {
                    return;
                }
                // A previous open that is still running is waited for, blocking the UI thread,
                // before the selection changes.
                if (openDeviceThread != null)
                {
                    openDeviceThread.Join();
                }
                selectPid = device[0];
                selectVid = device[1];
                selectDeviceIndex = device[2];
                // 两个选择框显示同一台设备（再次进入时上面的判断直接返回）
                (cmb == comboBox3 ? comboBox5 : comboBox3).SelectedIndex = cmb.SelectedIndex;
                // A new device thread is started for the chosen device, and loadDevice then runs
                // for it.
                StartDeviceThread();
                loadDevice();
            }
        }

    }
}
