/*
 * Polls a USB sensor for temperature and humidity and shows the reading in one label, in
 * Fahrenheit whenever the stored unit setting is not 0. readTemAndHum stores its results in shared
 * PubMethod strings, which readTH_Tick then formats for the chosen language. Timers also sync with
 * a service client: FormOperate_Tick reports whether the window is hidden and restores it on a "1"
 * reply, and UnitOperate_Tick copies the service's unit into the settings and radio buttons. The
 * unit handlers and changeSetting push unit choices to the service, and closing the form hides the
 * desk band and disposes the tray icon.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;
using System.Net.Sockets;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using BandTest_WinForm_.Utils1;
using CCWin;
using USBHandleKeyBoard;
using USBHandleKeyBoard_14.Model;
using USBHandleKeyBoard_14.Properties;
using WindowsDeskBand;
using BandTest_WinForm_;
using CCSkinMain = CCWin.CCSkinMain;
using USBHandleKeyBoard_14.ADL;


namespace USBHandleKeyBoard_14
{
    public partial class NewForm : CCSkinMain
    {
        /// <summary>
        /// Writes the read command only when the handle is not -1 and the write succeeds, then
        /// reads 9 bytes after a 50 ms pause. Bytes 3–4 and 5–6 are big-endian values in
        /// hundredths, so 0x09 and 0xC4 give (9*256+196)*0.01 = 25. If either call fails, the
        /// previous strings stay as they were.
        /// </summary>
        public void readTemAndHum()
        {
            if (PublicValue.p.ToInt32() != -1 && EvleNoUSB.WriteUSB(PublicValue.p, bCommandReadTemper, PublicValue.dwBytesToWrite, ref PublicValue.lpNumberOfBytesWritten))
            {
                Thread.Sleep(50);
                byte[] array = new byte[9];
                if (EvleNoUSB.ReadUSB(PublicValue.p, array, PublicValue.dwBytesToRead, ref PublicValue.lpNumberOfBytesRead))
                {
                    PubMethod.temperData = ((array[3] * 256 + array[4]) * 0.01).ToString();
                    PubMethod.humidityData = ((array[5] * 256 + array[6]) * 0.01).ToString();
                }
            }
        }

        /// <summary>
        /// Turns text into a double and returns 0 for null, empty or unparsable input, because the
        /// bare catch swallows every exception from Double.Parse.
        /// </summary>
        public double getCurveData(string data)
        {
            double re = 0;
            try
            {
                re = Double.Parse(data);
            }
            catch
            {
                re = 0;
            }
            return re;
        }
  
  
        /// <summary>
        /// Does nothing while no device is open. For a device whose version string lacks "MOS9T",
        /// the label and group box are hidden instead of being updated.
        /// </summary>
        private void readTH_Tick(object sender, EventArgs e)
        {
            if (PublicValue.isopen)
            {
                if (ADL.DeviceADL.DeviceVs.Contains("MOS9T"))
                {
                    // Blocks the UI thread until openDeviceThread has finished, so no read starts
                    // before the open completes. It returns at once when the thread has already
                    // ended.
                    openDeviceThread.Join();
                    this.readTemAndHum();

                    string tstr = "";
                    // With unit 0 the stored Celsius string is shown as read, without formatting.
                    if (Settings.Default.unit == 0)
                    {
                        sheshiduredio.Checked = true;
                        //温度
                        tstr = PubMethod.temperData;
                        // Only languages 1, 2 and 3 set the text. Any other value leaves label44
                        // with its old text, yet it is still made visible below.
                        switch (Settings.Default.Language)
                        {
                            case 1:
                                //zh_cn
                                label44.Text = "温度：" + tstr + "℃" + "   湿度：" + PubMethod.humidityData + "RH%";
                                break;
                            case 2:
                                //en
                                label44.Text = "Temperature:" + tstr + "℃" + "   Humidity:" + PubMethod.humidityData + "RH%";
                                break;
                            case 3:
                                // jp
                                label44.Text = "おんど：" + tstr + "℃" + "   しつど：" + PubMethod.humidityData + "RH%";
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // Converts with F = C*1.8+32 to two decimals, so "25" becomes 77.00, and
                        // an unparsable temperature shows 32.00. Humidity stays unconverted.
                        huashidurdn.Checked = true;
                        //温度

                        tstr = (getCurveData(PubMethod.temperData) * 1.8 + 32.0).ToString("F2");
                        switch (Settings.Default.Language)
                        {
                            case 1:
                                //zh_cn
                                label44.Text = "温度：" + tstr + "℉" + "   湿度：" + PubMethod.humidityData + "RH%";
                                break;
                            case 2:
                                //en
                                label44.Text = "Temperature:" + tstr + "℉" + "   Humidity:" + PubMethod.humidityData + "RH%";
                                break;
                            case 3:
                                // jp
                                label44.Text = "おんど：" + tstr + "℉" + "   しつど：" + PubMethod.humidityData + "RH%";
                                break;
                            default:
                                break;
                        }
                    }

                    label44.Visible = true;
                    THSetGbx.Visible = true;
                }
                else
                {
                    label44.Visible = false;
                    THSetGbx.Visible = false;
                }

            }
        }
  
       
        private void NewForm_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Tells the service "0" when the form is minimized or hidden and "1" otherwise.
        /// </summary>
        private void FormOperate_Tick(object sender, EventArgs e)
        {
            string reply = "";
            try
            {
                if (this.WindowState == FormWindowState.Minimized || !this.Visible)
                {
                    reply = this._client.openMainWindows("0");
                }
                else
                {
                    reply = this._client.openMainWindows("1");
                }
            }
            catch (Exception ex)
            {
                LogUtil.DLog(ex.ToString());
                LogUtil.DLog(ex.StackTrace);
            }

            // When the service call throws, reply stays empty, so the window is left as it is.
            if (reply.Equals("1"))
            {
                this.Visible = true;
                this.WindowState = FormWindowState.Normal;
            }
            Console.WriteLine(reply);
            Console.WriteLine(this.WindowState.ToString());
        }

        /// <summary>
        /// Called back by settingForm. Unit 0 maps to service code "1" and any other unit to "2",
        /// and both values are saved at once.
        /// </summary>
        private void changeSetting(int TempUnitType,int isClose)
        {
            // The service keeps its own unit, which UnitOperate_Tick copies back at each tick.
            _client.switchTempUnit(TempUnitType == 0 ? "1" : "2");
            Settings.Default.unit = TempUnitType;
            Settings.Default.IsClose = isClose;
            Settings.Default.Save();
        }

        private void pictureBox44_Click(object sender, EventArgs e)
        {
           
            settingForm settingfrm = new settingForm(changeSetting, Settings.Default.unit, Settings.Default.IsClose);
            settingfrm.ShowDialog();
            settingfrm.Dispose();
        }
        /// <summary>
        /// Unlike changeSetting, these radio handlers change the unit without saving the settings.
        /// </summary>
        private void sheshiduredio_Click(object sender, EventArgs e)
        {
            Settings.Default.unit = 0;
            _client.switchTempUnit("1"); // 1 表示摄氏度 2 表示华氏度 其他表示检查客户端当前模式
        }

        private void huashidurdn_Click(object sender, EventArgs e)
        {
            Settings.Default.unit = 1;
            _client.switchTempUnit("2");  // 1 表示摄氏度 2 表示华氏度 其他表示检查客户端当前模式
        }

        private void NewForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            BandOperate.HideBand(typeof(BandControlT));
            this.notifyIcon1.Dispose();
        }

        /// <summary>
        /// Sending "0" asks the service for its current mode. A reply of exactly "0" means Celsius,
        /// and any other reply selects Fahrenheit, so the unit is overwritten on every tick that
        /// succeeds.
        /// </summary>
        private void UnitOperate_Tick(object sender, EventArgs e)
        {
            string reply = "";
            try
            {
                reply = this._client.switchTempUnit("0");

                if (reply.Equals("0"))
                {
                    Settings.Default.unit = 0;
                    sheshiduredio.Checked = true;
                }
                else
                {
                    Settings.Default.unit = 1;
                    huashidurdn.Checked = true;

                }
            }
            catch (Exception ex)
            {
                LogUtil.DLog(ex.ToString());
                LogUtil.DLog(ex.StackTrace);
            }
        }

        /// <summary>
        /// Releases the designer components only on an explicit dispose, then lets the base form
        /// clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

    }
}
