/*
 * Localizes the mouse and DPI labels for the current Language setting and stores each one in the
 * Tag of the matching named control on a form. ChangeKeyString fills the six static strings,
 * rebuilds the name-to-label map, then clears ctrls and walks the form's control tree. The map
 * must be built before the walk.
 */
namespace USBHandleKeyBoard_14.ADL
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal class KeyStringSetter
    {
        public static string mouseLeft;
        public static string mouseRight;
        public static string mouseMiddle;
        public static string DPIPlus;
        public static string DPIMinus;
        public static string DPISwitch;
        /// <summary>
        /// For example, with Language 2 a control named ckbMouseLeft anywhere under the form gets
        /// the Tag "Left Mouse Button" and is added to ctrls.
        /// </summary>
        public static void ChangeKeyString(Form form)
        {
            // Any Language other than 1, 2 or 3 leaves the strings as a previous call set them, or
            // null on the first call.
            switch (Properties.Settings.Default.Language)
            {
                case 1:
                    mouseLeft = "左键";
                    mouseMiddle = "中键";
                    mouseRight = "右键";
                    DPIPlus = "DPI+";
                    DPIMinus = "DPI-";
                    DPISwitch = "DPI 切换";
                    break;
                case 2:
                    mouseLeft = "Left Mouse Button";
                    mouseMiddle = "Middle Mouse Button";
                    mouseRight = "Right Mouse Button";
                    DPIPlus = "DPI+";
                    DPIMinus = "DPI-";
                    DPISwitch = "DPI Switch";
                    break;
                case 3:
                    mouseLeft = "マウス左ボタン";
                    mouseMiddle = "マウスキー";
                    mouseRight = "マウス右ボタン";
                    DPIPlus = "DPI+";
                    DPIMinus = "DPI-";
                    DPISwitch = "DPI Switch";
                    break;
                
            }
            // Both maps are cleared first because Dictionary.Add throws on a key already present,
            // so repeat calls would fail otherwise.
            namesAndTags.Clear();
            namesAndTags.Add("ckbMouseLeft", mouseLeft);
            namesAndTags.Add("ckbMouseMiddle", mouseMiddle);
            namesAndTags.Add("ckbMouseRight", mouseRight);
            namesAndTags.Add("DPIPlus", DPIPlus);
            namesAndTags.Add("DPIMinus", DPIMinus);
            namesAndTags.Add("DPISwitch", DPISwitch);
            ctrls.Clear();
            selectControl(form);
        }

        public static Dictionary<string, Control> ctrls = new Dictionary<string, Control>();
        public static Dictionary<string, string> namesAndTags = new Dictionary<string, string>();

        /// <summary>
        /// 取到控件容器里面的某控件
        /// </summary>
        /// <param name="CrlContainer">控件容器</param>
        private static void selectControl(Control CrlContainer)
        {
            foreach (Control ctrl in CrlContainer.Controls)
            {
                if (ctrl.Name.Trim() != "" && namesAndTags.ContainsKey(ctrl.Name))
                {
                    // This Add throws if two matching controls anywhere in the tree share the same
                    // name.
                    ctrls.Add(ctrl.Name, ctrl);
                    ctrl.Tag = namesAndTags[ctrl.Name];
                }
                if (!(ctrl is UserControl) && ctrl.Controls.Count > 0) //说明有子集控件
                {
                    //递归再查找控件
                    selectControl(ctrl);
                }
            }
        }
    }
}
