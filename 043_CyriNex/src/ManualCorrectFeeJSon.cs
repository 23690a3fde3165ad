/*
 * Manual fee correction record holding a car number, manual flag, fee amount, photo path and two
 * device addresses. Every member is a string with an empty default, so this class does no numeric
 * parsing and no checks.
 */
using System;
using System.Xml.Serialization;

namespace CyriNex
{
    [Serializable]
    public class ManualCorrectFeeJSon
    {
        /// <summary>
        /// 手动输入车牌号
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string carNumber = "";

         /// <summary>
         /// A string here, not the bool used by the other manual correction classes, so it holds
         /// and compares as text; an unset value is an empty string.
         /// </summary>
         [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string isManual = "";

        /// <summary>
        /// 手动输入缴费消费金额
        /// </summary>
         [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string parkingFee = "";
        /// <summary>
        /// 出口抓拍图片的路径
        /// </summary>
         [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string photoPath = "";
        /// <summary>
        /// 出口识别设备Ip地址
        /// </summary>
         [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string devIp = "";
        /// <summary>
        /// 进口收费机（输入预计停车费的收费机）
        /// </summary>
         [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string pavilioIp = "";
    }
}
