/*
 * A fixed-size dialog for a Bluetooth pedal. The constructor lays out captioned rows with texts in
 * the language read from the settings. OnLoad fills the controls from the device through
 * DeviceADL, and Save writes all four settings back and shows one combined result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using USBHandleKeyBoard_14.ADL;
namespace USBHandleKeyBoard_14
{
    /// <summary>
    /// 蓝牙脚踏的设置：组合键时间、组合键使能、蓝灯、续航模式（设备模式 2），并显示蓝牙版本。
    /// 打开时从设备读取，点“保存”写入设备。
    /// </summary>
    public class bluetoothSet : Form
    {
        internal Label versionLbl = new Label();
        /// <summary>
        /// The range 0–255 matches the byte that Value is cast to when saving, so the cast cannot
        /// lose digits.
        /// </summary>
        internal NumericUpDown pairTime = new NumericUpDown { Minimum = 0, Maximum = 255 };
        internal CheckBox pairEN = new CheckBox();
        internal CheckBox blueFlash = new CheckBox();
        internal CheckBox endurance = new CheckBox();
        internal Button saveBtn = new Button();
        internal Label resultLbl = new Label();
        /// <summary>
        /// The language is read once, when the form is created, so a change in the settings affects
        /// only forms opened afterwards.
        /// </summary>
        private readonly int lang = Properties.Settings.Default.Language;

        public bluetoothSet()
        {
            Text = T("蓝牙设置", "Bluetooth settings", "Bluetooth設定");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(340, 240);
            AddRow(0, T("蓝牙版本：", "Bluetooth version:", "Bluetoothバージョン："), versionLbl);
            AddRow(1, T("组合键时间（秒）：", "Key pair time (s):", "組み合わせ時間（秒）："), pairTime);
            pairEN.Text = T("启用组合键", "Enable key pair", "組み合わせを有効にする");
            blueFlash.Text = T("蓝灯闪烁", "Blue light", "青いライト");
            endurance.Text = T("续航模式", "Endurance mode", "省電力モード");
            AddRow(2, "", pairEN);
            AddRow(3, "", blueFlash);
            AddRow(4, "", endurance);
            saveBtn.Text = T("保存", "Save", "保存");
            saveBtn.Location = new Point(15, 195);
            saveBtn.Click += saveBtn_Click;
            resultLbl.Location = new Point(110, 200);
            resultLbl.Size = new Size(220, 20);
            Controls.Add(saveBtn);
            Controls.Add(resultLbl);
            AcceptButton = saveBtn;
        }

        private string T(string zh, string en, string ja)
        {
            // A value of 2 selects English and 3 selects Japanese; any other value, including an
            // unset 0, gives Chinese.
            return lang == 2 ? en : lang == 3 ? ja : zh;
        }

        private void AddRow(int row, string caption, Control control)
        {
            // Rows are 34 px apart from y = 15, so row 4 lands at y = 151 and leaves room for the
            // Save button at 195.
            int y = 15 + row * 34;
            // An empty caption means no label. The control then starts at the left margin and gets
            // the full 300 px width instead of 150 px beside a caption.
            if (caption != "")
            {
                Controls.Add(new Label { Text = caption, Location = new Point(15, y + 3), Size = new Size(150, 20) });
            }
            control.Location = new Point(caption != "" ? 170 : 15, y);
            control.Size = new Size(caption != "" ? 150 : 300, 24);
            Controls.Add(control);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            versionLbl.Text = DeviceADL.readBTVersion();
            string time = DeviceADL.ReadKeyPairTime();
            // The code treats the text "-1" as no value, and the spinner then keeps its default of
            // 0. decimal.Parse throws on text that is not a number, and a number outside 0–255
            // makes the Value setter throw.
            if (time != "-1")
            {
                pairTime.Value = decimal.Parse(time);
            }
            // The state is copied from DeviceADL.isKeyPairEn only when readKeyPairEN returns true;
            // otherwise the box stays unchecked. The blue-light read below works the same way.
            if (DeviceADL.readKeyPairEN())
            {
                pairEN.Checked = DeviceADL.isKeyPairEn;
            }
            if (DeviceADL.readBlueFlash())
            {
                blueFlash.Checked = DeviceADL.isBlueFlash;
            }
            endurance.Checked = DeviceADL.readDevMode() == 2;
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            // 每项都写，任一失败就提示失败
            bool ok = DeviceADL.SetKeyPairTime((byte)pairTime.Value);
            // The non-short-circuiting &= on bool is what lets later writes still run after an
            // earlier one returns false.
            ok &= DeviceADL.setKeyPairEN(pairEN.Checked ? 1 : 0);
            ok &= DeviceADL.setBlueFlash(blueFlash.Checked ? 1 : 0);
            ok &= DeviceADL.setDeviceMode(endurance.Checked ? 1 : 0);
            resultLbl.Text = ok ? T("保存成功", "Saved", "保存しました") : T("保存失败", "Save failed", "保存に失敗しました");
        }
    }
}
