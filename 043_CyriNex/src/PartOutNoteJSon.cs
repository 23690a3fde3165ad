/*
 * Payment or passage record whose public properties wrap private fields, plus read-only string
 * properties that format times and amounts for display. The time strings convert a stored long
 * through StaticHelper.JavaToCSharpTime and a fixed yyyy-MM-dd HH:mm:ss pattern, and return an
 * empty string when the value is 0. The amount strings render the doubles with two decimals. Under
 * [Serializable], runtime serialization copies the private fields, so the computed strings are
 * never stored and are rebuilt on each read. Setters do no validation.
 */
using Model;
using System;
using CyriNex;
using System.Xml.Serialization;

namespace CyriNex
{
    [Serializable]
    public class PartOutNoteJSon
    {
        /// <summary>
        /// These backing fields hold the real state; the Str properties below are derived from them
        /// and have no fields of their own.
        /// </summary>
        private string m_carNumber = "";
        private string m_carTypeName = "";
        /// <summary>
        /// Times are kept as longs with 0 as the default, and the Str properties treat 0 as no
        /// time.
        /// </summary>
        private long m_checkinTime = 0;
        private long m_checkoutTime = 0;
        private double m_charge = 0;
        /// <summary>
        /// A new record starts with the offline event type and cash payment until a caller sets
        /// them.
        /// </summary>
        private E_EventType m_eventType = E_EventType.offline;
        private double m_amountReceivable = 0;
        private double m_discountAmount = 0;
        private double m_reliefAmount = 0;
        private E_PaymentMethod m_paymentMethod = E_PaymentMethod.cash;
        /// <summary>
        /// Photo data is kept as text, empty by default.
        /// </summary>
        private string m_photoDataIn = "";
        private string m_photoDataOut = "";
        private string m_metterId = "";
        /// <summary>
        /// Backs the _event property; its name differs from the property only by the m_ part.
        /// </summary>
        private string _m_event = "";
        private string m_paymentName = "";
        /// <summary>
        /// 车牌号码
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string carNumber
        {
            get { return m_carNumber; }
            set { m_carNumber = value; }
        }
        /// <summary>
        /// 车辆类型
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string carTypeName
        {
            get { return m_carTypeName; }
            set { m_carTypeName = value; }
        }
        /// <summary>
        /// 入场时间
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public long checkinTime
        {
            // Setting this changes what checkInTimeStr returns on its next read.
            get { return m_checkinTime; }
            set { m_checkinTime = value; }
        }
        /// <summary>
        /// 入场时间
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string checkInTimeStr
        {
            // A checkinTime of 0 yields an empty string without calling the converter; any other
            // value goes through StaticHelper.JavaToCSharpTime and is formatted with hours 0–23,
            // so an afternoon time shows hour 14, not 2.
            get { return checkinTime==0? "":StaticHelper.JavaToCSharpTime(checkinTime).ToString("yyyy-MM-dd HH:mm:ss"); }
        }
        /// <summary>
        /// 出场时间
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public long checkoutTime
        {
            // Setting this changes what checkOutTimeStr returns on its next read.
            get { return m_checkoutTime; }
            set { m_checkoutTime = value; }
        }
        /// <summary>
        /// 出场时间
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string checkOutTimeStr
        {
            get {
                // Same rule as checkInTimeStr: 0 gives an empty string, and any other value is
                // converted and formatted with yyyy-MM-dd HH:mm:ss.
                return checkoutTime == 0 ? "" : StaticHelper.JavaToCSharpTime(checkoutTime).ToString("yyyy-MM-dd HH:mm:ss"); 
            }
        }
        /// <summary>
        /// 收费金额
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public double charge
        {
            get { return m_charge; }
            set { m_charge = value; }
        }
        /// <summary>
        /// 收费金额
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string chargeStr
        {
            // Formats with exactly two decimals and the current culture's decimal separator, so 5
            // becomes 5.00 and 3.456 rounds to 3.46; the text is recomputed on every read.
            get { return charge.ToString("0.00"); }
        }


        /// <summary>
        /// 进出类型（online在线、offline离线）
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public E_EventType eventType
        {
            get { return m_eventType; }
            set { m_eventType = value; }
        }
        /// <summary>
        /// 应收金额
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public double amountReceivable
        {
            get { return m_amountReceivable; }
            set { m_amountReceivable = value; }
        }
        /// <summary>
        /// 应收金额
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]       
        public string amountReceivableStr
        {
            // Same two-decimal rendering as chargeStr, so 20 becomes 20.00.
            get { return this.amountReceivable.ToString("0.00"); }
        }
        /// <summary>
        /// 折扣金额
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public double discountAmount
        {
            get { return m_discountAmount; }
            set { m_discountAmount = value; }
        }
        /// <summary>
        /// 折扣金额
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]        
        public string discountAmountStr
        {
            // Read-only; it changes only when discountAmount is set.
            get { return this.discountAmount.ToString("0.00"); }
        }
        /// <summary>
        /// 减免金额
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public double reliefAmount
        {
            get { return m_reliefAmount; }
            set { m_reliefAmount = value; }
        }
        /// <summary>
        /// 减免金额
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]        
        public string reliefAmountStr
        {
            // Two decimals, so 0.5 shows as 0.50.
            get { return this.reliefAmount.ToString("0.00"); }
        }
        /// <summary>
        /// 付款方式（0现金收费、1微信支付、2支付宝支付）
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public E_PaymentMethod paymentMethod
        {
            get { return m_paymentMethod; }
            set { m_paymentMethod = value; }
        }
        /// <summary>
        /// 入口照片（照片二进制）
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string photoDataIn
        {
            get { return this.m_photoDataIn; }
            set { m_photoDataIn = value; }
        }
        /// <summary>
        /// 出口照片（照片二进制）
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string photoDataOut
        {
            get { return this.m_photoDataOut; }
            set { m_photoDataOut = value; }
        }
        /// <summary>
        /// 读卡器ID
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string metterId
        {
            get { return m_metterId; }
            set { m_metterId = value; }
        }
        /// <summary>
        /// "checkin"入场记录
        /// "charge"收费信息
        /// "checkout"出场记录
        /// "vlicense"车检验证
        /// "mcarmaintain"月卡维护
        /// "mcarcharge" 月租车续费
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string _event
        {
            // Plain pass-through; the setter accepts any text, not only the values listed above.
            get { return _m_event; }
            set { _m_event = value; }
        }
        /// <summary>
        /// 付款方式名称
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string paymentName
        {
            // Stored separately from paymentMethod, so setting one does not update the other.
            get { return m_paymentName; }
            set { m_paymentName = value; }
        }
    }
}
