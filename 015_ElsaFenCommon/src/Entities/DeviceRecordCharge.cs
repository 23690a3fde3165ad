/*
 * Holds one charge record tied to a device: device ids and IPs, car type, charge time, three
 * decimal amounts, the VZ-prefixed plate, IP, time and uid fields, and the linked in/out record.
 * The three amounts are stored independently; nothing here derives one from the others.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 设备脱机收费记录
    /// </summary>
    [Serializable]
    public class DeviceRecordCharge : BasicInfo
    {
        public virtual int DeviceID { get; set; }
        public virtual string DeviceIP { get; set; }
        public virtual int DeviceChargeID { get; set; }
        public virtual int DeviceInID { get; set; }
        public virtual int DeviceOutID { get; set; }
        public virtual int InSrcID { get; set; }
        public virtual string InIP { get; set; }
        public virtual int CarTypeID { get; set; }
        public virtual DateTime ChargeTime { get; set; }
        public virtual decimal ReceivableAmount { get; set; }
        public virtual decimal DiscountAmount { get; set; }
        public virtual decimal ActualAmount { get; set; }
        public virtual string VZCarNumber { get; set; }
        public virtual string VZIP { get; set; }
        public virtual DateTime VZInOrOutTime { get; set; }
        public virtual string VZUid { get; set; }
        /// <summary>
        /// Starts as a fresh DeviceRecordInOut, so a newly constructed charge record has no null
        /// in/out record unless null is assigned.
        /// </summary>
        public virtual DeviceRecordInOut DeviceRecordInOut { get; set; } = new DeviceRecordInOut();
    }
}
