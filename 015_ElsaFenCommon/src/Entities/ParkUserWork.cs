/*
 * Holds a summary for one user: amounts as doubles, the freeout_car_num and open_by_hand_num
 * counts, and links to confirmations and a work record.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 交接班
    /// </summary>
    [Serializable]
    public class ParkUserWork : BasicInfo
    {
        public virtual int UserID { get; set; }
        public virtual string UserName { get; set; }
        public virtual double advance_amount { get; set; }
        public virtual double turnover { get; set; }
        public virtual double total_amount { get; set; }
        public virtual double actual_amount { get; set; }
        public virtual int freeout_car_num { get; set; }
        public virtual int open_by_hand_num { get; set; }
        /// <summary>
        /// The work record appears twice, as userWorkRecordID and as the ParkUserWorkRecord
        /// reference, and confirmations appear both as a list and as a single ParkUserWorkConfirm;
        /// this class keeps none of these pairs in step.
        /// </summary>
        public virtual int userWorkRecordID { get; set; }
        public virtual IList<ParkUserWorkConfirm> ListParkUserWorkConfirm { get; set; }
        public virtual ParkUserWorkConfirm ParkUserWorkConfirm { get; set; }
        public virtual ParkUserWorkRecord ParkUserWorkRecord { get; set; }
    }
}
