/*
 * Writes the edited key settings to the device from a background worker, then refreshes the form
 * from what the device reports back. It also holds the editor handlers that change the KeyModel
 * found in tb.Tag. Button clicks and text events rewrite fields of that model and its box text.
 * saveSetting later runs checkText on each model in Model.ArryKeyModel.keylist to set Combin
 * before ADL.DeviceADL.WriteKeyValue sends it. saveSetting runs off the UI thread, so its control
 * changes go through Invoke and its progress goes through backgroundWorker2.ReportProgress to
 * backgroundWorker2_ProgressChanged. button2_Click stops the load, timer2 and readTH timers and
 * starts saveBackground, whose DoWork only raises sendTestFlag; once timer2 runs again,
 * timer2_Tick sees the flag and runs sendTestOrder on the UI thread.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinControl;

namespace USBHandleKeyBoard_14
{
    public partial class NewForm : CCSkinMain
    {
        /// <summary>
        /// When p is -1 this reports 10% and stops there, with no message and no buttons enabled
        /// again. Otherwise the steps run in a fixed order: wait for openDeviceThread, adjust the
        /// buttons, write every key, send the press-model reports, tell the user, and read the
        /// device back.
        /// </summary>
        private void saveSetting()
        {
            // The console line below runs only with at least four keys, since it indexes
            // keylist[3]. It prints whether that model is the same object as mouseTxt4's tag and
            // changes nothing.
            if (Model.ArryKeyModel.keylist.Count > 3)
            {
                Console.WriteLine(Model.ArryKeyModel.keylist[3] == mouseTxt4.Tag as Model.KeyModel);
            }

            // Progress goes 10, 60, 70, then 100 on success or 0 on failure, and each value
            // reaches the bars through backgroundWorker2_ProgressChanged.
            backgroundWorker2.ReportProgress(10);
            bool written = false;
            bool allKeysWritten = false;
            // Blocks this worker until openDeviceThread has ended, so the check of p and the
            // device work below start only after that thread.
            openDeviceThread.Join();
            if (Model.PublicValue.p.ToInt32() != -1)
            {
                // Invoke runs this block on the UI thread and waits for it. The return inside it
                // only leaves the delegate: for 2MOS2 devices the three buttons stay disabled
                // while the save goes on, and the last Invoke of saveSetting enables them again.
                Invoke(new EventHandler(delegate (object a, EventArgs d)
                {
                    if (ADL.DeviceADL.DeviceVs.Contains("2MOS2"))
                    {
                        button10.Enabled = false;
                        button2.Enabled = false;
                        button11.Enabled = false;
                        return;
                    }

                    // Devices matching any of these names get the three skin buttons disabled for
                    // the length of the save.
                    if (ADL.DeviceADL.DeviceVs.Contains("MOS8K") || ADL.DeviceADL.DeviceVs.Contains("MOS8A") || ADL.DeviceADL.DeviceVs.Contains("MOS9T") || ADL.DeviceADL.DeviceVs.Replace("\0", "").Contains("MOS9M") || ADL.DeviceADL.DeviceVs.Replace("\0", "").Contains("MOS9K") || ADL.DeviceADL.DeviceVs.Replace("\0", "").Contains("MOS9A") || ADL.DeviceADL.DeviceVs.Contains("MOS9U"))
                    {
                        skinButton26.Enabled = false;
                        skinButton25.Enabled = false;
                        skinButton24.Enabled = false;
                    }
                }));
                // Fixed 300 ms pause between the button changes and the first key write.
                Thread.Sleep(300);
                backgroundWorker2.ReportProgress(60);
                int writtenCount = 0;
                // Three 9-byte reports carry the press models and are sent only when the firmware
                // version is above 3.4. Byte 0 of each stays 0.
                byte[] pressReport1 = new byte[9];
                byte[] pressReport2 = new byte[9];
                byte[] pressReport3 = new byte[9];
                pressReport1[0] = 0;
                pressReport1[1] = 1;
                pressReport1[2] = 133;
                // Byte 3 of the header report and byte 1 of the second report hold the key count
                // plus one. Three keys give 4, so pressReport1 becomes {0, 1, 133, 4, 0, 0, 0, 0,
                // 0}. The cast keeps only the low 8 bits of the count.
                pressReport1[3] = (byte)(Model.ArryKeyModel.keylist.Count + 1);
                pressReport2[1] = (byte)(Model.ArryKeyModel.keylist.Count + 1);
                // Each key's trigger (PressModel) in the layout ReadPressModel reads back: keys 1-7
                // in pressReport2[2..8], keys 8-15 in pressReport3[1..8].
                for (int i = 0; i < Model.ArryKeyModel.keylist.Count && i < 15; i++)
                {
                    (i < 7 ? pressReport2 : pressReport3)[i < 7 ? i + 2 : i - 6] = (byte)Model.ArryKeyModel.keylist[i].PressModel;
                }
                // Each key is first normalised by checkText, whose return value is not used, and
                // then written. The first failed write stops the loop, so later keys are not sent,
                // and allKeysWritten tells whether every key was written.
                foreach (Model.KeyModel key in Model.ArryKeyModel.keylist)
                {
                    checkText(key);
                    // WriteKeyValue gets the model after checkText has set its Combin. A false
                    // result ends the loop before writtenCount is raised.
                    if (ADL.DeviceADL.WriteKeyValue(key))
                    {
                        written = true;
                    }
                    else
                    {
                        written = false;
                        break;
                    }

                    writtenCount++;
                }
                // Five keys where the third write fails leave writtenCount at 2, so this is false.
                // An empty keylist gives 0 == 0, which is true, but written then stays false
                // unless the press-model writes below set it.
                allKeysWritten = writtenCount == Model.ArryKeyModel.keylist.Count;

                backgroundWorker2.ReportProgress(70);
                // Each of these writes replaces written, so from here on only the last report's
                // result counts, not the key loop's. A failed key write is still caught by
                // allKeysWritten.
                if (PubMethod.GetVersionNumber(ADL.DeviceADL.DeviceVs.Replace("\0", "")) > 3.4)
                {
                    written = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, pressReport1, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
                    Thread.Sleep(200);
                    written = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, pressReport2, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
                    // pressReport3 goes out only when there are more than eight keys.
                    if (Model.ArryKeyModel.keylist.Count > 8)
                    {
                        Thread.Sleep(200);
                        written = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, pressReport3, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
                    }
                }

                // Devices whose version string names neither FS2016BT1 nor FS2016BT2 take this
                // branch. Those two take the next branch, which rebuilds the pedal layout itself
                // instead of calling showDeviceData.
                if (!ADL.DeviceADL.DeviceVs.Contains("FS2016BT1") && !ADL.DeviceADL.DeviceVs.Contains("FS2016BT2"))
                {
                    if (written & allKeysWritten)
                    {
                        // showFlag is set only after a save where both the key writes and the last
                        // report write succeeded.
                        showFlag = true;
                        backgroundWorker2.ReportProgress(100);
                        // Languages 1, 2 and 3 pick Chinese, English or Japanese text, and any
                        // other setting shows no message. MessageBox.Show blocks this worker until
                        // the user closes it, so the read-back below waits for that.
                        switch (Properties.Settings.Default.Language)
                        {
                            case 1:
                                MessageBox.Show("保存成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            case 2:
                                MessageBox.Show("Successfully save!", "Message", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            case 3:
                                MessageBox.Show("成功を保存する!", "提示", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                        }

                        // Hides every progress bar and label the save or restore may have shown.
                        Invoke(new EventHandler(delegate (object a, EventArgs d)
                        {
                            progressBar2.Visible = false;
                            label47.Visible = false;
                            progressBar3.Visible = false;
                            label36.Visible = false;
                            progressBar1.Visible = false;
                            label6.Visible = false;
                        }));
                        // The keys are read back from the device after the write, and the press
                        // models too on firmware above 3.4. Then showDeviceData redraws the form
                        // with ADL.DeviceADL.count on the UI thread.
                        ADL.DeviceADL.ReadKey();
                        if (PubMethod.GetVersionNumber(ADL.DeviceADL.DeviceVs.Replace("\0", "")) > 3.4)
                        {
                            ADL.DeviceADL.ReadPressModel();
                        }

                        Invoke(new EventHandler(delegate (object a, EventArgs d)
                        {
                            showDeviceData(ADL.DeviceADL.count);
                        }));
                    }
                    else
                    {
                        // On failure the bars go to 0 and the same three-language choice of
                        // messages is shown.
                        backgroundWorker2.ReportProgress(0);
                        switch (Properties.Settings.Default.Language)
                        {
                            case 1:
                                MessageBox.Show("保存失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            case 2:
                                MessageBox.Show("Save failed!", "Message", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                            case 3:
                                MessageBox.Show("失敗を保存する!", "提示", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                break;
                        }

                        Invoke(new EventHandler(delegate (object a, EventArgs d)
                        {
                            progressBar2.Visible = false;
                            label47.Visible = false;
                            progressBar3.Visible = false;
                            label36.Visible = false;
                            progressBar1.Visible = false;
                            label6.Visible = false;
                        }));
                    }
                }
                else if (written & allKeysWritten)
                {
                    // For FS2016BT1 and FS2016BT2 devices only progressBar2 and label47 are
                    // hidden, and the layout is rebuilt here from the pedal count.
                    backgroundWorker2.ReportProgress(100);
                    showFlag = true;
                    switch (Properties.Settings.Default.Language)
                    {
                        case 1:
                            MessageBox.Show("保存成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                            break;
                        case 2:
                            MessageBox.Show("Successfully save!", "Message", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                            break;
                        case 3:
                            MessageBox.Show("成功を保存する!", "提示", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                            break;
                    }

                    Invoke(new EventHandler(delegate (object a, EventArgs d)
                    {
                        progressBar2.Visible = false;
                        label47.Visible = false;
                    }));
                    // An FS2016BT1 gets one 11-byte read before ReadKey, and two more when its
                    // version is 1.3 or higher. The buffers are sized by dwBytesToRead, but the
                    // data read into them is not used.
                    if (ADL.DeviceADL.DeviceVs.Contains("FS2016BT1"))
                    {
                        byte[] bb = new byte[(int)Model.PublicValue.dwBytesToRead];
                        USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p, bb, 11U, ref Model.PublicValue.lpNumberOfBytesRead);
                        if (PubMethod.GetVersionNumber(ADL.DeviceADL.DeviceVs.Replace("\0", "")) >= 1.3)
                        {
                            byte[] bb2 = new byte[(int)Model.PublicValue.dwBytesToRead];
                            USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p, bb2, 11U, ref Model.PublicValue.lpNumberOfBytesRead);
                            byte[] bb3 = new byte[(int)Model.PublicValue.dwBytesToRead];
                            USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p, bb3, 11U, ref Model.PublicValue.lpNumberOfBytesRead);
                        }
                    }

                    ADL.DeviceADL.ReadKey();
                    if (PubMethod.GetVersionNumber(ADL.DeviceADL.DeviceVs.Replace("\0", "")) > 3.4)
                    {
                        ADL.DeviceADL.ReadPressModel();
                    }

                    // When isWrongBt is set, the keys are still read back but the layout is left
                    // as it is.
                    if (!isWrongBt)
                    {
                        // The pedal count read from the device selects the layout. For three
                        // pedals, FStype then tells the variants apart.
                        // The layout is filled on the UI thread, as saveSetting runs on a background
                        // worker.
                        Invoke(new EventHandler(delegate (object sender, EventArgs e)
                        {
                            // Counts other than 2, 3 and 5 change nothing.
                            switch (ADL.DeviceADL.count)
                            {
                                // With two pedals, key6 and key13 appear and fillFootSwitch2 fills
                                // them. button24 and button31 are shown and tagged with them only
                                // above firmware 3.4.
                                case 2:
                                    key6.Visible = true;
                                    key13.Visible = true;
                                    if (PubMethod.GetVersionNumber(ADL.DeviceADL.DeviceVs.Replace("\0", "")) > 3.4)
                                    {
                                        button24.Visible = true;
                                        button31.Visible = true;
                                        button24.Tag = key6;
                                        button31.Tag = key13;
                                    }

                                    fillFootSwitch2();
                                    break;
                                case 3:
                                    if (Model.PublicValue.FStype == Model.dicType.FSDouble)
                                    {
                                        // This code already runs on the UI thread, where
                                        // Control.Invoke runs the delegate at once and
                                        // synchronously.
                                        Invoke(new EventHandler(delegate (object a, EventArgs d)
                                        {
                                            key15.Visible = true;
                                            if (PubMethod.GetVersionNumber(ADL.DeviceADL.DeviceVs.Replace("\0", "")) > 3.4)
                                            {
                                                button18.Visible = true;
                                                button18.Tag = key15;
                                            }

                                            // With exactly three keys, key15 shows the second
                                            // model (index 1) and becomes tb and oldBox. Its press
                                            // model is copied from keyPressModels[1] only when the
                                            // device returned at least two.
                                            if (Model.ArryKeyModel.keylist.Count == 3)
                                            {
                                                key15.Text = Model.ArryKeyModel.keylist[1].Keyvalue;
                                                key15.Tag = Model.ArryKeyModel.keylist[1];
                                                tb = key15;
                                                changeColor(Model.ArryKeyModel.keylist[1], key15);
                                                oldBox = key15;
                                                notifyStr = "Key1: " + getKey(Model.ArryKeyModel.keylist[1].Keyvalue) + Model.ArryKeyModel.keylist[1].Keyvalue;
                                                if (ADL.DeviceADL.keyPressModels.Count >= 2)
                                                {
                                                    Model.ArryKeyModel.keylist[1].PressModel = ADL.DeviceADL.keyPressModels[1];
                                                }
                                            }
                                        }));
                                    }

                                    // The double Bluetooth variant moves key6 and key13 to the
                                    // fixed points (88, 420) and (525, 420) before fillFS2016BT2
                                    // fills them.
                                    if (Model.PublicValue.FStype == Model.dicType.FSDoubleBT)
                                    {
                                        key6.Visible = true;
                                        key13.Visible = true;
                                        key6.Location = new Point(88, 420);
                                        key13.Location = new Point(525, 420);
                                        if (PubMethod.GetVersionNumber(ADL.DeviceADL.DeviceVs.Replace("\0", "")) > 3.4)
                                        {
                                            button24.Visible = true;
                                            button31.Visible = true;
                                            button24.Tag = key6;
                                            button31.Tag = key13;
                                        }

                                        fillFS2016BT2();
                                    }

                                    // The triple Bluetooth variant shows key6, key15 and key13 and
                                    // fills them with fillFootSwitch3.
                                    if (Model.PublicValue.FStype == Model.dicType.FSTribleBT)
                                    {
                                        key6.Visible = true;
                                        key15.Visible = true;
                                        key13.Visible = true;
                                        if (PubMethod.GetVersionNumber(ADL.DeviceADL.DeviceVs.Replace("\0", "")) > 3.4)
                                        {
                                            button18.Visible = true;
                                            button24.Visible = true;
                                            button31.Visible = true;
                                            button18.Tag = key15;
                                            button24.Tag = key6;
                                            button31.Tag = key13;
                                        }

                                        fillFootSwitch3();
                                    }
                                    break;
                                case 5:
                                    // Five keys are laid out only for FStype USBD11. The button
                                    // tags are set here with no firmware check, and the buttons'
                                    // visibility is not changed.
                                    if (Model.PublicValue.FStype == Model.dicType.USBD11)
                                    {
                                        key6.Visible = true;
                                        key15.Visible = true;
                                        key13.Visible = true;
                                        mouseTxt4.Visible = true;
                                        mouseTxt5.Visible = true;
                                        button18.Tag = key15;
                                        button24.Tag = key6;
                                        button31.Tag = key13;
                                        mouseBtn4.Tag = mouseTxt4;
                                        mouseBtn5.Tag = mouseTxt5;
                                        fillHandle5();
                                    }
                                    break;
                            }
                        }));
                    }
                }
                else
                {
                    backgroundWorker2.ReportProgress(0);
                    switch (Properties.Settings.Default.Language)
                    {
                        case 1:
                            MessageBox.Show("保存失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                            break;
                        case 2:
                            MessageBox.Show("Save failed!", "Message", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                            break;
                        case 3:
                            MessageBox.Show("失敗を保存する!", "提示", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                            break;
                    }

                    Invoke(new EventHandler(delegate (object a, EventArgs d)
                    {
                        progressBar2.Visible = false;
                        label47.Visible = false;
                    }));
                }

                // Runs after either outcome and on both device branches, enabling all six buttons
                // the first Invoke may have disabled. It is skipped only when p is -1.
                Invoke(new EventHandler(delegate (object a, EventArgs d)
                {
                    button10.Enabled = true;
                    button2.Enabled = true;
                    button11.Enabled = true;
                    skinButton26.Enabled = true;
                    skinButton25.Enabled = true;
                    skinButton24.Enabled = true;
                }));
            }
        }

        /// <summary>
        /// Sets key.Combin from the fields the editor filled, checked in a fixed order where the
        /// first match wins. The result tells whether the key has anything to send. Text "A" with
        /// no mouse button, Video and Game 0, no IsSuoding or Iswuchong and no Func_code ends with
        /// Combin 1.
        /// </summary>
        public bool checkText(Model.KeyModel key)
        {
            // Combin 5 is the mouse-movement setting made by button3_Click. It returns before the
            // movement fields are cleared, so they stay with the key.
            if (key.Combin == 5)
            {
                return true;
            }

            // Every other kind loses its movement and wheel values here.
            key.Mouse_x = null;
            key.Mouse_y = null;
            key.Wheel = null;
            // Together with the next check, Combin 4 always returns true, whatever the text.
            if (key.Keychangtext == null && key.Combin == 4)
            {
                return true;
            }

            if (key.Keychangtext != null && key.Combin == 4)
            {
                return true;
            }

            // A null text becomes empty so the string checks below can run.
            if (key.Keychangtext == null)
            {
                key.Keychangtext = "";
            }

            // Any text with '+' other than exactly "Vol+" counts as a combination, so "Ctrl+C"
            // splits into two parts and gets Combin 3. "Vol+" itself falls through to the
            // single-key checks.
            if (key.Keychangtext.IndexOf('+') != -1 && !("Vol+".Equals(key.Keychangtext)))
            {
                string[] array = key.Keychangtext.Split('+');
                if (array.Length == 1)
                {
                    if ((array[0] == "" && array[1] != "") || (array[0] != "" && array[1] == ""))
                    {
                        key.Combin = 1;
                        return true;
                    }

                    return false;
                }

                key.Combin = 3;
                return true;
            }

            // For empty text, the movement fields were cleared above, so the result rests on
            // Mouse_key alone. A Mouse_key of 0 returns false with Combin unchanged, and anything
            // else gives Combin 2.
            if (key.Keychangtext == "")
            {
                if (key.Mouse_key == 0 && key.Mouse_x == null && key.Mouse_y == null && key.Wheel == null)
                {
                    return false;
                }

                key.Combin = 2;
                return true;
            }

            if (key.Mouse_x != null || key.Mouse_y != null || key.Wheel != null)
            {
                key.Combin = 3;
                return true;
            }

            if (key.Combin == 4)
            {
                return true;
            }

            // Text plus a mouse button gives Combin 2.
            if (key.Mouse_key != 0)
            {
                key.Combin = 2;
                return true;
            }

            // A Video of 0, or one that turns into an empty string, moves on to Game. Any other
            // Video gives Combin 7, and a non-zero Game gives 8. Video is checked first, so a key
            // with both gets 7.
            if (key.Video == 0 || string.IsNullOrEmpty(key.Video + ""))
            {
                if (key.Game == 0 || string.IsNullOrEmpty(key.Game + ""))
                {
                    // IsSuoding or Iswuchong force Combin 3. Otherwise a Func_code gives 3 and
                    // none gives 1.
                    if (key.IsSuoding)
                    {
                        key.Combin = 3;
                        return true;
                    }

                    if (key.Iswuchong)
                    {
                        key.Combin = 3;
                        return true;
                    }

                    if (key.Func_code == "" || key.Func_code == null)
                    {
                        key.Combin = 1;
                    }
                    else
                    {
                        key.Combin = 3;
                    }
                }
                else
                {
                    key.Combin = 8;
                }
            }
            else
            {
                key.Combin = 7;
            }

            return true;
        }

        /// <summary>
        /// Puts the chosen special key into the model in tb.Tag, keeping modifier parts. Parts
        /// containing Ctrl, Alt, Windows or Shift stay and every other part is replaced, so
        /// "Ctrl+A" with F5 becomes "Ctrl+F5" and "A+B" becomes "F5+F5". A text of modifiers only,
        /// such as "Ctrl+Shift", is left as it is, though Key_code and Key_byte still take the new
        /// key.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!ManageLeft())
            {
                return;
            }

            if (tb != null)
            {
                Model.KeyModel keyModel = (Model.KeyModel)tb.Tag;
                ManageChecked(keyModel);
                string text = comboBox2.SelectedItem.ToString();
                string text2 = keyModel.Keychangtext;
                if (string.IsNullOrEmpty(text2))
                {
                    keyModel.Keychangtext = text;
                }
                else
                {
                    if (text2.Contains("+"))
                    {
                        // RemoveEmptyEntries drops empty pieces, so "Ctrl+" rejoins as "Ctrl" and
                        // loses its trailing '+'.
                        string[] array = text2.Split(new char[] { '+' }, StringSplitOptions.RemoveEmptyEntries);
                        for (int i = 0; i < array.Length; i++)
                        {
                            if (!array[i].Contains("Ctrl") && !array[i].Contains("Alt") && !array[i].Contains("Windows") && !array[i].Contains("Shift"))
                            {
                                array[i] = text;
                            }
                        }
                        text2 = string.Join("+", array);
                    }
                    else if (!text2.Contains("Ctrl") && !text2.Contains("Alt") && !text2.Contains("Windows") && !text2.Contains("Shift"))
                    {
                        // Replacing the whole string with the selection leaves just the selected
                        // key, so "A" becomes "F5".
                        text2 = text2.Replace(text2, text);
                    }

                    keyModel.Keychangtext = text2;
                }

                keyModel.Key_code = text;
                keyModel.Key_byte = ADL.KeyCodeConvertUSBCode.GetSpecial(text);
                tb.Text = keyModel.Keychangtext;
                tb.Tag = keyModel;
            }
        }

        /// <summary>
        /// Sets a mouse-movement action from the three numeric boxes, where an empty box counts as
        /// 0. X 5, Y -3 and wheel 1 give the text "X:5 Y:-3 W:1". Combin 5 makes checkText keep
        /// these values when saving.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (!ManageLeft())
            {
                return;
            }

            if (tb != null)
            {
                Model.KeyModel keyModel = (Model.KeyModel)tb.Tag;
                ManageChecked(keyModel);
                int mouseX = int.Parse(string.IsNullOrEmpty(numericUpDown1.Text) ? "0" : numericUpDown1.Text);
                int mouseY = int.Parse(string.IsNullOrEmpty(numericUpDown2.Text) ? "0" : numericUpDown2.Text);
                int wheel = int.Parse(string.IsNullOrEmpty(numericUpDown3.Text) ? "0" : numericUpDown3.Text);

                keyModel.Mouse_x = mouseX;
                keyModel.Mouse_y = mouseY;
                keyModel.Wheel = wheel;
                keyModel.Keychangtext = "X:" + mouseX + " Y:" + mouseY + " W:" + wheel;
                tb.Text = keyModel.Keychangtext;
                keyModel.Combin = 5;
                tb.Tag = keyModel;
            }
        }

        /// <summary>
        /// Filters the typed string and copies it into the model as its text. Characters in
        /// 19968–40891 are removed with a Chinese warning, and those in 12352–12543 or 12784–12799
        /// with a Japanese one. Every other character is kept in order, and the warning stays until
        /// textBox1_KeyPress hides it.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // The counter leaves out each "[Enter]" marker, so "ab[Enter]c" counts 3.
            label17.Text = textBox1.Text.Replace("[Enter]", "").Length + " / " + textLengthStr;
            string text = string.Empty;
            char[] array = textBox1.Text.ToCharArray();
            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] >= 19968 && array[i] <= 40891)
                {
                    label49.Text = "不能输入汉字!";
                    // The warning is centred across stringPanel: a 300-pixel panel and a 100-pixel
                    // label put it at x = 100.
                    int x = (stringPanel.Size.Width - label49.Size.Width) / 2;
                    label49.Location = new Point(x, 7);
                    label49.Visible = true;
                }
                else if ((array[i] >= 12352 && array[i] <= 12543) || (array[i] >= 12784 && array[i] <= 12799))
                {
                    label49.Text = "日本語を入力できません!";
                    int x2 = (stringPanel.Size.Width - label49.Size.Width) / 2;
                    label49.Location = new Point(x2, 7);
                    label49.Visible = true;
                }
                else
                {
                    text += array[i].ToString();
                }
            }

            // Assigning the filtered text back removes the blocked characters from the box, and
            // the caret is then put after its last character.
            textBox1.Text = text;
            textBox1.Select(textBox1.Text.Length, 0);
            // Blank or whitespace-only text is not copied to the model. If ManageLeft returns
            // false, the box is emptied instead.
            if (textBox1.Text.Trim() != "")
            {
                if (!ManageLeft())
                {
                    textBox1.Text = string.Empty;
                    return;
                }

                if (tb != null)
                {
                    Model.KeyModel keyModel = (Model.KeyModel)tb.Tag;
                    keyModel.Keychangtext = textBox1.Text;
                    keyModel.Keystring = textBox1.Text;
                    tb.Text = keyModel.Keychangtext;
                    tb.Tag = keyModel;
                }
            }
        }

        /// <summary>
        /// Each key press hides the input warning and, when tb is set, passes its model to
        /// ManageChecked.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            label49.Visible = false;
            if (tb != null)
            {
                Model.KeyModel keyModel = (Model.KeyModel)tb.Tag;
                ManageChecked(keyModel);
            }
        }

        /// <summary>
        /// Copies textBox1 as it stands into the model's text and string fields. Unlike
        /// textBox1_TextChanged, it does no filtering, ManageLeft check or blank test.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (tb != null)
            {
                Model.KeyModel keyModel = (Model.KeyModel)tb.Tag;
                keyModel.Keychangtext = textBox1.Text;
                keyModel.Keystring = textBox1.Text;
                tb.Text = keyModel.Keychangtext;
                tb.Tag = keyModel;
            }
        }

        /// <summary>
        /// Runs on the UI thread each tick. It keeps panel13 against tabControl2's right edge,
        /// polls the device while load is off, runs a pending restore, and refreshes the device
        /// choice and the window border.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (panel13.Location.X != tabControl2.Location.X + tabControl2.Width)
            {
                panel13.Location = new Point(tabControl2.Location.X + tabControl2.Width, panel13.Location.Y);
            }

            // While load is disabled, this timer starts the device thread. Once
            // Model.PublicValue.isopen is false, it clears the tip, stops itself and enables load.
            if (!load.Enabled)
            {
                StartDeviceThread();
                if (!Model.PublicValue.isopen)
                {
                    testTip.Text = "";
                    timer2.Enabled = false;
                    load.Enabled = true;
                }
            }

            // The flag is set by saveBackground_DoWork. After sendTestOrder, label36 and label6
            // copy testTip's text and colour for the nine-key and 2MOS3 pages.
            if (sendTestFlag)
            {
                sendTestOrder();
                // button2_Click hid the tip and showed the progress bar before the restore.
                testTip.Visible = true;
                progressBar2.Visible = false;
                label47.Visible = false;
                progressBar3.Visible = false;
                progressBar1.Visible = false;
                label36.Text = label6.Text = testTip.Text;
                label36.ForeColor = label6.ForeColor = testTip.ForeColor;
            }

            showDeviceSelect();
            // ChangeInitInfo runs when WindowsHook.Style.Border.ResetBoder returns false for this
            // form.
            if (!WindowsHook.Style.Border.ResetBoder(this, 2))
            {
                ChangeInitInfo(this);
            }
        }

        /// <summary>
        /// Starts a restore. The same handler serves skinButton25 and skinButton9, told apart by
        /// sender, and the bars are reset to 0 of 100 before saveBackground runs.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // The timers are stopped so their device polling does not run while saveBackground
            // writes to the device.
            readTH.Enabled = false;
            load.Stop();
            load.Enabled = false;
            timer2.Stop();
            timer2.Enabled = false;
            progressBar2.Maximum = 100;
            progressBar2.Value = 0;
            progressBar2.Visible = true;
            label47.Visible = true;
            // The nine-key page (skinButton25) and the 2MOS3 page (skinButton9) show the restore
            // on their own bar and its result in label36 or label6, which timer2_Tick fills.
            progressBar3.Visible = sender == skinButton25;
            label36.Visible = sender == skinButton25;
            progressBar1.Visible = sender == skinButton9;
            label6.Visible = sender == skinButton9;
            progressBar3.Value = progressBar1.Value = 0;
            label36.Text = label6.Text = "";
            // saveBackground must not be busy here, since BackgroundWorker.RunWorkerAsync throws
            // InvalidOperationException if it is.
            saveBackground.RunWorkerAsync();
            if (testTip.Visible)
            {
                testTip.Visible = false;
            }
        }

        /// <summary>
        /// backgroundWorker2 runs saveSetting on a pool thread, which is why saveSetting reaches
        /// controls only through Invoke and ReportProgress.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            saveSetting();
        }

        /// <summary>
        /// Runs on the UI thread and puts the same percentage on all three bars, visible or not.
        /// saveSetting reports 0, 10, 60, 70 and 100, all inside 0 to 100.
        /// </summary>
        private void backgroundWorker2_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            progressBar2.Value = e.ProgressPercentage;
            progressBar3.Value = e.ProgressPercentage;
            progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// sendTestOrder touches the window, so timer2 runs it on the UI thread once the flag is set.
        /// </summary>
        private void saveBackground_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Only the flag is set here, and no device input or output runs on this worker.
            sendTestFlag = true;
        }

        /// <summary>
        /// After a save or a restore timer2 polls again (and hands over to load when the device is
        /// gone), and readTH reads the temperature again.
        /// </summary>
        private void restartPolling(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            timer2.Start();
            readTH.Enabled = true;
        }

        /// <summary>
        /// Clears the key in tb: its text, every action field of the model, and every editor
        /// control. Mouse_x, Mouse_y and Wheel become 0 rather than null, and Combin itself is
        /// kept, so checkText decides the kind again on the next save. SuoDingTime returns to 1,
        /// matching numericUpDown4.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            if (tb != null)
            {
                Model.KeyModel keyModel = (Model.KeyModel)tb.Tag;

                tb.Clear();
                keyModel.Keychangtext = "";
                keyModel.Func_code = "";
                keyModel.Mouse_key = 0;
                keyModel.Video = 0;
                keyModel.Game = 0;
                keyModel.Key_code = null;
                keyModel.Mouse_x = 0;
                keyModel.Mouse_y = 0;
                keyModel.Wheel = 0;
                keyModel.SuoDingTime = 1;
                // Keystring and stringfunc are cleared only when Combin is 4.
                if (keyModel.Combin == 4)
                {
                    keyModel.Keystring = "";
                    keyModel.stringfunc = "";
                }

                // Func_code ends as null, after the empty string set above.
                keyModel.Func_code = null;
                checkBox1.Checked = false;
                checkBox2.Checked = false;
                checkBox3.Checked = false;
                checkBox4.Checked = false;
                textBox1.Text = "";
                switch (Properties.Settings.Default.Language)
                {
                    case 1:
                        comboBox2.Text = "特殊键";
                        break;
                    case 2:
                        comboBox2.Text = "Special keys";
                        break;
                    case 3:
                        comboBox2.Text = "特殊キー";
                        break;
                }

                ckbMouseLeft.Checked = false;
                ckbMouseMiddle.Checked = false;
                ckbMouseRight.Checked = false;
                numericUpDown1.Text = "0";
                numericUpDown2.Text = "0";
                numericUpDown3.Text = "0";
                numericUpDown4.Text = "1";
                label29.Visible = false;
                label29.Text = "";
                label30.Visible = false;
                label30.Text = "";
                label31.Visible = false;
                label31.Text = "";
                // Only checkboxes placed directly in videoPanel are unchecked, because Controls
                // lists direct children only.
                foreach (Control control in videoPanel.Controls)
                {
                    if (control is CheckBox)
                    {
                        ((CheckBox)control).Checked = false;
                    }
                }
            }

            if (testTip.Visible)
            {
                testTip.Visible = false;
            }
        }

        /// <summary>
        /// isEmpty is set only by a mouse click, after the clear has run.
        /// </summary>
        private void button11_MouseClick(object sender, MouseEventArgs e)
        {
            button11.PerformClick();
            isEmpty = true;
        }

        /// <summary>
        /// With radioButton1 checked and a model present, the model is switched to single press.
        /// Islongpress, Iswuchong and IsSuoding are all cleared, groupBox4 is disabled, and
        /// IsPatternChange marks the change.
        /// </summary>
        private void rdodan_Click(object sender, EventArgs e)
        {
            if (radioButton1.Checked && tb != null)
            {
                Model.KeyModel keyModel = (Model.KeyModel)tb.Tag;
                if (keyModel != null)
                {
                    keyModel.Islongpress = false;
                    keyModel.Iswuchong = false;
                    keyModel.IsSuoding = false;
                    groupBox4.Enabled = false;
                    keyModel.IsPatternChange = true;
                }
            }
        }

        /// <summary>
        /// Same as rdodan_Click but for radioButton2, except that Islongpress is set to true.
        /// </summary>
        private void rdochang_Click(object sender, EventArgs e)
        {
            if (radioButton2.Checked && tb != null)
            {
                Model.KeyModel keyModel = (Model.KeyModel)tb.Tag;
                keyModel.Islongpress = true;
                keyModel.Iswuchong = false;
                keyModel.IsSuoding = false;
                groupBox4.Enabled = false;
                keyModel.IsPatternChange = true;
            }
        }

        /// <summary>
        /// Asks PubMethod.HasUpdate. On Yes, and only when EvleNoWebUpdate.exe is in the start
        /// folder, it starts that program and ends this process with code 0; a No or a missing
        /// updater does nothing. With no update, it shows label11's text joined by a comma to the
        /// up-to-date message, which is empty for a language other than 1–3.
        /// </summary>
        private void pimgUpdate_Click(object sender, EventArgs e)
        {
            if (PubMethod.HasUpdate())
            {
                string text = "";
                switch (Properties.Settings.Default.Language)
                {
                    case 1:
                        text = "程序检测到新版本，是否立即更新？";
                        break;
                    case 2:
                        text = "Program detects a new version, whether the update immediately?";
                        break;
                    case 3:
                        text = "更新が見つかりました。更新しますか";
                        break;
                }

                if (MessageBox.Show(text, "", MessageBoxButtons.YesNo) == DialogResult.Yes && File.Exists(Application.StartupPath + "/EvleNoWebUpdate.exe"))
                {
                    Process.Start(Application.StartupPath + "/EvleNoWebUpdate.exe");
                    Environment.Exit(0);
                }
            }
            else
            {
                string text = "";
                switch (Properties.Settings.Default.Language)
                {
                    case 1:
                        text = "此版本是最新版本！";
                        break;
                    case 2:
                        text = "This version is the latest version！";
                        break;
                    case 3:
                        text = "すでに最新バージョンです。";
                        break;
                }

                MessageBox.Show(label11.Text + "," + text);
            }
        }

        /// <summary>
        /// Returns label11's text, the same text pimgUpdate_Click puts before the up-to-date
        /// message.
        /// </summary>
        public string Change_Text()
        {
            return label11.Text;
        }
    }
}
