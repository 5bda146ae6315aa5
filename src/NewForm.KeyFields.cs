/*
 * Maps the device's key list onto the form's key fields. showDeviceData picks a layout from the
 * device version string held in ADL.DeviceADL.DeviceVs, plus a count and PublicValue.FStype for
 * "2MOS2" strings. It then shows the matching key6/key13/key15 fields and macro buttons, and calls
 * one fill method. Each fill method copies entries of ArryKeyModel.keylist into control Text and
 * Tag by position and copies recorded press models from ADL.DeviceADL.keyPressModels onto those
 * entries. Most of them mark one field as the current one through tb, changeColor and oldBox, and
 * all of them rebuild notifyStr as "KeyN: " lines. RotateFormCenter is a separate helper that
 * replaces a PictureBox background with a rotated copy.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using USBHandleKeyBoard_14.Model;

namespace USBHandleKeyBoard_14
{
    public partial class NewForm : CCWin.CCSkinMain
    {
        #region 组装数据方法

        /// <summary>
        ///     中央居中旋转
        /// </summary>
        /// <param name="pb"></param>
        /// <param name="angle"></param>
        private void RotateFormCenter(PictureBox pb, float angle)
        {
            // Draws the rotated image onto a square canvas whose side is the larger of the two
            // image sides. For a 200×100 image the canvas is 200×200, and the pivot passed to
            // RotateAt is (100, 50). That pivot is the image's own centre, not the canvas centre.
            var bmp0 = pb.BackgroundImage;
            var maxLen = Math.Max(bmp0.Height, bmp0.Width);
            var bitmap = new Bitmap(maxLen, maxLen);
            var graphics = Graphics.FromImage(bitmap);
            var matrix = new Matrix();
            var point = new PointF(bmp0.Width / 2f, bmp0.Height / 2f);
            // In GDI+ the y axis points down, so a positive angle turns the image clockwise on
            // screen.
            matrix.RotateAt(angle, point);
            graphics.Transform = matrix;
            graphics.DrawImage(bmp0, 0, 0);
            // The Graphics is disposed before the bitmap is handed to the control, which ends
            // drawing on it. The PictureBox then shows the new square bitmap in place of the one
            // it had.
            graphics.Dispose();
            pb.BackgroundImage = bitmap;
        }


        /// <summary>
        /// Chooses which key fields and macro buttons to show from the device version string, then
        /// fills them from ArryKeyModel.keylist. Nothing happens while isWrongBt is true. The count
        /// argument is only consulted for "2MOS2" strings; the other families ignore it.
        /// </summary>
        private void showDeviceData(int count)
        {
            // While isWrongBt is true nothing is shown or filled, and the controls keep whatever
            // state they already had.
            if (!isWrongBt)
            {
                // "2MOS2" is tested before "2MOS3" and the MOS8K family, so a string containing
                // several of these markers takes the first matching branch.
                if (ADL.DeviceADL.DeviceVs.Contains("2MOS2"))
                {
                    // Counts not listed here, such as 1 or 8, fall through the switch and change
                    // nothing.
                    switch (count)
                    {
                        case 2:
                            key6.Visible = true;
                            key13.Visible = true;
                            // NUL characters are removed from the version string before
                            // GetVersionNumber parses it. The macro buttons appear only when the
                            // result is strictly above 3.4, so 3.4 itself does not show them and
                            // 3.5 does. Each button's Tag is pointed at the key field it serves.
                            if (PubMethod.GetVersionNumber(ADL.DeviceADL.DeviceVs.Replace("\0", "")) > 3.4)
                            {
                                button24.Visible = true;
                                button31.Visible = true;
                                button24.Tag = key6;
                                button31.Tag = key13;
                            }
                            fillFootSwitch2(); //MOS2
                            break;

                        // Each family is tested with its own if against PublicValue.FStype, so the
                        // branch taken depends only on which family values FStype equals.
                        case 3:
                            if (PublicValue.FStype == dicType.FSDouble)
                            {
                                key15.Visible = true;
                                if (PubMethod.GetVersionNumber(ADL.DeviceADL.DeviceVs.Replace("\0", "")) > 3.4)
                                {
                                    button18.Visible = true;
                                    button18.Tag = key15;
                                }
                                fillFootSwitch1(); //Normal								
                            }
                            if (PublicValue.FStype == dicType.FSDoubleBT)
                            {
                                key6.Visible = true;
                                key13.Visible = true;
                                // Only the FSDoubleBT layout moves key6 and key13. The other
                                // branches leave their locations as they are, including any
                                // position set here by an earlier call.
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

                            if (PublicValue.FStype == dicType.FSTribleBT)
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
                            if (PublicValue.FStype == dicType.FSTribleNOBT)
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
                                fillFootSwitch3(); //3 No bluetooth 							
                            }
                            if (PublicValue.FStype == dicType.USBS1)
                            {
                                key15.Visible = true;
                                if (PubMethod.GetVersionNumber(ADL.DeviceADL.DeviceVs.Replace("\0", "")) > 3.4)
                                {
                                    button18.Visible = true;
                                    button18.Tag = key15;
                                }
                                fillUSBSwitch1();
                            }
                            break;

                        // The version is parsed here, but no control visibility is changed before
                        // fillHandle4 is called.
                        case 4: //MOS1
                            PubMethod.GetVersionNumber(ADL.DeviceADL.DeviceVs.Replace("\0", ""));
                            fillHandle4();
                            break;

                        case 5:
                            // Count 5 does something only for USBD11. Here the macro button Tags
                            // are set without any version check and without making those buttons
                            // visible.
                            if (PublicValue.FStype == dicType.USBD11)
                            {
                                key6.Visible = true;
                                key15.Visible = true;
                                key13.Visible = true;
                                mouseTxt4.Visible = true;
                                mouseTxt5.Visible = true;
                                button18.Tag = key15; //注册值
                                button24.Tag = key6;
                                button31.Tag = key13;
                                mouseBtn4.Tag = mouseTxt4;
                                mouseBtn5.Tag = mouseTxt5;
                                fillHandle5(); //D11
                            }
                            break;

                        case 6:
                            PubMethod.GetVersionNumber(ADL.DeviceADL.DeviceVs.Replace("\0", ""));
                            fillHandle6(); //MOS3
                            break;

                        // Count 7 repeats the USBS1 branch of count 3, showing key15 and its
                        // version-gated macro button before filling from keylist[1].
                        case 7:
                            key15.Visible = true;
                            if (PubMethod.GetVersionNumber(ADL.DeviceADL.DeviceVs.Replace("\0", "")) > 3.4)
                            {
                                button18.Visible = true;
                                button18.Tag = key15;
                            }
                            fillUSBSwitch1();
                            break; //USBS1

                        // Count 14 shows key6 and key13 and their macro buttons, but calls no fill
                        // method, so the fields' Text and Tag are left unchanged.
                        case 14:
                            key6.Visible = true;
                            key13.Visible = true;
                            if (PubMethod.GetVersionNumber(ADL.DeviceADL.DeviceVs.Replace("\0", "")) > 3.4)
                            {
                                button24.Visible = true;
                                button31.Visible = true;
                                button24.Tag = key6;
                                button31.Tag = key13;
                            }
                            break;
                    }
                }
                else if (ADL.DeviceADL.DeviceVs.Contains("2MOS3"))
                {
                    fill2MOS3();
                }
                else if (ADL.DeviceADL.DeviceVs.Contains("MOS8K") ||
                         ADL.DeviceADL.DeviceVs.Contains("MOS8A") ||
                         ADL.DeviceADL.DeviceVs.Contains("MOS9T") ||
                         ADL.DeviceADL.DeviceVs.Replace("\0", "").Contains("MOS9M") ||
                         ADL.DeviceADL.DeviceVs.Replace("\0", "").Contains("MOS9K") ||
                         ADL.DeviceADL.DeviceVs.Replace("\0", "").Contains("MOS9A") ||
                         ADL.DeviceADL.DeviceVs.Contains("MOS9U"))
                {
                    fillMOS8K(); //MOS8K
                }
            }
        }

        /// <summary>
        ///     填充三踩脚踏
        /// </summary>
        private void fillFootSwitch3()
        {
            // Runs only when keylist has exactly three entries. Entry 0 goes to key6, entry 1 to
            // key15 and entry 2 to key13, so the middle field holds the second key.
            if (ArryKeyModel.keylist.Count == 3)
            {
                key6.Text = ArryKeyModel.keylist[0].Keyvalue;
                key6.Tag = ArryKeyModel.keylist[0];
                // key6 becomes both tb and oldBox, with changeColor applied to it in between. The
                // other fill methods use the same order for the field they pick as current.
                tb = key6;
                changeColor(ArryKeyModel.keylist[0], key6);
                oldBox = key6;
                key15.Text = ArryKeyModel.keylist[1].Keyvalue;
                key15.Tag = ArryKeyModel.keylist[1];
                key13.Text = ArryKeyModel.keylist[2].Keyvalue;
                key13.Tag = ArryKeyModel.keylist[2];

                //增加录制宏
                if (ADL.DeviceADL.keyPressModels.Count >= 3)
                {
                    // Recorded press models are copied by index only when at least three exist.
                    // Otherwise the entries keep whatever PressModel they already had.
                    ArryKeyModel.keylist[0].PressModel = ADL.DeviceADL.keyPressModels[0];
                    ArryKeyModel.keylist[1].PressModel = ADL.DeviceADL.keyPressModels[1];
                    ArryKeyModel.keylist[2].PressModel = ADL.DeviceADL.keyPressModels[2];
                }


               // At version 3.6 or later, each key with IsSuoding set gets a green interval label
               // at y 497. Key 0 is labelled at x 65, key 1 at x 350 and key 2 at x 600. A
               // SuoDingTime of 2 gives the text "发送间隔：2S". Labels are only ever shown here, never
               // hidden.
               if(PubMethod.GetVersionNumber(ADL.DeviceADL.DeviceVs.Replace("\0", "")) >= 3.6)
                {
                    if (ArryKeyModel.keylist[1].IsSuoding)
                    {

                        label29.Visible = true;
                        label29.Location = new Point(350, 497);
                        label29.Text = "发送间隔：" + ArryKeyModel.keylist[1].SuoDingTime.ToString() + "S";
                        label29.ForeColor = Color.Green;
                    }
                    if (ArryKeyModel.keylist[0].IsSuoding)
                    {
                        label30.Visible = true;
                        label30.Location = new Point(65, 497);
                        label30.Text = "发送间隔：" + ArryKeyModel.keylist[0].SuoDingTime.ToString() + "S";
                        label30.ForeColor = Color.Green;
                    }

                     if(ArryKeyModel.keylist[2].IsSuoding)
                        {
                            label31.Visible = true;
                            label31.Location = new Point(600, 497);
                            label31.Text = "发送间隔：" + ArryKeyModel.keylist[2].SuoDingTime.ToString() + "S";        
                            label31.ForeColor = Color.Green;

                        }
                }
                    
                // Each notifyStr line joins "KeyN: ", getKey's result and the raw Keyvalue, then
                // ends with CRLF. The lines are in keylist order.
                var text = "Key1: " + getKey(ArryKeyModel.keylist[0].Keyvalue) + ArryKeyModel.keylist[0].Keyvalue + "\r\n";
                text = text + ("Key2: " + getKey(ArryKeyModel.keylist[1].Keyvalue) + ArryKeyModel.keylist[1].Keyvalue) +
                       "\r\n";
                text = text + ("Key3: " + getKey(ArryKeyModel.keylist[2].Keyvalue) + ArryKeyModel.keylist[2].Keyvalue) +
                       "\r\n";
                notifyStr = text;
            }
        }

        //2两踩脚踏
        private void fillFootSwitch2()
        {
            // Runs only when keylist has exactly two entries, filling key6 and key13 in order. The
            // press models are copied only when at least two are recorded.
            if (ArryKeyModel.keylist.Count == 2)
            {
                key6.Text = ArryKeyModel.keylist[0].Keyvalue;
                key6.Tag = ArryKeyModel.keylist[0];
                tb = key6;
                changeColor(ArryKeyModel.keylist[0], key6);
                oldBox = key6;
                key13.Text = ArryKeyModel.keylist[1].Keyvalue;
                key13.Tag = ArryKeyModel.keylist[1];
                var text = "Key1: " + getKey(ArryKeyModel.keylist[0].Keyvalue) + ArryKeyModel.keylist[0].Keyvalue + "\r\n";
                text = text + ("Key2: " + getKey(ArryKeyModel.keylist[1].Keyvalue) + ArryKeyModel.keylist[1].Keyvalue) +
                       "\r\n";
                notifyStr = text;

                //增加录制宏
                if (ADL.DeviceADL.keyPressModels.Count >= 2)
                {
                    ArryKeyModel.keylist[0].PressModel = ADL.DeviceADL.keyPressModels[0];
                    ArryKeyModel.keylist[1].PressModel = ADL.DeviceADL.keyPressModels[1];
                }
            }
        }

        //FS2016BT2
        private void fillFS2016BT2()
        {
            // Unlike fillFootSwitch2 there is no count check, so keylist must hold at least two
            // entries. The fields filled, the selection and the notify text are otherwise the
            // same.
            key6.Text = ArryKeyModel.keylist[0].Keyvalue;
            key6.Tag = ArryKeyModel.keylist[0];
            tb = key6;
            changeColor(ArryKeyModel.keylist[0], key6);
            oldBox = key6;
            key13.Text = ArryKeyModel.keylist[1].Keyvalue;
            key13.Tag = ArryKeyModel.keylist[1];
            var text = "Key1: " + getKey(ArryKeyModel.keylist[0].Keyvalue) + ArryKeyModel.keylist[0].Keyvalue + "\r\n";
            text = text + ("Key2: " + getKey(ArryKeyModel.keylist[1].Keyvalue) + ArryKeyModel.keylist[1].Keyvalue) +
                   "\r\n";
            notifyStr = text;

            //增加录制宏
            if (ADL.DeviceADL.keyPressModels.Count >= 2)
            {
                ArryKeyModel.keylist[0].PressModel = ADL.DeviceADL.keyPressModels[0];
                ArryKeyModel.keylist[1].PressModel = ADL.DeviceADL.keyPressModels[1];
            }
        }

        /// <summary>
        ///     填充一个脚踏点击
        /// </summary>
        private void fillFootSwitch1()
        {
            // This method also requires exactly three entries but uses only the middle one,
            // keylist[1], for the single key15 field. Its single notify line has no trailing CRLF.
            if (ArryKeyModel.keylist.Count == 3)
            {
                key15.Text = ArryKeyModel.keylist[1].Keyvalue;
                key15.Tag = ArryKeyModel.keylist[1];
                tb = key15;
                changeColor(ArryKeyModel.keylist[1], key15);
                oldBox = key15;
                notifyStr = "Key1: " + getKey(ArryKeyModel.keylist[1].Keyvalue) + ArryKeyModel.keylist[1].Keyvalue;
                //增加录制宏
                if (ADL.DeviceADL.keyPressModels.Count >= 2)
                {
                    // Only index 1 is copied, and this needs at least two recorded press models.
                    ArryKeyModel.keylist[1].PressModel = ADL.DeviceADL.keyPressModels[1];
                }
            }
        }

        /// <summary>
        /// No count check here: keylist needs at least two entries, and only entry 1 is shown in
        /// key15. Unlike fillFootSwitch1, its notify line ends with CRLF.
        /// </summary>
        private void fillUSBSwitch1()
        {
            key15.Text = ArryKeyModel.keylist[1].Keyvalue;
            key15.Tag = ArryKeyModel.keylist[1];
            tb = key15;
            changeColor(ArryKeyModel.keylist[1], key15);
            if (ADL.DeviceADL.keyPressModels.Count >= 2)
            {
                ArryKeyModel.keylist[1].PressModel = ADL.DeviceADL.keyPressModels[1];
            }
            oldBox = key15;
            notifyStr = "Key1: " + getKey(ArryKeyModel.keylist[1].Keyvalue) + ArryKeyModel.keylist[1].Keyvalue + "\r\n";
        }

        /// <summary>
        /// Needs at least three keylist entries for the three MOS3 boxes. It sets no current field,
        /// applies no colour and copies no press models, so tb and oldBox keep their previous
        /// values.
        /// </summary>
        private void fill2MOS3()
        {
            MOS3_TBX_01.Text = ArryKeyModel.keylist[0].Keyvalue;
            MOS3_TBX_01.Tag = ArryKeyModel.keylist[0];
            MOS3_TBX_02.Text = ArryKeyModel.keylist[1].Keyvalue;
            MOS3_TBX_02.Tag = ArryKeyModel.keylist[1];
            MOS3_TBX_03.Text = ArryKeyModel.keylist[2].Keyvalue;
            MOS3_TBX_03.Tag = ArryKeyModel.keylist[2];
            var text = "Key1: " + getKey(ArryKeyModel.keylist[0].Keyvalue) + ArryKeyModel.keylist[0].Keyvalue + "\r\n";
            text = text + ("Key2: " + getKey(ArryKeyModel.keylist[1].Keyvalue) + ArryKeyModel.keylist[1].Keyvalue) +
                   "\r\n";
            text = text + ("Key3: " + getKey(ArryKeyModel.keylist[2].Keyvalue) + ArryKeyModel.keylist[2].Keyvalue) +
                   "\r\n";
            notifyStr = text;
        }


        /// <summary>
        /// Needs at least nine keylist entries, which fill MOS8K_T1 through MOS8K_T9 in order. T1
        /// becomes the current field, and no press models are copied.
        /// </summary>
        private void fillMOS8K()
        {
            MOS8K_T1.Text = ArryKeyModel.keylist[0].Keyvalue;
            MOS8K_T1.Tag = ArryKeyModel.keylist[0];
            MOS8K_T2.Text = ArryKeyModel.keylist[1].Keyvalue;
            MOS8K_T2.Tag = ArryKeyModel.keylist[1];
            MOS8K_T3.Text = ArryKeyModel.keylist[2].Keyvalue;
            MOS8K_T3.Tag = ArryKeyModel.keylist[2];
            MOS8K_T4.Text = ArryKeyModel.keylist[3].Keyvalue;
            MOS8K_T4.Tag = ArryKeyModel.keylist[3];
            MOS8K_T5.Text = ArryKeyModel.keylist[4].Keyvalue;
            MOS8K_T5.Tag = ArryKeyModel.keylist[4];
            MOS8K_T6.Text = ArryKeyModel.keylist[5].Keyvalue;
            MOS8K_T6.Tag = ArryKeyModel.keylist[5];
            MOS8K_T7.Text = ArryKeyModel.keylist[6].Keyvalue;
            MOS8K_T7.Tag = ArryKeyModel.keylist[6];
            MOS8K_T8.Text = ArryKeyModel.keylist[7].Keyvalue;
            MOS8K_T8.Tag = ArryKeyModel.keylist[7];
            MOS8K_T9.Text = ArryKeyModel.keylist[8].Keyvalue;
            MOS8K_T9.Tag = ArryKeyModel.keylist[8];
            tb = MOS8K_T1;
            changeColor(ArryKeyModel.keylist[0], MOS8K_T1);
            oldBox = MOS8K_T1;
            // The notify text has nine CRLF-terminated lines, Key1 to Key9, one per keylist entry
            // in order.
            var text = "Key1: " + getKey(ArryKeyModel.keylist[0].Keyvalue) + ArryKeyModel.keylist[0].Keyvalue + "\r\n";
            text = text + ("Key2: " + getKey(ArryKeyModel.keylist[1].Keyvalue) + ArryKeyModel.keylist[1].Keyvalue) +
                   "\r\n";
            text = text + ("Key3: " + getKey(ArryKeyModel.keylist[2].Keyvalue) + ArryKeyModel.keylist[2].Keyvalue) +
                   "\r\n";
            text = text + ("Key4: " + getKey(ArryKeyModel.keylist[3].Keyvalue) + ArryKeyModel.keylist[3].Keyvalue) +
                   "\r\n";
            text = text + ("Key5: " + getKey(ArryKeyModel.keylist[4].Keyvalue) + ArryKeyModel.keylist[4].Keyvalue) +
                   "\r\n";
            text = text + ("Key6: " + getKey(ArryKeyModel.keylist[5].Keyvalue) + ArryKeyModel.keylist[5].Keyvalue) +
                   "\r\n";
            text = text + ("Key7: " + getKey(ArryKeyModel.keylist[6].Keyvalue) + ArryKeyModel.keylist[6].Keyvalue) +
                   "\r\n";
            text = text + ("Key8: " + getKey(ArryKeyModel.keylist[7].Keyvalue) + ArryKeyModel.keylist[7].Keyvalue) +
                   "\r\n";
            text = text + ("Key9: " + getKey(ArryKeyModel.keylist[8].Keyvalue) + ArryKeyModel.keylist[8].Keyvalue) +
                   "\r\n";
            notifyStr = text;
        }

        /// <summary>
        ///     填充Handle5键位值
        /// </summary>
        private void fillHandle5()
        {
            // Needs at least five keylist entries. Entries 0–2 go to key6, key15 and key13, and
            // entries 3–4 go to the two mouse fields. The fourth entry's field, mouseTxt4, becomes
            // the current one instead of key6.
            key6.Text = ArryKeyModel.keylist[0].Keyvalue;
            key6.Tag = ArryKeyModel.keylist[0];
            key15.Text = ArryKeyModel.keylist[1].Keyvalue;
            key15.Tag = ArryKeyModel.keylist[1];
            key13.Text = ArryKeyModel.keylist[2].Keyvalue;
            key13.Tag = ArryKeyModel.keylist[2];
            mouseTxt4.Text = ArryKeyModel.keylist[3].Keyvalue;
            mouseTxt5.Text = ArryKeyModel.keylist[4].Keyvalue;
            mouseTxt4.Tag = ArryKeyModel.keylist[3];
            mouseTxt5.Tag = ArryKeyModel.keylist[4];
            tb = mouseTxt4;
            changeColor(ArryKeyModel.keylist[3], mouseTxt4);
            oldBox = mouseTxt4;
            // If a button pair was marked before, both buttons get back the image named by
            // oldBtnPic's Tag string. That Tag must therefore be set, and the file must exist
            // under the relative Images folder, which is resolved against the working directory.
            if (oldBtnPic != null)
            {
                var imageName = oldBtnPic.Tag.ToString();
                oldBtnPic.Image = Image.FromFile("Images/" + imageName);
                oldBtnTboxPic.Image = Image.FromFile("Images/" + imageName);
            }
            // button14 and skinButton4 then get the same image and become the stored pair, so the
            // next call restores them in turn.
            button14.Image = Image.FromFile("Images/4-01-01.png");
            skinButton4.Image = Image.FromFile("Images/4-01-01.png");
            oldBtnPic = button14;
            oldBtnTboxPic = skinButton4;

            //增加录制宏
            if (ADL.DeviceADL.keyPressModels.Count >= 5)
            {
                ArryKeyModel.keylist[0].PressModel = ADL.DeviceADL.keyPressModels[0];
                ArryKeyModel.keylist[1].PressModel = ADL.DeviceADL.keyPressModels[1];
                ArryKeyModel.keylist[2].PressModel = ADL.DeviceADL.keyPressModels[2];
                ArryKeyModel.keylist[3].PressModel = ADL.DeviceADL.keyPressModels[3];
                ArryKeyModel.keylist[4].PressModel = ADL.DeviceADL.keyPressModels[4];
            }
            // These are the same interval labels and positions as in fillFootSwitch3, for the
            // first three keys only. The mouse entries 3 and 4 get no label.
            if (PubMethod.GetVersionNumber(ADL.DeviceADL.DeviceVs.Replace("\0", "")) >= 3.6)
            {
                if (ArryKeyModel.keylist[1].IsSuoding)
                {

                    label29.Visible = true;
                    label29.Location = new Point(350, 497);
                    label29.Text = "发送间隔：" + ArryKeyModel.keylist[1].SuoDingTime.ToString() + "S";
                    label29.ForeColor = Color.Green;
                }
                if (ArryKeyModel.keylist[0].IsSuoding)
                {
                    label30.Visible = true;
                    label30.Location = new Point(65, 497);
                    label30.Text = "发送间隔：" + ArryKeyModel.keylist[0].SuoDingTime.ToString() + "S";
                    label30.ForeColor = Color.Green;
                }

                if (ArryKeyModel.keylist[2].IsSuoding)
                {
                    label31.Visible = true;
                    label31.Location = new Point(600, 497);
                    label31.Text = "发送间隔：" + ArryKeyModel.keylist[2].SuoDingTime.ToString() + "S";
                    label31.ForeColor = Color.Green;

                }
            }
            // Five CRLF-terminated lines are built, covering both mouse entries as Key4 and Key5.
            var text = "Key1: " + getKey(ArryKeyModel.keylist[0].Keyvalue) + ArryKeyModel.keylist[0].Keyvalue + "\r\n";
            text = text + ("Key2: " + getKey(ArryKeyModel.keylist[1].Keyvalue) + ArryKeyModel.keylist[1].Keyvalue) +
                   "\r\n";
            text = text + ("Key3: " + getKey(ArryKeyModel.keylist[2].Keyvalue) + ArryKeyModel.keylist[2].Keyvalue) +
                   "\r\n";
            text = text + ("Key4: " + getKey(ArryKeyModel.keylist[3].Keyvalue) + ArryKeyModel.keylist[3].Keyvalue) +
                   "\r\n";
            text = text + ("Key5: " + getKey(ArryKeyModel.keylist[4].Keyvalue) + ArryKeyModel.keylist[4].Keyvalue) +
                   "\r\n";
            notifyStr = text;
        }

        #endregion
    }
}
