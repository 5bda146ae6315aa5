/*
 * Serves both the taskbar band and the main form from static state under one lock, because each
 * service call gets a new instance. The window handshake works through two fields: a request sets
 * openRequested, and the main form's next status report consumes it. The temperature unit loads
 * lazily from settings on first use and afterwards changes only through switchTempUnit.
 */
using System.Globalization;
namespace USBHandleKeyBoard_14
{
    /// <summary>
    /// 任务栏工具条（desk band）通过 net.pipe://localhost/EltaRenTrans 调用的服务，主窗体也直接调用它。
    /// 服务每次调用新建一个实例，所以状态是静态的、两边共享。
    ///
    /// openMainWindows(state)：
    ///   主窗体每次 FormOperate_Tick 发 "0"（隐藏或最小化）或 "1"（显示）；
    ///   返回 "1" 表示工具条要求打开主窗体（主窗体随即恢复显示，请求随之清除），否则返回 "0"。
    ///   工具条发 "2" 请求打开主窗体；返回主窗体最近报告的状态 "0" / "1"。
    /// switchTempUnit(type)："1" 设为摄氏度，"2" 设为华氏度，其他值只查询；
    ///   返回当前单位："0" 摄氏度，"1" 华氏度（UnitOperate_Tick 每次用 "0" 查询）。
    /// </summary>
    public class ClientServer : IClientServer
    {
        /// <summary>工具条请求打开主窗体时发送的值</summary>
        private const string OpenRequest = "2";

        /// <summary>
        /// Guards openRequested, windowState and unit together.
        /// </summary>
        private static readonly object sync = new object();
        private static bool openRequested;
        private static string windowState = "0";
        /// <summary>
        /// Null until the first switchTempUnit call loads it from Settings; later changes are not
        /// saved back here.
        /// </summary>
        private static int? unit;

        public DataStruct.TemperData GetTemperModel()
        {
            string u = switchTempUnit("0");
            string temperature = PubMethod.temperData;
            // 华氏度时换算，与主窗体显示的一致
            if (u == "1" && double.TryParse(temperature, out double c))
            {
                // For example 25 °C gives 25 × 1.8 + 32 = 77.00 °F. Text that fails to parse is
                // passed through unchanged.
                temperature = (c * 1.8 + 32.0).ToString("F2");
            }
            return new DataStruct.TemperData { temperature = temperature, humidity = PubMethod.humidityData, unit = u };
        }

        public string openMainWindows(string state)
        {
            lock (sync)
            {
                if (state == OpenRequest)
                {
                    openRequested = true;
                    // A request leaves windowState as the main form last reported it.
                    return windowState;
                }
                // Any value other than "1", including null, is recorded as "0".
                windowState = state == "1" ? "1" : "0";
                if (openRequested)
                {
                    openRequested = false;
                    // The request is cleared here, so only one status report answers "1".
                    return "1";
                }
                return "0";
            }
        }

        public string switchTempUnit(string type)
        {
            lock (sync)
            {
                if (unit == null)
                {
                    unit = Properties.Settings.Default.unit;
                }
                if (type == "1")
                {
                    unit = 0;
                }
                else if (type == "2")
                {
                    unit = 1;
                }
                return unit == 1 ? "1" : "0";
            }
        }
    }
}
