/*
 * Holds a car type's name, string id, numeric type and flag, all as public fields that
 * XmlSerializer and property grids skip.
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
    public class CarTypeJSon
    {
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public  string carTypeName = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string carTypeId = "";

        /// <summary>
        /// Numeric code kept apart from the string carTypeId. It is zero unless set.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public int carType = 0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public int flag = 0;

    }

}
