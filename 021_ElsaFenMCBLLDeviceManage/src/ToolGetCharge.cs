/*
 * Works out the parking fee for one stay at exit. It takes the matching pricing standard for the
 * lot, or for the lane's area, and fills in the amount fields of the meter object. GetChargeInfo
 * is the entry point: it settles the card type and start time, calls ChargingStandardSetFlag to
 * load a standard into the static fields Info or areaTempChargingStandard, then prices the stay
 * through GetCharge1, GetCharge2 and GetCharge3. Those dispatch to GetMoney or GetMoneyByarea,
 * which bill free minutes, whole days, long-stay blocks and day/night pieces, collect the parts in
 * a Hashtable and add them up. With rolling billing on, per-car records reached through idalCarno
 * limit what one period may cost, and GetMoneyEx or AreaGetMoneyEx price the parts on each side of
 * a period end. All state is static, so whatever standard one call loads is the one every later
 * pricing call reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using ElsaFen.Common.Entities;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.BLL.ChargingStandard;

using Framework.Utility;
using Framework.DBAccess;
using ElsaFen.MC.BLL.DeviceRecord;
using Framework.ModelBase;
using ElsaFen.MC.BLL.HR;
using ElsaFen.MC.BLL.IssueManage;

namespace ElsaFen.MC.BLL.DeviceManage
{
    /// <summary>
    /// Static holder of the pricing logic with no instance state. Every pricing method reads the
    /// standards cached in the static fields below. ChargingStandardSetFlag, or any caller that
    /// sets those fields, therefore has to run before GetCharge1, GetCharge2 or GetCharge3 for the
    /// result to match the car being priced.
    /// </summary>
    public class ToolGetCharge
    {
        /// <summary>
        /// Park-level temporary-parking standard for the card type being priced.
        /// ChargingStandardSetFlag replaces it through Env.bizChargeStand on each non-overtime call
        /// when no area standard is found. GetMoney, GetMoneyEx, GetMoneyByDay, GetMoneyByNight and
        /// UpdateYiSF all read it. Being static, it is shared by every caller of the class and
        /// keeps the last loaded value until the next lookup.
        /// </summary>
        public static ParkTempChargingStandard Info = new ParkTempChargingStandard();

        /// <summary>
        /// Area-level standard for the lane's area. Whenever this is non-null with id above 0,
        /// GetChargeInfo and the GetCharge methods take the area path (GetMoneyByarea and the Area
        /// helpers) instead of Info. ChargingStandardSetFlag may do one of three things: load it,
        /// leave it null when the area has no entry for the card type, or replace it with a new
        /// instance when the lane has no area.
        /// </summary>
        public static AreaTempChargingStandard areaTempChargingStandard = new AreaTempChargingStandard();

        /// <summary>
        /// End time of the current rolling-billing period, written by the rolling branch of
        /// GetMoney or GetMoneyByarea. It keeps its last value until another rolling calculation
        /// runs, and no method in this class reads it back.
        /// </summary>
        public static DateTime BenchmarkTime = default(DateTime);

        /// <summary>
        /// Amount counted toward the current rolling period after the latest rolling calculation.
        /// It is set together with BenchmarkTime, and like it is only written here, for callers to
        /// read.
        /// </summary>
        public static double ToDayMoney = 0;
        #region 计时计费标准
        /// <summary>
        /// 判断是否卡车设置计费标准方法，不包含计时计费标准
        /// </summary>
        /// <param name="ParkID">停车场ID</param>
        /// <param name="CardTypeID">车类ID</param>
        /// <returns>存在计费标准返回true，否则返回false</returns>
        public static bool ChargingStandardSetFlag(int ParkID, int CardTypeID, bool HasCharge, park_channel park_Channel)
        {
            // Decides whether a standard exists for this card type and, as a side effect, loads it
            // into the static fields that the pricing methods read. For a normal charge (HasCharge
            // false) the area standard is tried first and the park standard second. For an
            // overtime charge only the park's overtime table is checked, and the cached standards
            // are left untouched.
            if (!HasCharge)
            {
                // An area id above 0 on the lane selects area pricing. If the area has a standard
                // for this card type the method returns true at once, without reloading Info, so
                // Info keeps whatever an earlier call loaded. If the area lookup returns null,
                // areaTempChargingStandard stays null and the park lookup below decides the
                // result.
                if (park_Channel != null && park_Channel.chareaid != null && park_Channel.chareaid.id > 0)
                {
                    areaTempChargingStandard = Env.areaChargingStandard.GetLogByCardTypeID(park_Channel.chareaid.id, CardTypeID);
                    if (areaTempChargingStandard != null)
                        return true;
                }
                else if (park_Channel == null || park_Channel.chareaid == null || (park_Channel.chareaid != null && park_Channel.chareaid.id < 1))
                    areaTempChargingStandard = new AreaTempChargingStandard();
                // Park standard lookup, reached when there is no usable area or the area has no
                // entry for the card type. A null result means no standard, and GetChargeInfo then
                // sets the receivable amount to 0.
                Info = Env.bizChargeStand.GetLogByCardTypeID(ParkID, CardTypeID);
                if (Info == null)
                    return false;
                else
                    return true;
            }
            else
            {
                // Overtime path: a standard counts as present only when the park has an overtime
                // record, its OverTimeExList is non-null and non-empty, and one entry's
                // ParkCarType id equals CardTypeID.
                ParkOverTimeChargingStandard parkOvertime = Env.bizChargeStandOverTime.GetByParkID(ParkID);
                if (parkOvertime == null || parkOvertime.OverTimeExList == null || parkOvertime.OverTimeExList.Count == 0)
                    return false;
                else
                {
                    // Only the presence of a matching entry matters here. GetChargeOverTime
                    // repeats the same search to read the entry's settings.
                    ParkOverTimeChargingStandardEx parkOverTimeChargingStandardEx = parkOvertime.OverTimeExList.FirstOrDefault(v => v.ParkCarType.id == CardTypeID);
                    if (parkOverTimeChargingStandardEx == null)
                        return false;
                    else
                        return true;

                }

            }
        }
        /// <summary>
        /// 获取超时计费收费
        /// </summary>
        /// <param name="ParkID">停车场ID</param>
        /// <param name="CardTypeID">车类ID</param>
        /// <param name="TimeInPark">进场时间</param>
        /// <param name="TimeOutPark">出场时间</param>
        /// <returns></returns>
        public static double GetChargeOverTime(int ParkID, int CardTypeID, DateTime TimeInPark, DateTime TimeOutPark)
        {
            // Overtime fee. The stay in minutes, rounded up, is cut into UnitTime blocks, with a
            // partial block counted whole, and each block costs Amount. The grace period StatyTime
            // is either removed from the billed minutes or included in them. Example with
            // StatyTime 30, UnitTime 60, Amount 5 and a 155-minute stay: excluding grace, 125
            // minutes make 2 full blocks plus a partial, so 3 blocks and 15.0; including it, 155
            // minutes also make 3 blocks.
            ParkOverTimeChargingStandard parkOvertime = Env.bizChargeStandOverTime.GetByParkID(ParkID);
            if (parkOvertime == null || parkOvertime.OverTimeExList.Count == 0)
                return 0;

            ParkOverTimeChargingStandardEx parkOverTimeChargingStandardEx = parkOvertime.OverTimeExList.FirstOrDefault(v => v.ParkCarType.id == CardTypeID);
            if (parkOverTimeChargingStandardEx == null)
                return 0;

            DateTime dt = ToolGetCharge.GetChargeTime(TimeInPark, TimeOutPark, parkOverTimeChargingStandardEx.StatyTime);//出场缓冲时间计算
            // Minutes of stay are rounded up, so 10:00:00 to 10:15:01 counts as 16 minutes. A stay
            // shorter than StatyTime returns 0 below.
            int minitue = Convert.ToInt32(Math.Ceiling((TimeOutPark - TimeInPark).TotalMinutes));


            // An entry time earlier than the fixed cutoff date in the code is treated as missing
            // and gives no charge. The same cutoff guards GetMoney and each of its variants.
            if (TimeInPark < Convert.ToDateTime("2000-01-01"))
                return 0;
            else if (minitue < parkOverTimeChargingStandardEx.StatyTime)
                return 0;

            int timeCount = 0;
            // A zero block length returns 0 before any of the divisions below could run.
            if (parkOverTimeChargingStandardEx.UnitTime == 0)
            {
                return 0;
            }

            // IncludeStatyTime 0 bills only the minutes after the grace period; any other value
            // bills the whole stay once grace is exceeded. Example with StatyTime 30, UnitTime 60
            // and a 90-minute stay: 60 billed minutes divide evenly into 1 block, while including
            // grace gives 90 minutes and 2 blocks.
            if (parkOverTimeChargingStandardEx.IncludeStatyTime == 0)
            {
                if ((minitue - parkOverTimeChargingStandardEx.StatyTime) % parkOverTimeChargingStandardEx.UnitTime == 0)
                {
                    timeCount = (minitue - parkOverTimeChargingStandardEx.StatyTime) / parkOverTimeChargingStandardEx.UnitTime;
                }
                else
                {
                    timeCount = (minitue - parkOverTimeChargingStandardEx.StatyTime) / parkOverTimeChargingStandardEx.UnitTime + 1;
                }
            }
            else
            {
                if (minitue % parkOverTimeChargingStandardEx.UnitTime == 0)
                {
                    timeCount = minitue / parkOverTimeChargingStandardEx.UnitTime;
                }
                else
                {
                    timeCount = minitue / parkOverTimeChargingStandardEx.UnitTime + 1;
                }
            }

            // A non-positive total, for example from a zero or negative Amount, is clamped to 0.
            double d = timeCount * parkOverTimeChargingStandardEx.Amount;
            if (d <= 0)
                d = 0;
            // Rounds to one decimal by formatting with "#0.0" and parsing the text back in the
            // same culture, so 12.345 becomes 12.3. GetChargeInfo rounds the meter fields the same
            // way.
            return Double.Parse(d.ToString("#0.0"));
        }

        /// <summary>
        /// 获取应收费用
        /// </summary>
        /// <param name="HasCharged">卡是否超时</param>
        /// <param name="ParkID">停车场ID</param>
        /// <param name="meter">收费对象</param>
        /// <param name="cardInfo">卡信息</param>
        /// <param name="park_Channel">通道对象</param>
        /// <param name="needScroll">是否滚动计费</param>
        /// <param name="recharge">补缴金额</param>
        /// <returns></returns>
        public static park_parking_meter GetChargeInfo(bool HasCharged, int ParkID, park_parking_meter meter, ElsaFen.Common.Entities.IssueManage cardInfo, park_channel park_Channel, bool needScroll = false, double recharge = 0)
        {
            //没特殊事件之前车类型
            int CardTypeID = meter.Park_recordout.CarType.id;
            // Billing normally starts at the recorded check-in, and CardTypeID comes from the exit
            // record's car type. The event branches below may switch the type to 1 and move the
            // start time. Events not named there keep both values.
            DateTime dtime = meter.Park_recordin.check_in_time;
            //人事不符(掉卡,无卡离场),截止止时间当进入时间
            if (meter.Park_recordout.enumEventType == Common.Model.Enum.enumEventTypeTC.人员不符)
            {

            }
            else if ((meter.Park_recordout.enumEventType == enumEventTypeTC.过期 && meter.IsPersonChange == false) || (meter.Park_recordout.enumEventType == enumEventTypeTC.初次进场 && meter.IsPersonChange == false))
            {
                // For the 过期 and 初次进场 events with IsPersonChange false, the stay is priced as card
                // type 1. The 人员不符 branch above leaves both the type and the start time unchanged.
                CardTypeID = 1;
                //自动匹配计费
                //计费开始时间计算
                if (meter.Park_recordout.enumEventType == enumEventTypeTC.初次进场)
                {
                }
                else
                {
                    // For 过期 only: time before end_time plus one day is not billed, so the start
                    // moves there when check-in came earlier. Example: end_time on the 10th at
                    // 00:00 and check-in on the 8th move the start to the 11th at 00:00. A
                    // check-in on the 12th is left as it is.
                    if (meter.Park_recordin.check_in_time < cardInfo.end_time.AddDays(1))
                    {
                        dtime = cardInfo.end_time.AddDays(1);
                    }
                }
            }
            // Card types above 4 are also priced as type 1, except when the event is 无卡 or 拒绝放行 or
            // when the type's autoopenflag is non-zero. This runs after the branch above, so a
            // type already set to 1 is unaffected.
            if (CardTypeID > 4 && meter.Park_recordout.enumEventType != Common.Model.Enum.enumEventTypeTC.无卡 && meter.Park_recordout.enumEventType != Common.Model.Enum.enumEventTypeTC.拒绝放行&& meter.Park_recordout.CarType.autoopenflag == 0)
            {
                CardTypeID = 1;
            }

            #region 计算费用
            // amount will hold the price after rolling limits, and receive_amount the price after
            // tickets. Both stay 0 when no charge applies.
            double receive_amount = 0;
            double amount = 0;
            if (HasCharged)
            {
                // Overtime charge: the overtime table alone prices the stay, measured from the
                // possibly moved start time, and the back payment is added on top. No relief or
                // discount applies, so the receivable and receive amounts are equal. The exit
                // event on the meter passed in is rewritten to 超时.
                meter.receivable_amount = GetChargeOverTime(ParkID, CardTypeID, dtime, meter.Park_recordout.check_out_time) + recharge;
                meter.relief_amount = 0;
                meter.discount_amount = 0;
                meter.receive_amount = meter.receivable_amount;
                meter.Park_recordout.enumEventType = enumEventTypeTC.超时;
            }
            else
            {
                // This call must come before GetCharge1, because it loads Info or
                // areaTempChargingStandard, which every pricing method below reads. With no
                // standard for the card type the stay is priced at 0.
                if (ChargingStandardSetFlag(ParkID, CardTypeID, HasCharged, park_Channel) == false)
                {
                    meter.receivable_amount = 0;
                }
                else
                {
                    // List price, before rolling limits and tickets, with the back payment
                    // (recharge) added.
                    meter.receivable_amount = GetCharge1(ParkID, CardTypeID, dtime, meter.Park_recordout.check_out_time, recharge);
                }
                // Relief and discount are only worked out for a positive list price. Otherwise
                // relief, discount and receive are zeroed, and receivable_amount keeps the value
                // it got above.
                if (meter.receivable_amount > 0)
                {
                    // GetCharge1 passed an empty car number, so the rolling branch was skipped.
                    // GetCharge2 passes the plate, so GetMoney or GetMoneyByarea apply the rolling
                    // cap and may create or back up the car's rolling record. For an area
                    // standard, the rolling price is used only when the caller also sets
                    // needScroll.
                    if (areaTempChargingStandard != null && areaTempChargingStandard.id > 0)
                    {
                        if (areaTempChargingStandard.ScrollingBillingFlag == 1 & needScroll)
                        {
                            amount = GetCharge2(ParkID, CardTypeID, meter.Park_recordout.car_number, dtime, meter.Park_recordout.check_out_time, totlemoney: recharge);
                        }
                        else
                            amount = meter.receivable_amount;
                    }
                    else
                    {
                        // For the park standard, Info.ScrollingBillingFlag alone decides, and
                        // needScroll is not consulted.
                        if (Info.ScrollingBillingFlag == 1)
                        {
                            amount = GetCharge2(ParkID, CardTypeID, meter.Park_recordout.car_number, dtime, meter.Park_recordout.check_out_time, totlemoney: recharge);
                        }
                        else
                            amount = meter.receivable_amount;
                    }

                    // Tickets apply only when the system DiscountFlag is 1 and the meter has
                    // ticket records. GetCharge3 prices the stay again from the start time and
                    // passes the plate, so its rolling branch runs whenever the standard enables
                    // rolling, whatever needScroll says.
                    if (EnvironmentInfo.CurrentSystemInfo.DiscountFlag != 1)
                    {
                        receive_amount = amount;
                    }
                    else
                    {
                        if (meter.Park_ticket_record.Count == 0)
                            receive_amount = amount;
                        else
                            receive_amount = GetCharge3(ParkID, CardTypeID, meter.Park_recordout.car_number
                            , dtime, meter.Park_recordout.check_out_time, meter.Park_ticket_record, meter.Park_recordout.car_number, recharge);
                    }

                    // Relief is what rolling removed and discount is what tickets removed.
                    // Example: list price 30, rolled price 20 and price after tickets 15 give
                    // relief 10, discount 5 and receive 15.
                    meter.relief_amount = meter.receivable_amount - amount;
                    meter.discount_amount = amount - receive_amount;



                    // Each field is rounded to one decimal on its own, after the differences are
                    // taken. The rounded parts can therefore differ by a tenth from the rounded
                    // list price.
                    meter.receivable_amount = Double.Parse(meter.receivable_amount.ToString("#0.0"));
                    meter.relief_amount = Double.Parse(meter.relief_amount.ToString("#0.0"));
                    meter.discount_amount = Double.Parse(meter.discount_amount.ToString("#0.0"));
                    meter.receive_amount = Double.Parse(receive_amount.ToString("#0.0"));//应收取的金额

                }
                else
                {
                    // Non-positive list price: the derived fields are reset, and receivable_amount
                    // keeps the value computed above.
                    meter.relief_amount = 0;
                    meter.discount_amount = 0;
                    meter.receive_amount = 0;
                }

            }

            // Classification reads the final amounts. A receivable of 0 is 免费, a receivable fully
            // cancelled by relief is 抵消支付, and anything else is 正常支付. In the overtime path relief
            // is 0, so any positive overtime charge becomes 正常支付.
            if (meter.receivable_amount == 0)
                meter.enumChargingType = Common.Model.Enum.enumChargingType.免费;
            else if (meter.receivable_amount == meter.relief_amount)
                meter.enumChargingType = Common.Model.Enum.enumChargingType.抵消支付;
            else
                meter.enumChargingType = Common.Model.Enum.enumChargingType.正常支付;

            #endregion
            // The same meter instance that came in is filled in and returned.
            return meter;
        }

        /// <summary>
        /// 获取罚款
        /// </summary>
        /// <param name="InTime">进场时间</param>
        /// <param name="OutTime">出场时间</param>
        /// <param name="CurTime">当前时间</param>
        /// <param name="perMoney">每天罚款</param>
        /// <returns>N天的罚款</returns>
        static double GetFineMoney(DateTime InTime, DateTime OutTime, DateTime CurTime, double perMoney)
        {
            // Every whole day between InTime and OutTime is fined at perMoney.
            // fun.CompareCurHourInTimeSpan is then given InTime plus those days, OutTime and
            // CurTime, and when it returns true one more day is added. Example: 2 days and 5 hours
            // at 10 per day give 20, or 30 when the check is true.
            int days = (OutTime - InTime).Days;
            bool bResult = fun.CompareCurHourInTimeSpan(InTime.AddDays(days), OutTime, CurTime);
            double TotalMoney = perMoney * days;
            if (bResult)
                TotalMoney += perMoney;
            return TotalMoney;
        }
        #endregion

        #region 滚动计费API

        /// <summary>
        /// List-price dispatcher: area pricing when an area standard with id above 0 is loaded,
        /// park pricing otherwise. The empty car number keeps the rolling branch of either method
        /// from running, since that branch needs a plate longer than two characters. The back
        /// payment is added inside GetMoneyByarea but outside GetMoney, so both paths include it.
        /// </summary>
        private static double GetCharge1(int ParkID, int CardTypeID, DateTime TimeInPark, DateTime TimeOutPark, double recharge = 0)
        {
            if (areaTempChargingStandard != null && areaTempChargingStandard.id > 0)
                return GetMoneyByarea(ParkID, CardTypeID, TimeInPark, TimeOutPark, "", "", recharge);
            else
                return GetMoney(ParkID, CardTypeID, TimeInPark, TimeOutPark, "") + recharge;
        }

        /// <summary>
        /// Rolling-price dispatcher: it routes like GetCharge1 but passes the plate, so the rolling
        /// cap applies and the car's record may be created or backed up. On the area path the back
        /// payment is added before the rolling cap and so is limited by it. On the park path it is
        /// added after GetMoney returns and is not limited.
        /// </summary>
        private static double GetCharge2(int ParkID, int CardTypeID, string CarNO, DateTime TimeInPark, DateTime TimeOutPark, string areaid = "", double totlemoney = 0)
        {
            if (areaTempChargingStandard != null && areaTempChargingStandard.id > 0)
                return GetMoneyByarea(ParkID, CardTypeID, TimeInPark, TimeOutPark, CarNO, areaid, totlemoney);
            else
                return GetMoney(ParkID, CardTypeID, TimeInPark, TimeOutPark, CarNO) + totlemoney;
        }

        /// <summary>
        /// 优惠券抵扣后的收费
        /// </summary>
        private static double GetCharge3(int ParkID, int CardTypeID, string CarNO, DateTime TimeInPark, DateTime TimeOutPark, List<park_ticket_record> ListCardDiscountInfo, string carno = "", double recharge = 0)
        {
            // Ticket totals are gathered first and then applied in a fixed order: deducted hours
            // move the start later, the stay is priced, the back payment is added, deducted
            // amounts are subtracted, and the percentage factor comes last. Example: a ticket for
            // 5 off and a 20 percent ticket on a price of 40 give (40 - 5) × 0.8 = 28.
            double DeductHours = 0;
            double DeductAmount = 0;
            double Percent = 1;
            double Money = 0;
            foreach (park_ticket_record record in ListCardDiscountInfo)
            {
                // discount_type 0 zeroes the factor, making the result 0. Type 1 adds a fixed
                // deduction and type 2 adds free hours. Type 3 multiplies in (100 - percent) /
                // 100, so two 50 percent tickets leave a factor of 0.25. Any other type value is
                // ignored.
                switch (record.DiscountPolicy.discount_type)
                {
                    case 0:
                        Percent *= 0;
                        break;
                    case 1:
                        // The deductible amount is turned into text and parsed back. Its type only
                        // needs a ToString that Double.Parse accepts in the current culture.
                        DeductAmount += Double.Parse(record.DiscountPolicy.deductible_amount.ToString());
                        break;
                    case 2:
                        DeductHours += record.DiscountPolicy.deductible_hours;
                        break;
                    case 3:
                        Percent *= (100 - record.DiscountPolicy.deductible_percent) / 100d;
                        break;
                }
            }
            // Free hours shift the start. A stay fully covered by them returns 0, so the back
            // payment is not charged in that case either.
            if (DeductHours > 0)
                TimeInPark = TimeInPark.AddHours(DeductHours);
            if (TimeInPark >= TimeOutPark)
                return 0;
            // The plate is passed on, so the rolling branch of GetMoney or GetMoneyByarea runs
            // here too when the standard enables it.
            if (areaTempChargingStandard != null && areaTempChargingStandard.id > 0)
                Money = GetMoneyByarea(ParkID, CardTypeID, TimeInPark, TimeOutPark, carno, "", recharge);
            else
                Money = GetMoney(ParkID, CardTypeID, TimeInPark, TimeOutPark, carno) + recharge;
            Money -= DeductAmount;
            Money *= Percent;
            // Deductions larger than the price clamp the result to 0 rather than letting it go
            // negative.
            if (Money < 0)
                Money = 0;
            return Money;
        }

        /// <summary>
        /// Returns the first rolling record for the plate, optionally narrowed to an area by
        /// comparing areaid as text, or null when none matches. Every lookup in this region reads
        /// FindAll() and filters the result in memory, so the match is whichever record FindAll
        /// returns first.
        /// </summary>
        private static ParkCarNOInfo getInfo(string Carno, string areaid = "")
        {
            if (String.IsNullOrEmpty(areaid))
                return idalCarno.FindAll().FirstOrDefault(v => v.CarNo == Carno);
            else
                return idalCarno.FindAll().FirstOrDefault(v => v.CarNo == Carno && v.areaid.ToString() == areaid);
        }

        /// <summary>
        /// Restores the live ChargeFee and PeriodTime of the plate's record from ChargeFeeBak and
        /// PeriodTimeBak, which UpdateBak filled before a calculation. It returns the record,
        /// updated only when its CarNo is non-empty, or null when no record is found. It also
        /// returns null after an exception, which is logged through WriteException.
        /// </summary>
        private static ParkCarNOInfo UpdateDefault(DateTime Outtime, string CarNO)
        {
            try
            {
                Outtime = Convert.ToDateTime(Outtime.ToString("yyyy-MM-dd HH:mm:ss"));
                ParkCarNOInfo info = idalCarno.FindAll().FirstOrDefault(v => v.CarNo == CarNO);
                if (info != null && info.CarNo != "")
                {
                    info.ChargeFee = info.ChargeFeeBak;
                    info.PeriodTime = info.PeriodTimeBak;
                    idalCarno.Update(info);
                }
                return info;
            }
            catch (Exception ex)
            {
                Framework.Utility.WriteException.Write(ex);
                return null;
            }
        }
        /// <summary>
        /// Moves the live PeriodTime of the plate's record to the given time. Returns the result of
        /// Update when a record exists, and true both when none exists and after a logged
        /// exception.
        /// </summary>
        private static bool UpdateYiSF(double YiSF, DateTime PeriodTime, string CarNO)
        {
            try
            {
                ParkCarNOInfo info = idalCarno.FindAll().FirstOrDefault(v => v.CarNo == CarNO);
                if (info != null)
                {
                    info.PeriodTime = PeriodTime;
                    return idalCarno.Update(info);
                }
            }
            catch (Exception ex)
            {
                Framework.Utility.WriteException.Write(ex);
            }
            return true;
        }

        /// <summary>
        /// Sets the running ChargeFee against the park standard's RollingChargeLimit: the limit
        /// itself when the old fee plus YiSF reaches it, YiSF otherwise. The return value follows
        /// the same rule as the overload above: Update's result when a record exists, true
        /// otherwise.
        /// </summary>
        private static bool UpdateYiSF(double YiSF, string CarNO)
        {
            try
            {
                ParkCarNOInfo info = idalCarno.FindAll().FirstOrDefault(v => v.CarNo == CarNO);
                if (info != null)
                {
                    if (info.ChargeFee + YiSF >= Info.RollingChargeLimit)
                        info.ChargeFee = Info.RollingChargeLimit;
                    else
                        info.ChargeFee = YiSF;

                    return idalCarno.Update(info);
                }
            }
            catch (Exception ex)
            {
                Framework.Utility.WriteException.Write(ex);
            }
            return true;
        }

        /// <summary>
        /// Saves the pre-calculation ChargeFee and PeriodTime into the backup fields and stamps the
        /// exit time. Only a record whose OutTime differs from this exit matches. Repeated
        /// calculations for the same exit, such as GetCharge2 then GetCharge3, therefore keep the
        /// backup from the first one, which UpdateDefault can restore.
        /// </summary>
        private static bool UpdateBak(double YiSFBak, DateTime PeriodTimeBak, DateTime OutTime, string CarNO)
        {
            try
            {

                ParkCarNOInfo info = idalCarno.FindAll().FirstOrDefault(v => v.CarNo == CarNO && v.OutTime != OutTime);
                if (info != null)
                {
                    info.ChargeFeeBak = YiSFBak;
                    info.PeriodTimeBak = PeriodTimeBak;
                    info.OutTime = OutTime;
                    return idalCarno.Update(info);
                }
            }
            catch (Exception ex)
            {
                Framework.Utility.WriteException.Write(ex);
            }
            return true;
        }

        /// <summary>
        /// Creates the rolling record. Returns true when Create returns a non-null result and false
        /// otherwise; an exception is logged and also reported as true.
        /// </summary>
        private static bool InsertCarNO(ParkCarNOInfo info)
        {
            try
            {
                if (idalCarno.Create(info) != null)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                Framework.Utility.WriteException.Write(ex);
                return true;
            }
        }
        #endregion

        #region 多段计时计费计算方法
        /// <summary>
        /// Park-standard price of one stay from InTime to OutTime, using Info. It drops free
        /// minutes and bills whole days at MaxFeePerDay, unless daymaxvalueflag is 1, and long-stay
        /// blocks at FixCardLongCharge. The rest is priced through the day/night split or the
        /// single-schedule models, with parts collected in a Hashtable and summed. With rolling
        /// billing on and a plate given, the result is then limited by the car's rolling record.
        /// </summary>
        private static double GetMoney(int ParkID, int CardTypeID, DateTime InTime, DateTime OutTime, string CarNO)
        {
            double TempMoney = 0;
            double FixedMoney = 0;
            //收费模式,默认为单段收费
            int ChargeModel = 2;
            //计费时间间隔
            double MinUnits = ((double)1 / 10);
            //获取计费时长
            int iMinute = 0;
            int iDay = 0;
            int CurrentHour = 0;
            int CurrentMinute = 0;
            // CurTime, StartTime and EndTime start at the converted current time only as
            // placeholders. CurTime is reset to InTime before any use, and StartTime and EndTime
            // are read only after model 1 sets them.
            DateTime CurTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            DateTime StartTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            DateTime EndTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            double Money = 0;
            double TotalMoney = 0;
            int CurrentPerUnit = 1;
            int TotalMinutes = 0;
            DateTime _OutTime = OutTime;
            // Pricing parts keyed by segment number, or by piece index: 0 to 2 for day/night
            // pieces, and 0 plus 1..n for models 3 and 4. GetAllValue adds them all. Hashtable.Add
            // throws on a repeated key, so the branches that call Add directly rely on each key
            // being added once. InsertValueToHashtable is used where a key accumulates.
            Hashtable ht = new Hashtable();
            // An entry time before the fixed cutoff date is treated as missing and priced at 0.
            if (InTime < Convert.ToDateTime("2000-01-01"))
                return TempMoney;
            // The exit time is nudged by at most a minute through GetChargeTime before the minute
            // count, so leftover seconds near the free-time limit and near whole days are handled
            // consistently.
            OutTime = GetChargeTime(InTime, OutTime, Info.FreeMinutes);//出场缓冲时间计算


            // Minutes are rounded up, so any part of a minute counts. iDay is the number of whole
            // 1440-minute days; for example 3000 minutes is 2 days and 120 minutes.
            iMinute = Convert.ToInt32(Math.Ceiling((OutTime - InTime).TotalMinutes));

            if (iMinute <= 0)
                return 0;
            iDay = iMinute / 1440;
            CurTime = InTime;
            DateTime _InTime = InTime;
            // A stay no longer than FreeMinutes costs nothing. Beyond it, IncludingFlag decides
            // whether the free minutes are billed too.
            if (Info == null)
                return TempMoney;
            else if (iMinute <= Info.FreeMinutes)//免费时长计算
                return TempMoney;
            else
            {
                // IncludingFlag 0 excludes the free minutes: the clock starts after them and whole
                // days are counted on what remains. Example: FreeMinutes 30 and 3000 minutes start
                // the clock 30 minutes later and give iDay 2970 / 1440 = 2. Any other value bills
                // from InTime.
                if (Info.IncludingFlag == 0)
                {
                    CurTime = CurTime.AddMinutes(Convert.ToDouble(Info.FreeMinutes));
                    _InTime = InTime.AddMinutes(Convert.ToDouble(Info.FreeMinutes));
                    iDay = (iMinute - Info.FreeMinutes) / 1440;
                }
                // hasTimeOutDay means the exit window is priced by a fixed amount (model 5).
                // hasMaxValue means a fixed amount was used, which later swaps TotalMoney for
                // FixedMoney in the final sum. hasChargeFixLong means at least one long-stay block
                // was billed.
                bool hasTimeOutDay = false;
                bool hasMaxValue = false;
                bool hasChargeFixLong = false;
                DateTime Dtt, Ddn, _Dtt, _Ddn;

                // Long-stay blocks: each full FixCarLongDay days costs FixCardLongCharge, and
                // those days leave iDay. Example: FixCarLongDay 7, FixCardLongCharge 100 and iDay
                // 16 give di 2, FixedMoney 200, CurTime moved 14 days and iDay 2. _InTime moves by
                // di days and serves only the fixed-amount test below.
                if (Info.FixCarLong == 1 && Info.FixCarLongDay > 0)
                {

                    int di = 0;
                    di = iDay / Info.FixCarLongDay;

                    if (di > 0)
                    {
                        FixedMoney = di * Info.FixCardLongCharge;
                        _InTime = _InTime.AddDays(di);
                        hasChargeFixLong = true;
                    }
                    CurTime = CurTime.AddDays(di * Info.FixCarLongDay);

                    iDay = iDay - di * Info.FixCarLongDay;

                }

                // Unless daymaxvalueflag is 1, the remaining whole days are skipped here and
                // billed at MaxFeePerDay each below, so the models price only the final partial
                // day. With the flag set, CurTime stays where it is and the models price all the
                // remaining time without the daily cap.
                if (Info.daymaxvalueflag != 1)
                    CurTime = CurTime.AddDays(Convert.ToDouble(iDay));//加上天数
                else
                {

                }
                //判断是否收费模式变换时间点
                if (Info.DayOrNight == 1)
                {
                    // Day start (Dtt) and night start (Ddn) are built on CurTime's date, and _Dtt
                    // and _Ddn on the exit date, using only the clock time of Daytime and
                    // Nighttime. The day window is Dtt to Ddn inclusive, so these checks treat
                    // Daytime as earlier in the day than Nighttime.
                    Dtt = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, Info.Daytime.Hour, Info.Daytime.Minute, Info.Daytime.Second);
                    Ddn = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, Info.Nighttime.Hour, Info.Nighttime.Minute, Info.Nighttime.Second);
                    _Dtt = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, Info.Daytime.Hour, Info.Daytime.Minute, Info.Daytime.Second);
                    _Ddn = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, Info.Nighttime.Hour, Info.Nighttime.Minute, Info.Nighttime.Second);
                    // If the exit falls in the day window and the day model is 5, or outside it
                    // and the night model is 5, the stay goes to the fixed-amount branch below.
                    if (OutTime >= _Dtt && OutTime <= _Ddn)
                    {
                        if (Info.ChargeModel == 5)
                            hasTimeOutDay = true;
                    }
                    else
                    {
                        if (Info.NightChargeModel == 5)
                            hasTimeOutDay = true;
                    }

                }

                // Per-day base: MaxFeePerDay for each remaining day, plus the long-stay charge.
                // Example: MaxFeePerDay 50, iDay 2 and FixedMoney 200 give 300. With
                // daymaxvalueflag 1 only the 200 remains.
                if (Info.daymaxvalueflag == 1)
                {
                    TotalMoney = 0 + FixedMoney;
                }
                else
                {
                    TotalMoney = Info.MaxFeePerDay * iDay + FixedMoney;
                }

                // Money holds this base for now. The early return for a once-only entry with
                // UnitTime 0 below returns exactly this amount.
                Money = TotalMoney;

                // Fixed-amount branch. It is taken when the single schedule uses model 5, or when
                // the exit's day/night window uses it, and the exit lies after the start shifted
                // by free minutes and long-stay days. Each entry's PerStand goes under key 0, so a
                // list longer than one entry makes Hashtable.Add throw.
                if ((Info.DayOrNight != 1 && Info.ChargeModel == 5 && OutTime > _InTime) || (hasTimeOutDay && OutTime > _InTime))
                {
                    if (Info.DayOrNight != 1 && Info.ChargeModel == 5)
                    {
                        foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
                        {
                            // hasMaxValue makes the final sum use FixedMoney instead of
                            // TotalMoney, so the MaxFeePerDay × iDay part is not added.
                            hasMaxValue = true;
                            ChargeModel = model.chargetype;
                            TotalMoney = 0;
                            ht.Add(0, model.PerStand);
                        }
                    }
                    else
                    {
                        //根据时间段判断是否固定金额还是按小时计费和按天计费。
                        Dtt = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, Info.Daytime.Hour, Info.Daytime.Minute, Info.Daytime.Second);
                        Ddn = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, Info.Nighttime.Hour, Info.Nighttime.Minute, Info.Nighttime.Second);
                        _Dtt = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, Info.Daytime.Hour, Info.Daytime.Minute, Info.Daytime.Second);
                        _Ddn = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, Info.Nighttime.Hour, Info.Nighttime.Minute, Info.Nighttime.Second);
                        // The exit inside the day window selects the day list, otherwise the night
                        // list, each only when its own model is 5.
                        if (OutTime >= _Dtt && OutTime <= _Ddn)
                        {
                            if (Info.ChargeModel == 5)
                            {
                                foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
                                {
                                    hasMaxValue = true;
                                    ChargeModel = model.chargetype;
                                    TotalMoney = 0;
                                    ht.Add(0, model.PerStand);
                                }



                            }
                        }
                        else
                        {
                            if (Info.NightChargeModel == 5)
                            {
                                foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardExNight)
                                {
                                    hasMaxValue = true;
                                    ChargeModel = model.chargetype;
                                    TotalMoney = 0;
                                    ht.Add(0, model.PerStand);
                                }

                            }
                        }




                    }
                }
                else if (OutTime >= CurTime)
                {
                    // Day/night schedule. The time from CurTime to the exit is cut at day and
                    // night boundaries, and each piece is priced by GetMoneyByDay or
                    // GetMoneyByNight, or by the model-5 fixed amount of the side the exit falls
                    // in. Example with day 08:00 to 20:00: CurTime 18:00 and exit 22:00 on one
                    // date give a day piece 18:00 to 20:00 and a night piece 20:00 to 22:00.
                    if (Info.DayOrNight == 1)
                    {
                        Dtt = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, Info.Daytime.Hour, Info.Daytime.Minute, Info.Daytime.Second);
                        Ddn = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, Info.Nighttime.Hour, Info.Nighttime.Minute, Info.Nighttime.Second);
                        _Dtt = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, Info.Daytime.Hour, Info.Daytime.Minute, Info.Daytime.Second);
                        _Ddn = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, Info.Nighttime.Hour, Info.Nighttime.Minute, Info.Nighttime.Second);
                        // d1 and d2 are midnight of the exit date and of CurTime's date. A
                        // difference of 0 days or less means both ends lie on one calendar date,
                        // which limits the boundaries that can fall between them.
                        DateTime d1 = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, 0, 0, 0);
                        DateTime d2 = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, 0, 0, 0);


                        if ((d1 - d2).Days <= 0)
                        {

                            // CurTime inside the day window on a single date. An exit also in the
                            // day window gives one day piece. An exit after night start gives a
                            // day piece up to _Ddn and a night piece after it.
                            if (CurTime >= Dtt && CurTime <= Ddn)//根据出场时间
                            {
                                if (OutTime >= _Dtt && OutTime <= _Ddn)
                                {
                                    if (Info.ChargeModel == 5)
                                    {
                                        foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
                                        {
                                            hasMaxValue = true;
                                            // When a long-stay block was billed and no time is
                                            // left after it, the fixed amount is skipped.
                                            // hasMaxValue is already set, so the result is the
                                            // long-stay charge alone.
                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                                continue;

                                            ChargeModel = model.chargetype;
                                            TotalMoney = 0;
                                            ht.Add(0, model.PerStand);
                                        }
                                    }
                                    else
                                    {
                                        if (OutTime > CurTime)
                                        {
                                            // Guarded by OutTime > CurTime so an empty span adds
                                            // no part. GetMoneyByDay prices against the park's day
                                            // list.
                                            double ZeroToNightAmount = GetMoneyByDay(CurTime, OutTime);
                                            ht.Add(0, ZeroToNightAmount);
                                        }
                                    }
                                }
                                else
                                {
                                    if (Info.NightChargeModel == 5)
                                    {
                                        foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardExNight)
                                        {
                                            hasMaxValue = true;
                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                                continue;
                                            ChargeModel = model.chargetype;
                                            TotalMoney = 0;
                                            ht.Add(0, model.PerStand);
                                        }
                                    }
                                    else
                                    {
                                        if (OutTime > CurTime)
                                        {
                                            // The day piece ends at tonight's night start, _Ddn,
                                            // which is on CurTime's date here, and the night piece
                                            // runs from there to the exit.
                                            double ZeroToNightAmount = GetMoneyByDay(CurTime, _Ddn);
                                            double NightToZeroAmount = GetMoneyByNight(_Ddn, OutTime);
                                            ht.Add(0, ZeroToNightAmount);
                                            ht.Add(1, NightToZeroAmount);
                                        }

                                    }
                                }
                            }
                            else//根据出场时间
                            {
                                // CurTime before the day start, with the exit after night start on
                                // the same date, gives three pieces: night until Dtt, day until
                                // _Ddn, night until the exit. Example with day 08:00 to 20:00:
                                // 06:00 to 21:00 gives 06 to 08 night, 08 to 20 day and 20 to 21
                                // night.
                                if (CurTime <= Dtt && OutTime >= _Ddn)
                                {
                                    if (Info.NightChargeModel == 5)
                                    {
                                        // hasMaxValue is set here even when the fixed amount is
                                        // then skipped or the night list is empty, so the final
                                        // sum still uses FixedMoney.
                                        hasMaxValue = true;
                                        if ((hasChargeFixLong && OutTime <= CurTime))
                                        {

                                        }
                                        else
                                        {
                                            foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardExNight)
                                            {
                                                TotalMoney = 0;
                                                ChargeModel = model.chargetype;
                                                ht.Add(0, model.PerStand);
                                            }
                                        }


                                    }
                                    else
                                    {
                                        if (OutTime > CurTime)
                                        {
                                            double ZeroToDayAmount = GetMoneyByNight(CurTime, Dtt);
                                            double TodayToNightAmount = GetMoneyByDay(Dtt, _Ddn);
                                            double NightToLastAmount = GetMoneyByNight(_Ddn, OutTime);
                                            ht.Add(0, ZeroToDayAmount);
                                            ht.Add(1, TodayToNightAmount);
                                            ht.Add(2, NightToLastAmount);
                                        }
                                    }
                                }
                                else
                                {
                                    // Remaining single-date cases with CurTime outside the day
                                    // window. An exit inside the day window gives a night piece up
                                    // to _Dtt and a day piece to the exit. An exit also outside it
                                    // gives a single night piece: before the day start, or after
                                    // night start when CurTime was already past it.
                                    if (OutTime >= _Dtt && OutTime <= _Ddn)
                                    {
                                        if (Info.ChargeModel == 5)
                                        {
                                            hasMaxValue = true;
                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                            {

                                            }
                                            else
                                            {
                                                foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
                                                {
                                                    TotalMoney = 0;
                                                    ChargeModel = model.chargetype;
                                                    ht.Add(0, model.PerStand);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (OutTime > CurTime)
                                            {
                                                // Example with day 08:00 to 20:00: 06:00 to 10:00
                                                // gives 06 to 08 priced as night and 08 to 10 priced
                                                // as day.
                                                double ZeroToDayAmount = GetMoneyByNight(CurTime, _Dtt);
                                                double TodayToNightAmount = GetMoneyByDay(_Dtt, OutTime);
                                                ht.Add(0, ZeroToDayAmount);
                                                ht.Add(1, TodayToNightAmount);
                                            }
                                        }

                                    }
                                    else
                                    {
                                        if (Info.NightChargeModel == 5)
                                        {
                                            hasMaxValue = true;
                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                            {

                                            }
                                            else
                                            {
                                                foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardExNight)
                                                {
                                                    TotalMoney = 0;
                                                    ChargeModel = model.chargetype;
                                                    ht.Add(0, model.PerStand);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (OutTime > CurTime)
                                            {
                                                // Both ends in night time on one date, such as 21:00
                                                // to 23:30 or 05:00 to 07:00, give one night piece.
                                                double ZeroToDayAmount = GetMoneyByNight(CurTime, OutTime);
                                                ht.Add(0, ZeroToDayAmount);
                                            }
                                        }

                                    }

                                }
                            }


                        }
                        else
                        {
                            // Exit on a later calendar date than CurTime. Pieces are cut only at
                            // the boundaries on CurTime's date and on the exit date.
                            if (CurTime >= Dtt && CurTime <= Ddn)//根据出场时间
                            {
                                if (OutTime >= _Dtt && OutTime <= _Ddn)
                                {
                                    if (Info.ChargeModel == 5)
                                    {
                                        foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
                                        {
                                            hasMaxValue = true;
                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                                continue;
                                            ChargeModel = model.chargetype;
                                            TotalMoney = 0;
                                            ht.Add(0, model.PerStand);
                                        }



                                    }
                                    else
                                    {
                                        // Example with day 08:00 to 20:00: CurTime 15:00 and exit
                                        // 10:00 the next day give day 15 to 20, night 20:00 to
                                        // 08:00 and day 08 to 10.
                                        if (OutTime > CurTime)
                                        {
                                            double ZeroToNightAmount = GetMoneyByDay(CurTime, Ddn);
                                            double NightToDayAmount = GetMoneyByNight(Ddn, _Dtt);
                                            double ToLateDayAmount = GetMoneyByDay(_Dtt, OutTime);
                                            ht.Add(0, ZeroToNightAmount);
                                            ht.Add(1, NightToDayAmount);
                                            ht.Add(2, ToLateDayAmount);
                                        }
                                    }
                                }
                                else
                                {
                                    if (Info.NightChargeModel == 5)
                                    {
                                        foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardExNight)
                                        {
                                            hasMaxValue = true;
                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                                continue;
                                            ChargeModel = model.chargetype;
                                            TotalMoney = 0;
                                            ht.Add(0, model.PerStand);
                                        }

                                    }
                                    else
                                    {
                                        if (OutTime > CurTime)
                                        {
                                            // A day piece up to tonight's Ddn, then a single night
                                            // piece from there to the exit, for example 15:00 to
                                            // 02:00 the next day.
                                            double ZeroToNightAmount = GetMoneyByDay(CurTime, Ddn);
                                            double NightToDayAmount = GetMoneyByNight(Ddn, OutTime);
                                            ht.Add(0, ZeroToNightAmount);
                                            ht.Add(1, NightToDayAmount);
                                        }

                                    }
                                }
                            }
                            else//根据出场时间
                            {
                                // CurTime before the day start and exit after night start on the
                                // exit date. The day piece runs from Dtt on CurTime's date to _Ddn
                                // on the exit date and is priced as one piece by the day list.
                                if (CurTime <= Dtt && OutTime >= _Ddn)
                                {
                                    if (Info.NightChargeModel == 5)
                                    {
                                        foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardExNight)
                                        {
                                            hasMaxValue = true;
                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                                continue;
                                            ChargeModel = model.chargetype;
                                            TotalMoney = 0;
                                            ht.Add(0, model.PerStand);
                                        }

                                    }
                                    else
                                    {
                                        if (OutTime > CurTime)
                                        {
                                            double ZeroToDayAmount = GetMoneyByNight(CurTime, Dtt);
                                            double TodayToNightAmount = GetMoneyByDay(Dtt, _Ddn);
                                            double NightToLastAmount = GetMoneyByNight(_Ddn, OutTime);
                                            ht.Add(0, ZeroToDayAmount);
                                            ht.Add(1, TodayToNightAmount);
                                            ht.Add(2, NightToLastAmount);
                                        }

                                    }
                                }
                                else
                                {
                                    // Exit in the day window on a later date: a night piece from
                                    // CurTime to _Dtt, then a day piece to the exit.
                                    if (OutTime >= _Dtt && OutTime <= _Ddn)
                                    {
                                        if (Info.ChargeModel == 5)
                                        {
                                            foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
                                            {
                                                hasMaxValue = true;
                                                if ((hasChargeFixLong && OutTime <= CurTime))
                                                    continue;
                                                ChargeModel = model.chargetype;
                                                TotalMoney = 0;
                                                ht.Add(0, model.PerStand);
                                            }
                                        }
                                        else
                                        {
                                            if (OutTime > CurTime)
                                            {
                                                // Example with day 08:00 to 20:00: 22:00 to 09:00
                                                // the next day gives night 22:00 to 08:00 and day
                                                // 08:00 to 09:00.
                                                double ZeroToDayAmount = GetMoneyByNight(CurTime, _Dtt);
                                                double TodayToNightAmount = GetMoneyByDay(_Dtt, OutTime);
                                                ht.Add(0, ZeroToDayAmount);
                                                ht.Add(1, TodayToNightAmount);
                                            }
                                        }

                                    }
                                    else
                                    {
                                        if (Info.NightChargeModel == 5)
                                        {
                                            foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardExNight)
                                            {
                                                hasMaxValue = true;
                                                if ((hasChargeFixLong && OutTime <= CurTime))
                                                    continue;
                                                ChargeModel = model.chargetype;
                                                TotalMoney = 0;
                                                ht.Add(0, model.PerStand);
                                            }
                                        }
                                        else
                                        {
                                            if (OutTime > CurTime)
                                            {
                                                // Exit also outside the day window: one night piece,
                                                // for example 21:00 to 06:00 the next day.
                                                double ZeroToDayAmount = GetMoneyByNight(CurTime, OutTime);
                                                ht.Add(0, ZeroToDayAmount);
                                            }
                                        }
                                    }

                                }
                            }
                        }

                    }
                    else
                    {
                        // Single schedule without a day/night split. Any entry with UnitTime 0 and
                        // PayPerOnce 1 ends pricing here with just the per-day and long-stay base.
                        foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
                        {

                            if (model.UnitTime == 0 && model.PayPerOnce == 1)
                            {
                                return Money;
                            }

                        }
                        // BeforeFlag keeps the previous step's Seq so that entering a new period
                        // can be detected. firstMoney widens only the first period match to
                        // include a window's end. firstMoney1 allows the first-unit charge once
                        // per call in model 1.
                        int BeforeFlag = 0;
                        int CurrentFlag = 0;
                        bool firstMoney = true;
                        bool firstMoney1 = true;
                        // Models 1 and 2 step CurTime forward until it reaches the exit, each step
                        // adding to its segment's running total through InsertValueToHashtable.
                        // The loop only ends if every step moves CurTime, so matched segments need
                        // positive FirstChargeMiniute, UnitTime or UnitTimeAll values.
                        while (OutTime > CurTime && Info.ChargeModel < 3)
                        {
                            CurrentHour = CurTime.Hour;
                            CurrentMinute = CurTime.Minute;
                            //第X时段收费
                            if (Info.ChargeModel == 1)
                            {
                                // Model 1: find the period whose clock window holds CurTime. A
                                // window whose start hour is after its end hour, or whose start
                                // equals its end to the minute, runs past midnight, so S2 moves to
                                // the next day and Q1 to the previous day. Example: 20:00 to 08:00
                                // with CurTime 02:00 on the 5th gives Q1 4th 20:00 and Q2 5th
                                // 08:00, which contain CurTime.
                                ParkTempChargingStandardEx modelEx = null;
                                foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
                                {
                                    // Times are rebuilt by joining the short date and short time
                                    // strings and parsing the result. This relies on the current
                                    // culture's short formats round-tripping through
                                    // DateTime.Parse, and the seconds of the period times are
                                    // dropped.
                                    DateTime S1 = DateTime.Parse(CurTime.ToShortDateString() + " " + model.StartTime.ToShortTimeString());
                                    DateTime S2 = DateTime.Parse(CurTime.ToShortDateString() + " " + model.EndTime.ToShortTimeString());

                                    DateTime Q1 = DateTime.Parse(CurTime.ToShortDateString() + " " + model.StartTime.ToShortTimeString());
                                    DateTime Q2 = DateTime.Parse(CurTime.ToShortDateString() + " " + model.EndTime.ToShortTimeString());
                                    if (model.StartTime.Hour > model.EndTime.Hour || (model.StartTime.Hour == model.EndTime.Hour && model.StartTime.Minute == model.EndTime.Minute))
                                    {
                                        S2 = S2.AddDays(1);
                                        Q1 = S1.AddDays(-1);
                                    }
                                    // On the first match only, a CurTime exactly at a window's end
                                    // also matches; afterwards windows include their start and
                                    // exclude their end. The loop does not stop at a match, so
                                    // when several windows match, the last one in the list wins.
                                    if (firstMoney)
                                    {
                                        if (((CurTime >= S1) && (CurTime < S2)) || ((CurTime > S1) && (CurTime <= S2)) || ((CurTime >= Q1) && (CurTime < Q2)) || ((CurTime > Q1) && (CurTime <= Q2)))
                                        {
                                            firstMoney = false;
                                            modelEx = model;
                                        }
                                    }
                                    else
                                    {
                                        if (((CurTime >= S1) && (CurTime < S2)) || ((CurTime >= Q1) && (CurTime < Q2)))
                                        {
                                            firstMoney = false;
                                            modelEx = model;
                                        }
                                    }

                                }

                                // No period covers CurTime: the method returns 0 outright,
                                // dropping the per-day and long-stay base too.
                                if (modelEx == null)
                                {
                                    return 0;
                                }
                                CurrentFlag = modelEx.Seq;
                                // PayPerOnce 0: the period costs its flat PeriodMoneySum each time
                                // it is entered. CurTime then jumps to the period end, later today
                                // if the end's hour and minute are still ahead, else tomorrow.
                                if (modelEx.PayPerOnce == 0)
                                {
                                    InsertValueToHashtable(ht, modelEx.Seq, modelEx.PeriodMoneySum);
                                    if (modelEx.EndTime.Hour > CurrentHour || (modelEx.EndTime.Hour == CurrentHour && CurrentMinute < modelEx.EndTime.Minute))
                                    {
                                        CurTime = DateTime.Parse(CurTime.ToShortDateString() + " " + modelEx.EndTime.ToShortTimeString());//获取下个区间的时间
                                    }
                                    else
                                    {
                                        // The end has already passed on today's clock, or falls in
                                        // the current minute, so the next boundary is the period
                                        // end tomorrow. Example: window 20:00 to 08:00 with
                                        // CurTime 22:00 jumps to 08:00 the next day.
                                        CurTime = DateTime.Parse(CurTime.AddDays(1).ToShortDateString() + " " + modelEx.EndTime.ToShortTimeString());//获取下个区间的时间
                                    }
                                }
                                else
                                {
                                    // Metered period: the first unit of the first period costs
                                    // FirstChargeMoney for FirstChargeMiniute. Later units add
                                    // PerStand, but the period's running total never exceeds
                                    // PeriodMoneySum. Example: PerStand 2, cap 10 and a total of 9
                                    // give 11, which is set back to 10. At 10 nothing more is
                                    // added, while the clock keeps moving.
                                    if (ht[modelEx.Seq] == null)
                                    {
                                        InsertValueToHashtable(ht, modelEx.Seq, 0);
                                    }
                                    // firstMoney1 is cleared after its first use, so a later move
                                    // into a new period charges per unit only, without a second
                                    // first-unit charge.
                                    if (BeforeFlag != CurrentFlag && firstMoney1)
                                    {
                                        InsertValueToHashtable(ht, modelEx.Seq, modelEx.FirstChargeMoney);
                                        CurTime = CurTime.AddMinutes(modelEx.FirstChargeMiniute);
                                        firstMoney1 = false;
                                    }
                                    else
                                    {
                                        if (Convert.ToDouble(ht[modelEx.Seq]) < modelEx.PeriodMoneySum)
                                        {
                                            InsertValueToHashtable(ht, modelEx.Seq, modelEx.PerStand);
                                            if (Convert.ToDouble(ht[modelEx.Seq]) > modelEx.PeriodMoneySum)
                                            {
                                                InsertValueToHashtable(ht, modelEx.Seq, modelEx.PeriodMoneySum, false);
                                            }
                                        }
                                        // StartTime is the period end, today or tomorrow, and
                                        // EndTime is one unit after CurTime. With BestraddleTime 1
                                        // the step stops at whichever comes first, so a unit never
                                        // runs into the next period; otherwise it always advances
                                        // a full unit. Example: CurTime 07:40, end 08:00, unit 30:
                                        // next step at 08:00 with the flag, 08:10 without.
                                        if (modelEx.EndTime.Hour > CurrentHour || (modelEx.EndTime.Hour == CurrentHour && CurrentMinute < modelEx.EndTime.Minute))
                                        {
                                            StartTime = DateTime.Parse(CurTime.ToShortDateString() + " " + modelEx.EndTime.ToShortTimeString());//获取下个区间的时间
                                        }
                                        else
                                        {
                                            StartTime = DateTime.Parse(CurTime.AddDays(1).ToShortDateString() + " " + modelEx.EndTime.ToShortTimeString());//获取下个区间的时间
                                        }
                                        EndTime = CurTime.AddMinutes(modelEx.UnitTime);
                                        if (Info.BestraddleTime == 1)
                                        {
                                            CurTime = (StartTime < EndTime) ? StartTime : EndTime;
                                        }
                                        else
                                        {
                                            CurTime = CurTime.AddMinutes(modelEx.UnitTime);
                                        }

                                    }


                                }
                            }
                            //分段记时计费

                            else if (Info.ChargeModel == 2)
                            {
                                // Model 2: consecutive segments chosen by Seq, starting at 1. When
                                // no segment has the current number the loop stops, and any time
                                // left after the last segment adds nothing.
                                ParkTempChargingStandardEx modelEx = Info.LstParkTempChargingStandardEx.FirstOrDefault(v => v.Seq == CurrentPerUnit);
                                if (modelEx == null)
                                    break;
                                if (modelEx != null)
                                {
                                    CurrentFlag = modelEx.Seq;
                                    // Flat segment: PeriodMoneySum covers all of UnitTimeAll
                                    // minutes, then pricing moves on to the next segment.
                                    if (modelEx.PayPerOnce == 0)//不叠加计费
                                    {
                                        InsertValueToHashtable(ht, modelEx.Seq, modelEx.PeriodMoneySum);
                                        TotalMinutes = TotalMinutes + modelEx.UnitTimeAll;
                                        CurTime = CurTime.AddMinutes(modelEx.UnitTimeAll);
                                        CurrentPerUnit++;
                                    }
                                    else
                                    {
                                        if (ht[modelEx.Seq] == null)
                                        {
                                            InsertValueToHashtable(ht, modelEx.Seq, 0);
                                        }
                                        // Entering a segment charges FirstChargeMoney for
                                        // FirstChargeMiniute. TotalMinutes counts minutes across
                                        // all segments, and a segment ends once that count reaches
                                        // the sum of UnitTimeAll for Seq 1 through the current
                                        // one. Example: UnitTimeAll 60 then 120: segment 1 ends at
                                        // 60 minutes and segment 2 at 180.
                                        if (BeforeFlag != CurrentFlag)//第一次计费
                                        {
                                            InsertValueToHashtable(ht, modelEx.Seq, modelEx.FirstChargeMoney);
                                            CurTime = CurTime.AddMinutes(modelEx.FirstChargeMiniute);
                                            TotalMinutes = TotalMinutes + modelEx.FirstChargeMiniute;
                                            int UnitTimeAll = getAllTimeBeferSeq(Info, modelEx.Seq);
                                            if (TotalMinutes >= UnitTimeAll)
                                                CurrentPerUnit++;
                                        }
                                        else
                                        {
                                            // Later units of the segment cost PerStand each,
                                            // capped at PeriodMoneySum, with one UnitTime step
                                            // each. The cap stops the money but not the clock.
                                            if (Convert.ToDouble(ht[modelEx.Seq]) < modelEx.PeriodMoneySum)
                                            {
                                                InsertValueToHashtable(ht, modelEx.Seq, modelEx.PerStand);
                                                if (Convert.ToDouble(ht[modelEx.Seq]) > modelEx.PeriodMoneySum)
                                                {
                                                    InsertValueToHashtable(ht, modelEx.Seq, modelEx.PeriodMoneySum, false);
                                                }
                                            }
                                            TotalMinutes = TotalMinutes + modelEx.UnitTime;
                                            CurTime = CurTime.AddMinutes(modelEx.UnitTime);
                                            int UnitTimeAll = getAllTimeBeferSeq(Info, modelEx.Seq);
                                            if (TotalMinutes >= UnitTimeAll)
                                                CurrentPerUnit++;
                                        }


                                    }


                                }
                            }
                            // Remembers this step's segment so the next step can tell whether it
                            // entered a new one.
                            BeforeFlag = CurrentFlag;
                        }
                        // Model 3: FirstChargeMoney covers the first FirstChargeMiniute, and the
                        // rest is cut into UnitTime units at PerStand each. timetype 0 rounds a
                        // partial unit up; other values drop it. Example: first 30 minutes for 5,
                        // unit 60, PerStand 3 and 200 minutes: 170 remain, so 5 + 9 = 14 with
                        // timetype 0, or 5 + 6 = 11 otherwise. Keys 0 and 1..n are added directly,
                        // so only a one-entry list can be priced.
                        if (OutTime > CurTime && Info.ChargeModel == 3)
                        {

                            foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
                            {
                                ChargeModel = model.chargetype;
                                MinUnits = model.minunit;
                                // A remaining time no longer than FirstChargeMiniute costs only
                                // FirstChargeMoney.
                                if (CurTime.AddMinutes(model.FirstChargeMiniute) >= OutTime)
                                {
                                    ht.Add(0, model.FirstChargeMoney);
                                }
                                else
                                {
                                    ht.Add(0, model.FirstChargeMoney);
                                    CurTime = CurTime.AddMinutes(model.FirstChargeMiniute);
                                    // Minutes left after the first period, rounded up, which are
                                    // then split into whole units and leftover minutes.
                                    iMinute = Convert.ToInt32(Math.Ceiling((OutTime - CurTime).TotalMinutes));
                                    int T1 = iMinute / model.UnitTime;
                                    int T2 = iMinute % model.UnitTime;

                                    if (model.timetype == 0)
                                    {
                                        if (T2 > 0)
                                        {
                                            iMinute = model.UnitTime * (T1 + 1);
                                        }
                                    }
                                    else
                                    {
                                        if (T2 > 0)
                                        {
                                            iMinute = model.UnitTime * T1;
                                        }
                                    }
                                    T1 = iMinute / model.UnitTime;
                                    for (int j = 1; j < T1 + 1; j++)
                                    {
                                        ht.Add(j, model.PerStand);
                                    }
                                }
                            }
                        }
                        // Model 4: after the first-unit charge, chargemode 1 reads a tier rule and
                        // chargemode 2 a repeating two-part cycle. The parts go under keys 0, 1
                        // and 2.
                        if (OutTime > CurTime && Info.ChargeModel == 4)
                        {

                            foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
                            {
                                ChargeModel = model.chargetype;
                                MinUnits = model.minunit;
                                if (CurTime.AddMinutes(model.FirstChargeMiniute) >= OutTime)
                                {
                                    ht.Add(0, model.FirstChargeMoney);
                                }
                                else
                                {
                                    ht.Add(0, model.FirstChargeMoney);
                                    CurTime = CurTime.AddMinutes(model.FirstChargeMiniute);
                                    if (model.chargemode == 1)
                                    {
                                        // chargerule holds items separated by '*', each written as
                                        // minutes~money. The last item defines a cycle: each whole
                                        // cycle of its minutes costs its money. Leftover minutes
                                        // cost the first item whose minutes reach them. Example:
                                        // "60~5*120~8*240~12" with 300 minutes left gives one
                                        // cycle for 12 and a 60-minute leftover for 5, so 17 on
                                        // top of the first charge. A leftover that no item reaches
                                        // adds nothing.
                                        List<Datasource> itema = new List<Datasource>();
                                        string hrulestr = model.chargerule;
                                        string[] rulearr = hrulestr.Split('*');
                                        int lastidx = 0;
                                        double lastmony = 0;
                                        foreach (string iterm in rulearr)
                                        {
                                            string[] itemarr = iterm.Split('~');
                                            Datasource ds = new Datasource();
                                            lastidx = ds.time = Convert.ToInt32(itemarr[0]);
                                            lastmony = ds.money = Convert.ToDouble(itemarr[1]);
                                            itema.Add(ds);
                                        }
                                        // Minutes left after the first charge, rounded up. They
                                        // are divided by the last item's minutes, so that value
                                        // must be positive.
                                        int t0 = Convert.ToInt32(Math.Ceiling((OutTime - CurTime).TotalMinutes));
                                        int t11 = t0 / lastidx;
                                        if (t11 > 0)
                                        {
                                            ht.Add(1, t11 * lastmony);
                                        }
                                        // Leftover after whole cycles, from 0 up to one less than
                                        // the cycle length. A leftover of 0 adds nothing.
                                        int t22 = t0 - (t11 * lastidx);
                                        if (t22 > 0)
                                        {
                                            foreach (Datasource ds in itema)
                                            {
                                                if (ds.time >= t22)
                                                {
                                                    ht.Add(2, ds.money);
                                                    break;
                                                }
                                            }

                                        }

                                    }
                                    if (model.chargemode == 2)
                                    {
                                        // chargemode 2: each full totaltime cycle costs
                                        // firsttimeunit + lefttimeunit. A leftover longer than
                                        // firsttime costs a full cycle; a shorter or equal one
                                        // costs firsttimeunit. Example: totaltime 120, firsttime
                                        // 60, prices 3 and 2, with 290 minutes: 2 cycles for 10
                                        // and a 50-minute leftover for 3, 13 in all.
                                        int t0 = Convert.ToInt32(Math.Ceiling((OutTime - CurTime).TotalMinutes));
                                        int totaltime = model.totaltime;
                                        int firsttime = model.firsttime;
                                        int lefttime = model.lefttime;
                                        int t11 = t0 / totaltime;
                                        if (t11 > 0)
                                        {
                                            ht.Add(1, t11 * (model.lefttimeunit + model.firsttimeunit));
                                        }
                                        // Leftover minutes after whole cycles. Zero adds no part;
                                        // otherwise the comparison with firsttime picks the price.
                                        int t22 = t0 % totaltime;
                                        if (t22 > 0 && (t22 - model.firsttime) > 0)
                                        {
                                            ht.Add(2, (model.lefttimeunit + model.firsttimeunit));
                                        }
                                        else
                                        {
                                            if (t22 > 0 && !((t22 - model.firsttime) > 0))
                                            {
                                                ht.Add(2, model.firsttimeunit);
                                            }
                                        }
                                    }


                                }


                            }


                        }
                    }

                }

                // Sum of all parts, covering the final partial day, or the whole remaining stay
                // when whole days were not skipped.
                double ChargeMoney = GetAllValue(ht);
                //限额处理
                if (Info.daymaxvalueflag == 1)
                {

                }
                else
                {
                    // Without daymaxvalueflag, the summed parts are capped at MaxFeePerDay.
                    // Example: cap 50, parts totalling 70 and two whole days give 50 + 2 × 50 =
                    // 150.
                    if ((ChargeMoney) > Info.MaxFeePerDay)
                        ChargeMoney = Info.MaxFeePerDay;
                }

                // When a fixed amount was used, only the long-stay charge is added to it.
                // Otherwise the per-day base, which already includes the long-stay charge, is
                // added.
                if (hasMaxValue)
                    Money = ChargeMoney + FixedMoney;
                else
                    Money = ChargeMoney + TotalMoney;

                // Rolling billing runs only with the park flag set, a plate longer than two
                // characters and a positive price. GetCharge1 passes an empty plate, so only
                // GetCharge2 and GetCharge3 reach this point.
                if (Info.ScrollingBillingFlag == 1 && CarNO.Length > 2 && Money > 0)
                {

                    DateTime PeriodTime = InTime.AddDays(1);
                    double ChargeFee = 0;
                    // First time for this plate: a record is created with ChargeFee 0, the current
                    // price is returned uncapped, and the period end becomes BenchmarkTime.
                    ParkCarNOInfo carinfo = getInfo(CarNO);
                    if (carinfo == null)
                    {
                        carinfo = new ParkCarNOInfo();
                        carinfo.CarNo = CarNO;
                        carinfo.ChargeFee = 0;
                        // With NaturalDays 1, the period ends at the midnight after the exit,
                        // rebuilt from the short date string; otherwise exactly one day after the
                        // exit. Example: an exit on the 3rd at 15:20 gives the 4th at 00:00, or
                        // the 4th at 15:20.
                        carinfo.PeriodTime = Info.NaturalDays == 1 ? Convert.ToDateTime(OutTime.AddDays(1).ToShortDateString() + " 00:00:00") : OutTime.AddDays(1);
                        carinfo.PeriodTimeBak = Info.NaturalDays == 1 ? Convert.ToDateTime(OutTime.AddDays(1).ToShortDateString() + " 00:00:00") : OutTime.AddDays(1);
                        carinfo.ChargeFeeBak = 0;
                        // OutTime is stamped at creation, so a later UpdateBak call with this same
                        // exit time leaves the record alone.
                        carinfo.OutTime = OutTime;
                        InsertCarNO(carinfo);
                        ToDayMoney = Money;
                        BenchmarkTime = carinfo.PeriodTime;
                        return Money;
                    }
                    else
                    {
                        PeriodTime = carinfo.PeriodTime;
                        ChargeFee = carinfo.ChargeFee;
                    }
                    // YiSF starts as the amount already counted in the current period. The three
                    // cases below compare this stay with the stored period end.
                    DateTime PeriodTimeTemp = carinfo.PeriodTime;
                    double YiSF = carinfo.ChargeFee;
                    double PreferentialFee = 0;//优惠金额
                    double FeeTemp = 0;
                    //超过日期变更
                    if (InTime >= PeriodTimeTemp)
                    {
                        // Entry after the stored period ended: a new period starts from this exit,
                        // and the full price counts toward it without a cap.
                        PeriodTimeTemp = Info.NaturalDays == 1 ? Convert.ToDateTime(OutTime.AddDays(1).ToShortDateString() + " 00:00:00") : OutTime.AddDays(1);
                        YiSF = Money;
                    }
                    //超过停车当下日期
                    else if (PeriodTimeTemp >= OutTime)
                    {
                        // Stay entirely before the period end: the price is cut so the period
                        // total stays within RollingChargeLimit. Example: limit 30, already 20,
                        // price 15: the car pays 10 and the total becomes 30. A total already over
                        // the limit makes the price negative, which is clamped to 0 after the
                        // cases.
                        if (YiSF + Money > Info.RollingChargeLimit)
                        {
                            Money = Info.RollingChargeLimit - YiSF;
                            YiSF = Info.RollingChargeLimit;
                        }
                        else
                        {
                            YiSF = YiSF + Money;
                        }

                    }
                    else
                    {
                        bool isFirstDay = false;
                        int Day = 0;
                        // Stay crossing the period end. Day counts periods from the stored end to
                        // the exit: with NaturalDays 1, calendar dates inclusively; otherwise
                        // started 24-hour blocks. Example: end on the 4th at 15:20 and exit on the
                        // 6th at 10:00: NaturalDays gives 6 - 4 + 1 = 3; otherwise 2560 minutes
                        // give 2 blocks.
                        if (Info.NaturalDays == 1)
                        {
                            DateTime c1 = Convert.ToDateTime(OutTime.ToShortDateString() + " 00:00:00");
                            DateTime c2 = Convert.ToDateTime(PeriodTime.ToShortDateString() + " 00:00:00");
                            TimeSpan ts = c1 - c2;
                            Day = ts.Days + 1;
                        }
                        else
                        {
                            TotalMinutes = Convert.ToInt32(Math.Ceiling((OutTime - PeriodTime).TotalMinutes));
                            if (TotalMinutes % 1440 > 0)
                            {
                                Day = TotalMinutes / 1440 + 1;
                            }
                            else
                                Day = TotalMinutes / 1440;
                        }
                        // FeeTemp prices the part up to the period end and PreferentialFee the
                        // part after it, both through GetMoneyEx, which applies free minutes and
                        // whole days again to its own interval. The old part is limited to what
                        // the period still allows, never below 0, and the new part to
                        // RollingChargeLimit per period. Example: limit 30, already 25, parts 12
                        // and 70 over 2 periods give 5 + 60 = 65.
                        if (Info.IncludingFlag == 0)
                            FeeTemp = GetMoneyEx(ParkID, CardTypeID, InTime.AddMinutes(Convert.ToDouble(Info.FreeMinutes)), PeriodTime);
                        else
                            FeeTemp = GetMoneyEx(ParkID, CardTypeID, InTime, PeriodTime);
                        PreferentialFee = GetMoneyEx(ParkID, CardTypeID, PeriodTime, OutTime);
                        if (YiSF + FeeTemp > Info.RollingChargeLimit)
                        {
                            FeeTemp = Info.RollingChargeLimit - YiSF;
                            if (FeeTemp < 0)
                                FeeTemp = 0;
                        }
                        if (PreferentialFee > Info.RollingChargeLimit * Day)
                        {
                            PreferentialFee = Info.RollingChargeLimit * Day;
                        }
                        // The capped sum is used only when it is not above the plain price. YiSF
                        // becomes the amount falling in the new period. Continuing the example
                        // with a plain price of 85: the car pays 65, and 60 counts toward the new
                        // period.
                        if (FeeTemp + PreferentialFee <= Money)
                            Money = PreferentialFee + FeeTemp;
                        else
                        {

                            Money = Money;
                        }
                        YiSF = Money - FeeTemp;
                        if (YiSF < 0)
                            YiSF = 0;
                        // The new period runs from this exit, exactly as in the first case.
                        PeriodTimeTemp = Info.NaturalDays == 1 ? Convert.ToDateTime(OutTime.AddDays(1).ToShortDateString() + " 00:00:00") : OutTime.AddDays(1);


                    }
                    // Results are left in the static fields for the caller, and the record only
                    // gets its backup. UpdateBak stores the values read before this calculation
                    // plus the exit time. The new total and period end are not written to the
                    // record here.
                    BenchmarkTime = PeriodTimeTemp;
                    ToDayMoney = YiSF;
                    UpdateBak(carinfo.ChargeFee, carinfo.PeriodTime, OutTime, CarNO);
                    if (Money < 0)
                        Money = 0;


                }
                // Final clamp that also covers the non-rolling path.
                Money = Money < 0 ? 0 : Money;
            }
            return Money;
        }
        /// <summary>
        /// Area-standard counterpart of GetMoney, reading areaTempChargingStandard and the Area
        /// helpers instead of Info. It adds the back payment on every return, the early ones
        /// included, and before the rolling step, so the rolling cap also limits it. Rolling
        /// records are looked up and created with the given area id.
        /// </summary>
        private static double GetMoneyByarea(int ParkID, int CardTypeID, DateTime InTime, DateTime OutTime, string CarNO, string areaid = "", double recharge = 0)
        {
            double TempMoney = 0;
            double FixedMoney = 0;
            //收费模式,默认为单段收费
            int ChargeModel = 2;
            //计费时间间隔
            double MinUnits = ((double)1 / 10);
            //获取计费时长
            int iMinute = 0;
            int iDay = 0;
            int CurrentHour = 0;
            int CurrentMinute = 0;
            DateTime CurTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            DateTime StartTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            DateTime EndTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            double Money = 0;
            double TotalMoney = 0;
            int CurrentPerUnit = 1;
            int TotalMinutes = 0;
            DateTime _OutTime = OutTime;
            Hashtable ht = new Hashtable();
            // Even the early returns include the back payment, so a missing, free or zero-length
            // stay still charges it.
            if (InTime < Convert.ToDateTime("2000-01-01"))
                return TempMoney + recharge;
            // The area standard's FreeMinutes drive the exit nudge. GetCharge1, GetCharge2 and
            // GetCharge3 call this method only when an area standard with id above 0 is loaded.
            OutTime = GetChargeTime(InTime, OutTime, areaTempChargingStandard.FreeMinutes);//出场缓冲时间计算

            iMinute = Convert.ToInt32(Math.Ceiling((OutTime - InTime).TotalMinutes));

            if (iMinute <= 0)
                return 0 + recharge;
            iDay = iMinute / 1440;
            CurTime = InTime;
            DateTime _InTime = InTime;
            // Also returns only the back payment when the area standard's id is not positive.
            if (areaTempChargingStandard == null || !(areaTempChargingStandard.id > 0))
                return TempMoney + recharge;
            else if (iMinute <= areaTempChargingStandard.FreeMinutes)//免费时长计算
                return TempMoney + recharge;
            else
            {
                // Same free-minute handling as GetMoney: with IncludingFlag 0 the clock starts
                // FreeMinutes after entry. Example: 45 free minutes and a 1500-minute stay leave
                // 1455 minutes and iDay 1.
                if (areaTempChargingStandard.IncludingFlag == 0)
                {
                    CurTime = CurTime.AddMinutes(Convert.ToDouble(areaTempChargingStandard.FreeMinutes));
                    _InTime = InTime.AddMinutes(Convert.ToDouble(areaTempChargingStandard.FreeMinutes));
                    iDay = (iMinute - areaTempChargingStandard.FreeMinutes) / 1440;
                }
                bool hasTimeOutDay = false;
                bool hasMaxValue = false;
                bool hasChargeFixLong = false;
                DateTime Dtt, Ddn, _Dtt, _Ddn;
                // Long-stay blocks as in GetMoney. Example: FixCarLongDay 3, charge 60 and iDay 7
                // give di 2, FixedMoney 120, CurTime moved 6 days and iDay 1.
                if (areaTempChargingStandard.FixCarLong == 1 && areaTempChargingStandard.FixCarLongDay > 0)
                {

                    int di = 0;
                    di = iDay / areaTempChargingStandard.FixCarLongDay;

                    if (di > 0)
                    {
                        FixedMoney = di * areaTempChargingStandard.FixCardLongCharge;
                        _InTime = _InTime.AddDays(di);
                        hasChargeFixLong = true;
                    }
                    CurTime = CurTime.AddDays(di * areaTempChargingStandard.FixCarLongDay);

                    iDay = iDay - di * areaTempChargingStandard.FixCarLongDay;

                }


                // Remaining whole days are skipped unless daymaxvalueflag is 1, so the models
                // below price only the final part.
                if (areaTempChargingStandard.daymaxvalueflag != 1)
                    CurTime = CurTime.AddDays(Convert.ToDouble(iDay));//加上天数
                else
                {

                }
                //判断是否收费模式变换时间点
                if (areaTempChargingStandard.DayOrNight == 1)
                {
                    // Day and night start times on CurTime's date and on the exit date, taken from
                    // the area's Daytime and Nighttime.
                    Dtt = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, areaTempChargingStandard.Daytime.Hour, areaTempChargingStandard.Daytime.Minute, areaTempChargingStandard.Daytime.Second);
                    Ddn = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, areaTempChargingStandard.Nighttime.Hour, areaTempChargingStandard.Nighttime.Minute, areaTempChargingStandard.Nighttime.Second);
                    _Dtt = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, areaTempChargingStandard.Daytime.Hour, areaTempChargingStandard.Daytime.Minute, areaTempChargingStandard.Daytime.Second);
                    _Ddn = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, areaTempChargingStandard.Nighttime.Hour, areaTempChargingStandard.Nighttime.Minute, areaTempChargingStandard.Nighttime.Second);
                    if (OutTime >= _Dtt && OutTime <= _Ddn)
                    {
                        if (areaTempChargingStandard.ChargeModel == 5)
                            hasTimeOutDay = true;
                    }
                    else
                    {
                        if (areaTempChargingStandard.NightChargeModel == 5)
                            hasTimeOutDay = true;
                    }

                }

                // The long-stay split runs again on the reduced iDay. After the first split iDay
                // is below FixCarLongDay, so di is 0 here and FixedMoney, _InTime and iDay keep
                // their values.
                if (areaTempChargingStandard.FixCarLong == 1 && areaTempChargingStandard.FixCarLongDay > 0)
                {
                    int di = 0;
                    di = iDay / areaTempChargingStandard.FixCarLongDay;
                    if (di > 0)
                    {
                        FixedMoney = di * areaTempChargingStandard.FixCardLongCharge;
                        _InTime = _InTime.AddDays(di);
                        hasChargeFixLong = true;
                    }
                    iDay = iDay - di * areaTempChargingStandard.FixCarLongDay;
                }


                // Per-day base: MaxFeePerDay for each remaining day plus the long-stay charge.
                // Example: MaxFeePerDay 40, iDay 1 and FixedMoney 120 give 160.
                if (areaTempChargingStandard.daymaxvalueflag == 1)
                {
                    TotalMoney = 0 + FixedMoney;
                }
                else
                {
                    TotalMoney = areaTempChargingStandard.MaxFeePerDay * iDay + FixedMoney;
                }

                Money = TotalMoney;

                // Fixed-amount branch for model 5, under the same conditions as in GetMoney.
                // PerStand goes under key 0, so the list must hold at most one entry.
                if ((areaTempChargingStandard.DayOrNight != 1 && areaTempChargingStandard.ChargeModel == 5 && OutTime > _InTime) || (hasTimeOutDay && OutTime > _InTime))
                {
                    if (areaTempChargingStandard.DayOrNight != 1 && areaTempChargingStandard.ChargeModel == 5)
                    {
                        foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
                        {
                            hasMaxValue = true;
                            ChargeModel = model.chargetype;
                            TotalMoney = 0;
                            ht.Add(0, model.PerStand);
                        }
                    }
                    else
                    {
                        //根据时间段判断是否固定金额还是按小时计费和按天计费。
                        Dtt = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, areaTempChargingStandard.Daytime.Hour, areaTempChargingStandard.Daytime.Minute, areaTempChargingStandard.Daytime.Second);
                        Ddn = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, areaTempChargingStandard.Nighttime.Hour, areaTempChargingStandard.Nighttime.Minute, areaTempChargingStandard.Nighttime.Second);
                        _Dtt = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, areaTempChargingStandard.Daytime.Hour, areaTempChargingStandard.Daytime.Minute, areaTempChargingStandard.Daytime.Second);
                        _Ddn = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, areaTempChargingStandard.Nighttime.Hour, areaTempChargingStandard.Nighttime.Minute, areaTempChargingStandard.Nighttime.Second);
                        // Picks the day list when the exit is in the day window and the night list
                        // otherwise, each only when its own model is 5.
                        if (OutTime >= _Dtt && OutTime <= _Ddn)
                        {
                            if (areaTempChargingStandard.ChargeModel == 5)
                            {
                                foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
                                {
                                    hasMaxValue = true;
                                    ChargeModel = model.chargetype;
                                    TotalMoney = 0;
                                    ht.Add(0, model.PerStand);
                                }



                            }
                        }
                        else
                        {
                            if (areaTempChargingStandard.NightChargeModel == 5)
                            {
                                foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardExNight)
                                {
                                    hasMaxValue = true;
                                    ChargeModel = model.chargetype;
                                    TotalMoney = 0;
                                    ht.Add(0, model.PerStand);
                                }

                            }
                        }




                    }
                }
                else if (OutTime >= CurTime)
                {
                    // Day/night split using the area's lists through AreaGetMoneyByDay and
                    // AreaGetMoneyByNight. The case layout matches GetMoney.
                    if (areaTempChargingStandard.DayOrNight == 1)
                    {
                        Dtt = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, areaTempChargingStandard.Daytime.Hour, areaTempChargingStandard.Daytime.Minute, areaTempChargingStandard.Daytime.Second);
                        Ddn = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, areaTempChargingStandard.Nighttime.Hour, areaTempChargingStandard.Nighttime.Minute, areaTempChargingStandard.Nighttime.Second);
                        _Dtt = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, areaTempChargingStandard.Daytime.Hour, areaTempChargingStandard.Daytime.Minute, areaTempChargingStandard.Daytime.Second);
                        _Ddn = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, areaTempChargingStandard.Nighttime.Hour, areaTempChargingStandard.Nighttime.Minute, areaTempChargingStandard.Nighttime.Second);
                        DateTime d1 = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, 0, 0, 0);
                        DateTime d2 = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, 0, 0, 0);


                        // Single-date case: midnight of the exit date minus midnight of CurTime's
                        // date is 0 days or less.
                        if ((d1 - d2).Days <= 0)
                        {

                            // CurTime in the day window. An exit in it is priced as one day piece;
                            // an exit after night start as a day piece up to _Ddn and a night
                            // piece after it.
                            if (CurTime >= Dtt && CurTime <= Ddn)//根据出场时间
                            {
                                if (OutTime >= _Dtt && OutTime <= _Ddn)
                                {
                                    if (areaTempChargingStandard.ChargeModel == 5)
                                    {
                                        foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
                                        {
                                            hasMaxValue = true;
                                            // No time left after a long-stay block: the fixed
                                            // amount is skipped while hasMaxValue stays set,
                                            // leaving FixedMoney as the charge.
                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                                continue;
                                            ChargeModel = model.chargetype;
                                            TotalMoney = 0;
                                            ht.Add(0, model.PerStand);
                                        }
                                    }
                                    else
                                    {
                                        if (OutTime > CurTime)
                                        {
                                            double ZeroToNightAmount = AreaGetMoneyByDay(CurTime, OutTime);
                                            ht.Add(0, ZeroToNightAmount);
                                        }
                                    }
                                }
                                else
                                {
                                    if (areaTempChargingStandard.NightChargeModel == 5)
                                    {
                                        foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardExNight)
                                        {
                                            hasMaxValue = true;
                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                                continue;
                                            ChargeModel = model.chargetype;
                                            TotalMoney = 0;
                                            ht.Add(0, model.PerStand);
                                        }
                                    }
                                    else
                                    {
                                        if (OutTime > CurTime)
                                        {
                                            // Example with day 07:00 to 19:00: 17:00 to 21:00
                                            // gives 17 to 19 by the area's day list and 19 to 21
                                            // by its night list.
                                            double ZeroToNightAmount = AreaGetMoneyByDay(CurTime, _Ddn);
                                            double NightToZeroAmount = AreaGetMoneyByNight(_Ddn, OutTime);
                                            ht.Add(0, ZeroToNightAmount);
                                            ht.Add(1, NightToZeroAmount);
                                        }

                                    }
                                }
                            }
                            else//根据出场时间
                            {
                                // CurTime before the day start and exit after night start on one
                                // date: night, day and night pieces. Example with 07:00 to 19:00:
                                // 05:00 to 20:00 gives 05 to 07, 07 to 19 and 19 to 20.
                                if (CurTime <= Dtt && OutTime >= _Ddn)
                                {
                                    if (areaTempChargingStandard.NightChargeModel == 5)
                                    {
                                        hasMaxValue = true;
                                        if ((hasChargeFixLong && OutTime <= CurTime))
                                        {

                                        }
                                        else
                                        {
                                            foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardExNight)
                                            {
                                                TotalMoney = 0;
                                                ChargeModel = model.chargetype;
                                                ht.Add(0, model.PerStand);
                                            }
                                        }


                                    }
                                    else
                                    {
                                        if (OutTime > CurTime)
                                        {
                                            double ZeroToDayAmount = AreaGetMoneyByNight(CurTime, Dtt);
                                            double TodayToNightAmount = AreaGetMoneyByDay(Dtt, _Ddn);
                                            double NightToLastAmount = AreaGetMoneyByNight(_Ddn, OutTime);
                                            ht.Add(0, ZeroToDayAmount);
                                            ht.Add(1, TodayToNightAmount);
                                            ht.Add(2, NightToLastAmount);
                                        }
                                    }
                                }
                                else
                                {
                                    // Other single-date cases with CurTime outside the day window:
                                    // a night piece to the day start plus a day piece, or a single
                                    // night piece when the exit is also outside the day window.
                                    if (OutTime >= _Dtt && OutTime <= _Ddn)
                                    {
                                        if (areaTempChargingStandard.ChargeModel == 5)
                                        {
                                            hasMaxValue = true;
                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                            {

                                            }
                                            else
                                            {
                                                foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
                                                {
                                                    TotalMoney = 0;
                                                    ChargeModel = model.chargetype;
                                                    ht.Add(0, model.PerStand);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (OutTime > CurTime)
                                            {
                                                double ZeroToDayAmount = AreaGetMoneyByNight(CurTime, _Dtt);
                                                double TodayToNightAmount = AreaGetMoneyByDay(_Dtt, OutTime);
                                                ht.Add(0, ZeroToDayAmount);
                                                ht.Add(1, TodayToNightAmount);
                                            }
                                        }

                                    }
                                    else
                                    {
                                        if (areaTempChargingStandard.NightChargeModel == 5)
                                        {
                                            hasMaxValue = true;
                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                            {

                                            }
                                            else
                                            {
                                                foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardExNight)
                                                {
                                                    TotalMoney = 0;
                                                    ChargeModel = model.chargetype;
                                                    ht.Add(0, model.PerStand);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (OutTime > CurTime)
                                            {
                                                double ZeroToDayAmount = AreaGetMoneyByNight(CurTime, OutTime);
                                                ht.Add(0, ZeroToDayAmount);
                                            }
                                        }

                                    }

                                }
                            }


                        }
                        else
                        {
                            // Exit on a later date. As in GetMoney, pieces are cut only at
                            // CurTime's date boundaries and at the exit date's boundaries.
                            if (CurTime >= Dtt && CurTime <= Ddn)//根据出场时间
                            {
                                if (OutTime >= _Dtt && OutTime <= _Ddn)
                                {
                                    if (areaTempChargingStandard.ChargeModel == 5)
                                    {
                                        foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
                                        {
                                            hasMaxValue = true;
                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                                continue;
                                            ChargeModel = model.chargetype;
                                            TotalMoney = 0;
                                            ht.Add(0, model.PerStand);
                                        }



                                    }
                                    else
                                    {
                                        if (OutTime > CurTime)
                                        {
                                            // Example with day 07:00 to 19:00: 16:00 to 09:00 the
                                            // next day gives day 16 to 19, night 19:00 to 07:00
                                            // and day 07 to 09.
                                            double ZeroToNightAmount = AreaGetMoneyByDay(CurTime, Ddn);
                                            double NightToDayAmount = AreaGetMoneyByNight(Ddn, _Dtt);
                                            double ToLateDayAmount = AreaGetMoneyByDay(_Dtt, OutTime);
                                            ht.Add(0, ZeroToNightAmount);
                                            ht.Add(1, NightToDayAmount);
                                            ht.Add(2, ToLateDayAmount);
                                        }
                                    }
                                }
                                else
                                {
                                    if (areaTempChargingStandard.NightChargeModel == 5)
                                    {
                                        foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardExNight)
                                        {
                                            hasMaxValue = true;
                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                                continue;
                                            ChargeModel = model.chargetype;
                                            TotalMoney = 0;
                                            ht.Add(0, model.PerStand);
                                        }

                                    }
                                    else
                                    {
                                        if (OutTime > CurTime)
                                        {
                                            double ZeroToNightAmount = AreaGetMoneyByDay(CurTime, Ddn);
                                            double NightToDayAmount = AreaGetMoneyByNight(Ddn, OutTime);
                                            ht.Add(0, ZeroToNightAmount);
                                            ht.Add(1, NightToDayAmount);
                                        }

                                    }
                                }
                            }
                            else//根据出场时间
                            {
                                // CurTime before the day start with the exit after night start on
                                // the exit date. The day piece runs from Dtt to _Ddn across the
                                // dates and is priced by the area's day list.
                                if (CurTime <= Dtt && OutTime >= _Ddn)
                                {
                                    if (areaTempChargingStandard.NightChargeModel == 5)
                                    {
                                        foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardExNight)
                                        {
                                            hasMaxValue = true;
                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                                continue;
                                            ChargeModel = model.chargetype;
                                            TotalMoney = 0;
                                            ht.Add(0, model.PerStand);
                                        }

                                    }
                                    else
                                    {
                                        if (OutTime > CurTime)
                                        {
                                            double ZeroToDayAmount = AreaGetMoneyByNight(CurTime, Dtt);
                                            double TodayToNightAmount = AreaGetMoneyByDay(Dtt, _Ddn);
                                            double NightToLastAmount = AreaGetMoneyByNight(_Ddn, OutTime);
                                            ht.Add(0, ZeroToDayAmount);
                                            ht.Add(1, TodayToNightAmount);
                                            ht.Add(2, NightToLastAmount);
                                        }

                                    }
                                }
                                else
                                {
                                    if (OutTime >= _Dtt && OutTime <= _Ddn)
                                    {
                                        if (areaTempChargingStandard.ChargeModel == 5)
                                        {
                                            foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
                                            {
                                                hasMaxValue = true;
                                                if ((hasChargeFixLong && OutTime <= CurTime))
                                                    continue;
                                                ChargeModel = model.chargetype;
                                                TotalMoney = 0;
                                                ht.Add(0, model.PerStand);
                                            }
                                        }
                                        else
                                        {
                                            if (OutTime > CurTime)
                                            {
                                                // Example with 07:00 to 19:00: 22:00 to 08:00 the
                                                // next day gives night 22:00 to 07:00 and day 07:00
                                                // to 08:00.
                                                double ZeroToDayAmount = AreaGetMoneyByNight(CurTime, _Dtt);
                                                double TodayToNightAmount = AreaGetMoneyByDay(_Dtt, OutTime);
                                                ht.Add(0, ZeroToDayAmount);
                                                ht.Add(1, TodayToNightAmount);
                                            }
                                        }

                                    }
                                    else
                                    {
                                        if (areaTempChargingStandard.NightChargeModel == 5)
                                        {
                                            foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardExNight)
                                            {
                                                hasMaxValue = true;
                                                if ((hasChargeFixLong && OutTime <= CurTime))
                                                    continue;
                                                ChargeModel = model.chargetype;
                                                TotalMoney = 0;
                                                ht.Add(0, model.PerStand);
                                            }
                                        }
                                        else
                                        {
                                            if (OutTime > CurTime)
                                            {
                                                double ZeroToDayAmount = AreaGetMoneyByNight(CurTime, OutTime);
                                                ht.Add(0, ZeroToDayAmount);
                                            }
                                        }
                                    }

                                }
                            }
                        }

                    }
                    else
                    {
                        // Single schedule: an entry with UnitTime 0 and PayPerOnce 1 returns the
                        // base plus the back payment.
                        foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
                        {

                            if (model.UnitTime == 0 && model.PayPerOnce == 1)
                            {
                                return Money + recharge;
                            }

                        }
                        int BeforeFlag = 0;
                        int CurrentFlag = 0;
                        bool firstMoney = true;
                        bool firstMoney1 = true;
                        // Models 1 and 2 are stepped exactly as in GetMoney over the area's list.
                        // Each step must move CurTime forward for the loop to end.
                        while (OutTime > CurTime && areaTempChargingStandard.ChargeModel < 3)
                        {
                            CurrentHour = CurTime.Hour;
                            CurrentMinute = CurTime.Minute;
                            //第X时段收费
                            if (areaTempChargingStandard.ChargeModel == 1)
                            {
                                // Model 1 period match over the area's windows. Cross-midnight
                                // windows are widened as in GetMoney, and the last matching window
                                // wins.
                                ParkTempChargingStandardEx modelEx = null;
                                foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
                                {
                                    DateTime S1 = DateTime.Parse(CurTime.ToShortDateString() + " " + model.StartTime.ToShortTimeString());
                                    DateTime S2 = DateTime.Parse(CurTime.ToShortDateString() + " " + model.EndTime.ToShortTimeString());

                                    DateTime Q1 = DateTime.Parse(CurTime.ToShortDateString() + " " + model.StartTime.ToShortTimeString());
                                    DateTime Q2 = DateTime.Parse(CurTime.ToShortDateString() + " " + model.EndTime.ToShortTimeString());
                                    if (model.StartTime.Hour > model.EndTime.Hour || (model.StartTime.Hour == model.EndTime.Hour && model.StartTime.Minute == model.EndTime.Minute))
                                    {
                                        S2 = S2.AddDays(1);
                                        Q1 = S1.AddDays(-1);
                                    }
                                    if (firstMoney)
                                    {
                                        if (((CurTime >= S1) && (CurTime < S2)) || ((CurTime > S1) && (CurTime <= S2)) || ((CurTime >= Q1) && (CurTime < Q2)) || ((CurTime > Q1) && (CurTime <= Q2)))
                                        {
                                            firstMoney = false;
                                            modelEx = model;
                                        }
                                    }
                                    else
                                    {
                                        if (((CurTime >= S1) && (CurTime < S2)) || ((CurTime >= Q1) && (CurTime < Q2)))
                                        {
                                            firstMoney = false;
                                            modelEx = model;
                                        }
                                    }

                                }
                                // No window matches: only the back payment is returned, and the
                                // base and long-stay parts are dropped.
                                if (modelEx == null)
                                {
                                    return 0 + recharge;
                                }
                                CurrentFlag = modelEx.Seq;
                                // Flat period: PeriodMoneySum each time it is entered, then a jump
                                // to its end.
                                if (modelEx.PayPerOnce == 0)
                                {
                                    InsertValueToHashtable(ht, modelEx.Seq, modelEx.PeriodMoneySum);
                                    if (modelEx.EndTime.Hour > CurrentHour || (modelEx.EndTime.Hour == CurrentHour && CurrentMinute < modelEx.EndTime.Minute))
                                    {
                                        CurTime = DateTime.Parse(CurTime.ToShortDateString() + " " + modelEx.EndTime.ToShortTimeString());//获取下个区间的时间
                                    }
                                    else
                                    {
                                        CurTime = DateTime.Parse(CurTime.AddDays(1).ToShortDateString() + " " + modelEx.EndTime.ToShortTimeString());//获取下个区间的时间
                                    }
                                }
                                else
                                {
                                    if (ht[modelEx.Seq] == null)
                                    {
                                        InsertValueToHashtable(ht, modelEx.Seq, 0);
                                    }
                                    // The first unit of the first metered period costs
                                    // FirstChargeMoney; later units cost PerStand, capped at
                                    // PeriodMoneySum per period.
                                    if (BeforeFlag != CurrentFlag && firstMoney1)
                                    {
                                        InsertValueToHashtable(ht, modelEx.Seq, modelEx.FirstChargeMoney);
                                        CurTime = CurTime.AddMinutes(modelEx.FirstChargeMiniute);
                                        firstMoney1 = false;
                                    }
                                    else
                                    {
                                        if (Convert.ToDouble(ht[modelEx.Seq]) < modelEx.PeriodMoneySum)
                                        {
                                            InsertValueToHashtable(ht, modelEx.Seq, modelEx.PerStand);
                                            if (Convert.ToDouble(ht[modelEx.Seq]) > modelEx.PeriodMoneySum)
                                            {
                                                InsertValueToHashtable(ht, modelEx.Seq, modelEx.PeriodMoneySum, false);
                                            }
                                        }
                                        // BestraddleTime 1 stops a unit at the period end.
                                        // Example: CurTime 18:45, end 19:00 and unit 60 give the
                                        // next step at 19:00 with the flag, 19:45 without.
                                        if (modelEx.EndTime.Hour > CurrentHour || (modelEx.EndTime.Hour == CurrentHour && CurrentMinute < modelEx.EndTime.Minute))
                                        {
                                            StartTime = DateTime.Parse(CurTime.ToShortDateString() + " " + modelEx.EndTime.ToShortTimeString());//获取下个区间的时间
                                        }
                                        else
                                        {
                                            StartTime = DateTime.Parse(CurTime.AddDays(1).ToShortDateString() + " " + modelEx.EndTime.ToShortTimeString());//获取下个区间的时间
                                        }
                                        EndTime = CurTime.AddMinutes(modelEx.UnitTime);
                                        if (areaTempChargingStandard.BestraddleTime == 1)
                                        {
                                            CurTime = (StartTime < EndTime) ? StartTime : EndTime;
                                        }
                                        else
                                        {
                                            CurTime = CurTime.AddMinutes(modelEx.UnitTime);
                                        }

                                    }


                                }
                            }
                            //分段记时计费

                            else if (areaTempChargingStandard.ChargeModel == 2)
                            {
                                // Model 2 segments by Seq. After the last one the loop stops and
                                // the remaining time is not priced.
                                ParkTempChargingStandardEx modelEx = areaTempChargingStandard.LstParkTempChargingStandardEx.FirstOrDefault(v => v.Seq == CurrentPerUnit);
                                if (modelEx == null)
                                    break;
                                if (modelEx != null)
                                {
                                    CurrentFlag = modelEx.Seq;
                                    if (modelEx.PayPerOnce == 0)
                                    {
                                        InsertValueToHashtable(ht, modelEx.Seq, modelEx.PeriodMoneySum);
                                        TotalMinutes = TotalMinutes + modelEx.UnitTimeAll;
                                        CurTime = CurTime.AddMinutes(modelEx.UnitTimeAll);
                                        CurrentPerUnit++;
                                    }
                                    else
                                    {
                                        if (ht[modelEx.Seq] == null)
                                        {
                                            InsertValueToHashtable(ht, modelEx.Seq, 0);
                                        }
                                        // The segment switch uses getAllTimeBeferSeq on the area
                                        // standard: with UnitTimeAll 30, 60 and 90, segments end
                                        // at 30, 90 and 180 cumulative minutes.
                                        if (BeforeFlag != CurrentFlag)//第一次计费
                                        {
                                            InsertValueToHashtable(ht, modelEx.Seq, modelEx.FirstChargeMoney);
                                            CurTime = CurTime.AddMinutes(modelEx.FirstChargeMiniute);
                                            TotalMinutes = TotalMinutes + modelEx.FirstChargeMiniute;
                                            int UnitTimeAll = getAllTimeBeferSeq(areaTempChargingStandard, modelEx.Seq);
                                            if (TotalMinutes >= UnitTimeAll)
                                                CurrentPerUnit++;
                                        }
                                        else
                                        {
                                            if (Convert.ToDouble(ht[modelEx.Seq]) < modelEx.PeriodMoneySum)
                                            {
                                                InsertValueToHashtable(ht, modelEx.Seq, modelEx.PerStand);
                                                if (Convert.ToDouble(ht[modelEx.Seq]) > modelEx.PeriodMoneySum)
                                                {
                                                    InsertValueToHashtable(ht, modelEx.Seq, modelEx.PeriodMoneySum, false);
                                                }
                                            }
                                            TotalMinutes = TotalMinutes + modelEx.UnitTime;
                                            CurTime = CurTime.AddMinutes(modelEx.UnitTime);
                                            int UnitTimeAll = getAllTimeBeferSeq(areaTempChargingStandard, modelEx.Seq);
                                            if (TotalMinutes >= UnitTimeAll)
                                                CurrentPerUnit++;
                                        }


                                    }


                                }
                            }
                            BeforeFlag = CurrentFlag;
                        }
                        // Model 3 as in GetMoney. Example: first 15 minutes for 2, unit 30,
                        // PerStand 1, with 115 minutes to price: 100 remain, giving 4 units and 6
                        // in all with timetype 0, or 3 units and 5 otherwise.
                        if (OutTime > CurTime && areaTempChargingStandard.ChargeModel == 3)
                        {

                            foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
                            {
                                ChargeModel = model.chargetype;
                                MinUnits = model.minunit;
                                if (CurTime.AddMinutes(model.FirstChargeMiniute) >= OutTime)
                                {
                                    ht.Add(0, model.FirstChargeMoney);
                                }
                                else
                                {
                                    ht.Add(0, model.FirstChargeMoney);
                                    CurTime = CurTime.AddMinutes(model.FirstChargeMiniute);
                                    iMinute = Convert.ToInt32(Math.Ceiling((OutTime - CurTime).TotalMinutes));
                                    int T1 = iMinute / model.UnitTime;
                                    int T2 = iMinute % model.UnitTime;

                                    if (model.timetype == 0)
                                    {
                                        if (T2 > 0)
                                        {
                                            iMinute = model.UnitTime * (T1 + 1);
                                        }
                                    }
                                    else
                                    {
                                        if (T2 > 0)
                                        {
                                            iMinute = model.UnitTime * T1;
                                        }
                                    }
                                    T1 = iMinute / model.UnitTime;
                                    for (int j = 1; j < T1 + 1; j++)
                                    {
                                        ht.Add(j, model.PerStand);
                                    }
                                }
                            }
                        }
                        // Model 4 as in GetMoney: a tier rule for chargemode 1, a repeating cycle
                        // for chargemode 2.
                        if (OutTime > CurTime && areaTempChargingStandard.ChargeModel == 4)
                        {

                            foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
                            {
                                ChargeModel = model.chargetype;
                                MinUnits = model.minunit;
                                if (CurTime.AddMinutes(model.FirstChargeMiniute) >= OutTime)
                                {
                                    ht.Add(0, model.FirstChargeMoney);
                                }
                                else
                                {
                                    ht.Add(0, model.FirstChargeMoney);
                                    CurTime = CurTime.AddMinutes(model.FirstChargeMiniute);
                                    if (model.chargemode == 1)
                                    {
                                        // Tier example: rule "30~2*60~3" with 130 minutes left
                                        // gives two 60-minute cycles for 6 and a 10-minute
                                        // leftover for 2, so 8 on top of the first charge. The
                                        // last item's minutes divide the remaining time, so they
                                        // must be positive.
                                        List<Datasource> itema = new List<Datasource>();
                                        string hrulestr = model.chargerule;
                                        string[] rulearr = hrulestr.Split('*');
                                        int lastidx = 0;
                                        double lastmony = 0;
                                        foreach (string iterm in rulearr)
                                        {
                                            string[] itemarr = iterm.Split('~');
                                            Datasource ds = new Datasource();
                                            lastidx = ds.time = Convert.ToInt32(itemarr[0]);
                                            lastmony = ds.money = Convert.ToDouble(itemarr[1]);
                                            itema.Add(ds);
                                        }
                                        int t0 = Convert.ToInt32(Math.Ceiling((OutTime - CurTime).TotalMinutes));
                                        int t11 = t0 / lastidx;
                                        if (t11 > 0)
                                        {
                                            ht.Add(1, t11 * lastmony);
                                        }
                                        int t22 = t0 - (t11 * lastidx);
                                        if (t22 > 0)
                                        {
                                            foreach (Datasource ds in itema)
                                            {
                                                if (ds.time >= t22)
                                                {
                                                    ht.Add(2, ds.money);
                                                    break;
                                                }
                                            }

                                        }

                                    }
                                    if (model.chargemode == 2)
                                    {
                                        // Cycle example: totaltime 60, firsttime 20, prices 4 and
                                        // 1, with 150 minutes left: two cycles for 10 and a
                                        // 30-minute leftover above firsttime for 5, 15 in all.
                                        int t0 = Convert.ToInt32(Math.Ceiling((OutTime - CurTime).TotalMinutes));
                                        int totaltime = model.totaltime;
                                        int firsttime = model.firsttime;
                                        int lefttime = model.lefttime;
                                        int t11 = t0 / totaltime;
                                        if (t11 > 0)
                                        {
                                            ht.Add(1, t11 * (model.lefttimeunit + model.firsttimeunit));
                                        }
                                        int t22 = t0 % totaltime;
                                        if (t22 > 0 && (t22 - model.firsttime) > 0)
                                        {
                                            ht.Add(2, (model.lefttimeunit + model.firsttimeunit));
                                        }
                                        else
                                        {
                                            if (t22 > 0 && !((t22 - model.firsttime) > 0))
                                            {
                                                ht.Add(2, model.firsttimeunit);
                                            }
                                        }
                                    }


                                }


                            }


                        }
                    }

                }

                // Sum of the parts, then the MaxFeePerDay cap unless daymaxvalueflag is 1.
                double ChargeMoney = GetAllValue(ht);
                //限额处理
                if (areaTempChargingStandard.daymaxvalueflag == 1)
                {

                }
                else
                {
                    if ((ChargeMoney) > areaTempChargingStandard.MaxFeePerDay)
                        ChargeMoney = areaTempChargingStandard.MaxFeePerDay;
                }

                // Same final choice as GetMoney, then the back payment is added, so the rolling
                // cap below also limits it.
                if (hasMaxValue)
                    Money = ChargeMoney + FixedMoney;
                else
                    Money = ChargeMoney + TotalMoney;
                Money += recharge;
                // Rolling billing on the area standard, gated by its own flag, the plate length
                // and a positive price.
                if (areaTempChargingStandard.ScrollingBillingFlag == 1 && CarNO.Length > 2 && Money > 0)
                {

                    DateTime PeriodTime = InTime.AddDays(1);
                    double ChargeFee = 0;
                    // The record is matched by plate and, when areaid is given, by area.
                    // GetCharge2 is called here without an area id and GetCharge3 passes an empty
                    // one, so those calls match by plate only.
                    ParkCarNOInfo carinfo = getInfo(CarNO, areaid);
                    if (carinfo == null)
                    {
                        carinfo = new ParkCarNOInfo();
                        carinfo.CarNo = CarNO;
                        carinfo.ChargeFee = 0;
                        carinfo.PeriodTime = areaTempChargingStandard.NaturalDays == 1 ? Convert.ToDateTime(OutTime.AddDays(1).ToShortDateString() + " 00:00:00") : OutTime.AddDays(1);
                        carinfo.PeriodTimeBak = areaTempChargingStandard.NaturalDays == 1 ? Convert.ToDateTime(OutTime.AddDays(1).ToShortDateString() + " 00:00:00") : OutTime.AddDays(1);
                        carinfo.ChargeFeeBak = 0;
                        carinfo.OutTime = OutTime;
                        // Stores the area id, or 0 when none was given. Convert.ToInt32 throws on
                        // a non-numeric id.
                        carinfo.areaid = string.IsNullOrEmpty(areaid) ? 0 : Convert.ToInt32(areaid);
                        InsertCarNO(carinfo);
                        ToDayMoney = Money;
                        BenchmarkTime = carinfo.PeriodTime;
                        return Money;
                    }
                    else
                    {
                        PeriodTime = carinfo.PeriodTime;
                        ChargeFee = carinfo.ChargeFee;
                    }
                    // Three cases as in GetMoney: a new period, a stay inside the period capped
                    // against RollingChargeLimit, or a stay crossing the period end priced in two
                    // parts.
                    DateTime PeriodTimeTemp = carinfo.PeriodTime;
                    double YiSF = carinfo.ChargeFee;
                    double PreferentialFee = 0;//优惠金额
                    double FeeTemp = 0;
                    //超过日期变更
                    if (InTime >= PeriodTimeTemp)
                    {
                        PeriodTimeTemp = areaTempChargingStandard.NaturalDays == 1 ? Convert.ToDateTime(OutTime.AddDays(1).ToShortDateString() + " 00:00:00") : OutTime.AddDays(1);
                        YiSF = Money;
                    }
                    //超过停车当下日期
                    else if (PeriodTimeTemp >= OutTime)
                    {
                        // Example: limit 25, already 18, price 10: the car pays 7 and the total
                        // becomes 25.
                        if (YiSF + Money > areaTempChargingStandard.RollingChargeLimit)
                        {
                            Money = areaTempChargingStandard.RollingChargeLimit - YiSF;
                            YiSF = areaTempChargingStandard.RollingChargeLimit;
                        }
                        else
                        {
                            YiSF = YiSF + Money;
                        }

                    }
                    else
                    {
                        bool isFirstDay = false;
                        int Day = 0;
                        // Day counts the periods up to the exit, as in GetMoney.
                        if (areaTempChargingStandard.NaturalDays == 1)
                        {
                            DateTime c1 = Convert.ToDateTime(OutTime.ToShortDateString() + " 00:00:00");
                            DateTime c2 = Convert.ToDateTime(PeriodTime.ToShortDateString() + " 00:00:00");
                            TimeSpan ts = c1 - c2;
                            Day = ts.Days + 1;
                        }
                        else
                        {
                            TotalMinutes = Convert.ToInt32(Math.Ceiling((OutTime - PeriodTime).TotalMinutes));
                            if (TotalMinutes % 1440 > 0)
                            {
                                Day = TotalMinutes / 1440 + 1;
                            }
                            else
                                Day = TotalMinutes / 1440;
                        }
                        // Both parts are priced with AreaGetMoneyEx on the area standard. Example:
                        // limit 25, already 20, parts 9 and 40 over 1 period give 5 + 25 = 30,
                        // which is used when not above the plain price.
                        if (areaTempChargingStandard.IncludingFlag == 0)
                            FeeTemp = AreaGetMoneyEx(ParkID, CardTypeID, InTime.AddMinutes(Convert.ToDouble(areaTempChargingStandard.FreeMinutes)), PeriodTime);
                        else
                            FeeTemp = AreaGetMoneyEx(ParkID, CardTypeID, InTime, PeriodTime);
                        PreferentialFee = AreaGetMoneyEx(ParkID, CardTypeID, PeriodTime, OutTime);
                        if (YiSF + FeeTemp > areaTempChargingStandard.RollingChargeLimit)
                        {
                            FeeTemp = areaTempChargingStandard.RollingChargeLimit - YiSF;
                            if (FeeTemp < 0)
                                FeeTemp = 0;
                        }
                        if (PreferentialFee > areaTempChargingStandard.RollingChargeLimit * Day)
                        {
                            PreferentialFee = areaTempChargingStandard.RollingChargeLimit * Day;
                        }
                        if (FeeTemp + PreferentialFee <= Money)
                            Money = PreferentialFee + FeeTemp;
                        else
                        {

                            Money = Money;
                        }
                        // YiSF is the paid amount less the old-period part; in the example, 30 - 5
                        // = 25.
                        YiSF = Money - FeeTemp;
                        PeriodTimeTemp = areaTempChargingStandard.NaturalDays == 1 ? Convert.ToDateTime(OutTime.AddDays(1).ToShortDateString() + " 00:00:00") : OutTime.AddDays(1);


                    }
                    // Leaves the period end and the running total in the static fields, and stores
                    // only the backup in the record.
                    BenchmarkTime = PeriodTimeTemp;
                    ToDayMoney = YiSF;
                    UpdateBak(carinfo.ChargeFee, carinfo.PeriodTime, OutTime, CarNO);
                    if (Money < 0)
                        Money = 0;


                }
                Money = Money < 0 ? 0 : Money;
            }
            return Money;
        }
        /// <summary>
        /// 计算夜间的段式、计时计费
        /// </summary>
        /// <param name="CurTime">入场时间</param>
        /// <param name="OutTime">出场时间</param>
        /// <returns></returns>
        private static double GetMoneyByNight(DateTime CurTime, DateTime OutTime)
        {
            // Prices one night piece with the park's night list in Info, for NightChargeModel 3, 4
            // or 5. Any other model adds nothing and returns 0. It is called only from the
            // day/night split of GetMoney and GetMoneyEx.
            int ChargeModel = 2;//计费模式
            Hashtable ht = new Hashtable();
            double MinUnits = ((double)1 / 10);//计费时间间隔
            DateTime StartTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            DateTime EndTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            double Money = 0;
            // A night entry with UnitTime 0 and PayPerOnce 1 makes the whole night piece free.
            foreach (ParkTempChargingStandardEx mode in Info.LstParkTempChargingStandardExNight)//当时间间隔为0且单次收费时，收取一次费用
            {

                if (mode.UnitTime == 0 && mode.PayPerOnce == 1)
                {
                    return Money;
                }

            }
            // Model 3: first charge, then PerStand per UnitTime unit, with timetype choosing
            // round-up or round-down. Example: first 60 minutes for 4, unit 30, PerStand 1, piece
            // 20:00 to 23:10: 130 minutes left, 4 units and 10 over, so 4 + 5 = 9 or 4 + 4 = 8.
            if (Info.NightChargeModel == 3)//单次计费
            {
                foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardExNight)
                {
                    ChargeModel = model.chargetype;
                    MinUnits = model.minunit;
                    if (CurTime.AddMinutes(model.FirstChargeMiniute) >= OutTime)
                    {
                        ht.Add(0, model.FirstChargeMoney);
                    }
                    else
                    {
                        ht.Add(0, model.FirstChargeMoney);
                        CurTime = CurTime.AddMinutes(model.FirstChargeMiniute);
                        int iMinute = Convert.ToInt32(Math.Ceiling((OutTime - CurTime).TotalMinutes));
                        // T1 and T2 are whole units and leftover minutes. UnitTime is a divisor
                        // here, so model 3 entries need a positive unit.
                        int T1 = iMinute / model.UnitTime;
                        int T2 = iMinute % model.UnitTime;

                        if (model.timetype == 0)
                        {
                            if (T2 > 0)
                            {
                                iMinute = model.UnitTime * (T1 + 1);
                            }
                        }
                        else
                        {
                            if (T2 > 0)
                            {
                                iMinute = model.UnitTime * T1;
                            }
                        }
                        T1 = iMinute / model.UnitTime;

                        for (int j = 1; j < T1 + 1; j++)
                        {
                            ht.Add(j, model.PerStand);
                        }
                    }

                }

            }
            // Model 4 on the night list: a tier rule or a repeating cycle after the first charge.
            if (Info.NightChargeModel == 4)//多次计费
            {
                foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardExNight)
                {
                    ChargeModel = model.chargetype;
                    MinUnits = model.minunit;
                    if (CurTime.AddMinutes(model.FirstChargeMiniute) >= OutTime)
                    {
                        ht.Add(0, model.FirstChargeMoney);
                    }
                    else
                    {
                        ht.Add(0, model.FirstChargeMoney);
                        CurTime = CurTime.AddMinutes(model.FirstChargeMiniute);
                        if (model.chargemode == 1)
                        {
                            List<Datasource> itema = new List<Datasource>();
                            string hrulestr = model.chargerule;
                            string[] rulearr = hrulestr.Split('*');
                            int lastidx = 0;
                            double lastmony = 0;
                            foreach (string iterm in rulearr)
                            {
                                string[] itemarr = iterm.Split('~');
                                Datasource ds = new Datasource();
                                lastidx = ds.time = Convert.ToInt32(itemarr[0]);
                                lastmony = ds.money = Convert.ToDouble(itemarr[1]);
                                itema.Add(ds);
                            }
                            // Tier pricing: whole cycles of the last item's minutes, then the
                            // leftover priced by the first item long enough for it. Example: rule
                            // "120~6*480~15" and 600 minutes give one cycle for 15 and a
                            // 120-minute leftover for 6, 21 in all.
                            int t0 = Convert.ToInt32(Math.Ceiling((OutTime - CurTime).TotalMinutes));
                            int t11 = t0 / lastidx;
                            if (t11 > 0)
                            {
                                ht.Add(1, t11 * lastmony);
                            }
                            int t22 = t0 - (t11 * lastidx);
                            if (t22 > 0)
                            {
                                foreach (Datasource ds in itema)
                                {
                                    if (ds.time >= t22)
                                    {
                                        ht.Add(2, ds.money);
                                        break;
                                    }
                                }

                            }

                        }
                        if (model.chargemode == 2)
                        {
                            // Cycle example: totaltime 240, firsttime 120, prices 8 and 4, with
                            // 500 minutes: two cycles for 24 and a 20-minute leftover for 8, 32 in
                            // all.
                            int t0 = Convert.ToInt32(Math.Ceiling((OutTime - CurTime).TotalMinutes));
                            int totaltime = model.totaltime;
                            int firsttime = model.firsttime;
                            int lefttime = model.lefttime;
                            int t11 = t0 / totaltime;
                            if (t11 > 0)
                            {
                                ht.Add(1, t11 * (model.lefttimeunit + model.firsttimeunit));
                            }
                            int t22 = t0 % totaltime;
                            if (t22 > 0 && (t22 - model.firsttime) > 0)
                            {
                                ht.Add(2, (model.lefttimeunit + model.firsttimeunit));
                            }
                            else
                            {
                                if (t22 > 0 && !((t22 - model.firsttime) > 0))
                                {
                                    ht.Add(2, model.firsttimeunit);
                                }
                            }
                        }

                    }


                }

            }
            // Model 5 adds the fixed night amount under key 0. A second entry would repeat the key
            // and make Add throw.
            if (Info.NightChargeModel == 5)//固定金额计费
            {
                foreach (ParkTempChargingStandardEx mode in Info.LstParkTempChargingStandardExNight)
                {
                    ChargeModel = mode.chargetype;
                    ht.Add(0, mode.PerStand);
                }

            }
            return GetAllValue(ht);
        }
        /// <summary>
        /// 计算白天的段式、计夜间时计费
        /// </summary>
        /// <param name="CurTime">入场时间</param>
        /// <param name="OutTime">出场时间</param>
        /// <returns></returns>
        private static double GetMoneyByDay(DateTime CurTime, DateTime OutTime)
        {
            // Prices one day piece with the park's day list, covering models 1 to 5. Models 1 and
            // 2 step from CurTime to OutTime as in GetMoney; models 3 to 5 price once from
            // CurTime.
            int ChargeModel = 2;//计费模式
            Hashtable ht = new Hashtable();
            double MinUnits = ((double)1 / 10);//计费时间间隔
            int CurrentHour = 0;
            int CurrentMinute = 0;
            DateTime StartTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            DateTime EndTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            int CurrentPerUnit = 1;
            int TotalMinutes = 0;
            double Money = 0;

            // A day entry with UnitTime 0 and PayPerOnce 1 makes the whole day piece free.
            foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
            {

                if (model.UnitTime == 0 && model.PayPerOnce == 1)
                {
                    return Money;
                }

            }
            // There is no once-per-call flag here, unlike the loop in GetMoney: every change of
            // period in model 1 charges that period's FirstChargeMoney again.
            int BeforeFlag = 0;
            int CurrentFlag = 0;
            bool firstMoney = true;
            //分时段段式计费
            while (OutTime > CurTime && Info.ChargeModel < 3)
            {
                CurrentHour = CurTime.Hour;
                CurrentMinute = CurTime.Minute;
                //第X时段收费
                if (Info.ChargeModel == 1)
                {
                    // Period match for model 1. The first lookup also accepts CurTime exactly at a
                    // window's end; later lookups use windows that include the start and exclude
                    // the end.
                    ParkTempChargingStandardEx modelEx = null;
                    foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
                    {
                        DateTime S1 = DateTime.Parse(CurTime.ToShortDateString() + " " + model.StartTime.ToShortTimeString());
                        DateTime S2 = DateTime.Parse(CurTime.ToShortDateString() + " " + model.EndTime.ToShortTimeString());

                        DateTime Q1 = DateTime.Parse(CurTime.ToShortDateString() + " " + model.StartTime.ToShortTimeString());
                        DateTime Q2 = DateTime.Parse(CurTime.ToShortDateString() + " " + model.EndTime.ToShortTimeString());
                        if (model.StartTime.Hour > model.EndTime.Hour || (model.StartTime.Hour == model.EndTime.Hour && model.StartTime.Minute == model.EndTime.Minute))
                        {
                            S2 = S2.AddDays(1);
                            Q1 = S1.AddDays(-1);
                        }
                        if (firstMoney)
                        {
                            if (((CurTime >= S1) && (CurTime < S2)) || ((CurTime > S1) && (CurTime <= S2)) || ((CurTime >= Q1) && (CurTime < Q2)) || ((CurTime > Q1) && (CurTime <= Q2)))
                            {
                                firstMoney = false;
                                modelEx = model;
                            }
                        }
                        else
                        {
                            if (((CurTime >= S1) && (CurTime < S2)) || ((CurTime >= Q1) && (CurTime < Q2)))
                            {
                                firstMoney = false;
                                modelEx = model;
                            }
                        }


                    }
                    // No window covers CurTime: this piece is priced at 0.
                    if (modelEx == null)
                    {
                        return 0;
                    }
                    CurrentFlag = modelEx.Seq;
                    // Flat period: PeriodMoneySum once per entry into it, then a jump to its end.
                    // Example: window 08:00 to 12:00 with CurTime 09:30 jumps to 12:00 today.
                    // Window 20:00 to 08:00 with CurTime 22:00 jumps to 08:00 tomorrow.
                    if (modelEx.PayPerOnce == 0)
                    {
                        InsertValueToHashtable(ht, modelEx.Seq, modelEx.PeriodMoneySum);
                        if (modelEx.EndTime.Hour > CurrentHour || (modelEx.EndTime.Hour == CurrentHour && CurrentMinute < modelEx.EndTime.Minute))
                        {
                            CurTime = DateTime.Parse(CurTime.ToShortDateString() + " " + modelEx.EndTime.ToShortTimeString());//获取下个区间的时间
                        }
                        else
                        {
                            CurTime = DateTime.Parse(CurTime.AddDays(1).ToShortDateString() + " " + modelEx.EndTime.ToShortTimeString());//获取下个区间的时间
                        }
                    }
                    else
                    {
                        if (ht[modelEx.Seq] == null)
                        {
                            InsertValueToHashtable(ht, modelEx.Seq, 0);
                        }
                        // Entering a new period charges FirstChargeMoney and steps
                        // FirstChargeMiniute. Staying in it charges PerStand per step, capped at
                        // PeriodMoneySum, stepping by UnitTime, or only to the period end when
                        // BestraddleTime is 1.
                        if (BeforeFlag != CurrentFlag)//第一次计费
                        {
                            InsertValueToHashtable(ht, modelEx.Seq, modelEx.FirstChargeMoney);
                            CurTime = CurTime.AddMinutes(modelEx.FirstChargeMiniute);
                        }
                        else
                        {
                            if (Convert.ToDouble(ht[modelEx.Seq]) < modelEx.PeriodMoneySum)
                            {
                                InsertValueToHashtable(ht, modelEx.Seq, modelEx.PerStand);
                                if (Convert.ToDouble(ht[modelEx.Seq]) > modelEx.PeriodMoneySum)
                                {
                                    InsertValueToHashtable(ht, modelEx.Seq, modelEx.PeriodMoneySum, false);
                                }
                            }
                            if (modelEx.EndTime.Hour > CurrentHour || (modelEx.EndTime.Hour == CurrentHour && CurrentMinute < modelEx.EndTime.Minute))
                            {
                                StartTime = DateTime.Parse(CurTime.ToShortDateString() + " " + modelEx.EndTime.ToShortTimeString());//获取下个区间的时间
                            }
                            else
                            {
                                StartTime = DateTime.Parse(CurTime.AddDays(1).ToShortDateString() + " " + modelEx.EndTime.ToShortTimeString());//获取下个区间的时间
                            }
                            EndTime = CurTime.AddMinutes(modelEx.UnitTime);
                            if (Info.BestraddleTime == 1)
                            {
                                CurTime = (StartTime < EndTime) ? StartTime : EndTime;
                            }
                            else
                            {
                                CurTime = CurTime.AddMinutes(modelEx.UnitTime);
                            }

                        }


                    }
                }
                //分段记时计费

                else if (Info.ChargeModel == 2)
                {

                    // Model 2: segments by Seq from 1. After the last one the loop ends.
                    ParkTempChargingStandardEx modelEx = Info.LstParkTempChargingStandardEx.FirstOrDefault(v => v.Seq == CurrentPerUnit);
                    if (modelEx == null)
                        break;
                    if (modelEx != null)
                    {

                        CurrentFlag = modelEx.Seq;
                        if (modelEx.PayPerOnce == 0)//不叠加计费
                        {
                            InsertValueToHashtable(ht, modelEx.Seq, modelEx.PeriodMoneySum);
                            TotalMinutes = TotalMinutes + modelEx.UnitTimeAll;
                            CurTime = CurTime.AddMinutes(modelEx.UnitTimeAll);
                            CurrentPerUnit++;
                        }
                        else
                        {
                            if (ht[modelEx.Seq] == null)
                            {
                                InsertValueToHashtable(ht, modelEx.Seq, 0);
                            }
                            // The segment moves on once TotalMinutes reaches the summed
                            // UnitTimeAll up to this Seq. The money cap and the clock are
                            // independent of each other.
                            if (BeforeFlag != CurrentFlag)//第一次计费
                            {
                                InsertValueToHashtable(ht, modelEx.Seq, modelEx.FirstChargeMoney);
                                CurTime = CurTime.AddMinutes(modelEx.FirstChargeMiniute);
                                TotalMinutes = TotalMinutes + modelEx.FirstChargeMiniute;
                                int UnitTimeAll = getAllTimeBeferSeq(Info, modelEx.Seq);
                                if (TotalMinutes >= UnitTimeAll)
                                    CurrentPerUnit++;
                            }
                            else
                            {
                                if (Convert.ToDouble(ht[modelEx.Seq]) < modelEx.PeriodMoneySum)
                                {
                                    InsertValueToHashtable(ht, modelEx.Seq, modelEx.PerStand);
                                    if (Convert.ToDouble(ht[modelEx.Seq]) > modelEx.PeriodMoneySum)
                                    {
                                        InsertValueToHashtable(ht, modelEx.Seq, modelEx.PeriodMoneySum, false);
                                    }
                                }
                                TotalMinutes = TotalMinutes + modelEx.UnitTime;
                                CurTime = CurTime.AddMinutes(modelEx.UnitTime);
                                int UnitTimeAll = getAllTimeBeferSeq(Info, modelEx.Seq);
                                if (TotalMinutes >= UnitTimeAll)
                                    CurrentPerUnit++;
                            }


                        }


                    }
                }
                BeforeFlag = CurrentFlag;
            }
            // Model 3: first charge, then per-unit charges. Example: first 120 minutes for 5, unit
            // 60, PerStand 2, piece 09:00 to 13:30: 150 minutes left, 2 units and 30 over, giving
            // 5 + 6 = 11 with timetype 0 or 5 + 4 = 9 otherwise.
            if (Info.ChargeModel == 3)
            {

                foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
                {
                    ChargeModel = model.chargetype;
                    MinUnits = model.minunit;
                    if (CurTime.AddMinutes(model.FirstChargeMiniute) >= OutTime)
                    {
                        ht.Add(0, model.FirstChargeMoney);
                    }
                    else
                    {
                        ht.Add(0, model.FirstChargeMoney);
                        CurTime = CurTime.AddMinutes(model.FirstChargeMiniute);
                        int iMinute = Convert.ToInt32(Math.Ceiling((OutTime - CurTime).TotalMinutes));
                        int T1 = iMinute / model.UnitTime;
                        int T2 = iMinute % model.UnitTime;

                        if (model.timetype == 0)
                        {
                            if (T2 > 0)
                            {
                                iMinute = model.UnitTime * (T1 + 1);
                            }
                        }
                        else
                        {
                            if (T2 > 0)
                            {
                                iMinute = model.UnitTime * T1;
                            }
                        }
                        T1 = iMinute / model.UnitTime;
                        for (int j = 1; j < T1 + 1; j++)
                        {
                            ht.Add(j, model.PerStand);
                        }
                    }
                }
            }
            // Model 4 with the day list; chargerule items are minutes~money joined by '*'.
            // Example: "30~1*90~4" with 200 minutes after the first charge gives two 90-minute
            // cycles for 8 and a 20-minute leftover for 1, 9 in all.
            if (Info.ChargeModel == 4)
            {

                foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
                {
                    ChargeModel = model.chargetype;
                    MinUnits = model.minunit;
                    if (CurTime.AddMinutes(model.FirstChargeMiniute) >= OutTime)
                    {
                        ht.Add(0, model.FirstChargeMoney);
                    }
                    else
                    {
                        ht.Add(0, model.FirstChargeMoney);
                        CurTime = CurTime.AddMinutes(model.FirstChargeMiniute);
                        if (model.chargemode == 1)
                        {
                            List<Datasource> itema = new List<Datasource>();
                            string hrulestr = model.chargerule;
                            string[] rulearr = hrulestr.Split('*');
                            int lastidx = 0;
                            double lastmony = 0;
                            foreach (string iterm in rulearr)
                            {
                                string[] itemarr = iterm.Split('~');
                                Datasource ds = new Datasource();
                                lastidx = ds.time = Convert.ToInt32(itemarr[0]);
                                lastmony = ds.money = Convert.ToDouble(itemarr[1]);
                                itema.Add(ds);
                            }
                            int t0 = Convert.ToInt32(Math.Ceiling((OutTime - CurTime).TotalMinutes));
                            int t11 = t0 / lastidx;
                            if (t11 > 0)
                            {
                                ht.Add(1, t11 * lastmony);
                            }
                            int t22 = t0 - (t11 * lastidx);
                            if (t22 > 0)
                            {
                                foreach (Datasource ds in itema)
                                {
                                    if (ds.time >= t22)
                                    {
                                        ht.Add(2, ds.money);
                                        break;
                                    }
                                }

                            }

                        }
                        if (model.chargemode == 2)
                        {
                            // Cycle example: totaltime 180, firsttime 60, prices 5 and 3, with 400
                            // minutes: two cycles for 16 and a 40-minute leftover for 5, 21 in
                            // all.
                            int t0 = Convert.ToInt32(Math.Ceiling((OutTime - CurTime).TotalMinutes));
                            int totaltime = model.totaltime;
                            int firsttime = model.firsttime;
                            int lefttime = model.lefttime;
                            int t11 = t0 / totaltime;
                            if (t11 > 0)
                            {
                                ht.Add(1, t11 * (model.lefttimeunit + model.firsttimeunit));
                            }
                            int t22 = t0 % totaltime;
                            if (t22 > 0 && (t22 - model.firsttime) > 0)
                            {
                                ht.Add(2, (model.lefttimeunit + model.firsttimeunit));
                            }
                            else
                            {
                                if (t22 > 0 && !((t22 - model.firsttime) > 0))
                                {
                                    ht.Add(2, model.firsttimeunit);
                                }
                            }
                        }

                    }


                }

            }
            // Model 5: the fixed day amount under key 0, which allows only one entry.
            if (Info.ChargeModel == 5)
            {
                foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
                {
                    ChargeModel = model.chargetype;
                    ht.Add(0, model.PerStand);
                }
            }
            Money = GetAllValue(ht);

            return Money;
        }

        /// <summary>
        /// Area counterpart of GetMoneyByNight, reading the night list and NightChargeModel of
        /// areaTempChargingStandard. Models 3, 4 and 5 are priced as there, and any other night
        /// model gives 0.
        /// </summary>
        private static double AreaGetMoneyByNight(DateTime CurTime, DateTime OutTime)
        {
            int ChargeModel = 2;//计费模式
            Hashtable ht = new Hashtable();
            double MinUnits = ((double)1 / 10);//计费时间间隔
            DateTime StartTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            DateTime EndTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            double Money = 0;
            // The night piece is free when any night entry has UnitTime 0 and PayPerOnce 1.
            foreach (ParkTempChargingStandardEx mode in areaTempChargingStandard.LstParkTempChargingStandardExNight)//当时间间隔为0且单次收费时，收取一次费用
            {

                if (mode.UnitTime == 0 && mode.PayPerOnce == 1)
                {
                    return Money;
                }

            }
            // Model 3 example: first 30 minutes for 3, unit 15, PerStand 1, piece 23:00 to 00:40:
            // 70 minutes left, 4 units and 10 over, giving 3 + 5 = 8 or 3 + 4 = 7.
            if (areaTempChargingStandard.NightChargeModel == 3)//单次计费
            {
                foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardExNight)
                {
                    ChargeModel = model.chargetype;
                    MinUnits = model.minunit;
                    if (CurTime.AddMinutes(model.FirstChargeMiniute) >= OutTime)
                    {
                        ht.Add(0, model.FirstChargeMoney);
                    }
                    else
                    {
                        ht.Add(0, model.FirstChargeMoney);
                        CurTime = CurTime.AddMinutes(model.FirstChargeMiniute);
                        int iMinute = Convert.ToInt32(Math.Ceiling((OutTime - CurTime).TotalMinutes));
                        int T1 = iMinute / model.UnitTime;
                        int T2 = iMinute % model.UnitTime;

                        if (model.timetype == 0)
                        {
                            if (T2 > 0)
                            {
                                iMinute = model.UnitTime * (T1 + 1);
                            }
                        }
                        else
                        {
                            if (T2 > 0)
                            {
                                iMinute = model.UnitTime * T1;
                            }
                        }
                        T1 = iMinute / model.UnitTime;

                        for (int j = 1; j < T1 + 1; j++)
                        {
                            ht.Add(j, model.PerStand);
                        }
                    }

                }

            }
            // Model 4: the first charge covers FirstChargeMiniute. A piece no longer than that
            // costs only the first charge.
            if (areaTempChargingStandard.NightChargeModel == 4)//多次计费
            {
                foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardExNight)
                {
                    ChargeModel = model.chargetype;
                    MinUnits = model.minunit;
                    if (CurTime.AddMinutes(model.FirstChargeMiniute) >= OutTime)
                    {
                        ht.Add(0, model.FirstChargeMoney);
                    }
                    else
                    {
                        ht.Add(0, model.FirstChargeMoney);
                        CurTime = CurTime.AddMinutes(model.FirstChargeMiniute);
                        if (model.chargemode == 1)
                        {
                            List<Datasource> itema = new List<Datasource>();
                            string hrulestr = model.chargerule;
                            string[] rulearr = hrulestr.Split('*');
                            int lastidx = 0;
                            double lastmony = 0;
                            foreach (string iterm in rulearr)
                            {
                                string[] itemarr = iterm.Split('~');
                                Datasource ds = new Datasource();
                                lastidx = ds.time = Convert.ToInt32(itemarr[0]);
                                lastmony = ds.money = Convert.ToDouble(itemarr[1]);
                                itema.Add(ds);
                            }
                            // Tier example: "60~2*180~5" with 200 minutes gives one 180-minute
                            // cycle for 5 and a 20-minute leftover for 2, 7 in all.
                            int t0 = Convert.ToInt32(Math.Ceiling((OutTime - CurTime).TotalMinutes));
                            int t11 = t0 / lastidx;
                            if (t11 > 0)
                            {
                                ht.Add(1, t11 * lastmony);
                            }
                            int t22 = t0 - (t11 * lastidx);
                            if (t22 > 0)
                            {
                                foreach (Datasource ds in itema)
                                {
                                    if (ds.time >= t22)
                                    {
                                        ht.Add(2, ds.money);
                                        break;
                                    }
                                }

                            }

                        }
                        if (model.chargemode == 2)
                        {
                            // Cycle pricing: a leftover of 0 adds nothing, a leftover up to
                            // firsttime costs firsttimeunit, and a longer one costs a full cycle.
                            int t0 = Convert.ToInt32(Math.Ceiling((OutTime - CurTime).TotalMinutes));
                            int totaltime = model.totaltime;
                            int firsttime = model.firsttime;
                            int lefttime = model.lefttime;
                            int t11 = t0 / totaltime;
                            if (t11 > 0)
                            {
                                ht.Add(1, t11 * (model.lefttimeunit + model.firsttimeunit));
                            }
                            int t22 = t0 % totaltime;
                            if (t22 > 0 && (t22 - model.firsttime) > 0)
                            {
                                ht.Add(2, (model.lefttimeunit + model.firsttimeunit));
                            }
                            else
                            {
                                if (t22 > 0 && !((t22 - model.firsttime) > 0))
                                {
                                    ht.Add(2, model.firsttimeunit);
                                }
                            }
                        }

                    }


                }

            }
            // Fixed night amount under key 0.
            if (areaTempChargingStandard.NightChargeModel == 5)//固定金额计费
            {
                foreach (ParkTempChargingStandardEx mode in areaTempChargingStandard.LstParkTempChargingStandardExNight)
                {
                    ChargeModel = mode.chargetype;
                    ht.Add(0, mode.PerStand);
                }

            }
            return GetAllValue(ht);
        }

        /// <summary>
        /// Area counterpart of GetMoneyByDay over the area's day list and ChargeModel. Model 1
        /// likewise charges FirstChargeMoney again on every change of period.
        /// </summary>
        private static double AreaGetMoneyByDay(DateTime CurTime, DateTime OutTime)
        {
            int ChargeModel = 2;//计费模式
            Hashtable ht = new Hashtable();
            double MinUnits = ((double)1 / 10);//计费时间间隔
            int CurrentHour = 0;
            int CurrentMinute = 0;
            DateTime StartTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            DateTime EndTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            int CurrentPerUnit = 1;
            int TotalMinutes = 0;
            double Money = 0;

            // The day piece is free when an entry has UnitTime 0 and PayPerOnce 1.
            foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
            {

                if (model.UnitTime == 0 && model.PayPerOnce == 1)
                {
                    return Money;
                }

            }
            int BeforeFlag = 0;
            int CurrentFlag = 0;
            bool firstMoney = true;
            //分时段段式计费
            while (OutTime > CurTime && areaTempChargingStandard.ChargeModel < 3)
            {
                CurrentHour = CurTime.Hour;
                CurrentMinute = CurTime.Minute;
                //第X时段收费
                if (areaTempChargingStandard.ChargeModel == 1)
                {
                    // Window match as in GetMoneyByDay; the last matching window wins.
                    ParkTempChargingStandardEx modelEx = null;
                    foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
                    {
                        DateTime S1 = DateTime.Parse(CurTime.ToShortDateString() + " " + model.StartTime.ToShortTimeString());
                        DateTime S2 = DateTime.Parse(CurTime.ToShortDateString() + " " + model.EndTime.ToShortTimeString());

                        DateTime Q1 = DateTime.Parse(CurTime.ToShortDateString() + " " + model.StartTime.ToShortTimeString());
                        DateTime Q2 = DateTime.Parse(CurTime.ToShortDateString() + " " + model.EndTime.ToShortTimeString());
                        if (model.StartTime.Hour > model.EndTime.Hour || (model.StartTime.Hour == model.EndTime.Hour && model.StartTime.Minute == model.EndTime.Minute))
                        {
                            S2 = S2.AddDays(1);
                            Q1 = S1.AddDays(-1);
                        }
                        if (firstMoney)
                        {
                            if (((CurTime >= S1) && (CurTime < S2)) || ((CurTime > S1) && (CurTime <= S2)) || ((CurTime >= Q1) && (CurTime < Q2)) || ((CurTime > Q1) && (CurTime <= Q2)))
                            {
                                firstMoney = false;
                                modelEx = model;
                            }
                        }
                        else
                        {
                            if (((CurTime >= S1) && (CurTime < S2)) || ((CurTime >= Q1) && (CurTime < Q2)))
                            {
                                firstMoney = false;
                                modelEx = model;
                            }
                        }


                    }
                    // No matching window prices this piece at 0.
                    if (modelEx == null)
                    {
                        return 0;
                    }
                    CurrentFlag = modelEx.Seq;
                    // Flat period: PeriodMoneySum, then a jump to the period end, today or
                    // tomorrow.
                    if (modelEx.PayPerOnce == 0)
                    {
                        InsertValueToHashtable(ht, modelEx.Seq, modelEx.PeriodMoneySum);
                        if (modelEx.EndTime.Hour > CurrentHour || (modelEx.EndTime.Hour == CurrentHour && CurrentMinute < modelEx.EndTime.Minute))
                        {
                            CurTime = DateTime.Parse(CurTime.ToShortDateString() + " " + modelEx.EndTime.ToShortTimeString());//获取下个区间的时间
                        }
                        else
                        {
                            CurTime = DateTime.Parse(CurTime.AddDays(1).ToShortDateString() + " " + modelEx.EndTime.ToShortTimeString());//获取下个区间的时间
                        }
                    }
                    else
                    {
                        if (ht[modelEx.Seq] == null)
                        {
                            InsertValueToHashtable(ht, modelEx.Seq, 0);
                        }
                        // Metered period: first charge on entry, then PerStand per step up to
                        // PeriodMoneySum. Example: first 15 minutes for 2, PerStand 1, cap 6, unit
                        // 30: four more units bring the total to 6, and later units add nothing
                        // until the period changes.
                        if (BeforeFlag != CurrentFlag)//第一次计费
                        {
                            InsertValueToHashtable(ht, modelEx.Seq, modelEx.FirstChargeMoney);
                            CurTime = CurTime.AddMinutes(modelEx.FirstChargeMiniute);
                        }
                        else
                        {
                            if (Convert.ToDouble(ht[modelEx.Seq]) < modelEx.PeriodMoneySum)
                            {
                                InsertValueToHashtable(ht, modelEx.Seq, modelEx.PerStand);
                                if (Convert.ToDouble(ht[modelEx.Seq]) > modelEx.PeriodMoneySum)
                                {
                                    InsertValueToHashtable(ht, modelEx.Seq, modelEx.PeriodMoneySum, false);
                                }
                            }
                            if (modelEx.EndTime.Hour > CurrentHour || (modelEx.EndTime.Hour == CurrentHour && CurrentMinute < modelEx.EndTime.Minute))
                            {
                                StartTime = DateTime.Parse(CurTime.ToShortDateString() + " " + modelEx.EndTime.ToShortTimeString());//获取下个区间的时间
                            }
                            else
                            {
                                StartTime = DateTime.Parse(CurTime.AddDays(1).ToShortDateString() + " " + modelEx.EndTime.ToShortTimeString());//获取下个区间的时间
                            }
                            EndTime = CurTime.AddMinutes(modelEx.UnitTime);
                            // BestraddleTime 1 ends a unit at the period end instead of letting it
                            // run over.
                            if (areaTempChargingStandard.BestraddleTime == 1)
                            {
                                CurTime = (StartTime < EndTime) ? StartTime : EndTime;
                            }
                            else
                            {
                                CurTime = CurTime.AddMinutes(modelEx.UnitTime);
                            }

                        }


                    }
                }
                //分段记时计费

                else if (areaTempChargingStandard.ChargeModel == 2)
                {

                    // Model 2 segments; the loop ends after the last Seq.
                    ParkTempChargingStandardEx modelEx = areaTempChargingStandard.LstParkTempChargingStandardEx.FirstOrDefault(v => v.Seq == CurrentPerUnit);
                    if (modelEx == null)
                        break;
                    if (modelEx != null)
                    {

                        CurrentFlag = modelEx.Seq;
                        if (modelEx.PayPerOnce == 0)//不叠加计费
                        {
                            InsertValueToHashtable(ht, modelEx.Seq, modelEx.PeriodMoneySum);
                            TotalMinutes = TotalMinutes + modelEx.UnitTimeAll;
                            CurTime = CurTime.AddMinutes(modelEx.UnitTimeAll);
                            CurrentPerUnit++;
                        }
                        else
                        {
                            if (ht[modelEx.Seq] == null)
                            {
                                InsertValueToHashtable(ht, modelEx.Seq, 0);
                            }
                            // The first step in a segment charges FirstChargeMoney. The segment is
                            // left when cumulative minutes reach getAllTimeBeferSeq for its Seq.
                            if (BeforeFlag != CurrentFlag)//第一次计费
                            {
                                InsertValueToHashtable(ht, modelEx.Seq, modelEx.FirstChargeMoney);
                                CurTime = CurTime.AddMinutes(modelEx.FirstChargeMiniute);
                                TotalMinutes = TotalMinutes + modelEx.FirstChargeMiniute;
                                int UnitTimeAll = getAllTimeBeferSeq(areaTempChargingStandard, modelEx.Seq);
                                if (TotalMinutes >= UnitTimeAll)
                                    CurrentPerUnit++;
                            }
                            else
                            {
                                if (Convert.ToDouble(ht[modelEx.Seq]) < modelEx.PeriodMoneySum)
                                {
                                    InsertValueToHashtable(ht, modelEx.Seq, modelEx.PerStand);
                                    if (Convert.ToDouble(ht[modelEx.Seq]) > modelEx.PeriodMoneySum)
                                    {
                                        InsertValueToHashtable(ht, modelEx.Seq, modelEx.PeriodMoneySum, false);
                                    }
                                }
                                TotalMinutes = TotalMinutes + modelEx.UnitTime;
                                CurTime = CurTime.AddMinutes(modelEx.UnitTime);
                                int UnitTimeAll = getAllTimeBeferSeq(areaTempChargingStandard, modelEx.Seq);
                                if (TotalMinutes >= UnitTimeAll)
                                    CurrentPerUnit++;
                            }


                        }


                    }
                }
                BeforeFlag = CurrentFlag;
            }
            // Model 3 example: first 60 minutes for 4, unit 60, PerStand 3, piece 08:00 to 10:10:
            // 70 minutes left, giving 4 + 6 = 10 or 4 + 3 = 7.
            if (areaTempChargingStandard.ChargeModel == 3)
            {

                foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
                {
                    ChargeModel = model.chargetype;
                    MinUnits = model.minunit;
                    if (CurTime.AddMinutes(model.FirstChargeMiniute) >= OutTime)
                    {
                        ht.Add(0, model.FirstChargeMoney);
                    }
                    else
                    {
                        ht.Add(0, model.FirstChargeMoney);
                        CurTime = CurTime.AddMinutes(model.FirstChargeMiniute);
                        int iMinute = Convert.ToInt32(Math.Ceiling((OutTime - CurTime).TotalMinutes));
                        int T1 = iMinute / model.UnitTime;
                        int T2 = iMinute % model.UnitTime;

                        if (model.timetype == 0)
                        {
                            if (T2 > 0)
                            {
                                iMinute = model.UnitTime * (T1 + 1);
                            }
                        }
                        else
                        {
                            if (T2 > 0)
                            {
                                iMinute = model.UnitTime * T1;
                            }
                        }
                        T1 = iMinute / model.UnitTime;
                        for (int j = 1; j < T1 + 1; j++)
                        {
                            ht.Add(j, model.PerStand);
                        }
                    }
                }
            }
            // Model 4 with the area's day list: tiers or cycles as in GetMoney.
            if (areaTempChargingStandard.ChargeModel == 4)
            {

                foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
                {
                    ChargeModel = model.chargetype;
                    MinUnits = model.minunit;
                    if (CurTime.AddMinutes(model.FirstChargeMiniute) >= OutTime)
                    {
                        ht.Add(0, model.FirstChargeMoney);
                    }
                    else
                    {
                        ht.Add(0, model.FirstChargeMoney);
                        CurTime = CurTime.AddMinutes(model.FirstChargeMiniute);
                        if (model.chargemode == 1)
                        {
                            List<Datasource> itema = new List<Datasource>();
                            string hrulestr = model.chargerule;
                            string[] rulearr = hrulestr.Split('*');
                            int lastidx = 0;
                            double lastmony = 0;
                            foreach (string iterm in rulearr)
                            {
                                string[] itemarr = iterm.Split('~');
                                Datasource ds = new Datasource();
                                lastidx = ds.time = Convert.ToInt32(itemarr[0]);
                                lastmony = ds.money = Convert.ToDouble(itemarr[1]);
                                itema.Add(ds);
                            }
                            // Tier example: "45~2*90~3" with 100 minutes gives one cycle for 3 and
                            // a 10-minute leftover for 2, 5 in all.
                            int t0 = Convert.ToInt32(Math.Ceiling((OutTime - CurTime).TotalMinutes));
                            int t11 = t0 / lastidx;
                            if (t11 > 0)
                            {
                                ht.Add(1, t11 * lastmony);
                            }
                            int t22 = t0 - (t11 * lastidx);
                            if (t22 > 0)
                            {
                                foreach (Datasource ds in itema)
                                {
                                    if (ds.time >= t22)
                                    {
                                        ht.Add(2, ds.money);
                                        break;
                                    }
                                }

                            }

                        }
                        if (model.chargemode == 2)
                        {
                            // Cycle example: totaltime 100, firsttime 40, prices 3 and 2, with
                            // exactly 100 minutes: one cycle for 5 and no leftover.
                            int t0 = Convert.ToInt32(Math.Ceiling((OutTime - CurTime).TotalMinutes));
                            int totaltime = model.totaltime;
                            int firsttime = model.firsttime;
                            int lefttime = model.lefttime;
                            int t11 = t0 / totaltime;
                            if (t11 > 0)
                            {
                                ht.Add(1, t11 * (model.lefttimeunit + model.firsttimeunit));
                            }
                            int t22 = t0 % totaltime;
                            if (t22 > 0 && (t22 - model.firsttime) > 0)
                            {
                                ht.Add(2, (model.lefttimeunit + model.firsttimeunit));
                            }
                            else
                            {
                                if (t22 > 0 && !((t22 - model.firsttime) > 0))
                                {
                                    ht.Add(2, model.firsttimeunit);
                                }
                            }
                        }

                    }


                }

            }
            // Fixed day amount under key 0.
            if (areaTempChargingStandard.ChargeModel == 5)
            {
                foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
                {
                    ChargeModel = model.chargetype;
                    ht.Add(0, model.PerStand);
                }
            }
            Money = GetAllValue(ht);

            return Money;
        }

        /// <summary>
        /// 滚动计费收费方法
        /// </summary>
        /// <param name="ParkID">停车场ID</param>
        /// <param name="CardTypeID">车类ID</param>
        /// <param name="InTime">入场时间</param>
        /// <param name="OutTime">出场时间</param>
        /// <returns>收费金额</returns>
        private static double GetMoneyEx(int ParkID, int CardTypeID, DateTime InTime, DateTime OutTime)
        {
            // Park-standard price of an interval without the rolling step. The rolling branch of
            // GetMoney uses it to price the parts before and after a period end. It follows
            // GetMoney and applies free minutes and whole days to its own interval; the
            // differences are noted below.
            double TempMoney = 0;
            double FixedMoney = 0;
            //收费模式,默认为单段收费
            int ChargeModel = 2;
            //计费时间间隔
            double MinUnits = ((double)1 / 10);
            //获取计费时长
            int iMinute = 0;
            int iDay = 0;
            int CurrentHour = 0;
            int CurrentMinute = 0;
            DateTime CurTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            DateTime StartTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            DateTime EndTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            double Money = 0;
            double TotalMoney = 0;
            int CurrentPerUnit = 1;
            int TotalMinutes = 0;
            DateTime _OutTime = OutTime;
            Hashtable ht = new Hashtable();
            // Entries before the fixed cutoff date give 0.
            if (InTime < Convert.ToDateTime("2000-01-01"))
                return TempMoney;
            // The exit is nudged by GetChargeTime against FreeMinutes, so each interval gets its
            // own boundary rounding.
            OutTime = GetChargeTime(InTime, OutTime, Info.FreeMinutes);//出场缓冲时间计算

            iMinute = Convert.ToInt32(Math.Ceiling((OutTime - InTime).TotalMinutes));

            if (iMinute <= 0)
                return 0;
            iDay = iMinute / 1440;
            CurTime = InTime;
            DateTime _InTime = InTime;
            // An interval no longer than FreeMinutes is priced at 0, so a short part on either
            // side of a period end can be free.
            if (Info == null)
                return TempMoney;
            else if (iMinute <= Info.FreeMinutes)//免费时长
                return TempMoney;
            else
            {

                // IncludingFlag 0 shifts only CurTime here; _InTime stays at InTime, so the
                // fixed-amount test below compares the exit with the unshifted start. Example:
                // FreeMinutes 15 and a 1600-minute interval give iDay (1600 - 15) / 1440 = 1.
                if (Info.IncludingFlag == 0)
                {

                    CurTime = CurTime.AddMinutes(Convert.ToDouble(Info.FreeMinutes));
                    iDay = (iMinute - Info.FreeMinutes) / 1440;
                }
                // Whole days are skipped before the long-stay split, so CurTime moves by all of
                // iDay, while the per-day base below uses the iDay left after the split. Example:
                // iDay 8 and FixCarLongDay 7 move CurTime 8 days; FixedMoney covers one block and
                // the base charges 1 day.
                if (Info.daymaxvalueflag != 1)
                    CurTime = CurTime.AddDays(Convert.ToDouble(iDay));
                bool hasTimeOutDay = false;
                bool hasMaxValue = false;
                bool hasChargeFixLong = false;
                bool nextDay = false;
                DateTime Dtt, Ddn, _Dtt, _Ddn;
                //判断是否收费模式变换时间点
                if (Info.DayOrNight == 1)
                {
                    // Day/night boundaries for CurTime's date and the exit date, as in GetMoney.
                    Dtt = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, Info.Daytime.Hour, Info.Daytime.Minute, Info.Daytime.Second);
                    Ddn = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, Info.Nighttime.Hour, Info.Nighttime.Minute, Info.Nighttime.Second);
                    _Dtt = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, Info.Daytime.Hour, Info.Daytime.Minute, Info.Daytime.Second);
                    _Ddn = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, Info.Nighttime.Hour, Info.Nighttime.Minute, Info.Nighttime.Second);
                    if (OutTime >= _Dtt && OutTime <= _Ddn)
                    {
                        if (Info.ChargeModel == 5)
                            hasTimeOutDay = true;
                    }
                    else
                    {
                        if (Info.NightChargeModel == 5)
                            hasTimeOutDay = true;
                    }

                }
                // Long-stay blocks: FixedMoney for each full FixCarLongDay days. CurTime is not
                // moved here, because the whole-day skip above already moved it.
                if (Info.FixCarLong == 1 && Info.FixCarLongDay > 0)
                {
                    int di = 0;

                    di = iDay / Info.FixCarLongDay;
                    if (di > 0)
                    {
                        FixedMoney = di * Info.FixCardLongCharge;
                        _InTime = _InTime.AddDays(di);
                    }

                    iDay = iDay - di * Info.FixCarLongDay;

                }

                // Per-day base: MaxFeePerDay × iDay + FixedMoney, or FixedMoney alone when
                // daymaxvalueflag is 1.
                if (Info.daymaxvalueflag == 1)
                {
                    TotalMoney = 0 + FixedMoney;
                }
                else
                {
                    TotalMoney = Info.MaxFeePerDay * iDay + FixedMoney;
                }

                Money = TotalMoney;

                // Fixed-amount branch for model 5, using key 0 once.
                if ((Info.DayOrNight != 1 && Info.ChargeModel == 5 && OutTime > _InTime) || (hasTimeOutDay && OutTime > _InTime))
                {
                    if (Info.DayOrNight != 1 && Info.ChargeModel == 5)
                    {
                        foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
                        {
                            hasMaxValue = true;
                            ChargeModel = model.chargetype;
                            TotalMoney = 0;
                            ht.Add(0, model.PerStand);
                        }
                    }
                    else
                    {
                        //根据时间段判断是否固定金额还是按小时计费和按天计费。
                        Dtt = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, Info.Daytime.Hour, Info.Daytime.Minute, Info.Daytime.Second);
                        Ddn = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, Info.Nighttime.Hour, Info.Nighttime.Minute, Info.Nighttime.Second);
                        _Dtt = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, Info.Daytime.Hour, Info.Daytime.Minute, Info.Daytime.Second);
                        _Ddn = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, Info.Nighttime.Hour, Info.Nighttime.Minute, Info.Nighttime.Second);
                        if (OutTime >= _Dtt && OutTime <= _Ddn)
                        {
                            if (Info.ChargeModel == 5)
                            {
                                foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
                                {
                                    hasMaxValue = true;
                                    if ((hasChargeFixLong && OutTime <= CurTime))
                                        continue;
                                    ChargeModel = model.chargetype;
                                    TotalMoney = 0;
                                    ht.Add(0, model.PerStand);
                                }
                            }
                        }
                        else
                        {
                            if (Info.NightChargeModel == 5)
                            {
                                foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardExNight)
                                {
                                    hasMaxValue = true;
                                    if ((hasChargeFixLong && OutTime <= CurTime))
                                        continue;
                                    ChargeModel = model.chargetype;
                                    TotalMoney = 0;
                                    ht.Add(0, model.PerStand);
                                }
                            }
                        }




                    }
                }
                else if (OutTime >= CurTime)
                {

                    // Day/night split into pieces priced by GetMoneyByDay and GetMoneyByNight,
                    // with the same case layout as GetMoney. Example with day 09:00 to 21:00:
                    // 20:00 to 23:00 on one date gives 20 to 21 day and 21 to 23 night.
                    if (Info.DayOrNight == 1)
                    {
                        Dtt = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, Info.Daytime.Hour, Info.Daytime.Minute, Info.Daytime.Second);
                        Ddn = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, Info.Nighttime.Hour, Info.Nighttime.Minute, Info.Nighttime.Second);
                        _Dtt = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, Info.Daytime.Hour, Info.Daytime.Minute, Info.Daytime.Second);
                        _Ddn = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, Info.Nighttime.Hour, Info.Nighttime.Minute, Info.Nighttime.Second);
                        DateTime d1 = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, 0, 0, 0);
                        DateTime d2 = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, 0, 0, 0);


                        // Single date when the exit's midnight is not after CurTime's midnight.
                        if ((d1 - d2).Days <= 0)
                        {

                            if (CurTime >= Dtt && CurTime <= Ddn)//根据出场时间
                            {
                                if (OutTime >= _Dtt && OutTime <= _Ddn)
                                {
                                    if (Info.ChargeModel == 5)
                                    {
                                        foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
                                        {
                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                                continue;
                                            hasMaxValue = true;
                                            TotalMoney = 0;
                                            ChargeModel = model.chargetype;
                                            ht.Add(0, model.PerStand);
                                        }
                                    }
                                    else
                                    {
                                        if (OutTime > CurTime)
                                        {
                                            double ZeroToNightAmount = GetMoneyByDay(CurTime, OutTime);
                                            ht.Add(0, ZeroToNightAmount);
                                        }
                                    }
                                }
                                else
                                {
                                    if (Info.NightChargeModel == 5)
                                    {
                                        foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardExNight)
                                        {
                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                                continue;
                                            hasMaxValue = true;
                                            TotalMoney = 0;
                                            ChargeModel = model.chargetype;
                                            ht.Add(0, model.PerStand);
                                        }
                                    }
                                    else
                                    {
                                        if (OutTime > CurTime)
                                        {
                                            double ZeroToNightAmount = GetMoneyByDay(CurTime, _Ddn);
                                            double NightToZeroAmount = GetMoneyByNight(_Ddn, OutTime);
                                            ht.Add(0, ZeroToNightAmount);
                                            ht.Add(1, NightToZeroAmount);
                                        }

                                    }
                                }
                            }
                            else//根据出场时间
                            {
                                // Example with day 09:00 to 21:00: 07:00 to 22:00 gives 07 to 09
                                // night, 09 to 21 day and 21 to 22 night.
                                if (CurTime <= Dtt && OutTime >= _Ddn)
                                {
                                    if (Info.NightChargeModel == 5)
                                    {
                                        if ((hasChargeFixLong && OutTime <= CurTime))
                                        {

                                        }
                                        else
                                        {
                                            foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardExNight)
                                            {
                                                hasMaxValue = true;
                                                TotalMoney = 0;
                                                ChargeModel = model.chargetype;
                                                ht.Add(0, model.PerStand);
                                            }
                                        }


                                    }
                                    else
                                    {
                                        if (OutTime > CurTime)
                                        {
                                            double ZeroToDayAmount = GetMoneyByNight(CurTime, Dtt);
                                            double TodayToNightAmount = GetMoneyByDay(Dtt, _Ddn);
                                            double NightToLastAmount = GetMoneyByNight(_Ddn, OutTime);
                                            ht.Add(0, ZeroToDayAmount);
                                            ht.Add(1, TodayToNightAmount);
                                            ht.Add(2, NightToLastAmount);
                                        }
                                    }
                                }
                                else
                                {
                                    // Exit in the day window: a night piece to _Dtt, then a day
                                    // piece. Exit outside it: one night piece.
                                    if (OutTime >= _Dtt && OutTime <= _Ddn)
                                    {
                                        if (Info.ChargeModel == 5)
                                        {

                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                            {

                                            }
                                            else
                                            {
                                                hasMaxValue = true;
                                                foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
                                                {
                                                    TotalMoney = 0;
                                                    ChargeModel = model.chargetype;
                                                    ht.Add(0, model.PerStand);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (OutTime > CurTime)
                                            {
                                                double ZeroToDayAmount = GetMoneyByNight(CurTime, _Dtt);
                                                double TodayToNightAmount = GetMoneyByDay(_Dtt, OutTime);
                                                ht.Add(0, ZeroToDayAmount);
                                                ht.Add(1, TodayToNightAmount);
                                            }
                                        }

                                    }
                                    else
                                    {
                                        if (Info.NightChargeModel == 5)
                                        {
                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                            {

                                            }
                                            else
                                            {
                                                hasMaxValue = true;
                                                foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardExNight)
                                                {
                                                    TotalMoney = 0;
                                                    ChargeModel = model.chargetype;
                                                    ht.Add(0, model.PerStand);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (OutTime > CurTime)
                                            {
                                                double ZeroToDayAmount = GetMoneyByNight(CurTime, OutTime);
                                                ht.Add(0, ZeroToDayAmount);
                                            }
                                        }

                                    }

                                }
                            }


                        }
                        else
                        {
                            // Exit on a later date: pieces are cut at CurTime's date boundaries
                            // and at the exit date's boundaries.
                            if (CurTime >= Dtt && CurTime <= Ddn)//根据出场时间
                            {
                                if (OutTime >= _Dtt && OutTime <= _Ddn)
                                {
                                    if (Info.ChargeModel == 5)
                                    {
                                        if ((hasChargeFixLong && OutTime <= CurTime))
                                        {

                                        }
                                        else
                                        {
                                            foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
                                            {
                                                hasMaxValue = true;
                                                TotalMoney = 0;
                                                ChargeModel = model.chargetype;
                                                ht.Add(0, model.PerStand);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (OutTime > CurTime)
                                        {
                                            // Example with day 09:00 to 21:00: 18:00 to 11:00 the
                                            // next day gives day 18 to 21, night 21:00 to 09:00
                                            // and day 09 to 11.
                                            double ZeroToNightAmount = GetMoneyByDay(CurTime, Ddn);
                                            double NightToDayAmount = GetMoneyByNight(Ddn, _Dtt);
                                            double ToLateDayAmount = GetMoneyByDay(_Dtt, OutTime);
                                            ht.Add(0, ZeroToNightAmount);
                                            ht.Add(1, NightToDayAmount);
                                            ht.Add(2, ToLateDayAmount);
                                        }
                                    }
                                }
                                else
                                {
                                    if (Info.NightChargeModel == 5)
                                    {

                                        if ((hasChargeFixLong && OutTime <= CurTime))
                                        {

                                        }
                                        else
                                        {
                                            foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardExNight)
                                            {
                                                hasMaxValue = true;
                                                TotalMoney = 0;
                                                ChargeModel = model.chargetype;
                                                ht.Add(0, model.PerStand);
                                            }
                                        }


                                    }
                                    else
                                    {
                                        if (OutTime > CurTime)
                                        {
                                            double ZeroToNightAmount = GetMoneyByDay(CurTime, Ddn);
                                            double NightToDayAmount = GetMoneyByNight(Ddn, OutTime);
                                            ht.Add(0, ZeroToNightAmount);
                                            ht.Add(1, NightToDayAmount);
                                        }

                                    }
                                }
                            }
                            else//根据出场时间
                            {
                                // CurTime before its day start and exit after the exit date's
                                // night start: night to Dtt, day from Dtt to _Ddn, then night to
                                // the exit.
                                if (CurTime <= Dtt && OutTime >= _Ddn)
                                {
                                    if (Info.NightChargeModel == 5)
                                    {


                                        if ((hasChargeFixLong && OutTime <= CurTime))
                                        {

                                        }
                                        else
                                        {
                                            foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardExNight)
                                            {
                                                hasMaxValue = true;
                                                TotalMoney = 0;
                                                ChargeModel = model.chargetype;
                                                ht.Add(0, model.PerStand);
                                            }
                                        }


                                    }
                                    else
                                    {
                                        if (OutTime > CurTime)
                                        {
                                            double ZeroToDayAmount = GetMoneyByNight(CurTime, Dtt);
                                            double TodayToNightAmount = GetMoneyByDay(Dtt, _Ddn);
                                            double NightToLastAmount = GetMoneyByNight(_Ddn, OutTime);
                                            ht.Add(0, ZeroToDayAmount);
                                            ht.Add(1, TodayToNightAmount);
                                            ht.Add(2, NightToLastAmount);
                                        }

                                    }
                                }
                                else
                                {
                                    // Exit in the day window: a night piece to _Dtt and a day
                                    // piece to the exit. Exit outside it: one night piece.
                                    if (OutTime >= _Dtt && OutTime <= _Ddn)
                                    {
                                        if (Info.ChargeModel == 5)
                                        {


                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                            {

                                            }
                                            else
                                            {
                                                foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
                                                {
                                                    hasMaxValue = true;
                                                    TotalMoney = 0;
                                                    ChargeModel = model.chargetype;
                                                    ht.Add(0, model.PerStand);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (OutTime > CurTime)
                                            {
                                                double ZeroToDayAmount = GetMoneyByNight(CurTime, _Dtt);
                                                double TodayToNightAmount = GetMoneyByDay(_Dtt, OutTime);
                                                ht.Add(0, ZeroToDayAmount);
                                                ht.Add(1, TodayToNightAmount);
                                            }
                                        }

                                    }
                                    else
                                    {
                                        if (Info.NightChargeModel == 5)
                                        {


                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                            {

                                            }
                                            else
                                            {
                                                foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardExNight)
                                                {
                                                    hasMaxValue = true;
                                                    TotalMoney = 0;
                                                    ChargeModel = model.chargetype;
                                                    ht.Add(0, model.PerStand);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (OutTime > CurTime)
                                            {
                                                double ZeroToDayAmount = GetMoneyByNight(CurTime, OutTime);
                                                ht.Add(0, ZeroToDayAmount);
                                            }
                                        }
                                    }

                                }
                            }
                        }

                    }
                    else
                    {
                        // Single schedule: an entry with UnitTime 0 and PayPerOnce 1 returns the
                        // base alone.
                        foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
                        {

                            if (model.UnitTime == 0 && model.PayPerOnce == 1)
                            {
                                return Money;
                            }

                        }
                        // isFirstPer widens only the first period match. There is no once-per-call
                        // first-unit flag, so each period change charges FirstChargeMoney again.
                        int BeforeFlag = 0;
                        int CurrentFlag = 0;
                        bool isFirstPer = true;
                        while (OutTime > CurTime && Info.ChargeModel < 3)
                        {
                            CurrentHour = CurTime.Hour;
                            CurrentMinute = CurTime.Minute;
                            //第X时段收费
                            if (Info.ChargeModel == 1)
                            {
                                // Model 1 period match. The last matching window wins, and
                                // cross-midnight windows get the shifted S2 and Q1 bounds.
                                ParkTempChargingStandardEx modelEx = null;
                                foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
                                {
                                    DateTime S1 = DateTime.Parse(CurTime.ToShortDateString() + " " + model.StartTime.ToShortTimeString());
                                    DateTime S2 = DateTime.Parse(CurTime.ToShortDateString() + " " + model.EndTime.ToShortTimeString());
                                    DateTime Q1 = DateTime.Parse(CurTime.ToShortDateString() + " " + model.StartTime.ToShortTimeString());
                                    DateTime Q2 = DateTime.Parse(CurTime.ToShortDateString() + " " + model.EndTime.ToShortTimeString());
                                    if (model.StartTime.Hour > model.EndTime.Hour || (model.StartTime.Hour == model.EndTime.Hour && model.StartTime.Minute == model.EndTime.Minute))
                                    {
                                        S2 = S2.AddDays(1);
                                        Q1 = S1.AddDays(-1);
                                    }
                                    if (isFirstPer)
                                    {
                                        if (((CurTime >= S1) && (CurTime < S2)) || ((CurTime > S1) && (CurTime <= S2)) || ((CurTime >= Q1) && (CurTime < Q2)) || ((CurTime > Q1) && (CurTime <= Q2)))
                                        {
                                            isFirstPer = false;
                                            modelEx = model;
                                        }

                                    }
                                    else
                                    {
                                        if (((CurTime >= S1) && (CurTime < S2)) || ((CurTime >= Q1) && (CurTime < Q2)))
                                        {
                                            isFirstPer = false;
                                            modelEx = model;
                                        }
                                    }


                                }
                                // No matching window returns 0 for the whole interval.
                                if (modelEx == null)
                                {
                                    return 0;
                                }
                                CurrentFlag = modelEx.Seq;
                                // Flat period: PeriodMoneySum per entry, then a jump to the period
                                // end.
                                if (modelEx.PayPerOnce == 0)
                                {
                                    InsertValueToHashtable(ht, modelEx.Seq, modelEx.PeriodMoneySum);
                                    if (modelEx.EndTime.Hour > CurrentHour || (modelEx.EndTime.Hour == CurrentHour && CurrentMinute < modelEx.EndTime.Minute))
                                    {
                                        CurTime = DateTime.Parse(CurTime.ToShortDateString() + " " + modelEx.EndTime.ToShortTimeString());//获取下个区间的时间
                                    }
                                    else
                                    {
                                        CurTime = DateTime.Parse(CurTime.AddDays(1).ToShortDateString() + " " + modelEx.EndTime.ToShortTimeString());//获取下个区间的时间
                                    }
                                }
                                else
                                {
                                    if (ht[modelEx.Seq] == null)
                                    {
                                        InsertValueToHashtable(ht, modelEx.Seq, 0);
                                    }
                                    // New period: first charge and step. Same period: PerStand per
                                    // step, capped at PeriodMoneySum; BestraddleTime 1 stops the
                                    // step at the period end.
                                    if (BeforeFlag != CurrentFlag)//第一次计费
                                    {
                                        InsertValueToHashtable(ht, modelEx.Seq, modelEx.FirstChargeMoney);
                                        CurTime = CurTime.AddMinutes(modelEx.FirstChargeMiniute);
                                    }
                                    else
                                    {
                                        if (Convert.ToDouble(ht[modelEx.Seq]) < modelEx.PeriodMoneySum)
                                        {
                                            InsertValueToHashtable(ht, modelEx.Seq, modelEx.PerStand);
                                            if (Convert.ToDouble(ht[modelEx.Seq]) > modelEx.PeriodMoneySum)
                                            {
                                                InsertValueToHashtable(ht, modelEx.Seq, modelEx.PeriodMoneySum, false);
                                            }
                                        }
                                        if (modelEx.EndTime.Hour > CurrentHour || (modelEx.EndTime.Hour == CurrentHour && CurrentMinute < modelEx.EndTime.Minute))
                                        {
                                            StartTime = DateTime.Parse(CurTime.ToShortDateString() + " " + modelEx.EndTime.ToShortTimeString());//获取下个区间的时间
                                        }
                                        else
                                        {
                                            StartTime = DateTime.Parse(CurTime.AddDays(1).ToShortDateString() + " " + modelEx.EndTime.ToShortTimeString());//获取下个区间的时间
                                        }
                                        EndTime = CurTime.AddMinutes(modelEx.UnitTime);
                                        if (Info.BestraddleTime == 1)
                                        {
                                            CurTime = (StartTime < EndTime) ? StartTime : EndTime;
                                        }
                                        else
                                        {
                                            CurTime = CurTime.AddMinutes(modelEx.UnitTime);
                                        }

                                    }


                                }
                            }
                            //分段记时计费

                            else if (Info.ChargeModel == 2)
                            {
                                // Model 2 by Seq; after the last segment the loop ends.
                                ParkTempChargingStandardEx modelEx = Info.LstParkTempChargingStandardEx.FirstOrDefault(v => v.Seq == CurrentPerUnit);
                                if (modelEx == null)
                                    break;
                                if (modelEx != null)
                                {
                                    CurrentFlag = modelEx.Seq;
                                    if (modelEx.PayPerOnce == 0)
                                    {
                                        InsertValueToHashtable(ht, modelEx.Seq, modelEx.PeriodMoneySum);
                                        TotalMinutes = TotalMinutes + modelEx.UnitTimeAll;
                                        CurTime = CurTime.AddMinutes(modelEx.UnitTimeAll);
                                        CurrentPerUnit++;
                                    }
                                    else
                                    {
                                        if (ht[modelEx.Seq] == null)
                                        {
                                            InsertValueToHashtable(ht, modelEx.Seq, 0);
                                        }
                                        // The first step of a segment charges FirstChargeMoney.
                                        // Cumulative minutes compared with getAllTimeBeferSeq
                                        // decide when to move on.
                                        if (BeforeFlag != CurrentFlag)//第一次计费
                                        {
                                            InsertValueToHashtable(ht, modelEx.Seq, modelEx.FirstChargeMoney);
                                            CurTime = CurTime.AddMinutes(modelEx.FirstChargeMiniute);
                                            TotalMinutes = TotalMinutes + modelEx.FirstChargeMiniute;
                                            int UnitTimeAll = getAllTimeBeferSeq(Info, modelEx.Seq);
                                            if (TotalMinutes >= UnitTimeAll)
                                                CurrentPerUnit++;
                                        }
                                        else
                                        {
                                            if (Convert.ToDouble(ht[modelEx.Seq]) < modelEx.PeriodMoneySum)
                                            {
                                                InsertValueToHashtable(ht, modelEx.Seq, modelEx.PerStand);
                                                if (Convert.ToDouble(ht[modelEx.Seq]) > modelEx.PeriodMoneySum)
                                                {
                                                    InsertValueToHashtable(ht, modelEx.Seq, modelEx.PeriodMoneySum, false);
                                                }
                                            }
                                            TotalMinutes = TotalMinutes + modelEx.UnitTime;
                                            CurTime = CurTime.AddMinutes(modelEx.UnitTime);
                                            int UnitTimeAll = getAllTimeBeferSeq(Info, modelEx.Seq);
                                            if (TotalMinutes >= UnitTimeAll)
                                                CurrentPerUnit++;
                                        }


                                    }


                                }
                            }
                            BeforeFlag = CurrentFlag;
                        }
                        // Model 3 example: first 20 minutes for 2, unit 20, PerStand 2, with 50
                        // minutes after the first period: 2 units and 10 over, so 2 + 6 = 8 or 2 +
                        // 4 = 6.
                        if (OutTime > CurTime && Info.ChargeModel == 3)
                        {

                            foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
                            {
                                ChargeModel = model.chargetype;
                                MinUnits = model.minunit;
                                if (CurTime.AddMinutes(model.FirstChargeMiniute) >= OutTime)
                                {
                                    ht.Add(0, model.FirstChargeMoney);
                                }
                                else
                                {
                                    ht.Add(0, model.FirstChargeMoney);
                                    CurTime = CurTime.AddMinutes(model.FirstChargeMiniute);
                                    iMinute = Convert.ToInt32(Math.Ceiling((OutTime - CurTime).TotalMinutes));
                                    int T1 = iMinute / model.UnitTime;
                                    int T2 = iMinute % model.UnitTime;

                                    if (model.timetype == 0)
                                    {
                                        if (T2 > 0)
                                        {
                                            iMinute = model.UnitTime * (T1 + 1);
                                        }
                                    }
                                    else
                                    {
                                        if (T2 > 0)
                                        {
                                            iMinute = model.UnitTime * T1;
                                        }
                                    }
                                    T1 = iMinute / model.UnitTime;
                                    for (int j = 1; j < T1 + 1; j++)
                                    {
                                        ht.Add(j, model.PerStand);
                                    }
                                }
                            }
                        }
                        // Model 4 after the first charge: tiers for chargemode 1, cycles for
                        // chargemode 2.
                        if (OutTime > CurTime && Info.ChargeModel == 4)
                        {

                            foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
                            {
                                ChargeModel = model.chargetype;
                                MinUnits = model.minunit;
                                if (CurTime.AddMinutes(model.FirstChargeMiniute) >= OutTime)
                                {
                                    ht.Add(0, model.FirstChargeMoney);
                                }
                                else
                                {
                                    ht.Add(0, model.FirstChargeMoney);
                                    CurTime = CurTime.AddMinutes(model.FirstChargeMiniute);
                                    if (model.chargemode == 1)
                                    {
                                        List<Datasource> itema = new List<Datasource>();
                                        string hrulestr = model.chargerule;
                                        string[] rulearr = hrulestr.Split('*');
                                        int lastidx = 0;
                                        double lastmony = 0;
                                        foreach (string iterm in rulearr)
                                        {
                                            string[] itemarr = iterm.Split('~');
                                            Datasource ds = new Datasource();
                                            lastidx = ds.time = Convert.ToInt32(itemarr[0]);
                                            lastmony = ds.money = Convert.ToDouble(itemarr[1]);
                                            itema.Add(ds);
                                        }
                                        // Tier example: "20~1*40~2" with 90 minutes gives two
                                        // 40-minute cycles for 4 and a 10-minute leftover for 1, 5
                                        // in all.
                                        int t0 = Convert.ToInt32(Math.Ceiling((OutTime - CurTime).TotalMinutes));
                                        int t11 = t0 / lastidx;
                                        if (t11 > 0)
                                        {
                                            ht.Add(1, t11 * lastmony);
                                        }
                                        int t22 = t0 - (t11 * lastidx);
                                        if (t22 > 0)
                                        {
                                            foreach (Datasource ds in itema)
                                            {
                                                if (ds.time >= t22)
                                                {
                                                    ht.Add(2, ds.money);
                                                    break;
                                                }
                                            }

                                        }

                                    }
                                    if (model.chargemode == 2)
                                    {
                                        // Cycle example: totaltime 90, firsttime 30, prices 2 and
                                        // 2, with 200 minutes: two cycles for 8 and a 20-minute
                                        // leftover for 2, 10 in all.
                                        int t0 = Convert.ToInt32(Math.Ceiling((OutTime - CurTime).TotalMinutes));
                                        int totaltime = model.totaltime;
                                        int firsttime = model.firsttime;
                                        int lefttime = model.lefttime;
                                        int t11 = t0 / totaltime;
                                        if (t11 > 0)
                                        {
                                            ht.Add(1, t11 * (model.lefttimeunit + model.firsttimeunit));
                                        }
                                        int t22 = t0 % totaltime;
                                        if (t22 > 0 && (t22 - model.firsttime) > 0)
                                        {
                                            ht.Add(2, (model.lefttimeunit + model.firsttimeunit));
                                        }
                                        else
                                        {
                                            if (t22 > 0 && !((t22 - model.firsttime) > 0))
                                            {
                                                ht.Add(2, model.firsttimeunit);
                                            }
                                        }
                                    }


                                }


                            }


                        }
                        // Model 5 inside the single-schedule branch: the fixed amount goes under
                        // key 0 when time remains, and hasMaxValue then makes the sum use
                        // FixedMoney.
                        if (OutTime > CurTime && Info.ChargeModel == 5)
                        {
                            foreach (ParkTempChargingStandardEx model in Info.LstParkTempChargingStandardEx)
                            {
                                hasMaxValue = true;
                                ChargeModel = model.chargetype;
                                ht.Add(0, model.PerStand);
                            }
                        }
                    }

                }

                // Sum of the parts, capped at MaxFeePerDay unless daymaxvalueflag is 1.
                double ChargeMoney = GetAllValue(ht);
                //限额处理
                if (Info.daymaxvalueflag == 1)
                {

                }
                else
                {
                    if ((ChargeMoney) > Info.MaxFeePerDay)
                        ChargeMoney = Info.MaxFeePerDay;
                }

                // No rolling step here; the caller's rolling branch applies the limits to this
                // result.
                if (hasMaxValue)
                    Money = ChargeMoney + FixedMoney;
                else
                    Money = ChargeMoney + TotalMoney;
            }
            return Money;
        }
        /// <summary>
        /// Area counterpart of GetMoneyEx. The rolling branch of GetMoneyByarea uses it to price
        /// the parts on each side of a period end with areaTempChargingStandard. The back payment
        /// is not added here.
        /// </summary>
        private static double AreaGetMoneyEx(int ParkID, int CardTypeID, DateTime InTime, DateTime OutTime)
        {
            double TempMoney = 0;
            double FixedMoney = 0;
            //收费模式,默认为单段收费
            int ChargeModel = 2;
            //计费时间间隔
            double MinUnits = ((double)1 / 10);
            //获取计费时长
            int iMinute = 0;
            int iDay = 0;
            int CurrentHour = 0;
            int CurrentMinute = 0;
            DateTime CurTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            DateTime StartTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            DateTime EndTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            double Money = 0;
            double TotalMoney = 0;
            int CurrentPerUnit = 1;
            int TotalMinutes = 0;
            DateTime _OutTime = OutTime;
            Hashtable ht = new Hashtable();
            // Entries before the fixed cutoff date give 0.
            if (InTime < Convert.ToDateTime("2000-01-01"))
                return TempMoney;
            // The exit is nudged against the area's FreeMinutes before the minute count.
            OutTime = GetChargeTime(InTime, OutTime, areaTempChargingStandard.FreeMinutes);//出场缓冲时间计算

            iMinute = Convert.ToInt32(Math.Ceiling((OutTime - InTime).TotalMinutes));

            if (iMinute <= 0)
                return 0;
            iDay = iMinute / 1440;
            CurTime = InTime;
            DateTime _InTime = InTime;
            // A missing area standard, or an interval within FreeMinutes, is priced at 0.
            if (areaTempChargingStandard == null)
                return TempMoney;
            else if (iMinute <= areaTempChargingStandard.FreeMinutes)//免费时长
                return TempMoney;
            else
            {

                // IncludingFlag 0 starts the clock after FreeMinutes and counts whole days on the
                // rest.
                if (areaTempChargingStandard.IncludingFlag == 0)
                {

                    CurTime = CurTime.AddMinutes(Convert.ToDouble(areaTempChargingStandard.FreeMinutes));
                    iDay = (iMinute - areaTempChargingStandard.FreeMinutes) / 1440;
                }
                // Whole days are skipped unless daymaxvalueflag is 1.
                if (areaTempChargingStandard.daymaxvalueflag != 1)
                    CurTime = CurTime.AddDays(Convert.ToDouble(iDay));
                bool hasTimeOutDay = false;
                bool hasMaxValue = false;
                bool hasChargeFixLong = false;
                bool nextDay = false;
                DateTime Dtt, Ddn, _Dtt, _Ddn;
                //判断是否收费模式变换时间点
                if (areaTempChargingStandard.DayOrNight == 1)
                {
                    // Area day/night boundaries for CurTime's date and the exit's date.
                    Dtt = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, areaTempChargingStandard.Daytime.Hour, areaTempChargingStandard.Daytime.Minute, areaTempChargingStandard.Daytime.Second);
                    Ddn = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, areaTempChargingStandard.Nighttime.Hour, areaTempChargingStandard.Nighttime.Minute, areaTempChargingStandard.Nighttime.Second);
                    _Dtt = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, areaTempChargingStandard.Daytime.Hour, areaTempChargingStandard.Daytime.Minute, areaTempChargingStandard.Daytime.Second);
                    _Ddn = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, areaTempChargingStandard.Nighttime.Hour, areaTempChargingStandard.Nighttime.Minute, areaTempChargingStandard.Nighttime.Second);
                    if (OutTime >= _Dtt && OutTime <= _Ddn)
                    {
                        if (areaTempChargingStandard.ChargeModel == 5)
                            hasTimeOutDay = true;
                    }
                    else
                    {
                        if (areaTempChargingStandard.NightChargeModel == 5)
                            hasTimeOutDay = true;
                    }

                }
                // Long-stay blocks as in GetMoneyEx: FixedMoney and a reduced iDay, with CurTime
                // left unchanged.
                if (areaTempChargingStandard.FixCarLong == 1 && areaTempChargingStandard.FixCarLongDay > 0)
                {
                    int di = 0;
                    di = iDay / areaTempChargingStandard.FixCarLongDay;
                    if (di > 0)
                    {
                        FixedMoney = di * areaTempChargingStandard.FixCardLongCharge;
                        _InTime = _InTime.AddDays(di);

                    }
                    iDay = iDay - di * areaTempChargingStandard.FixCarLongDay;

                }

                // Per-day base, or just FixedMoney with daymaxvalueflag 1. Example: MaxFeePerDay
                // 30, iDay 2 and FixedMoney 0 give 60.
                if (areaTempChargingStandard.daymaxvalueflag == 1)
                {
                    TotalMoney = 0 + FixedMoney;
                }
                else
                {
                    TotalMoney = areaTempChargingStandard.MaxFeePerDay * iDay + FixedMoney;
                }

                Money = TotalMoney;

                // Fixed-amount branch for model 5, using key 0 once.
                if ((areaTempChargingStandard.DayOrNight != 1 && areaTempChargingStandard.ChargeModel == 5 && OutTime > _InTime) || (hasTimeOutDay && OutTime > _InTime))
                {
                    if (areaTempChargingStandard.DayOrNight != 1 && areaTempChargingStandard.ChargeModel == 5)
                    {
                        foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
                        {
                            hasMaxValue = true;
                            ChargeModel = model.chargetype;
                            TotalMoney = 0;
                            ht.Add(0, model.PerStand);
                        }
                    }
                    else
                    {
                        //根据时间段判断是否固定金额还是按小时计费和按天计费。
                        Dtt = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, areaTempChargingStandard.Daytime.Hour, areaTempChargingStandard.Daytime.Minute, areaTempChargingStandard.Daytime.Second);
                        Ddn = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, areaTempChargingStandard.Nighttime.Hour, areaTempChargingStandard.Nighttime.Minute, areaTempChargingStandard.Nighttime.Second);
                        _Dtt = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, areaTempChargingStandard.Daytime.Hour, areaTempChargingStandard.Daytime.Minute, areaTempChargingStandard.Daytime.Second);
                        _Ddn = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, areaTempChargingStandard.Nighttime.Hour, areaTempChargingStandard.Nighttime.Minute, areaTempChargingStandard.Nighttime.Second);
                        if (OutTime >= _Dtt && OutTime <= _Ddn)
                        {
                            if (areaTempChargingStandard.ChargeModel == 5)
                            {
                                foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
                                {
                                    hasMaxValue = true;
                                    if ((hasChargeFixLong && OutTime <= CurTime))
                                        continue;
                                    ChargeModel = model.chargetype;
                                    TotalMoney = 0;
                                    ht.Add(0, model.PerStand);
                                }
                            }
                        }
                        else
                        {
                            if (areaTempChargingStandard.NightChargeModel == 5)
                            {
                                foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardExNight)
                                {
                                    hasMaxValue = true;
                                    if ((hasChargeFixLong && OutTime <= CurTime))
                                        continue;
                                    ChargeModel = model.chargetype;
                                    TotalMoney = 0;
                                    ht.Add(0, model.PerStand);
                                }
                            }
                        }




                    }
                }
                else if (OutTime >= CurTime)
                {
                    // Day/night split with AreaGetMoneyByDay and AreaGetMoneyByNight, as in
                    // GetMoneyEx.
                    if (areaTempChargingStandard.DayOrNight == 1)
                    {
                        Dtt = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, areaTempChargingStandard.Daytime.Hour, areaTempChargingStandard.Daytime.Minute, areaTempChargingStandard.Daytime.Second);
                        Ddn = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, areaTempChargingStandard.Nighttime.Hour, areaTempChargingStandard.Nighttime.Minute, areaTempChargingStandard.Nighttime.Second);
                        _Dtt = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, areaTempChargingStandard.Daytime.Hour, areaTempChargingStandard.Daytime.Minute, areaTempChargingStandard.Daytime.Second);
                        _Ddn = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, areaTempChargingStandard.Nighttime.Hour, areaTempChargingStandard.Nighttime.Minute, areaTempChargingStandard.Nighttime.Second);
                        DateTime d1 = new DateTime(OutTime.Year, OutTime.Month, OutTime.Day, 0, 0, 0);
                        DateTime d2 = new DateTime(CurTime.Year, CurTime.Month, CurTime.Day, 0, 0, 0);


                        // Single-date cases.
                        if ((d1 - d2).Days <= 0)
                        {

                            if (CurTime >= Dtt && CurTime <= Ddn)//根据出场时间
                            {
                                if (OutTime >= _Dtt && OutTime <= _Ddn)
                                {
                                    if (areaTempChargingStandard.ChargeModel == 5)
                                    {
                                        foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
                                        {
                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                                continue;
                                            hasMaxValue = true;
                                            TotalMoney = 0;
                                            ChargeModel = model.chargetype;
                                            ht.Add(0, model.PerStand);
                                        }
                                    }
                                    else
                                    {
                                        if (OutTime > CurTime)
                                        {
                                            double ZeroToNightAmount = AreaGetMoneyByDay(CurTime, OutTime);
                                            ht.Add(0, ZeroToNightAmount);
                                        }
                                    }
                                }
                                else
                                {
                                    if (areaTempChargingStandard.NightChargeModel == 5)
                                    {
                                        foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardExNight)
                                        {
                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                                continue;
                                            hasMaxValue = true;
                                            TotalMoney = 0;
                                            ChargeModel = model.chargetype;
                                            ht.Add(0, model.PerStand);
                                        }
                                    }
                                    else
                                    {
                                        if (OutTime > CurTime)
                                        {
                                            double ZeroToNightAmount = AreaGetMoneyByDay(CurTime, _Ddn);
                                            double NightToZeroAmount = AreaGetMoneyByNight(_Ddn, OutTime);
                                            ht.Add(0, ZeroToNightAmount);
                                            ht.Add(1, NightToZeroAmount);
                                        }

                                    }
                                }
                            }
                            else//根据出场时间
                            {
                                // Example with day 06:30 to 18:30: 05:00 to 19:00 gives 05:00 to
                                // 06:30 night, 06:30 to 18:30 day and 18:30 to 19:00 night.
                                if (CurTime <= Dtt && OutTime >= _Ddn)
                                {
                                    if (areaTempChargingStandard.NightChargeModel == 5)
                                    {
                                        if ((hasChargeFixLong && OutTime <= CurTime))
                                        {

                                        }
                                        else
                                        {
                                            foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardExNight)
                                            {
                                                hasMaxValue = true;
                                                TotalMoney = 0;
                                                ChargeModel = model.chargetype;
                                                ht.Add(0, model.PerStand);
                                            }
                                        }


                                    }
                                    else
                                    {
                                        if (OutTime > CurTime)
                                        {
                                            double ZeroToDayAmount = AreaGetMoneyByNight(CurTime, Dtt);
                                            double TodayToNightAmount = AreaGetMoneyByDay(Dtt, _Ddn);
                                            double NightToLastAmount = AreaGetMoneyByNight(_Ddn, OutTime);
                                            ht.Add(0, ZeroToDayAmount);
                                            ht.Add(1, TodayToNightAmount);
                                            ht.Add(2, NightToLastAmount);
                                        }
                                    }
                                }
                                else
                                {
                                    if (OutTime >= _Dtt && OutTime <= _Ddn)
                                    {
                                        if (areaTempChargingStandard.ChargeModel == 5)
                                        {

                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                            {

                                            }
                                            else
                                            {
                                                hasMaxValue = true;
                                                foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
                                                {
                                                    TotalMoney = 0;
                                                    ChargeModel = model.chargetype;
                                                    ht.Add(0, model.PerStand);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (OutTime > CurTime)
                                            {
                                                double ZeroToDayAmount = AreaGetMoneyByNight(CurTime, _Dtt);
                                                double TodayToNightAmount = AreaGetMoneyByDay(_Dtt, OutTime);
                                                ht.Add(0, ZeroToDayAmount);
                                                ht.Add(1, TodayToNightAmount);
                                            }
                                        }

                                    }
                                    else
                                    {
                                        if (areaTempChargingStandard.NightChargeModel == 5)
                                        {
                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                            {

                                            }
                                            else
                                            {
                                                hasMaxValue = true;
                                                foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardExNight)
                                                {
                                                    TotalMoney = 0;
                                                    ChargeModel = model.chargetype;
                                                    ht.Add(0, model.PerStand);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (OutTime > CurTime)
                                            {
                                                double ZeroToDayAmount = AreaGetMoneyByNight(CurTime, OutTime);
                                                ht.Add(0, ZeroToDayAmount);
                                            }
                                        }

                                    }

                                }
                            }


                        }
                        else
                        {
                            // Exit on a later date than CurTime.
                            if (CurTime >= Dtt && CurTime <= Ddn)//根据出场时间
                            {
                                if (OutTime >= _Dtt && OutTime <= _Ddn)
                                {
                                    if (areaTempChargingStandard.ChargeModel == 5)
                                    {
                                        if ((hasChargeFixLong && OutTime <= CurTime))
                                        {

                                        }
                                        else
                                        {
                                            foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
                                            {
                                                hasMaxValue = true;
                                                TotalMoney = 0;
                                                ChargeModel = model.chargetype;
                                                ht.Add(0, model.PerStand);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (OutTime > CurTime)
                                        {
                                            // Example with day 06:30 to 18:30: 12:00 to 08:00 the
                                            // next day gives 12:00 to 18:30 day, 18:30 to 06:30
                                            // night and 06:30 to 08:00 day.
                                            double ZeroToNightAmount = AreaGetMoneyByDay(CurTime, Ddn);
                                            double NightToDayAmount = AreaGetMoneyByNight(Ddn, _Dtt);
                                            double ToLateDayAmount = AreaGetMoneyByDay(_Dtt, OutTime);
                                            ht.Add(0, ZeroToNightAmount);
                                            ht.Add(1, NightToDayAmount);
                                            ht.Add(2, ToLateDayAmount);
                                        }
                                    }
                                }
                                else
                                {
                                    if (areaTempChargingStandard.NightChargeModel == 5)
                                    {

                                        if ((hasChargeFixLong && OutTime <= CurTime))
                                        {

                                        }
                                        else
                                        {
                                            foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardExNight)
                                            {
                                                hasMaxValue = true;
                                                TotalMoney = 0;
                                                ChargeModel = model.chargetype;
                                                ht.Add(0, model.PerStand);
                                            }
                                        }


                                    }
                                    else
                                    {
                                        if (OutTime > CurTime)
                                        {
                                            double ZeroToNightAmount = AreaGetMoneyByDay(CurTime, Ddn);
                                            double NightToDayAmount = AreaGetMoneyByNight(Ddn, OutTime);
                                            ht.Add(0, ZeroToNightAmount);
                                            ht.Add(1, NightToDayAmount);
                                        }

                                    }
                                }
                            }
                            else//根据出场时间
                            {
                                if (CurTime <= Dtt && OutTime >= _Ddn)
                                {
                                    if (areaTempChargingStandard.NightChargeModel == 5)
                                    {


                                        if ((hasChargeFixLong && OutTime <= CurTime))
                                        {

                                        }
                                        else
                                        {
                                            foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardExNight)
                                            {
                                                hasMaxValue = true;
                                                TotalMoney = 0;
                                                ChargeModel = model.chargetype;
                                                ht.Add(0, model.PerStand);
                                            }
                                        }


                                    }
                                    else
                                    {
                                        if (OutTime > CurTime)
                                        {
                                            double ZeroToDayAmount = AreaGetMoneyByNight(CurTime, Dtt);
                                            double TodayToNightAmount = AreaGetMoneyByDay(Dtt, _Ddn);
                                            double NightToLastAmount = AreaGetMoneyByNight(_Ddn, OutTime);
                                            ht.Add(0, ZeroToDayAmount);
                                            ht.Add(1, TodayToNightAmount);
                                            ht.Add(2, NightToLastAmount);
                                        }

                                    }
                                }
                                else
                                {
                                    if (OutTime >= _Dtt && OutTime <= _Ddn)
                                    {
                                        if (areaTempChargingStandard.ChargeModel == 5)
                                        {


                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                            {

                                            }
                                            else
                                            {
                                                foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
                                                {
                                                    hasMaxValue = true;
                                                    TotalMoney = 0;
                                                    ChargeModel = model.chargetype;
                                                    ht.Add(0, model.PerStand);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (OutTime > CurTime)
                                            {
                                                double ZeroToDayAmount = AreaGetMoneyByNight(CurTime, _Dtt);
                                                double TodayToNightAmount = AreaGetMoneyByDay(_Dtt, OutTime);
                                                ht.Add(0, ZeroToDayAmount);
                                                ht.Add(1, TodayToNightAmount);
                                            }
                                        }

                                    }
                                    else
                                    {
                                        if (areaTempChargingStandard.NightChargeModel == 5)
                                        {


                                            if ((hasChargeFixLong && OutTime <= CurTime))
                                            {

                                            }
                                            else
                                            {
                                                foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardExNight)
                                                {
                                                    hasMaxValue = true;
                                                    TotalMoney = 0;
                                                    ChargeModel = model.chargetype;
                                                    ht.Add(0, model.PerStand);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (OutTime > CurTime)
                                            {
                                                double ZeroToDayAmount = AreaGetMoneyByNight(CurTime, OutTime);
                                                ht.Add(0, ZeroToDayAmount);
                                            }
                                        }
                                    }

                                }
                            }
                        }

                    }
                    else
                    {
                        // Single schedule: an entry with UnitTime 0 and PayPerOnce 1 returns the
                        // base.
                        foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
                        {

                            if (model.UnitTime == 0 && model.PayPerOnce == 1)
                            {
                                return Money;
                            }

                        }
                        int BeforeFlag = 0;
                        int CurrentFlag = 0;
                        bool isFirstPer = true;
                        // Models 1 and 2 are stepped through the area's list; each period change
                        // in model 1 charges FirstChargeMoney again.
                        while (OutTime > CurTime && areaTempChargingStandard.ChargeModel < 3)
                        {
                            CurrentHour = CurTime.Hour;
                            CurrentMinute = CurTime.Minute;
                            //第X时段收费
                            if (areaTempChargingStandard.ChargeModel == 1)
                            {
                                ParkTempChargingStandardEx modelEx = null;
                                foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
                                {
                                    DateTime S1 = DateTime.Parse(CurTime.ToShortDateString() + " " + model.StartTime.ToShortTimeString());
                                    DateTime S2 = DateTime.Parse(CurTime.ToShortDateString() + " " + model.EndTime.ToShortTimeString());
                                    DateTime Q1 = DateTime.Parse(CurTime.ToShortDateString() + " " + model.StartTime.ToShortTimeString());
                                    DateTime Q2 = DateTime.Parse(CurTime.ToShortDateString() + " " + model.EndTime.ToShortTimeString());
                                    if (model.StartTime.Hour > model.EndTime.Hour || (model.StartTime.Hour == model.EndTime.Hour && model.StartTime.Minute == model.EndTime.Minute))
                                    {
                                        S2 = S2.AddDays(1);
                                        Q1 = S1.AddDays(-1);
                                    }
                                    if (isFirstPer)
                                    {
                                        if (((CurTime >= S1) && (CurTime < S2)) || ((CurTime > S1) && (CurTime <= S2)) || ((CurTime >= Q1) && (CurTime < Q2)) || ((CurTime > Q1) && (CurTime <= Q2)))
                                        {
                                            isFirstPer = false;
                                            modelEx = model;
                                        }

                                    }
                                    else
                                    {
                                        if (((CurTime >= S1) && (CurTime < S2)) || ((CurTime >= Q1) && (CurTime < Q2)))
                                        {
                                            isFirstPer = false;
                                            modelEx = model;
                                        }
                                    }


                                }
                                // No matching window returns 0.
                                if (modelEx == null)
                                {
                                    return 0;
                                }
                                CurrentFlag = modelEx.Seq;
                                if (modelEx.PayPerOnce == 0)
                                {
                                    InsertValueToHashtable(ht, modelEx.Seq, modelEx.PeriodMoneySum);
                                    if (modelEx.EndTime.Hour > CurrentHour || (modelEx.EndTime.Hour == CurrentHour && CurrentMinute < modelEx.EndTime.Minute))
                                    {
                                        CurTime = DateTime.Parse(CurTime.ToShortDateString() + " " + modelEx.EndTime.ToShortTimeString());//获取下个区间的时间
                                    }
                                    else
                                    {
                                        CurTime = DateTime.Parse(CurTime.AddDays(1).ToShortDateString() + " " + modelEx.EndTime.ToShortTimeString());//获取下个区间的时间
                                    }
                                }
                                else
                                {
                                    if (ht[modelEx.Seq] == null)
                                    {
                                        InsertValueToHashtable(ht, modelEx.Seq, 0);
                                    }
                                    // Metered period: first charge on entry, then PerStand per
                                    // step capped at PeriodMoneySum.
                                    if (BeforeFlag != CurrentFlag)//第一次计费
                                    {
                                        InsertValueToHashtable(ht, modelEx.Seq, modelEx.FirstChargeMoney);
                                        CurTime = CurTime.AddMinutes(modelEx.FirstChargeMiniute);
                                    }
                                    else
                                    {
                                        if (Convert.ToDouble(ht[modelEx.Seq]) < modelEx.PeriodMoneySum)
                                        {
                                            InsertValueToHashtable(ht, modelEx.Seq, modelEx.PerStand);
                                            if (Convert.ToDouble(ht[modelEx.Seq]) > modelEx.PeriodMoneySum)
                                            {
                                                InsertValueToHashtable(ht, modelEx.Seq, modelEx.PeriodMoneySum, false);
                                            }
                                        }
                                        if (modelEx.EndTime.Hour > CurrentHour || (modelEx.EndTime.Hour == CurrentHour && CurrentMinute < modelEx.EndTime.Minute))
                                        {
                                            StartTime = DateTime.Parse(CurTime.ToShortDateString() + " " + modelEx.EndTime.ToShortTimeString());//获取下个区间的时间
                                        }
                                        else
                                        {
                                            StartTime = DateTime.Parse(CurTime.AddDays(1).ToShortDateString() + " " + modelEx.EndTime.ToShortTimeString());//获取下个区间的时间
                                        }
                                        EndTime = CurTime.AddMinutes(modelEx.UnitTime);
                                        if (areaTempChargingStandard.BestraddleTime == 1)
                                        {
                                            CurTime = (StartTime < EndTime) ? StartTime : EndTime;
                                        }
                                        else
                                        {
                                            CurTime = CurTime.AddMinutes(modelEx.UnitTime);
                                        }

                                    }


                                }
                            }
                            //分段记时计费

                            else if (areaTempChargingStandard.ChargeModel == 2)
                            {
                                // Model 2 by Seq; the loop ends after the last segment.
                                ParkTempChargingStandardEx modelEx = areaTempChargingStandard.LstParkTempChargingStandardEx.FirstOrDefault(v => v.Seq == CurrentPerUnit);
                                if (modelEx == null)
                                    break;
                                if (modelEx != null)
                                {
                                    CurrentFlag = modelEx.Seq;
                                    if (modelEx.PayPerOnce == 0)
                                    {
                                        InsertValueToHashtable(ht, modelEx.Seq, modelEx.PeriodMoneySum);
                                        TotalMinutes = TotalMinutes + modelEx.UnitTimeAll;
                                        CurTime = CurTime.AddMinutes(modelEx.UnitTimeAll);
                                        CurrentPerUnit++;
                                    }
                                    else
                                    {
                                        if (ht[modelEx.Seq] == null)
                                        {
                                            InsertValueToHashtable(ht, modelEx.Seq, 0);
                                        }
                                        if (BeforeFlag != CurrentFlag)//第一次计费
                                        {
                                            InsertValueToHashtable(ht, modelEx.Seq, modelEx.FirstChargeMoney);
                                            CurTime = CurTime.AddMinutes(modelEx.FirstChargeMiniute);
                                            TotalMinutes = TotalMinutes + modelEx.FirstChargeMiniute;
                                            int UnitTimeAll = getAllTimeBeferSeq(areaTempChargingStandard, modelEx.Seq);
                                            if (TotalMinutes >= UnitTimeAll)
                                                CurrentPerUnit++;
                                        }
                                        else
                                        {
                                            if (Convert.ToDouble(ht[modelEx.Seq]) < modelEx.PeriodMoneySum)
                                            {
                                                InsertValueToHashtable(ht, modelEx.Seq, modelEx.PerStand);
                                                if (Convert.ToDouble(ht[modelEx.Seq]) > modelEx.PeriodMoneySum)
                                                {
                                                    InsertValueToHashtable(ht, modelEx.Seq, modelEx.PeriodMoneySum, false);
                                                }
                                            }
                                            TotalMinutes = TotalMinutes + modelEx.UnitTime;
                                            CurTime = CurTime.AddMinutes(modelEx.UnitTime);
                                            int UnitTimeAll = getAllTimeBeferSeq(areaTempChargingStandard, modelEx.Seq);
                                            if (TotalMinutes >= UnitTimeAll)
                                                CurrentPerUnit++;
                                        }


                                    }


                                }
                            }
                            BeforeFlag = CurrentFlag;
                        }
                        // Model 3 example: first 10 minutes for 1, unit 10, PerStand 1, with 35
                        // minutes after the first period: 3 units and 5 over, so 1 + 4 = 5 or 1 +
                        // 3 = 4.
                        if (OutTime > CurTime && areaTempChargingStandard.ChargeModel == 3)
                        {

                            foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
                            {
                                ChargeModel = model.chargetype;
                                MinUnits = model.minunit;
                                if (CurTime.AddMinutes(model.FirstChargeMiniute) >= OutTime)
                                {
                                    ht.Add(0, model.FirstChargeMoney);
                                }
                                else
                                {
                                    ht.Add(0, model.FirstChargeMoney);
                                    CurTime = CurTime.AddMinutes(model.FirstChargeMiniute);
                                    iMinute = Convert.ToInt32(Math.Ceiling((OutTime - CurTime).TotalMinutes));
                                    int T1 = iMinute / model.UnitTime;
                                    int T2 = iMinute % model.UnitTime;

                                    if (model.timetype == 0)
                                    {
                                        if (T2 > 0)
                                        {
                                            iMinute = model.UnitTime * (T1 + 1);
                                        }
                                    }
                                    else
                                    {
                                        if (T2 > 0)
                                        {
                                            iMinute = model.UnitTime * T1;
                                        }
                                    }
                                    T1 = iMinute / model.UnitTime;
                                    for (int j = 1; j < T1 + 1; j++)
                                    {
                                        ht.Add(j, model.PerStand);
                                    }
                                }
                            }
                        }
                        // Model 4: tiers or cycles after the first charge.
                        if (OutTime > CurTime && areaTempChargingStandard.ChargeModel == 4)
                        {

                            foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
                            {
                                ChargeModel = model.chargetype;
                                MinUnits = model.minunit;
                                if (CurTime.AddMinutes(model.FirstChargeMiniute) >= OutTime)
                                {
                                    ht.Add(0, model.FirstChargeMoney);
                                }
                                else
                                {
                                    ht.Add(0, model.FirstChargeMoney);
                                    CurTime = CurTime.AddMinutes(model.FirstChargeMiniute);
                                    if (model.chargemode == 1)
                                    {
                                        List<Datasource> itema = new List<Datasource>();
                                        string hrulestr = model.chargerule;
                                        string[] rulearr = hrulestr.Split('*');
                                        int lastidx = 0;
                                        double lastmony = 0;
                                        foreach (string iterm in rulearr)
                                        {
                                            string[] itemarr = iterm.Split('~');
                                            Datasource ds = new Datasource();
                                            lastidx = ds.time = Convert.ToInt32(itemarr[0]);
                                            lastmony = ds.money = Convert.ToDouble(itemarr[1]);
                                            itema.Add(ds);
                                        }
                                        int t0 = Convert.ToInt32(Math.Ceiling((OutTime - CurTime).TotalMinutes));
                                        int t11 = t0 / lastidx;
                                        if (t11 > 0)
                                        {
                                            ht.Add(1, t11 * lastmony);
                                        }
                                        int t22 = t0 - (t11 * lastidx);
                                        if (t22 > 0)
                                        {
                                            foreach (Datasource ds in itema)
                                            {
                                                if (ds.time >= t22)
                                                {
                                                    ht.Add(2, ds.money);
                                                    break;
                                                }
                                            }

                                        }

                                    }
                                    if (model.chargemode == 2)
                                    {
                                        int t0 = Convert.ToInt32(Math.Ceiling((OutTime - CurTime).TotalMinutes));
                                        int totaltime = model.totaltime;
                                        int firsttime = model.firsttime;
                                        int lefttime = model.lefttime;
                                        int t11 = t0 / totaltime;
                                        if (t11 > 0)
                                        {
                                            ht.Add(1, t11 * (model.lefttimeunit + model.firsttimeunit));
                                        }
                                        int t22 = t0 % totaltime;
                                        if (t22 > 0 && (t22 - model.firsttime) > 0)
                                        {
                                            ht.Add(2, (model.lefttimeunit + model.firsttimeunit));
                                        }
                                        else
                                        {
                                            if (t22 > 0 && !((t22 - model.firsttime) > 0))
                                            {
                                                ht.Add(2, model.firsttimeunit);
                                            }
                                        }
                                    }


                                }


                            }


                        }
                        // Model 5 fixed amount, added when time remains.
                        if (OutTime > CurTime && areaTempChargingStandard.ChargeModel == 5)
                        {
                            foreach (ParkTempChargingStandardEx model in areaTempChargingStandard.LstParkTempChargingStandardEx)
                            {
                                hasMaxValue = true;
                                ChargeModel = model.chargetype;
                                ht.Add(0, model.PerStand);
                            }
                        }
                    }

                }

                // Sum capped at MaxFeePerDay unless daymaxvalueflag is 1; then FixedMoney or the
                // per-day base is added.
                double ChargeMoney = GetAllValue(ht);
                //限额处理
                if (areaTempChargingStandard.daymaxvalueflag == 1)
                {

                }
                else
                {
                    if ((ChargeMoney) > areaTempChargingStandard.MaxFeePerDay)
                        ChargeMoney = areaTempChargingStandard.MaxFeePerDay;
                }

                if (hasMaxValue)
                    Money = ChargeMoney + FixedMoney;
                else
                    Money = ChargeMoney + TotalMoney;

            }
            return Money;
        }
        /// <summary>
        /// 向Hashtable中实时插入值
        /// </summary>
        /// <param name="ht"></param>
        /// <param name="Seq"></param>
        /// <param name="value"></param>
        private static Hashtable InsertValueToHashtable(Hashtable ht, int Seq, double value)
        {
            // Accumulating overload: adds value to the running total stored under Seq.
            return InsertValueToHashtable(ht, Seq, value, true);
        }

        /// <summary>
        /// Sets or updates the money total for a segment number. A missing key gets value; an
        /// existing key gets value added when AccunyAdd is true, or replaced when it is false.
        /// Example: key 3 holding 4 becomes 6 after adding 2, or 5 after replacing with 5. The same
        /// table instance is returned.
        /// </summary>
        private static Hashtable InsertValueToHashtable(Hashtable ht, int Seq, double value, bool AccunyAdd)
        {
            if (!ht.ContainsKey(Seq))
            {
                ht.Add(Seq, value);
                return ht;
            }
            else
            {
                // This unboxing cast works because this method only ever stores doubles under
                // these keys.
                double hs1 = (double)(ht[Seq]);
                if (AccunyAdd)
                {
                    hs1 += value;
                }
                else
                {
                    hs1 = value;
                }
                // Remove then Add, rather than Add alone, because Hashtable.Add throws on an
                // existing key.
                ht.Remove(Seq);
                ht.Add(Seq, hs1);
                return ht;
            }
        }

        /// <summary>
        /// Adds up every value in the table, and an empty table gives 0. Each value is unboxed with
        /// a cast to double, so a value stored as another numeric type would throw
        /// InvalidCastException.
        /// </summary>
        private static double GetAllValue(Hashtable ht)
        {
            double value = 0;
            foreach (DictionaryEntry entry in ht)
            {
                value += (double)entry.Value;
            }
            return value;
        }
        /// <summary>
        /// 取得当前序号之前合计时间
        /// </summary>
        /// <param name="info">计费标准</param>
        /// <param name="seq">当前序号</param>
        /// <returns>序号计费单元合计</returns>
        private static int getAllTimeBeferSeq(ParkTempChargingStandard info, int seq)
        {
            // Sums UnitTimeAll for Seq 1 through seq, which is the cumulative minute count at
            // which segment seq ends in model 2. Every Seq from 1 to seq must exist, because a
            // missing one makes FirstOrDefault return null and the property access throw. Example:
            // UnitTimeAll 30, 60, 90 and seq 2 give 90.
            int result = 0;
            for (int i = 0; i < seq; i++)
            {
                result = result + info.LstParkTempChargingStandardEx.FirstOrDefault(v => v.Seq == (i + 1)).UnitTimeAll;
            }
            return result;
        }

        /// <summary>
        /// 取得当前序号之前合计时间
        /// </summary>
        /// <param name="info">计费标准</param>
        /// <param name="seq">当前序号</param>
        /// <returns>序号计费单元合计</returns>
        private static int getAllTimeBeferSeq(AreaTempChargingStandard info, int seq)
        {
            // Same sum over the area standard's list; a seq of 0 or less gives 0.
            int result = 0;
            for (int i = 0; i < seq; i++)
            {
                result = result + info.LstParkTempChargingStandardEx.FirstOrDefault(v => v.Seq == (i + 1)).UnitTimeAll;
            }
            return result;
        }
        #endregion

        #region 获取超时收费

        /// <summary>
        /// Moves an exit time by at most one minute so that leftover seconds are counted
        /// consistently against the free time and against whole days. It compares the real elapsed
        /// whole minutes (minite0) with m3, a calendar-field difference in minutes that ignores
        /// seconds. One minute is removed just below a whole number of days, or added at or past
        /// the free time; otherwise the exit is returned unchanged.
        /// </summary>
        static DateTime GetChargeTime(DateTime ParkInTime, DateTime ParkOutTime, int ChargeFreeTime)
        {

            //获取出场缓冲的时间
            DateTime dt;
            dt = ParkOutTime;
            int y1 = ParkInTime.Year;
            int y2 = ParkOutTime.Year;
            int M1 = ParkInTime.Month;
            int M2 = ParkOutTime.Month;
            int d1 = ParkInTime.Day;
            int d2 = ParkOutTime.Day;
            int H1 = ParkInTime.Hour;
            int H2 = ParkOutTime.Hour;
            int m1 = ParkInTime.Minute;
            int m2 = ParkOutTime.Minute;
            // Difference of the clock fields in minutes, with 360-day years and 30-day months.
            // Example: 10:00:50 to 10:15:20 on one day gives m3 15, while the real difference is
            // 14 whole minutes and 30 seconds.
            int m3 = (y2 - y1) * 360 * 24 * 60 + (M2 - M1) * 30 * 24 * 60 + (d2 - d1) * 24 * 60 + (H2 - H1) * 60 + (m2 - m1);
            // Real elapsed seconds truncated to an int, then split into whole minutes and leftover
            // seconds.
            int sec021 = (int)(ParkOutTime - ParkInTime).TotalSeconds;  //获取时间差的总秒数

            int minite0 = sec021 / 60;
            int sec0 = sec021 % 60;

            // Elapsed minutes one short of a multiple of a day. Example: 08:00:50 to 08:00:10 the
            // next day is 1439 minutes and 20 seconds with m3 1440. The exit becomes 07:59:10, and
            // the stay rounds up to 1439 minutes rather than 1440.
            if (minite0 % 1440 == 1439)
            {
                if (m3 > minite0)
                    dt = ParkOutTime.AddMinutes(-1);
                else
                    dt = ParkOutTime;//分钟

            }
            else
            {
                // Example with 15 free minutes: 10:00:30 to 10:15:40 is 15 minutes and 10 seconds
                // with m3 15. The exit moves to 10:16:40, so the rounded-up stay becomes 17
                // minutes, above the free time.
                if (minite0 == ChargeFreeTime && sec0 > 0 && !(m3 > minite0))
                {
                    dt = ParkOutTime.AddMinutes(1);
                }
                else if (minite0 > ChargeFreeTime && sec0 > 0 && m3 < minite0)
                {
                    // Within one month m3 is never smaller than the elapsed whole minutes, so this
                    // case arises when real month or year lengths differ from the 30-day
                    // approximation. Example: 23:00:10 on the 31st of January to 01:00:40 on the
                    // 1st of February gives minite0 120 and a negative m3, so with 120 above the
                    // free time the exit moves one minute later.
                    dt = ParkOutTime.AddMinutes(1);
                }
                else
                    dt = ParkOutTime;
            }


            return dt;
        }
        #endregion


        #region 滚动计费辅助API
        /// <summary>
        /// Data access object for the per-car rolling records (ParkCarNOInfo). This single static
        /// instance is shared by getInfo, the update methods and InsertCarNO.
        /// </summary>
        private static Framework.DBAccess.BaseDAL<ParkCarNOInfo> idalCarno = new Framework.DBAccess.BaseDAL<ParkCarNOInfo>();
        #endregion
    }
}
