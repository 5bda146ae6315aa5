using System.Runtime.Serialization;

namespace USBHandleKeyBoard_14.DataStruct
{
    /// <summary>
    /// 温湿度数据（传给任务栏工具条）
    /// </summary>
    [DataContract]
    public class TemperData
    {
        /// <summary>温度</summary>
        [DataMember]
        public string temperature { get; set; }

        /// <summary>湿度</summary>
        [DataMember]
        public string humidity { get; set; }

        /// <summary>单位：0 摄氏度，1 华氏度</summary>
        [DataMember]
        public string unit { get; set; }
    }
}
