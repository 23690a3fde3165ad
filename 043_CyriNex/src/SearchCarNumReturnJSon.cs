using System;
using CyriNex;
using System.Xml.Serialization;

namespace CyriNex
{
    /// <summary>
    /// 查询车辆信息 获取的数据
    /// </summary> 
    [Serializable]
    public class SearchCarNumReturnJSon
    {
        /// <summary>
        /// 入场记录标示
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string checkinId = "";
        /// <summary>
        /// 车牌号码
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string carNumber = "";
        /// <summary>
        /// 车辆类型Id
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string carTypeId = "";
        /// <summary>
        /// 车辆类型
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string carTypeName = "";
        /// <summary>
        /// 入场时间
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public long checkinTime = 0;
        /// <summary>
        /// 入口名称
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string placeEntry = "";
        /// <summary>
        /// 入场抓拍图片路径
        /// </summary> 
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string photoPath = "";
    }
}
