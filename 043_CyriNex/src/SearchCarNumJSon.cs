using System;
using CyriNex;
using System.Xml.Serialization;

namespace CyriNex
{
    /// <summary>
    /// 查询车辆信息
    /// </summary>
    [Serializable]
    public class SearchCarNumJSon
    {
        /// <summary>
        /// 搜索内容
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string carNumber = "";
        /// <summary>
        /// 道闸ID
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string channelId = "";
    }
}
