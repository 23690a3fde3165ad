/*
 * Persisted charge record for one stay. It holds the linked entry and exit records, the charge
 * time, charging type, payment method, car type, four amounts, the workstation and payment-order
 * fields, and print and offline markers. It also carries working state such as the ticket records
 * and several bool flags.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 停车收费记录
    /// </summary>
    [Serializable]
    public class park_parking_meter : BasicInfo
    {
        public virtual int ParkID { get; set; }
        public virtual int check_in_id { get; set; }
        public virtual int check_out_id { get; set; }
        /// <summary>
        /// Starts as an empty park_recordin, so reading its fields on a new meter does not hit
        /// null; Park_recordout and newpark_recordin start as null.
        /// </summary>
        public virtual park_recordin Park_recordin { get; set; } = new park_recordin();
        public virtual park_recordout Park_recordout { get; set; }
        public virtual DateTime charge_time { get; set; }
        public virtual int charging_type { get; set; }
        public virtual int payment_method { get; set; }
        public virtual int car_type { get; set; }
        public virtual double receivable_amount { get; set; }
        public virtual double discount_amount { get; set; }
        public virtual double relief_amount { get; set; }
        public virtual double receive_amount { get; set; }
        public virtual string WorkStationIP { get; set; }
        public virtual string PPyunGrantserial { get; set; }
        public virtual string OutTradNo { get; set; }
        public virtual string PyunOrder { get; set; }
        public virtual int OrderState { get; set; }
        /// <summary>
        /// Kept as text. Fun.GetInterval accepts this form and uses it only if it parses as a time
        /// earlier than the entry time it is given.
        /// </summary>
        public virtual string FirstCheckinTime { get; set; }
        public virtual int isprint { get; set; }
        public virtual int isoffline { get; set; }
        /// <summary>
        /// Starts as an empty list rather than null, so items can be added without a check.
        /// </summary>
        public virtual List<park_ticket_record> Park_ticket_record { get; set; } = new List<park_ticket_record>();
        public virtual park_recordin newpark_recordin { get; set; }
        /// <summary>
        /// Defaults to true, while the other bool flags default to false.
        /// </summary>
        public virtual bool NeedNowCharge { get; set; } = true;
        public virtual bool HasCharge { get; set; }
        public virtual bool QueryByPersonCancel { get; set; }
        public virtual bool HasResiseCarNO { get; set; }
        public virtual bool IsPersonChange { get; set; }
        public virtual string StayTime { get; set; }
        /// <summary>
        /// Typed view over charging_type; any int converts, with no range check.
        /// </summary>
        public virtual enumChargingType enumChargingType { get { return (enumChargingType)charging_type; } set { charging_type = (int)value; } }
    }
}
