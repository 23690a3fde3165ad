/*
 * Declares field-only data shapes used when a vehicle leaves: confirming an exit with its amounts
 * and an optional ticket record, cancelling that confirmation, switching a car's type and reading
 * the result, releasing a car in free time and reading that result, a view summary, and opening
 * the gate for a temporary car. No class has methods, so callers fill and read the public fields
 * directly. Every field carries XmlIgnore, so XmlSerializer writes none of them, and
 * Browsable(false), so property grids hide them. Strings start empty and numbers at zero, and the
 * only nested object, ticketRecord, starts null.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;
using Model;

namespace CyriNex
{
    /// <summary>
    /// PC端返回的确认离场Model
    /// </summary>
    [Serializable]
    public class CarOutPartSureInfoJSon
    {
        /// <summary>
        /// Plate text of the leaving car. It defaults to the empty string, so a check for a missing
        /// plate must test for empty, not null.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string carNumber = "";

        /// <summary>
        /// 车辆类型编号
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string carTypeId = "";

        /// <summary>
        /// PartOutCannelJSon, ChangeCarTypeJSon, FreeTimeJSon and CheckouFreeJSon also declare a
        /// string field with this name, so one value can be carried across these messages
        /// unchanged.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string parkingMeterId = "";

        /// <summary>
        /// Entry time stored as a long, not a DateTime. This class fixes no unit or epoch, so the
        /// code that writes it and the code that reads it must use the same one.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public long checkinTime;

        /// <summary>
        /// Exit time, in the same long form as checkinTime. It is zero until assigned.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public long checkoutTime;

        /// <summary>
        /// Another long timestamp next to checkinTime. It has no initializer, so it is zero until
        /// assigned.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public long lastCheckinTime;

        /// <summary>
        /// Amount payable, stored as a double. A double cannot hold most decimal fractions exactly
        /// (for example, 0.1 + 0.2 gives 0.30000000000000004), so sums and equality tests on
        /// amounts need rounding.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public double receivableAmount = 0.00;

        /// <summary>
        /// Kept separate from amountDiscount below. This class computes nothing between the two, so
        /// the code that fills them decides what each one means.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public double discountAmount = 0.00;

        /// <summary>
        /// No field here is derived from another. For example, receiveAmount is not computed as
        /// receivableAmount minus a discount; every amount must be set explicitly.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public double amountDiscount = 0.00;

        /// <summary>
        /// 实收金额
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public double receiveAmount = 0.00;

        /// <summary>
        /// Defaults to false. It is not tied to whether either discount amount is non-zero.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public bool isDiscount = false;

        /// <summary>
        /// Fees already paid, as a double here. ChangeCarTypeReturnJSon declares a field with the
        /// same name as a string, so values cannot be assigned between the two without conversion.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public double haveFees = 0.00;

        /// <summary>
        /// Device address as plain text. It is neither parsed nor validated, so an empty string is
        /// accepted.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string devIp = "";

        /// <summary>
        /// Channel identifier text. ChangeCarTypeJSon, FreeTimeJSon and CheckouFreeJSon carry the
        /// same field.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string channelId = "";

        /// <summary>
        /// Optional nested ticket record that starts null, so readers must check for null before
        /// touching its fields. A new TicketRecordJSon() has all three strings empty.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public TicketRecordJSon ticketRecord = null;
    }

    /// <summary>
    /// 优惠
    /// </summary>
    [Serializable]
    public class TicketRecordJSon
    {
        /// <summary>
        /// Shop identifier as text, the same kind of value DiscountInfoJSon keeps in its shopId.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string shopId = "";

        /// <summary>
        /// Ticket number text, empty by default.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string ticketNumber = "";

        /// <summary>
        /// Discount strategy identifier, kept as a plain string.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string discountStrategyId = "";
    }

    /// <summary>
    /// 取消确认离场
    /// </summary>
    [Serializable]
    public class PartOutCannelJSon
    {
        /// <summary>
        /// The only field of the cancel message. It names the confirmation to cancel, using the
        /// same field as CarOutPartSureInfoJSon.parkingMeterId.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string parkingMeterId = "";
    }

    /// <summary>
    /// 切换车辆类型   要传过去的JSon
    /// </summary>
    [Serializable]
    public class ChangeCarTypeJSon
    {
        /// <summary>
        /// ChangeCarTypeReturnJSon shares parkingMeterId, carNumber and carTypeId with this class,
        /// so those values can be matched directly.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string channelId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string carNumber = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string devIp = "";

        /// <summary>
        /// Path of a captured picture as text. Nothing here checks that the path exists.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string photoPath = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string parkingMeterId = "";

        /// <summary>
        /// Paired by name with isManual below. No code here keeps the two consistent, so an id can
        /// be set while isManual stays false.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string manualId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public bool isManual = false;

        /// <summary>
        /// The car type id to switch to, the same kind of string as CarTypeJSon.carTypeId.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string carTypeId = "";
    }

    /// <summary>
    /// 切换车辆类型  
    /// </summary>
    [Serializable]
    public class ChangeCarTypeReturnJSon
    {
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string parkingMeterId = "";

        /// <summary>
        /// FreeTimeReturnJSon declares the same field name.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string pavilioIp = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string carNumber = "";

        /// <summary>
        /// Record identifier as text. Of the classes in this file, only this one carries it.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string checkinId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string carTypeId = "";

        /// <summary>
        /// Display name that goes with carTypeId, as in CarTypeJSon.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string carTypeName = "";

        /// <summary>
        /// 记录开始时间
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]      
        public long checkinTime = 0;

        /// <summary>
        /// 记录截止时间
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]           
        public long checkoutTime = 0;

        /// <summary>
        /// 业务类型
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]       
        public string _event = "";

        /// <summary>
        /// 优惠金额
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]       
        public double amountDiscount = 0;

        /// <summary>
        /// 已交金额
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]      
        public double amountReceiveble = 0;

        /// <summary>
        /// 应交金额
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]     
        public double amountReceivable = 0;

        /// <summary>
        /// 出入状态,0进入,1离开
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]     
        public string status = "";

        /// <summary>
        /// 最后一次交费时间
        /// </summary>
         [XmlIgnore]
         [Browsable(false)]
         [DataMember(IsRequired = false)]     
        public long lastTime = 0;

        /// <summary>
        /// 是否交费
        /// </summary>
         [XmlIgnore]
         [Browsable(false)]
         [DataMember(IsRequired = false)]     
        public string haveFees = "";

        /// <summary>
        /// 业务所在IP
        /// </summary>
         [XmlIgnore]
         [Browsable(false)]
         [DataMember(IsRequired = false)]      
        public string devIp = "";
    }

    /// <summary>
    /// 设备免费车辆离场  放行命令
    /// </summary>
    [Serializable]
    public class FreeTimeJSon
    {
        /// <summary>
        /// Its six fields (parkingMeterId, carNumber, carTypeId, photoPath, devIp and channelId)
        /// are also the whole of CheckouFreeJSon.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string carNumber = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string photoPath = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string devIp = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string parkingMeterId = "";

        /// <summary>
        /// An int whose unit is not stated here. It defaults to zero.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public int freeTime = 0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string carTypeId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public bool isManual = false; //是否人工进场
        
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string manualId = ""; //人工进场编号

        /// <summary>
        /// checkinTime and checkoutTime use long, as in CarOutPartSureInfoJSon, and start at zero.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public long checkinTime = 0;

         [XmlIgnore]
         [Browsable(false)]
         [DataMember(IsRequired = false)]
        public long checkoutTime =0;

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string channelId = "";     //通道编号
    }

    /// <summary>
    /// 设备免费车辆离场  
    /// </summary>
    [Serializable]
    public class FreeTimeReturnJSon
    {
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string parkingMeterId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string pavilioIp = "";

        /// <summary>
        /// Reply names differ from the request's: license instead of carNumber, recordinTime and
        /// recordoutTime instead of checkinTime and checkoutTime, and ipAddress instead of devIp.
        /// Values must be mapped field by field.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string license = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string carTypeId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string carTypeName = "";

        /// <summary>
        /// 记录开始时间
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]      
        public long recordinTime = 0;

        /// <summary>
        /// 记录截止时间
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]           
        public long recordoutTime = 0;

        /// <summary>
        /// 优惠金额
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]       
        public double amountDiscount = 0;

        /// <summary>
        /// 已交金额
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]      
        public double amountReceiveble = 0;

        /// <summary>
        /// 应交金额
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]     
        public double amountReceivable = 0;

        /// <summary>
        /// 是否交费，true表示交费，false表示未交费
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]      
        public string state = "";

        /// <summary>
        /// 最后一次交费时间
        /// </summary>
         [XmlIgnore]
         [Browsable(false)]
         [DataMember(IsRequired = false)]     
        public long lastTime = 0;

        /// <summary>
        /// 已交金额
        /// </summary>
         [XmlIgnore]
         [Browsable(false)]
         [DataMember(IsRequired = false)]     
        public double haveFees = 0;

        /// <summary>
        /// 业务所在IP
        /// </summary>
         [XmlIgnore]
         [Browsable(false)]
         [DataMember(IsRequired = false)]      
        public string ipAddress = "";
    }

    /// <summary>
    /// A summary of a plate, an address and a paid amount. All three field names and types also
    /// appear in FreeTimeReturnJSon, so they can be copied across one to one.
    /// </summary>
    [Serializable]
    public class GetViewInfoJSon
    {
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string license = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string ipAddress = "";

        /// <summary>
        /// This is the amountReceiveble spelling, which the return classes use for the amount
        /// already paid. It is not amountReceivable.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public double amountReceiveble = 0;
    }

    /// <summary>
    /// 临时车开闸 JSon model
    /// </summary>
    [Serializable]
    public class CheckouFreeJSon
    {
        /// <summary>
        /// These six fields are a subset of FreeTimeJSon's, without its free time, manual-entry and
        /// time fields.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string parkingMeterId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string carNumber = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string carTypeId = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string photoPath = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string devIp = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string channelId = "";
    }
}
