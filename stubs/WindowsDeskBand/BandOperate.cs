// Stand-in for WindowsDeskBand (registering a desk band on the Windows taskbar). There is no
// taskbar here: it only keeps whether each band type is shown.
using System;
using System.Collections.Generic;
namespace WindowsDeskBand
{
    public class BandOperate
    {
        private static readonly HashSet<Type> shown = new HashSet<Type>();

        /// <summary>1 已显示，0 未显示</summary>
        public static int IsShowDeskBand(Type bandType)
        {
            lock (shown) { return shown.Contains(bandType) ? 1 : 0; }
        }

        public static void ShowBand(Type bandType)
        {
            lock (shown) { shown.Add(bandType); }
        }

        public static void HideBand(Type bandType)
        {
            lock (shown) { shown.Remove(bandType); }
        }
    }
}
