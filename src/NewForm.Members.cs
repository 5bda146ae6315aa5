using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CCWin;
using USBHandleKeyBoard_14.ADL;
using USBHandleKeyBoard_14.Model;
using USBHandleKeyBoard_14.Properties;

namespace USBHandleKeyBoard_14
{
    /// <summary>
    /// 窗体的辅助成员：多语言提示、按键模型生成、固件下载与升级、最大化
    /// </summary>
    public partial class NewForm : CCSkinMain
    {
        /// <summary>
        /// 按当前语言（Settings.Default.Language：1 中文，2 英文，3 日文）弹出提示
        /// </summary>
        private void ShowMessage(string zh, string en, string ja)
        {
            switch (Settings.Default.Language)
            {
                case 2: MessageBox.Show(en); break;
                case 3: MessageBox.Show(ja); break;
                default: MessageBox.Show(zh); break;
            }
        }

        /// <summary>
        /// 按当前语言设置控件的文本
        /// </summary>
        private void ChangeText(Control control, string zh, string en, string ja)
        {
            switch (Settings.Default.Language)
            {
                case 2: control.Text = en; break;
                case 3: control.Text = ja; break;
                default: control.Text = zh; break;
            }
        }

        /// <summary>
        /// 左侧没有选中按键框时提示并返回 false
        /// </summary>
        private bool ManageLeft()
        {
            if (tb == null)
            {
                ShowMessage("请先选择左侧的按键", "Please select a key on the left first", "まず左側のボタンを選択してください");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 按文本生成设备的全部按键（KeyNumber 从 1 开始），WriteKeyValue 会写入这些文本：
        /// 字母、特殊键、“Windows+e”这样的组合键、鼠标键和 DPI+/DPI-
        /// </summary>
        private void AddKeyModels(string[] texts)
        {
            for (int i = 0; i < DeviceADL.count && i < texts.Length; i++)
            {
                string text = texts[i];
                KeyModel kdl = new KeyModel();
                kdl.KeyNumber = i + 1;
                kdl.Keyvalue = "";   //与 Keychangtext 不同才会写入
                kdl.Keychangtext = text;
                kdl.Islongpress = true;
                if (text == KeyStringSetter.mouseLeft || text == KeyStringSetter.mouseRight || text == KeyStringSetter.mouseMiddle
                    || text == "DPI+" || text == "DPI-")
                {
                    kdl.Combin = 2;
                    if (text == KeyStringSetter.mouseLeft) kdl.Mouse_key = 1;
                    else if (text == KeyStringSetter.mouseRight) kdl.Mouse_key = 2;
                    else if (text == KeyStringSetter.mouseMiddle) kdl.Mouse_key = 4;
                    else if (text == "DPI+") kdl.Mouse_key = 5;
                    else kdl.Mouse_key = 6;
                }
                else if (text.Contains("+"))
                {
                    kdl.Combin = 3;
                    SetCombination(kdl, text);
                }
                else
                {
                    kdl.Combin = 1;
                    kdl.Key_code = text;
                    kdl.Key_byte = text.Length == 1 ? KeyCodeConvertUSBCode.GetByte(text) : KeyCodeConvertUSBCode.GetSpecial(text);
                }
                ArryKeyModel.keylist.Add(kdl);
            }
        }

        /// <summary>
        /// 按“Ctrl+c”这样的组合键文本设置功能键和按键：功能键在前，最后一段是按键
        /// </summary>
        private void SetCombination(KeyModel model, string keys)
        {
            int last = keys.LastIndexOf('+');
            model.Func_code = last > 0 ? keys.Substring(0, last) : "";
            model.Key_code = keys.Substring(last + 1);
            model.Key_byte = KeyCodeConvertUSBCode.GetByte(model.Key_code);
        }

        /// <summary>
        /// 把固件下载到程序所在目录，下载完成后交给 upfirewarework 升级
        /// </summary>
        private void DownloadFile(string url)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(new Uri(url).LocalPath));
            System.ComponentModel.AsyncCompletedEventHandler done = null;
            done = (s, e) =>
            {
                downWebClient.DownloadFileCompleted -= done;
                if (e.Error != null)
                {
                    ShowMessage("固件下载失败：" + e.Error.Message, "Firmware download failed: " + e.Error.Message, "ファームウェアのダウンロードに失敗しました：" + e.Error.Message);
                    return;
                }
                upfirewarework.RunWorkerAsync(path);
            };
            downWebClient.DownloadFileCompleted += done;
            downWebClient.DownloadFileAsync(new Uri(url), path);
        }

        /// <summary>
        /// usbNotify 交给 ISP 库作 PnP 回调，库可能随时调用，委托须一直被引用
        /// </summary>
        static mPCH55X_USB_NOTIFY_ROUTINE usbNotifyRoutine = usbNotify;

        /// <summary>
        /// 通过 ISP 库把下载的固件（e.Argument）写入处于 boot 模式的设备，结果放在 e.Result
        /// </summary>
        private void upfirewarework_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            _CH55xISPSETTING opt = new _CH55xISPSETTING { IsEnableUsbPnpNotify = true, IsMcuResetAfterIsp = true, UsbPnpNotifyRoutine = usbNotifyRoutine };
            EvleNoUSBDownload.WCH55x_SetIspOption(ref opt);
            _ISP55XDEVICEINFOR info = new _ISP55XDEVICEINFOR();
            if (EvleNoUSBDownload.WCH55x_EnumDevices(IntPtr.Zero, 16) == 0 || !EvleNoUSBDownload.WCH55x_GetIspDeviceInfor(0, ref info))
            {
                e.Result = false;
                return;
            }
            IntPtr dn = Marshal.StringToHGlobalAnsi((string)e.Argument);
            try
            {
                e.Result = EvleNoUSBDownload.WCH55x_FlashProgram((uint)info.Index, dn, IntPtr.Zero);
            }
            finally
            {
                Marshal.FreeHGlobal(dn);
            }
        }

        private void upfirewarework_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null && (bool)e.Result)
            {
                ShowMessage("固件升级成功", "Firmware update succeeded", "ファームウェアの更新に成功しました");
            }
            else
            {
                ShowMessage("固件升级失败", "Firmware update failed", "ファームウェアの更新に失敗しました");
            }
        }

        //最大化与还原
        private void maximizePic_Click(object sender, EventArgs e)
        {
            this.WindowState = this.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            this.maximizePic.Image = Image.FromFile(this.WindowState == FormWindowState.Maximized ? "Images/recover.png" : "Images/maximize.png");
        }
    }
}
