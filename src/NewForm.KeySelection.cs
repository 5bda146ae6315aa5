/*
 * Loads a selected key's KeyModel into a five-section editor (keyboard, mouse, text, media, game)
 * and keeps the form's selection highlights in step. key_MouseClick and changeColor colour the
 * key's box, fill the editor inputs and fire the matching section button. That button's
 * label_Click handler opens the section by moving the header rows in panel13. Selection state
 * lives in shared fields: tb and oldBox for key boxes, oldBtnPic and oldBtnTboxPic for device
 * pictures, and oldPanel, oldArrow and oldItem for the open section. fillHandle4 and fillHandle6
 * preselect the first key and build notifyStr.
 */
namespace USBHandleKeyBoard_14
{
    using ADL;
    using CCWin;
    using CCWin.SkinControl;
    using Model;
    using Properties;
    using System;
    using System.Drawing;
    using System.IO.Ports;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using System.Windows.Forms;
    using System.Collections.Generic;

    public partial class NewForm : CCSkinMain
    {
        /// <summary>
        /// Runs only when keylist holds exactly six keys; any other count leaves every field and
        /// image untouched. It restores the previously highlighted device picture and marks button4
        /// as highlighted, with skinButton1 as its partner. When the device reports at least six
        /// press models, it copies them onto the keys. It then builds notifyStr with one line per
        /// key.
        /// </summary>
        private void fillHandle6()
        {
            if (ArryKeyModel.keylist.Count == 6)
            {
                // oldBtnPic's Tag holds the file name of that picture's normal image under
                // Images/, so loading it undoes the earlier highlight; a null Tag would throw
                // here.
                if (this.oldBtnPic != null)
                {
                    string tag = this.oldBtnPic.Tag.ToString();
                    // Image.FromFile throws if the file is missing, and the relative Images/ path
                    // resolves against the process's current directory.
                    this.oldBtnPic.Image = Image.FromFile("Images/" + tag);
                }
                // Unlike key_MouseClick, only button4 gets the highlighted image; skinButton1 is
                // recorded as its partner but its image is not changed here.
                this.button4.Image = Image.FromFile("Images/1-01-01.png");
                this.oldBtnPic = this.button4;
                this.oldBtnTboxPic = this.skinButton1;
                // Press models are copied by index, so key N takes device model N; with fewer than
                // six models every key keeps the PressModel it already had, yet all six are still
                // listed below.
                if (DeviceADL.keyPressModels.Count >= 6)
                {
                    ArryKeyModel.keylist[0].PressModel = DeviceADL.keyPressModels[0];
                    ArryKeyModel.keylist[1].PressModel = DeviceADL.keyPressModels[1];
                    ArryKeyModel.keylist[2].PressModel = DeviceADL.keyPressModels[2];
                    ArryKeyModel.keylist[3].PressModel = DeviceADL.keyPressModels[3];
                    ArryKeyModel.keylist[4].PressModel = DeviceADL.keyPressModels[4];
                    ArryKeyModel.keylist[5].PressModel = DeviceADL.keyPressModels[5];
                }
                // Each line is "KeyN: ", then the shortDic name found by getKey in parentheses,
                // then the raw Keyvalue, then CRLF. Example: if shortDic pairs the name X with the
                // value v and key 1 has Keyvalue v, the line reads "Key1: (X)v"; with no match it
                // reads "Key1: v".
                string str2 = "Key1: " + this.getKey(ArryKeyModel.keylist[0].Keyvalue) + ArryKeyModel.keylist[0].Keyvalue + "\r\n";
                str2 = str2 + "Key2: " + this.getKey(ArryKeyModel.keylist[1].Keyvalue) + ArryKeyModel.keylist[1].Keyvalue + "\r\n";
                str2 = str2 + "Key3: " + this.getKey(ArryKeyModel.keylist[2].Keyvalue) + ArryKeyModel.keylist[2].Keyvalue + "\r\n";
                str2 = str2 + "Key4: " + this.getKey(ArryKeyModel.keylist[3].Keyvalue) + ArryKeyModel.keylist[3].Keyvalue + "\r\n";
                str2 = str2 + "Key5: " + this.getKey(ArryKeyModel.keylist[4].Keyvalue) + ArryKeyModel.keylist[4].Keyvalue + "\r\n";
                str2 = str2 + "Key6: " + this.getKey(ArryKeyModel.keylist[5].Keyvalue) + ArryKeyModel.keylist[5].Keyvalue + "\r\n";
                // The finished text has one line per key, the last one also ending in CRLF.
                this.notifyStr = str2;
            }
        }

        /// <summary>
        /// Four-key counterpart of fillHandle6 with the same steps: it acts only when keylist holds
        /// exactly four keys and writes four lines to notifyStr.
        /// </summary>
        private void fillHandle4()
        {
            if (ArryKeyModel.keylist.Count == 4)
            {
                if (this.oldBtnPic != null)
                {
                    string tag = this.oldBtnPic.Tag.ToString();
                    this.oldBtnPic.Image = Image.FromFile("Images/" + tag);
                }
                this.button4.Image = Image.FromFile("Images/1-01-01.png");
                this.oldBtnPic = this.button4;
                this.oldBtnTboxPic = this.skinButton1;
                // Checked apart from the key count, so four keys on a device with fewer than four
                // press models keep their old PressModel values but are still listed.
                if (DeviceADL.keyPressModels.Count >= 4)
                {
                    ArryKeyModel.keylist[0].PressModel = DeviceADL.keyPressModels[0];
                    ArryKeyModel.keylist[1].PressModel = DeviceADL.keyPressModels[1];
                    ArryKeyModel.keylist[2].PressModel = DeviceADL.keyPressModels[2];
                    ArryKeyModel.keylist[3].PressModel = DeviceADL.keyPressModels[3];
                }
                string str2 = "Key1: " + this.getKey(ArryKeyModel.keylist[0].Keyvalue) + ArryKeyModel.keylist[0].Keyvalue + "\r\n";
                str2 = str2 + "Key2: " + this.getKey(ArryKeyModel.keylist[1].Keyvalue) + ArryKeyModel.keylist[1].Keyvalue + "\r\n";
                str2 = str2 + "Key3: " + this.getKey(ArryKeyModel.keylist[2].Keyvalue) + ArryKeyModel.keylist[2].Keyvalue + "\r\n";
                str2 = str2 + "Key4: " + this.getKey(ArryKeyModel.keylist[3].Keyvalue) + ArryKeyModel.keylist[3].Keyvalue + "\r\n";
                this.notifyStr = str2;
            }
        }

        /// <summary>
        /// Reverse lookup in shortDic: scans the keys in enumeration order and returns the first
        /// one whose value equals value, wrapped in parentheses. When several names share a value,
        /// the one enumerated first wins. No match, including an empty dictionary, returns an empty
        /// string, so the caller's line shows only the raw value.
        /// </summary>
        private string getKey(string value)
        {
            foreach (string str2 in this.shortDic.Keys)
            {
                if (this.shortDic[str2].Equals(value))
                {
                    return ("(" + str2 + ")");
                }
            }
            return "";
        }

        /// <summary>
        /// Shows an existing key's settings without a user click on the key box. It colours box by
        /// the key's Combin, fills that section's inputs, fires the section button and then selects
        /// the matching page of tabControl1. Unlike key_MouseClick, it neither sets tb nor records
        /// box as oldBox.
        /// </summary>
        private void changeColor(KeyModel model, System.Windows.Forms.TextBox box)
        {
            // Set before the section clicks below, as in key_MouseClick, so that label_Click only
            // opens the section and leaves the key and the inputs just shown as they are.
            this.showFlag = true;
            // Only the box remembered by the last key_MouseClick is reset to white; box itself is
            // not stored as oldBox here, so a later key_MouseClick will not reset it.
            if (this.oldBox != null)
            {
                this.oldBox.BackColor = Color.White;
            }
            // Combin codes: 1 and 3 keyboard (tab 0, green), 2 and 5 mouse (tab 1, silver), 4 text
            // (tab 2, sky blue), 7 media (tab 3, orange), 8 game (tab 4, olive). Any other value
            // changes nothing beyond resetting oldBox and clearing showFlag.
            switch (model.Combin)
            {
                case 1:
                case 3:
                    {
                        // Same split rule as in key_MouseClick, on Keychangtext, which keeps the case
                        // the box drops. In this method the modifier boxes are only ever checked,
                        // never cleared.
                        foreach (string str2 in model.Keychangtext.Split(new char[] { '+' }))
                        {
                            if (str2.Contains("Alt"))
                            {
                                this.checkBox1.Checked = true;
                                continue;
                            }
                            if (str2.Contains("Ctrl"))
                            {
                                this.checkBox2.Checked = true;
                                continue;
                            }
                            if (str2.Contains("Windows"))
                            {
                                this.checkBox3.Checked = true;
                                continue;
                            }
                            if (str2.Contains("Shift"))
                            {
                                this.checkBox4.Checked = true;
                            }
                        }
                        // A locked key enables the lock-time group and shows SuoDingTime.
                        // SuoDingTime is nullable, so a null value leaves numericUpDown4 with
                        // empty text here, whereas key_MouseClick shows 1 instead.
                        if (model.IsSuoding)
                        {
                            this.groupBox4.Enabled = true;
                            this.radioButton4.Checked = true;
                            this.numericUpDown4.Text = model.SuoDingTime.ToString();
                        }
                        else
                        {
                            this.groupBox4.Enabled = false;
                            // Iswuchong is tested first, so a key with both Iswuchong and
                            // Islongpress set shows radioButton3; with neither flag set,
                            // radioButton1 is shown.
                            if (model.Iswuchong)
                            {
                                this.radioButton3.Checked = true;
                            }
                            else if (model.Islongpress)
                            {
                                this.radioButton2.Checked = true;
                            }
                            else
                            {
                                this.radioButton1.Checked = true;
                            }
                        }
                        box.BackColor = Color.LightGreen;
                        // Here the inputs are filled before the section click, whereas
                        // key_MouseClick clicks first and fills the inputs afterwards.
                        this.button5.PerformClick();
                        // Cleared after the programmatic click.
                        this.showFlag = false;
                        this.tabControl1.SelectedTab = this.tabControl1.TabPages[0];
                        break;
                    }
                case 4:
                    // The text editor is filled from the box's displayed text, not from a field of
                    // model.
                    this.textBox1.Text = box.Text;
                    box.BackColor = Color.SkyBlue;
                    this.button7.PerformClick();
                    this.showFlag = false;
                    this.tabControl1.SelectedTab = this.tabControl1.TabPages[2];
                    break;
                case 7:
                    box.BackColor = Color.Orange;
                    this.button8.PerformClick();
                    this.showFlag = false;
                    this.tabControl1.SelectedTab = this.tabControl1.TabPages[3];
                    // Each child of videoPanel is cast to CheckBox and its Tag is read, so every
                    // child must be a CheckBox with a non-null Tag. The box whose Tag text equals
                    // model.Video as text is checked and kept in oldCheck, and all others are
                    // cleared; e.g. Video 3 checks the box tagged "3". If none matches, all are
                    // cleared and oldCheck keeps its earlier box.
                    foreach (System.Windows.Forms.Control control in this.videoPanel.Controls)
                    {
                        if (control.Tag.ToString().Equals(model.Video.ToString()))
                        {
                            ((CheckBox)control).Checked = true;
                            this.oldCheck = (CheckBox)control;
                        }
                        else
                        {
                            ((CheckBox)control).Checked = false;
                        }
                    }
                    break;
                case 8:
                    box.BackColor = Color.OliveDrab;
                    this.button9.PerformClick();
                    this.showFlag = false;
                    this.tabControl1.SelectedTab = this.tabControl1.TabPages[4];
                    // Same Tag matching as the media case, applied to gamePanel and model.Game.
                    foreach (System.Windows.Forms.Control control2 in this.gamePanel.Controls)
                    {
                        if (control2.Tag.ToString().Equals(model.Game.ToString()))
                        {
                            ((CheckBox)control2).Checked = true;
                            this.oldCheck = (CheckBox)control2;
                        }
                        else
                        {
                            ((CheckBox)control2).Checked = false;
                        }
                    }
                    break;
                case 2:
                case 5:
                    {
                        box.BackColor = Color.Silver;
                        // All three buttons are cleared first, then at most one is set: Mouse_key
                        // 1 sets left, 2 sets right and 4 sets middle. Any other value, such as 3,
                        // leaves all three unchecked.
                        this.ckbMouseLeft.Checked = false;
                        this.ckbMouseRight.Checked = false;
                        this.ckbMouseMiddle.Checked = false;
                        switch (model.Mouse_key)
                        {
                            case 1:
                                this.ckbMouseLeft.Checked = true;
                                break;
                            case 2:
                                this.ckbMouseRight.Checked = true;
                                break;
                            case 4:
                                this.ckbMouseMiddle.Checked = true;
                                break;
                        }
                        this.button6.PerformClick();
                        this.numericUpDown1.Text = model.Mouse_x.ToString();
                        this.numericUpDown2.Text = model.Mouse_y.ToString();
                        this.numericUpDown3.Text = model.Wheel.ToString();
                        this.showFlag = false;
                        this.tabControl1.SelectedTab = this.tabControl1.TabPages[1];
                        break;
                    }
                default:
                    this.showFlag = false;
                    break;
            }
        }

        private void label_MouseLeave(object sender, EventArgs e)
        {
            base.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Together with label_MouseLeave, shows a hand cursor while the pointer moves over a
        /// section header and restores the default cursor when it leaves.
        /// </summary>
        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            base.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Click handler for the five section arrow buttons. The button's Tag must parse as an
        /// integer (1 keyboard, 2 mouse, 3 text, 4 media, 5 game) and its parent must be a Panel,
        /// or the cast and int.Parse throw. Text "∨" means collapsed: a click opens the section,
        /// first closing any other open one. Text "∧" means open: a user click collapses it, while
        /// a click made with showFlag true does nothing.
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            Panel parent = (Panel)button.Parent;
            int section = int.Parse(button.Tag.ToString());
            // Only a user click with a key selected gets here. The section's inputs are cleared
            // and the key's Combin is set to the section's code, whether the click opens or closes
            // the section. Section to Combin: 1→3, 2→2, 3→4, 4→7, 5→8.
            if ((this.tb != null) && !this.showFlag)
            {
                this.button11.PerformClick();
                KeyModel model = (KeyModel)this.tb.Tag;
                switch (section)
                {
                    case 1:
                        {
                            this.checkBox1.Checked = false;
                            this.checkBox2.Checked = false;
                            this.checkBox3.Checked = false;
                            this.checkBox4.Checked = false;
                            // The combo text is set in the UI language held in Settings: 1, 2 and
                            // 3 give a Chinese, English or Japanese label. Any other value leaves
                            // comboBox2 as it was.
                            int language = Settings.Default.Language;
                            if (language == 1)
                            {
                                this.comboBox2.Text = "特殊键";
                            }
                            if (language == 2)
                            {
                                this.comboBox2.Text = "Special keys";
                            }
                            if (language == 3)
                            {
                                this.comboBox2.Text = "特殊キー";
                            }
                            // A keyboard key chosen this way starts as a plain press
                            // (radioButton1) with all four modifier boxes cleared.
                            this.radioButton1.Checked = true;
                            model.Combin = 3;
                            break;
                        }
                    case 2:
                        this.ckbMouseLeft.Checked = false;
                        this.ckbMouseMiddle.Checked = false;
                        this.ckbMouseRight.Checked = false;
                        this.numericUpDown1.Text = "0";
                        this.numericUpDown2.Text = "0";
                        this.numericUpDown3.Text = "0";
                        model.Combin = 2;
                        break;

                    case 3:
                        this.textBox1.Text = "";
                        model.Combin = 4;
                        // Switching to text clears only the long-press flag; the model's other
                        // flags are kept.
                        model.Islongpress = false;
                        break;

                    case 4:
                        // Unlike changeColor, children are type-checked here, so controls in
                        // videoPanel that are not CheckBoxes are skipped.
                        foreach (System.Windows.Forms.Control control in this.videoPanel.Controls)
                        {
                            if (control is System.Windows.Forms.CheckBox)
                            {
                                ((CheckBox)control).Checked = false;
                            }
                        }
                        model.Combin = 7;
                        break;

                    case 5:
                        foreach (System.Windows.Forms.Control control2 in this.gamePanel.Controls)
                        {
                            if (control2 is System.Windows.Forms.CheckBox)
                            {
                                ((CheckBox)control2).Checked = false;
                            }
                        }
                        model.Combin = 8;
                        break;
                }
                // The edited model is stored back on the selected box's Tag.
                this.tb.Tag = model;
            }
            // change holds the pixel height by which header rows are moved. It is used first for a
            // section being closed and then for the one being opened.
            int change = 0;
            if ("∨".Equals(button.Text))
            {
                // Closing the previously open section resets its arrow and hides its content.
                // Header rows in panel13, recognised by a height of 0x37, that lie below that
                // content are moved up by its height. Its header icon then goes back to the plain
                // image chosen by the old arrow's Tag, which uses the same 1 to 5 numbering as
                // section.
                if ((this.oldPanel != null) && (this.oldArrow != null))
                {
                    this.oldArrow.Text = "∨";
                    this.oldPanel.Visible = false;
                    change = this.oldPanel.Height;
                    foreach (System.Windows.Forms.Control control3 in this.panel13.Controls)
                    {
                        if ((control3.Height == 0x37) && (control3.Top > this.oldPanel.Top))
                        {
                            control3.Top -= change;
                        }
                    }
                    int openSection = int.Parse(this.oldArrow.Tag.ToString());
                    if (openSection == 1)
                    {
                        this.pictureBox20.Image = Image.FromFile("Images/keyboard.png");
                    }
                    else if (openSection == 2)
                    {
                        this.pictureBox19.Image = Image.FromFile("Images/mouse.png");
                    }
                    else if (openSection == 3)
                    {
                        this.pictureBox18.Image = Image.FromFile("Images/string.png");
                    }
                    else if (openSection == 4)
                    {
                        this.pictureBox17.Image = Image.FromFile("Images/media.png");
                    }
                    else if (openSection == 5)
                    {
                        this.pictureBox21.Image = Image.FromFile("Images/game.png");
                    }
                }
                if (this.oldItem != null)
                {
                    this.oldItem.ForeColor = Color.Black;
                }
                // Opening: each case shows the section's content, highlights its icon and label in
                // red, colours the selected box and hides the other four headers. Every case
                // except the keyboard one also moves the section's own header to y 60, the slot
                // the keyboard header already holds when all sections are closed.
                button.Text = "∧";
                switch (section)
                {
                    case 1:
                        this.keyboardPanel.Visible = true;
                        change = this.keyboardPanel.Height;
                        // The content sits at y 0x73 (115), just under a header at y 60 that is
                        // 0x37 (55) high: 60 + 55 = 115.
                        this.keyboardPanel.Location = new Point(0, 0x73);
                        this.pictureBox20.Image = Image.FromFile("Images/keyboard_1.png");
                        this.label12.ForeColor = Color.Red;
                        this.oldItem = this.label12;
                        this.oldPanel = this.keyboardPanel;
                        if (this.tb != null)
                        {
                            this.tb.BackColor = Color.LightGreen;
                        }
                        this.panel16.Visible = false;
                        this.panel17.Visible = false;
                        this.panel18.Visible = false;
                        this.panel19.Visible = false;
                        break;

                    case 2:
                        this.mousePanel.Visible = true;
                        change = this.mousePanel.Height;
                        this.mousePanel.Location = new Point(0, 0x73);
                        this.pictureBox19.Image = Image.FromFile("Images/mouse_1.png");
                        this.label13.ForeColor = Color.Red;
                        this.oldItem = this.label13;
                        this.oldPanel = this.mousePanel;
                        if (this.tb != null)
                        {
                            this.tb.BackColor = Color.Silver;
                        }
                        this.panel16.Location = new Point(0, 60);
                        this.panel15.Visible = false;
                        this.panel17.Visible = false;
                        this.panel18.Visible = false;
                        this.panel19.Visible = false;
                        break;

                    case 3:
                        this.stringPanel.Visible = true;
                        change = this.stringPanel.Height;
                        this.stringPanel.Location = new Point(0, 0x73);
                        this.pictureBox18.Image = Image.FromFile("Images/string_1.png");
                        this.label14.ForeColor = Color.Red;
                        this.oldItem = this.label14;
                        this.oldPanel = this.stringPanel;
                        if (this.tb != null)
                        {
                            this.tb.BackColor = Color.SkyBlue;
                        }
                        this.panel17.Location = new Point(0, 60);
                        this.panel15.Visible = false;
                        this.panel16.Visible = false;
                        this.panel18.Visible = false;
                        this.panel19.Visible = false;
                        break;

                    case 4:
                        this.videoPanel.Visible = true;
                        change = this.videoPanel.Height;
                        // The media panel gets no Location; adding it to the Controls of
                        // tabControl1's page 3 makes that page its parent.
                        Control control4 = this.tabControl1.GetControl(3);
                        control4.Controls.Add(this.videoPanel);
                        this.pictureBox17.Image = Image.FromFile("Images/media_1.png");
                        this.label15.ForeColor = Color.Red;
                        this.oldItem = this.label15;
                        this.oldPanel = this.videoPanel;
                        if (this.tb != null)
                        {
                            this.tb.BackColor = Color.Orange;
                        }
                        this.panel18.Location = new Point(0, 60);
                        this.panel15.Visible = false;
                        this.panel16.Visible = false;
                        this.panel17.Visible = false;
                        this.panel19.Visible = false;
                        break;

                    case 5:
                        this.gamePanel.Visible = true;
                        change = this.gamePanel.Height;
                        this.gamePanel.Location = new Point(0, 0x73);
                        this.pictureBox21.Image = Image.FromFile("Images/game_1.png");
                        this.label16.ForeColor = Color.Red;
                        this.oldItem = this.label16;
                        this.oldPanel = this.gamePanel;
                        if (this.tb != null)
                        {
                            this.tb.BackColor = Color.OliveDrab;
                        }
                        this.panel19.Location = new Point(0, 60);
                        this.panel15.Visible = false;
                        this.panel16.Visible = false;
                        this.panel17.Visible = false;
                        this.panel18.Visible = false;
                        break;
                }
                // Header rows below the clicked one, now at y 60, are pushed down by the opened
                // panel's height, even though they are hidden. Example: opening the mouse section
                // moves panel16 to 60, so panel17 goes from 170 to 170 plus mousePanel.Height.
                foreach (System.Windows.Forms.Control control5 in this.panel13.Controls)
                {
                    if ((control5.Height == 0x37) && (control5.Top > parent.Top))
                    {
                        control5.Top += change;
                    }
                }
                // oldArrow and oldPanel now describe the open section, for the next opening click
                // or collapse.
                this.oldArrow = button;
            }
            else if (!this.showFlag)
            {
                // Collapsing runs only on a user click. It hides the content, resets the icon,
                // makes the other four headers visible and puts the clicked header back in its
                // closed slot. Closed slots are 55 (0x37) apart: 60, 0x73 (115), 170, 0xe1 (225)
                // and 280 for sections 1 to 5.
                if (this.oldItem != null)
                {
                    this.oldItem.ForeColor = Color.Black;
                }
                button.Text = "∨";
                switch (section)
                {
                    case 1:
                        this.keyboardPanel.Visible = false;
                        change = this.keyboardPanel.Height;
                        this.pictureBox20.Image = Image.FromFile("Images/keyboard.png");
                        this.panel15.Location = new Point(0, 60);
                        this.panel16.Visible = true;
                        this.panel17.Visible = true;
                        this.panel18.Visible = true;
                        this.panel19.Visible = true;
                        break;

                    case 2:
                        this.mousePanel.Visible = false;
                        change = this.mousePanel.Height;
                        this.pictureBox19.Image = Image.FromFile("Images/mouse.png");
                        this.panel16.Location = new Point(0, 0x73);
                        this.panel15.Visible = true;
                        this.panel17.Visible = true;
                        this.panel18.Visible = true;
                        this.panel19.Visible = true;
                        break;

                    case 3:
                        this.stringPanel.Visible = false;
                        change = this.stringPanel.Height;
                        this.pictureBox18.Image = Image.FromFile("Images/string.png");
                        this.panel17.Location = new Point(0, 170);
                        this.panel15.Visible = true;
                        this.panel16.Visible = true;
                        this.panel18.Visible = true;
                        this.panel19.Visible = true;
                        break;

                    case 4:
                        this.videoPanel.Visible = false;
                        change = this.videoPanel.Height;
                        this.pictureBox17.Image = Image.FromFile("Images/media.png");
                        this.panel18.Location = new Point(0, 0xe1);
                        this.panel15.Visible = true;
                        this.panel16.Visible = true;
                        this.panel17.Visible = true;
                        this.panel19.Visible = true;
                        break;

                    case 5:
                        this.gamePanel.Visible = false;
                        change = this.gamePanel.Height;
                        this.pictureBox21.Image = Image.FromFile("Images/game.png");
                        this.panel19.Location = new Point(0, 280);
                        this.panel15.Visible = true;
                        this.panel16.Visible = true;
                        this.panel17.Visible = true;
                        this.panel18.Visible = true;
                        break;
                }
                // Headers below the clicked one move up by the closed panel's height, undoing the
                // shift made when it opened; e.g. after the mouse section closes, panel16 is back
                // at 115 and panel17 returns from 170 plus mousePanel.Height to 170.
                foreach (System.Windows.Forms.Control control6 in this.panel13.Controls)
                {
                    if ((control6.Height==0x37) && (control6.Top > parent.Top))
                    {
                        control6.Top -= change;
                    }
                }
                // With both fields cleared, the next opening click has no previous section to
                // close.
                this.oldPanel = null;
                this.oldArrow = null;
            }
        }

        /// <summary>
        /// Mouse handler for the key text boxes. It makes the clicked box tb, highlights the
        /// matching device picture on the device types checked below, and loads the box's KeyModel
        /// into the section for its Combin. It then opens that section. sender must be a TextBox
        /// whose Tag holds a KeyModel, or the casts throw.
        /// </summary>
        private void key_MouseClick(object sender, MouseEventArgs e)
        {
            this.methodPrint.PriL();
            // While this is true, a section click on a section that is already open is ignored by
            // label_Click instead of collapsing it, so the key's section stays open.
            this.showFlag = true;
            if (this.oldBox != null)
            {
                this.oldBox.BackColor = Color.White;
            }
            System.Windows.Forms.TextBox box = (System.Windows.Forms.TextBox)sender;
            // && binds tighter than ||, so the picture highlight runs for a count of 6 with
            // isHK6II equal to 1, or for any count of 4 or 5; e.g. count 6 with isHK6II 0 skips
            // the whole block.
            if (DeviceADL.count==6 &&DeviceADL.isHK6II == 1 || (DeviceADL.count==4 ||DeviceADL.count == 5))
            {
                // Both pictures of the previous pair are reset to the image named by oldBtnPic's
                // Tag, so the two share one normal image file.
                if (this.oldBtnPic != null)
                {
                    string tag = this.oldBtnPic.Tag.ToString();
                    this.oldBtnPic.Image = Image.FromFile("Images/" + tag);
                    this.oldBtnTboxPic.Image = Image.FromFile("Images/" + tag);
                }
                // Box names map to picture pairs: key6 to button4/skinButton1, key13 to
                // button13/skinButton3, key15 to button12/skinButton2, mouseTxt4 to
                // button14/skinButton4 and mouseTxt5 to button15/skinButton5. Any other name
                // highlights nothing and leaves oldBtnPic on the pair just reset.
                string name = box.Name;
                if (name != null)
                {
                    if (name == "key6")
                    {
                        this.button4.Image = Image.FromFile("Images/1-01-01.png");
                        this.skinButton1.Image = Image.FromFile("Images/1-01-01.png");
                        this.oldBtnPic = this.button4;
                        this.oldBtnTboxPic = this.skinButton1;
                    }
                    else if (name == "key13")
                    {
                        this.button13.Image = Image.FromFile("Images/3-01-01.png");
                        this.skinButton3.Image = Image.FromFile("Images/3-01-01.png");
                        this.oldBtnPic = this.button13;
                        this.oldBtnTboxPic = this.skinButton3;
                    }
                    else if (name == "key15")
                    {
                        this.button12.Image = Image.FromFile("Images/2-01-01.png");
                        this.skinButton2.Image = Image.FromFile("Images/2-01-01.png");
                        this.oldBtnPic = this.button12;
                        this.oldBtnTboxPic = this.skinButton2;
                    }
                    else if (name == "mouseTxt4")
                    {
                        this.button14.Image = Image.FromFile("Images/4-01-01.png");
                        this.skinButton4.Image = Image.FromFile("Images/4-01-01.png");
                        this.oldBtnPic = this.button14;
                        this.oldBtnTboxPic = this.skinButton4;
                    }
                    else if (name == "mouseTxt5")
                    {
                        this.button15.Image = Image.FromFile("Images/5-01.png");
                        this.skinButton5.Image = Image.FromFile("Images/5-01.png");
                        this.oldBtnPic = this.button15;
                        this.oldBtnTboxPic = this.skinButton5;
                    }
                }
            }
            // tb is set before the section clicks below because label_Click colours tb when it
            // opens a section.
            KeyModel model = (KeyModel)box.Tag;
            this.tb = box;
            switch (model.Combin)
            {
                case 1:
                case 3:
                    {
                        // The keyboard section is opened first and the inputs are filled
                        // afterwards; the four modifier boxes are cleared before being set from
                        // the key.
                        this.button5.PerformClick();
                        // Keychangtext is split on '+', and each piece checks at most one modifier
                        // box by substring test, in the order Alt, Ctrl, Windows, Shift. Example:
                        // "Ctrl+Shift+A" gives the pieces Ctrl, Shift and A, which check checkBox2
                        // and checkBox4; A matches nothing.
                        string[] strArray = model.Keychangtext.Split(new char[] { '+' });
                        this.checkBox1.Checked = false;
                        this.checkBox2.Checked = false;
                        this.checkBox3.Checked = false;
                        this.checkBox4.Checked = false;
                        foreach (string str2 in strArray)
                        {
                            if (str2.Contains("Alt"))
                            {
                                this.checkBox1.Checked = true;
                                continue;
                            }
                            if (str2.Contains("Ctrl"))
                            {
                                this.checkBox2.Checked = true;
                                continue;
                            }
                            if (str2.Contains("Windows"))
                            {
                                this.checkBox3.Checked = true;
                                continue;
                            }
                            if (str2.Contains("Shift"))
                            {
                                this.checkBox4.Checked = true;
                            }
                        }
                        // A lock time of null or 0 is shown as 1, so a locked key never shows 0.
                        // An unlocked key also resets numericUpDown4 to 1.
                        if (model.IsSuoding)
                        {
                            this.radioButton4.Checked = true;
                            if (model.SuoDingTime.GetValueOrDefault() == 0)
                            {
                                this.numericUpDown4.Text = "1";
                            }
                            else
                            {
                                this.numericUpDown4.Text = model.SuoDingTime.ToString();
                            }
                        }
                        else
                        {
                            this.numericUpDown4.Text = "1";
                            // Same order as in changeColor: Iswuchong, then Islongpress, then a
                            // plain press.
                            if (model.Iswuchong)
                            {
                                this.radioButton3.Checked = true;
                            }
                            else if (model.Islongpress)
                            {
                                this.radioButton2.Checked = true;
                            }
                            else
                            {
                                this.radioButton1.Checked = true;
                            }
                        }
                        box.BackColor = Color.LightGreen;
                        break;
                    }
                // The text section is opened before textBox1 is filled from the box's own text.
                case 4:
                    this.button7.PerformClick();
                    this.textBox1.Text = box.Text;
                    box.BackColor = Color.SkyBlue;
                    break;
                case 2:
                case 5:
                    // Same button mapping as in changeColor: 1 left, 2 right, 4 middle, and any
                    // other value none.
                    this.ckbMouseLeft.Checked = false;
                    this.ckbMouseRight.Checked = false;
                    this.ckbMouseMiddle.Checked = false;
                    switch (model.Mouse_key)
                    {
                        case 1:
                            this.ckbMouseLeft.Checked = true;
                            break;
                        case 2:
                            this.ckbMouseRight.Checked = true;
                            break;
                        case 4:
                            this.ckbMouseMiddle.Checked = true;
                            break;
                    }
                    this.button6.PerformClick();
                    this.numericUpDown1.Text = model.Mouse_x.ToString();
                    this.numericUpDown2.Text = model.Mouse_y.ToString();
                    this.numericUpDown3.Text = model.Wheel.ToString();
                    box.BackColor = Color.Silver;
                    break;
                case 7:
                    box.BackColor = Color.Orange;
                    this.button8.PerformClick();
                    // Media and game keys use the same Tag matching as changeColor, so every child
                    // of videoPanel and gamePanel must be a CheckBox with a Tag.
                    foreach (System.Windows.Forms.Control control in this.videoPanel.Controls)
                    {
                        if (control.Tag.ToString().Equals(model.Video.ToString()))
                        {
                            ((CheckBox)control).Checked = true;
                            this.oldCheck = (CheckBox)control;
                        }
                        else
                        {
                            ((CheckBox)control).Checked = false;
                        }
                    }
                    break;
                case 8:
                    box.BackColor = Color.OliveDrab;
                    this.button9.PerformClick();
                    foreach (System.Windows.Forms.Control control2 in this.gamePanel.Controls)
                    {
                        if (control2.Tag.ToString().Equals(model.Game.ToString()))
                        {
                            ((CheckBox)control2).Checked = true;
                            this.oldCheck = (CheckBox)control2;
                        }
                        else
                        {
                            ((CheckBox)control2).Checked = false;
                        }
                    }
                    break;
            }
            // Cleared only after every section click, so that later clicks on the section arrows
            // act as user clicks again and retype the selected key.
            this.showFlag = false;
            // Combin 0 matches no case above, so no section is opened and closeButton is called
            // instead. Other unmatched values, such as 6, do neither.
            if (model.Combin == 0)
            {
                this.closeButton();
            }
            // Remembered so that the next key_MouseClick or changeColor resets this box to white.
            this.oldBox = box;
        }
        /// <summary>
        /// Returns true when str parses with int.Parse's default rules, which accept surrounding
        /// white space and a leading sign, e.g. " -5 ". Null, empty or non-numeric text, and values
        /// outside the Int32 range such as "2147483648", make the parse throw and give false.
        /// </summary>
        private bool isInteger(string str)
        {
            try
            {
                int.Parse(str);
                return true;
            }
            catch
            {
            }
            return false;
        }
    }
}
