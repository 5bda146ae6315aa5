namespace USBHandleKeyBoard_14.Model
{
    /// <summary>
    /// 一个按键的设置
    /// </summary>
    public class KeyModel
    {
        /// <summary>从设备读出的键值文本</summary>
        public string Keyvalue { get; set; }
        /// <summary>正在编辑的键值文本</summary>
        public string Keychangtext { get; set; }
        /// <summary>类型：1 按键，2 鼠标，3 组合键，4 字符串，5 鼠标移动，7 多媒体，8 游戏</summary>
        public int Combin { get; set; }
        public string Key_code { get; set; }
        public byte Key_byte { get; set; }
        /// <summary>功能键，如 Ctrl+Shift</summary>
        public string Func_code { get; set; }
        /// <summary>鼠标键：1 左键，2 右键，4 中键，5 DPI+，6 DPI-，7 DPI切换</summary>
        public int Mouse_key { get; set; }
        public int? Mouse_x { get; set; }
        public int? Mouse_y { get; set; }
        public int? Wheel { get; set; }
        public int? Video { get; set; }
        public int? Game { get; set; }
        /// <summary>长按（默认模式）</summary>
        public bool Islongpress { get; set; }
        /// <summary>组合键模式</summary>
        public bool Iswuchong { get; set; }
        /// <summary>连发（锁定）模式</summary>
        public bool IsSuoding { get; set; }
        /// <summary>连发间隔</summary>
        public int? SuoDingTime { get; set; }
        public bool IsPatternChange { get; set; }
        /// <summary>字符串宏</summary>
        public string Keystring { get; set; }
        public string stringfunc { get; set; }
        /// <summary>字符串末尾的回车（40），0 为无</summary>
        public byte keytest { get; set; }
        public int KeyNumber { get; set; }
        /// <summary>触发方式：0 松开，1 按下</summary>
        public int PressModel { get; set; }
        public int DPISet { get; set; }
        public int SensitivityValue { get; set; }
    }
}
