/*
 * Holds a temporary-vehicle charging rule for a park and car type. It covers ChargeModel and
 * NightChargeModel with Daytime and Nighttime, free minutes, MaxFeePerDay and the rolling,
 * natural-day and FixCarLong settings, the MRT fields and a Status, plus separate day and night
 * lists of ParkTempChargingStandardEx periods. GetFormattedString condenses the headline values
 * into one line of text.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 临时车收费标准
    /// </summary>
    [Serializable]
    public class ParkTempChargingStandard : BasicInfo
    {
        public virtual string Name { get; set; }
        public virtual park Park { get; set; }
        public virtual park_car_type ParkCarType { get; set; }
        public virtual int ChargeModel { get; set; }
        public virtual int NightChargeModel { get; set; }
        public virtual DateTime Daytime { get; set; }
        public virtual DateTime Nighttime { get; set; }
        public virtual int DayOrNight { get; set; }
        public virtual int FreeMinutes { get; set; }
        public virtual int CysFreeMinutes { get; set; }
        public virtual double RollingChargeLimit { get; set; }
        public virtual double MaxFeePerDay { get; set; }
        public virtual int NaturalDays { get; set; }
        public virtual int BestraddleTime { get; set; }
        public virtual int IncludingFlag { get; set; }
        public virtual int ScrollingBillingFlag { get; set; }
        public virtual int daymaxvalueflag { get; set; }
        public virtual int FixCarLong { get; set; }
        public virtual int FixCarLongDay { get; set; }
        public virtual double FixCardLongCharge { get; set; }
        public virtual double MRTFineMoney { get; set; }
        public virtual string MRTHour { get; set; }
        public virtual int MRTLotFlag { get; set; }
        public virtual int Status { get; set; }
        /// <summary>
        /// This list is null until assigned, while the night list below starts empty, so code
        /// reading both lists must handle that difference.
        /// </summary>
        public virtual IList<ParkTempChargingStandardEx> LstParkTempChargingStandardEx { get; set; }
        public virtual IList<ParkTempChargingStandardEx> LstParkTempChargingStandardExNight { get; set; } = new List<ParkTempChargingStandardEx>();
        /// <summary>
        /// 收费标准摘要，用于提示信息
        /// </summary>
        public virtual string GetFormattedString()
        {
            // Counts only the day list, giving 0 when it is null. For example, Name "A", models 1
            // and 2, 15 free minutes, a MaxFeePerDay of 20 and three periods give
            // "A:ChargeModel=1,NightChargeModel=2,FreeMinutes=15,MaxFeePerDay=20,Periods=3".
            // MaxFeePerDay is formatted by the current culture, and a null Name prints as empty.
            return string.Format("{0}:ChargeModel={1},NightChargeModel={2},FreeMinutes={3},MaxFeePerDay={4},Periods={5}", Name, ChargeModel, NightChargeModel, FreeMinutes, MaxFeePerDay, LstParkTempChargingStandardEx == null ? 0 : LstParkTempChargingStandardEx.Count);
        }
    }
}
