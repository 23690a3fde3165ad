/*
 * Holds the settings for a single device, mostly as strings, plus two display colours that default
 * to Green, two wait-time ints and a long server time. The only logic is lstProvince, which
 * rebuilds a string array from province on every read.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
using Model;

namespace CyriNex
{
    /// <summary>
    /// 系统设置回调数据  单个设备
    /// </summary>
    [Serializable]
    public class DownloadSettingInfoJSon
    {
        /// <summary>
        /// 省份列表
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string[] lstProvince
        {
            // Read-only and recomputed on each access, so changing the returned array never
            // changes province.
            get
            {
                // Equals is called on province itself. It starts as "", but if it is set to null
                // this call throws NullReferenceException.
                if(province.Equals(""))
                {
                    // An empty province gives null, not an empty array, so callers must check for
                    // null.
                    return null;
                }
                else
                {
                    // Every '[' and ']' is removed wherever it appears, then the text is split on
                    // commas. For example, "[A, B ,C]" becomes "A, B ,C" and then {"A", " B ",
                    // "C"}. Quote characters are not stripped, and "[]" yields a one-element array
                    // holding "".
                    string[] result = province.Replace("[", "").Replace("]", "").Split(',');
                    // Trims each piece in place, so the example above ends as {"A", "B", "C"}.
                    for (int i = 0; i < result.Length; i++)
                    {
                        result[i] = result[i].Trim();
                    }

                    // Returns a new array; province keeps its original bracketed text.
                    return result;
                }
                
           }
        }

        /// <summary>
        /// 消费优惠
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string consDiscount = "";

        /// <summary>
        /// 是否打印回执单
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string pringReceipts = "";

        /// <summary>
        /// 定时轮班
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string shift = "";

        /// <summary>
        /// 放行方式
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string pass = "";

        /// <summary>
        /// 人工放行
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string manualProcess = "";

        /// <summary>
        /// 是否启用一车多位
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string chargeOpen = "";

        /// <summary>
        /// 剩余车位是否显示在LED屏上
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string showParkingLot = "";

        /// <summary>
        /// LED屏时间间隔
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string ledTimeInterval=""; 

        /// <summary>
        /// 省份
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string province = "";

        /// <summary>
        /// 默认省份
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string defaultPlate = "";

        /// <summary>
        /// 币种
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string customCurrency = "";

        /// <summary>
        /// 货币代码
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string countryCode = "";

        /// <summary>
        /// 微信收费项
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string displayContentIn = "";

        /// <summary>
        /// 收费项内容
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string displayContentOut = "";

        /// <summary>
        /// 微信支付
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string weChatPay = "";

        /// <summary>
        /// 语音省份
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string vioceProvince = "";

        /// <summary>
        /// 语音号牌
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string vioceCarNumber = "";

        /// <summary>
        /// 第一行显示颜色
        /// </summary>
         [XmlIgnore]
         [Browsable(false)]
        [DataMember(IsRequired = false)]
        public E_ViewColor firstLineColor = E_ViewColor.Green;

        /// <summary>
        /// 第二行显示颜色
        /// </summary>
         [XmlIgnore]
         [Browsable(false)]
        [DataMember(IsRequired = false)]
        public E_ViewColor secondLineColor = E_ViewColor.Green;

        /// <summary>
        /// 语言
        /// </summary>
         [XmlIgnore]
         [Browsable(false)]
        [DataMember(IsRequired = false)]
         public string language = "";

        /// <summary>
        /// Wait time as an int. No unit is given here, and it is zero by default.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public int oneChanWaitTime = 0;

        /// <summary>
        /// A second wait time, in the same int form and with the same zero default as
        /// oneChanWaitTime.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public int normalModelWaitTime = 0;

        /// <summary>
        /// Server time as a long, zero until set. Its unit is not defined here.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public long serverTime = 0;
    }
}
