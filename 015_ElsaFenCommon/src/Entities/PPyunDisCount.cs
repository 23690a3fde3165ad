/*
 * Holds a coupon row of flat ints, strings and DateTimes, named as they stand, with no link to
 * other entities. starttime, endtime and usetime are non-nullable, so an unset usetime reads as
 * DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 云平台优惠券
    /// </summary>
    [Serializable]
    public class PPyunDisCount : BasicInfo
    {
        public virtual string ppgrantserial { get; set; }
        public virtual int pptype { get; set; }
        public virtual int ppvalue { get; set; }
        public virtual DateTime starttime { get; set; }
        public virtual DateTime endtime { get; set; }
        public virtual string ppchargerule { get; set; }
        public virtual int ppstate { get; set; }
        public virtual DateTime usetime { get; set; }
        public virtual string ppparkingserial { get; set; }
        public virtual string ppcarno { get; set; }
        public virtual string ppcartype { get; set; }
    }
}
