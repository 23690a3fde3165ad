/*
 * Carries the same four car-type fields as CarTypeJSon plus an opType string, so one message both
 * names the operation and describes the car type it acts on.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CyriNex
{
    /// <summary>
    /// 车辆类型修改JSon类
    /// </summary>
    [Serializable]
    public class CarTypeManageJSon
    {
        /// <summary>
        /// Free-text operation selector, empty by default. Its value is not checked against any
        /// fixed set here.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public  string opType = "";


        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public  string carTypeName = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public  string carTypeId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public  int carType = 0;


        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public int flag = 0;

    }

}
