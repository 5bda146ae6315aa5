/*
 * One static list of key settings, shared program-wide without locking.
 */
using System.Collections.Generic;

namespace USBHandleKeyBoard_14.Model
{
    /// <summary>
    /// 当前设备的全部按键
    /// </summary>
    public class ArryKeyModel
    {
        public static List<KeyModel> keylist = new List<KeyModel>();
    }
}
