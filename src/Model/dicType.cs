/*
 * Integer device-type codes: 1 through 5 run in sequence, while USBD11 is set apart at 1001.
 */
namespace USBHandleKeyBoard_14.Model
{
    /// <summary>
    /// 脚踏类型（PublicValue.FStype 的取值）
    /// </summary>
    public class dicType
    {
        public const int FSDouble = 1;
        public const int FSDoubleBT = 2;
        public const int FSTribleBT = 3;
        public const int FSTribleNOBT = 4;
        public const int USBS1 = 5;
        public const int USBD11 = 1001;
    }
}
