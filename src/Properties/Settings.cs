namespace USBHandleKeyBoard_14.Properties
{
    /// <summary>
    /// 用户设置（保存在用户配置文件中）
    /// </summary>
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono 把从未赋值的设置写成空值（UpdateUrl 读回为 ""）：保存前逐项赋值，写出的是当前值
        /// </summary>
        public override void Save()
        {
            foreach (System.Configuration.SettingsProperty property in Properties)
            {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }

        /// <summary>界面语言：1 中文，2 English，3 日本語</summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("1")]
        public int Language
        {
            get { return (int)this["Language"]; }
            set { this["Language"] = value; }
        }

        /// <summary>关闭按钮：0 询问，1 退出，2 最小化到托盘</summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("0")]
        public int IsClose
        {
            get { return (int)this["IsClose"]; }
            set { this["IsClose"] = value; }
        }

        /// <summary>温度单位：0 摄氏度，1 华氏度</summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("0")]
        public int unit
        {
            get { return (int)this["unit"]; }
            set { this["unit"] = value; }
        }

        /// <summary>选择的快捷键脚本（CSV）路径</summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("")]
        public string Path
        {
            get { return (string)this["Path"]; }
            set { this["Path"] = value; }
        }

        /// <summary>更新服务器地址（放 version.txt、firmware.txt 和固件文件的目录）</summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("http://127.0.0.1:8000/")]
        public string UpdateUrl
        {
            get { return (string)this["UpdateUrl"]; }
            set { this["UpdateUrl"] = value; }
        }
    }
}
