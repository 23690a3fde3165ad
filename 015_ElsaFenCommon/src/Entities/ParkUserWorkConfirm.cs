/*
 * Holds a double confirm_money, the confirming user's integer id, an operation time and a remark;
 * it has no reference back to ParkUserWork.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 交班财务确认
    /// </summary>
    [Serializable]
    public class ParkUserWorkConfirm : BasicInfo
    {
        public virtual double confirm_money { get; set; }
        public virtual int confirm_userid { get; set; }
        public virtual DateTime opttime { get; set; }
        public virtual string remark { get; set; }
    }
}
