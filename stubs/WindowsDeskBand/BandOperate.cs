// SKELETON
using System;
namespace WindowsDeskBand
{
    public class BandOperate
    {
        public static int IsShowDeskBand(Type bandType) { throw new System.NotImplementedException(); }
        public static void ShowBand(Type bandType) { throw new System.NotImplementedException(); }
        public static void HideBand(Type bandType) { throw new System.NotImplementedException(); }
    }
}
