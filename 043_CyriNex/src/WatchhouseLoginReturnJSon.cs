/*
 * Holds the shift information returned with a successful login. The field starts as an empty
 * ChangeShiftJSon rather than null.
 */
using System;
using System.Xml.Serialization;

namespace CyriNex
{
    /// <summary>
    /// 登录成功时服务器返回的当班信息
    /// </summary>
    [Serializable]
    public class WatchhouseLoginReturnJSon
    {
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public ChangeShiftJSon shiftsInfo = new ChangeShiftJSon();
    }
}
