/*
 * Declares seven unrelated classes made only of public fields with literal defaults. None has
 * methods, constructors or a base class, so outside code builds, fills and reads every instance.
 * Many field names, such as msgType, pavilioIP, license, carTypeId and carTypeName, recur across
 * the classes. Each class declares its own copy, so changing a field in one class leaves the
 * others alone. Every field carries the same three attributes: XmlIgnore keeps it out of
 * XmlSerializer output, Browsable(false) hides it from designer property lists, and
 * DataMember(IsRequired = false) marks it optional for data contract handling.
 */
using System;

using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Model;

namespace CyriNex
{
    #region CarInfoJSon
    /// <summary>
    /// Holds both an in time and an out time plus event details. An instance made with new starts
    /// with empty strings, zero times and eventType set to E_EventType.失效, so an unset field reads
    /// the same as one deliberately set to that default.
    /// </summary>
    [Serializable]
    public class CarInfoJSon
    {
        /// <summary>
        /// recordinTime and recordoutTime are plain long counts with 0 as the unset value. Nothing
        /// here fixes a unit or epoch, so code that fills and reads them must agree on one. A
        /// difference such as recordoutTime minus recordinTime only means something when both have
        /// been set, since an unset in time of 0 turns it into the whole out value.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public long recordinTime = 0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public long recordoutTime = 0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String msgType = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String pavilioIP = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String msgInfo = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String license = "";

        /// <summary>
        /// Defaults to the 失效 member of E_EventType from the Model namespace. Code reading a
        /// freshly built instance sees that member until something assigns another.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public E_EventType eventType = E_EventType.失效;

        /// <summary>
        /// event is a reserved C# keyword, so a field cannot carry that bare name without the @
        /// prefix. The member is therefore _event, and that exact name, underscore included, is
        /// what reflection and name-based serializers see.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String _event = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String carUser = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String carTypeId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String carTypeName = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String pavilioName = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String areaName = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String state = "";
    }
    #endregion

    #region WarningJSon
    /// <summary>
    /// Matches CarInfoJSon minus recordoutTime and _event, and adds ipAddress next to pavilioIP.
    /// The two classes share no base type, so a field meant to appear in both has to be declared in
    /// each by hand.
    /// </summary>
    [Serializable]
    public class WarningJSon
    {
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public long recordinTime = 0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String msgType = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String pavilioIP = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String msgInfo = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String license = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public E_EventType eventType = E_EventType.失效;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String carUser = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String carTypeId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String carTypeName = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String pavilioName = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String areaName = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String state = "";

        /// <summary>
        /// ipAddress and pavilioIP are two independent strings, both starting empty. Nothing here
        /// keeps them equal or checks their format.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String ipAddress = "";
    }
    #endregion

    #region DirectJSon
    /// <summary>
    /// Every field is a string, with no time, amount or event fields. The record is identified by
    /// recordinId as text rather than by a numeric recordinTime, and a photoPath is carried
    /// alongside.
    /// </summary>
    [Serializable]
    public class DirectJSon
    {
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String carTypeId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String carTypeName = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String msgType = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String pavilioIP = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String license = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String ipAddress = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String photoPath = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String pavilioName = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String areaName = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String recordinId = "";
    }
    #endregion

    #region FixCarChargeJSon
    /// <summary>
    /// 过车费请求JSon数据结构
    /// </summary>
    [Serializable]
    public class FixCarChargeJSon
    {
        /// <summary>
        /// The times are long while parkingTime further down is a string. The class computes
        /// neither from the other, so whatever fills the instance has to derive and format any
        /// duration itself.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public long recordinTime = 0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public long recordoutTime = 0;

        /// <summary>
        /// Amounts are stored as double, which is binary floating point, so a value such as 0.1 is
        /// held only approximately. Totals built by adding many such values can drift in their last
        /// digits.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public double amountReceivable = 0;

        /// <summary>
        /// payMethod, isFree and isReplacement are short codes, not bools like discount, manual and
        /// dialog, so they can carry more than two states. All three start at 0.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public short payMethod = 0;

        /// <summary>
        /// discount, manual and dialog default to false. A reader cannot tell an unset flag from
        /// one explicitly cleared.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public bool discount = false;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public bool manual = false;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public bool dialog = false;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public short isFree = 0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public short isReplacement = 0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String msgType = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String pavilioIP = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String license = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String authorizeId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String carTypeId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String carTypeName = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String state = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String parkingMeterId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String formId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String parkChannelId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String releaseReasonId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String photoPath = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String ipAddress = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String pavilioName = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String areaName = "";

        /// <summary>
        /// operator is a reserved C# keyword, which is why this member is named _operator. That
        /// exact name is what reflection-based code sees.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String _operator = "";

        /// <summary>
        /// parkingTime is text, unlike the long time fields above. Its empty default is the unset
        /// case, and no format is enforced.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String parkingTime = "";
        
    }
    #endregion

    #region TempCarChargeJSon
    /// <summary>
    /// Adds amountDiscount, lastTime and haveFees to the charge fields. It has no inheritance link
    /// to FixCarChargeJSon, so shared fields such as payMethod, authorizeId and parkingMeterId are
    /// separate declarations that can change independently.
    /// </summary>
    [Serializable]
    public class TempCarChargeJSon
    {
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public long recordinTime = 0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public long recordoutTime = 0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public double amountDiscount = 0;

        /// <summary>
        /// amountReceiveble and amountReceivable are two separate doubles. Each is written under
        /// its own member name, and assigning one leaves the other untouched. For example, setting
        /// amountReceiveble to 5.0 still leaves amountReceivable at 0 for any reader of that field.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public double amountReceiveble = 0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public double amountReceivable = 0;

        /// <summary>
        /// lastTime is another long defaulting to 0, with no unit fixed in this class, just like
        /// recordinTime and recordoutTime.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public long lastTime = 0;

        /// <summary>
        /// haveFees is a double starting at 0, with the same approximate storage as the other
        /// amounts.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public double haveFees = 0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public short payMethod = 0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public bool discount = false;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public short isFree = 0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public short isReplacement = 0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public bool manual = false;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public bool dialog = false;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String parkChannelId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String msgType = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String pavilioIP = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String license = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String carTypeId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String carTypeName = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String authorizeId = "";

        /// <summary>
        /// This class's own _event, independent of the field of that name in CarInfoJSon and
        /// OverTimeChargeJSon.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String _event = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String state = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String parkingMeterId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String releaseReasonId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String photoPath = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String ipAddress = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String pavilioName = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String areaName = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String _operator = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String parkingTime = "";
    }
    #endregion

    #region CheckJSon
    /// <summary>
    /// Carries eventType, uuid and a network endpoint as ipAddress plus port, alongside the
    /// discount and manual bools. It has no amount fields, unlike the charge classes.
    /// </summary>
    [Serializable]
    public class CheckJSon
    {
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public long recordinTime = 0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public bool discount = false;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public bool manual = false;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String msgType = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String pavilioIP = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String msgInfo = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String license = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public E_EventType eventType = E_EventType.失效;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String parkChannelId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String carUser = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String carTypeId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String carTypeName = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String pavilioName = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String areaName = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String state = "";

        /// <summary>
        /// uuid is plain text that starts empty. No format or uniqueness is enforced here.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String uuid = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String photoPath = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String ipAddress = "";

        /// <summary>
        /// port is UInt32, so it cannot hold a negative value and ranges from 0 to 4294967295. That
        /// is wider than the 0 to 65535 range of a TCP or UDP port, and 0 is the unset default.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public UInt32 port = 0;

        /// <summary>
        /// authorizeId is again a separate string per class. Setting it here has no effect on the
        /// field of that name in FixCarChargeJSon or TempCarChargeJSon.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String authorizeId = "";
    }
    #endregion

    #region OverTimeChargeJSon
    /// <summary>
    /// Repeats the amount and time fields of TempCarChargeJSon, including both amountReceiveble and
    /// amountReceivable. It drops manual, state, authorizeId, releaseReasonId, ipAddress,
    /// pavilioName, areaName, _operator and parkingTime.
    /// </summary>
    [Serializable]
    public class OverTimeChargeJSon
    {
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public long recordinTime = 0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public long recordoutTime = 0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public double amountDiscount = 0;

        /// <summary>
        /// As in TempCarChargeJSon, amountReceiveble and amountReceivable are unlinked doubles that
        /// each start at 0.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public double amountReceiveble = 0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public double amountReceivable = 0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public long lastTime = 0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public double haveFees = 0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public short payMethod = 0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public bool discount = false;

        /// <summary>
        /// isFree and isReplacement are short codes starting at 0, while discount and dialog here
        /// are bools starting at false.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public short isFree = 0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public short isReplacement = 0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public bool dialog = false;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String msgType = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String pavilioIP = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String license = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String carTypeId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String carTypeName = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String _event = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String parkingMeterId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String parkChannelId = "";

        /// <summary>
        /// Like the other strings, photoPath defaults to empty rather than null when the instance
        /// is built with new. Code reading it on an instance nothing has changed can therefore call
        /// string members without hitting a null.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public String photoPath = "";
    }
    #endregion
}
