/*
 * Edits the key mapping of the selected button from three kinds of input and then starts the save.
 * A checkbox click changes the mapping by tag, a key release in a key text box changes it by the
 * pressed key, and a button click starts the save. Each mapping is a KeyModel carried in a
 * control's Tag, and its Keychangtext holds the keys as a '+'-joined list such as "ctrl+a". Both
 * input handlers stop when ManageLeft returns false and otherwise pass the model to ManageChecked
 * before editing it. The checkbox handler also shares the field oldCheck across clicks. The save
 * handler first checks that some key still maps to mouseLeft, then stops the timers and runs
 * backgroundWorker2.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using USBHandleKeyBoard_14.ADL;
using USBHandleKeyBoard_14.Model;
using USBHandleKeyBoard_14.Properties;
using System.Drawing.Text;
using System.Xml.Serialization;
using CCWin;

namespace USBHandleKeyBoard_14
{
    public partial class NewForm : CCSkinMain
    {
        /// <summary>
        /// Handles a checkbox click for the model in tb.Tag. A tag that parses as an integer
        /// selects one exclusive Game or Video value. Any other tag is a key or mouse/DPI name:
        /// checking the box adds it to Keychangtext and Func_code, and unchecking removes it. The
        /// box's state has already flipped when this runs, so cb.Checked is the new state.
        /// </summary>
        private void ckbAlt_Click(object sender, EventArgs e)
        {
            if (!ManageLeft())
            {
                return;
            }
            // ManageChecked is called with this model before the null check below, so it also
            // receives null when tb has no model.
            KeyModel model = (KeyModel)tb.Tag;
            this.ManageChecked(model);
            CheckBox cb = (CheckBox)sender;
            if (model != null)
            {
                if (cb.Checked)
                {
                    int tempValue = 0;
                    // Numeric tags, for example "3", give tempValue 3. They replace the whole
                    // Keychangtext rather than adding to it.
                    if (Int32.TryParse(cb.Tag.ToString(), out tempValue))
                    {
                        if (oldCheck != null)
                        {
                            oldCheck.Checked = false;
                        }

                        // Combin 7 stores the number in Video and any other Combin stores it in
                        // Game. In both cases the displayed text comes from KeyReadString for that
                        // number.
                        if (model.Combin == 7)
                        {
                            model.Video = tempValue;
                            model.Keychangtext = ADL.KeyReadString.ChangeVideo(tempValue);
                        }
                        else
                        {
                            model.Game = tempValue;
                            model.Keychangtext = ADL.KeyReadString.ChangeGame(tempValue);
                        }

                        cb.Checked = true;
                        oldCheck = cb;
                    }
                    else
                    {
                        // Mouse button and DPI tags run button11's click handler first. They then
                        // check cb again and force Combin to 2 before the per-name handling below.
                        if (cb.Tag.ToString().Equals(KeyStringSetter.mouseLeft) ||
                        cb.Tag.ToString().Equals(KeyStringSetter.mouseMiddle) ||
                        cb.Tag.ToString().Equals(KeyStringSetter.mouseRight) ||
                        cb.Tag.ToString().Equals(KeyStringSetter.DPIPlus) ||
                        cb.Tag.ToString().Equals(KeyStringSetter.DPIMinus) ||
                        cb.Tag.ToString().Equals(KeyStringSetter.DPISwitch))
                        {
                            button11.PerformClick();
                            cb.Checked = true;
                            model.Combin = 2;
                            // Left, right and middle are exclusive. Choosing one unchecks the
                            // other two and removes their tags from Keychangtext. A tag is removed
                            // as "+tag" when that occurs, otherwise as the bare tag, so "a+T"
                            // becomes "a" and "T" becomes "".
                            if (cb.Name == "ckbMouseLeft")
                            {
                                if (ckbMouseMiddle.Checked)
                                {
                                    string c = ckbMouseMiddle.Tag.ToString();
                                    if (model.Keychangtext != null && model.Keychangtext != "")
                                    {
                                        if (model.Keychangtext.Contains("+" + c))
                                        {
                                            model.Keychangtext = model.Keychangtext.Replace("+" + c, "");
                                        }
                                        else
                                        {
                                            model.Keychangtext = model.Keychangtext.Replace(c, "");
                                        }
                                    }

                                    ckbMouseMiddle.Checked = false;
                                }
                                if (ckbMouseRight.Checked)
                                {
                                    string c = ckbMouseRight.Tag.ToString();
                                    if (model.Keychangtext != null && model.Keychangtext != "")
                                    {
                                        if (model.Keychangtext.Contains("+" + c))
                                        {
                                            model.Keychangtext = model.Keychangtext.Replace("+" + c, "");
                                        }
                                        else
                                        {
                                            model.Keychangtext = model.Keychangtext.Replace(c, "");
                                        }
                                    }

                                    ckbMouseRight.Checked = false;

                                }
                                // Each mouse button writes its own Mouse_key value: 1 for left, 2
                                // for right, 4 for middle.
                                model.Mouse_key = 1;
                            }
                            if (cb.Name == "ckbMouseRight")
                            {
                                if (ckbMouseMiddle.Checked)
                                {
                                    string c = ckbMouseMiddle.Tag.ToString();
                                    if (model.Keychangtext != null && model.Keychangtext != "")
                                    {
                                        if (model.Keychangtext.Contains("+" + c))
                                        {
                                            model.Keychangtext = model.Keychangtext.Replace("+" + c, "");
                                        }
                                        else
                                        {
                                            model.Keychangtext = model.Keychangtext.Replace(c, "");
                                        }
                                    }

                                    ckbMouseMiddle.Checked = false;

                                }
                                if (ckbMouseLeft.Checked)
                                {
                                    string c = ckbMouseLeft.Tag.ToString();
                                    if (model.Keychangtext != null && model.Keychangtext != "")
                                    {
                                        if (model.Keychangtext.Contains("+" + c))
                                        {
                                            model.Keychangtext = model.Keychangtext.Replace("+" + c, "");
                                        }
                                        else
                                        {
                                            model.Keychangtext = model.Keychangtext.Replace(c, "");
                                        }
                                    }

                                    ckbMouseLeft.Checked = false;

                                }
                                model.Mouse_key = 2;
                            }
                            if (cb.Name == "ckbMouseMiddle")
                            {
                                if (ckbMouseRight.Checked)
                                {
                                    string c = ckbMouseRight.Tag.ToString();
                                    if (model.Keychangtext != null && model.Keychangtext != "")
                                    {
                                        if (model.Keychangtext.Contains("+" + c))
                                        {
                                            model.Keychangtext = model.Keychangtext.Replace("+" + c, "");
                                        }
                                        else
                                        {
                                            model.Keychangtext = model.Keychangtext.Replace(c, "");
                                        }
                                    }
                                    ckbMouseRight.Checked = false;

                                }
                                if (ckbMouseLeft.Checked)
                                {
                                    string c = ckbMouseLeft.Tag.ToString();
                                    if (model.Keychangtext != null && model.Keychangtext != "")
                                    {
                                        if (model.Keychangtext.Contains("+" + c))
                                        {
                                            model.Keychangtext = model.Keychangtext.Replace("+" + c, "");
                                        }
                                        else
                                        {
                                            model.Keychangtext = model.Keychangtext.Replace(c, "");
                                        }
                                    }
                                    ckbMouseLeft.Checked = false;

                                }
                                model.Mouse_key = 4;
                            }
                            // The DPI choices uncheck the three mouse boxes and the other DPI box
                            // or boxes. They blank Keychangtext so the tag appended below is the
                            // only entry, and set Mouse_key 5, 6 or 7 with DPISet 0x01, 0x00 or
                            // 0x02.
                            if (cb.Name=="DPIPlus")
                            {
                                ckbMouseLeft.Checked = false;
                                ckbMouseMiddle.Checked = false;
                                ckbMouseRight.Checked = false;
                                DPIMinus.Checked = false;
                                model.Keychangtext = "";
                                model.Mouse_key = 5;
                                model.DPISet = 0x01;
                            }
                            if (cb.Name == "DPIMinus")
                            {
                                ckbMouseLeft.Checked = false;
                                ckbMouseMiddle.Checked = false;
                                ckbMouseRight.Checked = false;
                                DPIPlus.Checked = false;
                                model.Keychangtext = "";
                                model.Mouse_key = 6;
                                model.DPISet = 0x00;

                            }
                            if (cb.Name == "DPISwitch")
                            {
                                ckbMouseLeft.Checked = false;
                                ckbMouseMiddle.Checked = false;
                                ckbMouseRight.Checked = false;
                                DPIPlus.Checked = false;
                                DPIMinus.Checked = false;
                                model.Keychangtext = "";
                                model.Mouse_key = 7;
                                model.DPISet = 0x02;
                            }
                        }

                        // Every non-numeric tag is appended, modifiers included. For example,
                        // "ctrl" with tag "Alt" gives "ctrl+Alt", and an empty text gives just
                        // "Alt".
                        if (model.Keychangtext != null && model.Keychangtext != "")
                        {
                            model.Keychangtext = model.Keychangtext + "+" + cb.Tag.ToString();
                        }
                        else
                        {
                            model.Keychangtext = cb.Tag.ToString();
                        }
                        // Func_code is joined the same way but kept apart from Keychangtext. It is
                        // not blanked by the DPI branches, so it can hold tags that Keychangtext
                        // no longer shows.
                        if (model.Func_code != null && model.Func_code != "")
                        {
                            model.Func_code = model.Func_code + "+" + cb.Tag.ToString();
                        }
                        else
                        {
                            model.Func_code = cb.Tag.ToString();
                        }

                    }

                }
                else
                {
                    // Unchecking a numeric box only clears Keychangtext. Game or Video keeps its
                    // value and oldCheck still points at the box.
                    int tempValue = 0;
                    if (Int32.TryParse(cb.Tag.ToString(), out tempValue))
                    {
                        model.Keychangtext = "";
                    }
                    else
                    {
                        // Any tag containing the letter m, in any case, resets Mouse_key to 0.
                        if (cb.Tag.ToString().ToLower().Contains("m"))
                        {
                            model.Mouse_key = 0;
                        }

                        if (model.Keychangtext != null && model.Keychangtext != "")
                        {
                            // Removal depends on the tag's position. The first part is compared
                            // ignoring case. If the first part is followed by a non-empty part,
                            // "tag+" is removed, so unchecking Alt turns "Alt+a" into "a". If it
                            // is the only part, the bare tag is removed. Elsewhere in the list
                            // "+tag" is removed, so "ctrl+Alt" becomes "ctrl".
                            string[] split = model.Keychangtext.Split('+');
                            if (split.Length > 0)
                            {
                                if (split[0].ToLower() == cb.Tag.ToString().ToLower())
                                {
                                    if (split.Length > 1)
                                    {
                                        if (split[1] != "")
                                        {
                                            model.Keychangtext = model.Keychangtext.Replace(cb.Tag.ToString() + "+", "");
                                        }
                                    }
                                    else
                                    {
                                        model.Keychangtext = model.Keychangtext.Replace(cb.Tag.ToString(), "");
                                    }

                                }
                                else
                                {
                                    model.Keychangtext = model.Keychangtext.Replace("+" + cb.Tag.ToString(), "");
                                }

                            }
                        }
                        if (model.Func_code != null && model.Func_code != "")
                        {
                            // The three patterns are tried in order: "+tag", then "tag+", then the
                            // bare tag. For example, "Alt+a" has no "+Alt", so the second pattern
                            // gives "a".
                            model.Func_code = model.Func_code.Replace("+" + cb.Tag.ToString(), "").Replace(cb.Tag.ToString() + "+", "").Replace(cb.Tag.ToString(), "");
                        }


                        string funvalue = ReplaceStr(model.Func_code, cb.Tag.ToString());
                    }
                }

                // Combin 1 and 3 show the mapping in lower case, and other modes show it as
                // stored.
                if (model.Combin == 3 || model.Combin == 1)
                {
                    tb.Text = model.Keychangtext.ToLower();
                }
                else
                {
                    tb.Text = model.Keychangtext;
                }
            }
        }
        /// <summary>
        /// Removes repstr from a '+'-joined list and returns the result; null or empty text comes
        /// back unchanged. With several parts, each part whose lower-case form equals repstr is
        /// removed. It is removed as "repstr+" when first and as "+repstr" otherwise, so "a+b+c"
        /// with "b" gives "a+c". Parts are lowered but repstr is not, so a match needs repstr in
        /// lower case.
        /// </summary>
        public string ReplaceStr(string text, string repstr)
        {
            if (text != null && text != "")
            {
                string[] split = text.Split('+');
                if (split.Length > 0)
                {
                    if (split.Length > 1)
                    {
                        // The loop walks the parts of the text as it was on entry. text is changed
                        // inside the loop but split is not recomputed.
                        for (int i = 0; i < split.Length; i++)
                        {
                            if (split[i].ToLower() == repstr)
                            {
                                if (i == 0)
                                {
                                    text = text.Replace(repstr + "+", "");
                                }
                                else
                                {
                                    text = text.Replace("+" + repstr, "");
                                }
                            }
                        }
                    }
                    else
                    {
                        // With a single part there is no separator, so the bare occurrence is
                        // removed and "b" becomes "".
                        if (text.Contains("+"))
                        {
                            text = text.Replace("+" + repstr, "");
                        }
                        else
                        {
                            text = text.Replace(repstr, "");
                        }
                    }
                }
            }
            return text;
        }
        /// <summary>
        /// Handles a key release in a key text box whose Tag holds the KeyModel. It acts only while
        /// that box has focus, so text set from code does not trigger it. Combin 4 types a literal
        /// string. Other modes turn the key into a name and add it to Keychangtext or swap it in.
        /// </summary>
        private void txtkey1_KeyUp(object sender, KeyEventArgs e)
        {
            if (!ManageLeft())
            {
                return;
            }
            TextBox textBox = (TextBox)sender;
            if (textBox.Focused)
            {
                string name = textBox.Name;

                KeyModel model = (KeyModel)textBox.Tag;
                this.ManageChecked(model);

                // A bare Shift release and IME ProcessKey events are ignored. Shifted keys still
                // arrive through KeyData with the Shift flag.
                if (e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.ProcessKey)
                {
                    return;
                }
                if (model == null)
                {
                    return;
                }
                else
                {
                    // Combin 4 keeps the box's own text as the string to send. Return appends a
                    // single "[Enter]" marker at the end, first removing any earlier marker.
                    // MaxLength 45 is 38 plus the 7 characters of "[Enter]".
                    if (model.Combin == 4)
                    {
                        if (e.KeyCode == Keys.Return)
                        {
                            textBox.Text = textBox.Text.Replace("[Enter]", "");
                            textBox.Text += "[Enter]";
                            textBox.MaxLength = 45;
                            textBox1.MaxLength = 45;
                        }
                        else
                        {
                            textBox.MaxLength = 38;
                            textBox1.MaxLength = 38;
                        }

                        // textBox1 mirrors the typed text. The literal "\\r\\n" here is the four
                        // characters backslash, r, backslash, n, not a line break.
                        textBox1.Text = textBox.Text;
                        model.Keystring = textBox.Text.Replace("\\r\\n", "");
                        // While the marker is present, stringfunc is "Enter" and Keystring drops
                        // the marker. keytest is converted from the key of this event.
                        if (textBox.Text.IndexOf("[Enter]") > -1)
                        {
                            model.stringfunc = "Enter";
                            model.keytest = KeyCodeConvertUSBCode.KeyConvert(Convert.ToByte(e.KeyValue));
                            model.Keystring = textBox.Text.Replace("[Enter]", "");
                        }
                        else
                        {
                            // Without the marker, keytest is reset to 0 and stringfunc to null.
                            model.keytest = 0x00;
                            model.stringfunc = null;
                        }
                        return;

                    }

                    // This takes the first byte of the key code's Int32 bytes, which on
                    // little-endian machines is the low byte, for example 65 for Keys.A.
                    // KeyConvert maps that byte to the stored Key_byte.
                    byte[] vKey = BitConverter.GetBytes((int)e.KeyCode);
                    model.Key_byte = KeyCodeConvertUSBCode.KeyConvert(vKey[0]);
                    // KeyData includes modifier flags, so Shift+1 gives "D1, Shift". Replace turns
                    // that into "1": D1 becomes 1, the space is dropped, and ",Shift" is removed.
                    string key_string = e.KeyData.ToString();
                    Console.WriteLine(key_string);
                    key_string = Replace(key_string);

                    // Only languages 1 to 3 set the combo label. Any other value leaves comboBox2
                    // as it was.
                    switch (Settings.Default.Language)
                    {

                        case 1: comboBox2.Text = "特殊键"; break;
                        case 2: comboBox2.Text = "Special keys"; break;
                        case 3: comboBox2.Text = "特殊キー"; break;


                    }
                    // A key whose name maps to nothing ends the handler without changes, for
                    // example LWin, which Replace deletes.
                    if (key_string != "")
                    {

                        string[] parts = null;
                        // The first key on an empty model becomes both Keychangtext and Key_code.
                        // It is shown in the case it was typed, with the caret at the end.
                        if (model.Keychangtext == null)
                        {
                            model.Keychangtext = key_string;
                            model.Key_code = key_string;
                            textBox.Text = model.Keychangtext;
                            textBox.SelectionStart = textBox.Text.Length;
                            return;
                        }
                        else
                        {
                            parts = model.Keychangtext.Split('+');
                            // Splitting "" yields one empty part, so an empty mapping is treated
                            // like a fresh one.
                            if (parts.Length == 1 && parts[0] == "")
                            {
                                model.Keychangtext = key_string;
                                model.Key_code = key_string;
                            }
                            else
                            if (model.IsSuoding)
                            {
                                // Locked mode keeps appending keys. countKeys starts at 1 to count
                                // the key being added, so 5 ordinary keys give 6 and the key is
                                // added, while 6 give 7 and are refused with a message. The
                                // modifier names do not count.
                                if (model.Keychangtext != "")
                                {
                                    if (countKeys(parts) > 6)
                                    {
                                        switch (Settings.Default.Language)
                                        {

                                            case 1: MessageBox.Show("锁定模式最多支持6个普通按键"); break;
                                            case 2: MessageBox.Show("The Locking mode supports up to six common keys"); break;
                                            case 3: MessageBox.Show("コンビネーションモードは最多6個のキーに対応です。"); break;


                                        }


                                    }
                                    else
                                    {
                                        model.Keychangtext = model.Keychangtext + "+" + key_string;

                                    }

                                }
                                else
                                {
                                    model.Keychangtext = key_string;
                                }
                            }
                            else if (model.Iswuchong)
                            {
                                // Combination mode follows the same append rule and limit as
                                // locked mode.
                                if (model.Keychangtext != "")
                                {
                                    if (countKeys(parts) > 6)
                                    {
                                        switch (Settings.Default.Language)
                                        {

                                            case 1: MessageBox.Show("组合模式最多支持6个普通按键"); break;
                                            case 2: MessageBox.Show("The combination mode supports up to six common keys"); break;
                                            case 3: MessageBox.Show("コンビネーションモードは最多6個のキーに対応です。"); break;


                                        }


                                    }
                                    else
                                    {
                                        model.Keychangtext = model.Keychangtext + "+" + key_string;

                                    }

                                }
                                else
                                {
                                    model.Keychangtext = key_string;
                                }
                            }
                            else
                            {
                                // Otherwise one ordinary key slot is swapped. Key_code is the last
                                // key typed, so pressing the same key again changes nothing. A
                                // null Key_code appends the key, and an empty one replaces the
                                // whole text.
                                if (model.Key_code != key_string)
                                {
                                    if (model.Key_code == null)
                                    {
                                        if (model.Keychangtext != "")
                                        {

                                            model.Keychangtext = model.Keychangtext + "+" + key_string;
                                        }
                                        else
                                        {
                                            model.Keychangtext = key_string;
                                        }

                                    }
                                    else
                                    {
                                        string del_string = "";


                                        if (parts.Length != 0)
                                        {
                                            if (model.Key_code == "")
                                            {
                                                model.Keychangtext = key_string;
                                            }
                                            else
                                            {
                                                // If the old key is the first part and more parts
                                                // follow, they are kept before the new key: "a+ctrl"
                                                // with b gives "ctrl+b". If it is the only part, it
                                                // is swapped directly, "a" to "b".
                                                if (model.Key_code.ToLower() == parts[0].ToLower())
                                                {

                                                    if (parts.Length > 1)
                                                    {
                                                        if (parts[1] != "")
                                                        {
                                                            // This keeps everything after the first part and its
                                                            // '+'. For "a+ctrl" that is "ctrl".
                                                            del_string = model.Keychangtext.Substring(parts[0].Length + 1);
                                                        }
                                                    }
                                                    else
                                                    if (model.Keychangtext != "")
                                                    {
                                                        del_string = model.Keychangtext.Replace(model.Key_code, "");
                                                    }
                                                    if (del_string != "")
                                                    {
                                                        model.Keychangtext = del_string + "+" + key_string;
                                                    }
                                                    else
                                                    {
                                                        model.Keychangtext = key_string;
                                                    }

                                                }
                                                else
                                                if (parts != null && parts.Length > 1)
                                                {
                                                    del_string = model.Keychangtext.Replace("+" + model.Key_code, "");
                                                    model.Keychangtext = del_string + "+" + key_string;
                                                }
                                                else
                                                {
                                                    // A single part that is not the old key is kept. For
                                                    // example, "ctrl" with Key_code "a" and key b
                                                    // becomes "ctrl+b".
                                                    model.Keychangtext = model.Keychangtext + "+" + key_string;
                                                }
                                            }
                                        }
                                        else
                                        {

                                            model.Keychangtext = key_string;

                                        }


                                    }
                                    // The new key becomes the slot that the next key release swaps
                                    // out.
                                    model.Key_code = key_string;
                                }

                            }



                        }

                        // All paths that reach here show the mapping in lower case, with the caret
                        // moved to the end.
                        textBox.Text = model.Keychangtext.ToLower();
                        textBox.SelectionStart = textBox.Text.Length;
                    }
                }


            }

        }

        /// <summary>
        /// Returns 1 plus the number of parts that are not Ctrl, Alt, Windows or Shift. Those names
        /// match only in exactly capitalised or all-lower form, so "CTRL" counts as a key. For
        /// example, ["ctrl","a","b"] gives 3.
        /// </summary>
        private int countKeys(string[] parts)
        {
            int num = 1;
            for (int i = 0; i <= parts.Length - 1; i++)
            {
                switch (parts[i])
                {
                    case "Ctrl":

                        break;
                    case "ctrl":

                        break;
                    case "Alt":

                        break;
                    case "alt":

                        break;
                    case "Windows":

                        break;
                    case "windows":

                        break;
                    case "Shift":

                        break;
                    case "shift":

                        break;

                    default: num += 1; break;




                }

            }

            return num;
        }

        /// <summary>
        /// Turns a Keys.ToString() text into a display label through literal, case-sensitive
        /// substring replacements applied in order. The order matters: "ShiftKey" and "ControlKey"
        /// are handled before "Key" is stripped, otherwise they would become "Shift" and "Control".
        /// Numpad Add becomes "✚" rather than "+", because '+' separates entries in Keychangtext. A
        /// null str makes the first Replace throw, and the empty catch then returns "".
        /// </summary>
        public string Replace(string str)
        {
            string newstr = "";
            System.Console.WriteLine(str);
            try
            {
                newstr = str.Replace("Capital", "CapsLock").Replace(",Shift", "+")
               .Replace("Oemplus, Shift", "+")
               .Replace("RWin", "").Replace("LWin", "").Replace("D1", "1").Replace("D2", "2").Replace("D3", "3").Replace("D4", "4")
               .Replace("D5", "5").Replace("D6", "6").Replace("D7", "7").Replace("D8", "8").Replace("D9", "9").Replace("D0", "0")
               .Replace("OemMinus", "-").Replace("Oemplus", "=").Replace("Oem5", "\\").Replace("Oemtilde", "`").Replace("OemOpenBrackets", "[").Replace("Oem6", "]").Replace("Oem1", ";").Replace("Oem7", "'").Replace("Oemcomma", ",").Replace("OemPeriod", ".")
               .Replace("OemQuestion", "/")
               .Replace("Menu", "").Replace("ControlKey", "Ctrl").Replace("ShiftKey", "")
               .Replace("Decimal", ".").Replace("Return", "Enter")
               .Replace("Add", "✚")
               .Replace("Divide", "(/)").Replace("Multiply", "(*)").Replace("Subtract", "(-)").Replace("Next", "PageDown")
               .Replace("_", "")
               .Replace("当前该键是鼠标移动设置", "").Replace("当前该键是鼠标滑轮设置", "")
               .Replace("The", "")
               .Replace("Key", "")
               .Replace("Is", "")
               .Replace("the", "")
               .Replace("Current", "")
               .Replace("Mouse", "")
               .Replace("set", "")
               .Replace("pulley", "")
               .Replace(" ", "")
               .Replace("ShiftKey", "").Replace("Apps", "Application")
               .Replace(",shift", "").Replace(",Shift", "");




            }
            catch
            { }
            return newstr;


        }

        /// <summary>
        /// Saves the mapping, but first looks for any entry in ArryKeyModel.keylist whose
        /// Keychangtext equals mouseLeft. Finding one breaks out and goes straight to the save, and
        /// an empty list skips the check.
        /// </summary>
        private void button10_Click(object sender, EventArgs e) {
            for (int i = 0; i < ArryKeyModel.keylist.Count; i++) {
                if (ArryKeyModel.keylist[i].Keychangtext.Equals(KeyStringSetter.mouseLeft)) {
                    break;
                }
                else {
                    // The question is asked only at the last index, after every entry has failed
                    // to match. OK goes on to the save. Cancel puts mouseLeft back on the panel3
                    // control whose model's Keyvalue is mouseLeft, shows it, and returns without
                    // saving.
                    if (i >= ArryKeyModel.keylist.Count - 1) {
                        var titleStr = string.Empty;
                        var textStr = string.Empty;
                        // A language other than 1 to 3 leaves the title and text empty in the
                        // message box.
                        switch (Settings.Default.Language) {
                            case 1:
                                titleStr = "提示";
                                textStr = "确定不保留鼠标左键吗？";
                                break;
                            case 2:
                                titleStr = "Message";
                                textStr = "Are you sure you don't want to keep the left mouse button?";
                                break;
                            case 3:
                                titleStr = "提示";
                                textStr = "左クリックしないことを确认しますか?";
                                break;
                        }
                        if (System.Windows.Forms.MessageBox.Show(textStr, titleStr, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) {
                            foreach (Control control in panel3.Controls) {
                                if (control.Tag != null && control.Tag is KeyModel) {
                                    if ((control.Tag as KeyModel).Keyvalue.Equals(USBHandleKeyBoard_14.ADL.KeyStringSetter.mouseLeft)) {
                                        (control.Tag as KeyModel).Keychangtext = USBHandleKeyBoard_14.ADL.KeyStringSetter.mouseLeft;
                                        control.Text = (control.Tag as KeyModel).Keychangtext;
                                    }
                                }

                            }

                            return;
                        }
                    }
                }
            }
            // load, timer2 and readTH are stopped and the progress bar is reset to 0 of 100 before
            // backgroundWorker2 starts. RunWorkerAsync throws InvalidOperationException if the
            // worker is still busy.
            readTH.Enabled = false;
            load.Stop();
            load.Enabled = false;
            timer2.Stop();
            timer2.Enabled = false;
            progressBar2.Maximum = 100;
            progressBar2.Value = 0;
            progressBar2.Visible = true;
            label47.Visible = true;
            // The nine-key page (skinButton26) and the 2MOS3 page (skinButton10) have their own
            // bar, which saveSetting hides again.
            progressBar3.Visible = sender == skinButton26;
            label36.Visible = sender == skinButton26;
            progressBar1.Visible = sender == skinButton10;
            label6.Visible = sender == skinButton10;
            label36.Text = label6.Text = "";
            backgroundWorker2.RunWorkerAsync();

            // The test tip is hidden after the save has been started.
            if (testTip.Visible) {
                testTip.Visible = false;
            }


        }
    }
}
