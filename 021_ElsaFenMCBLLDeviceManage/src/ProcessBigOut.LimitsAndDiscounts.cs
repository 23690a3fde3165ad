/*
 * Exit-time checks and charge adjustments for a parking lane. CheckLimi decides whether a card's
 * car type may leave through the current channel right now, using a channel list and time windows.
 * UpdateDet takes a charge off the stored debt of cards whose car type has type 1 and saves the
 * card. IsNeedDisCoupon checks a seven-flag weekday rule against today and against each day of the
 * stay. GetBestDisCount chooses one discount from a list. The methods do not call each other, and
 * CheckLimi alone reads CurrentChannelLocalInfo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElsaFen.Common.Model;
using ElsaFen.MC.BLL.HR;
using ElsaFen.MC.BLL.DeviceRecord;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.BLL.IssueManage;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Image;
using Framework.DBAccess;
using ElsaFen.MC.BLL.ChargingStandard;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using ElsaFen.MC.IBIZ;
using System.Data.SqlClient;

namespace ElsaFen.MC.BLL.DeviceManage
{
    using IssueManage = ElsaFen.Common.Entities.IssueManage;

    public partial class ProcessBigOut : ProcessBase
    { 
        #region 判断该车辆类型是否能够管制区域
        /// <summary>
        /// 判断该车辆类型是否能管制区域
        /// </summary>
        /// <param name="cardInfo"></param>
        /// <param name="park_Recordout"></param>
        /// <returns></returns>
        private bool CheckLimi(IssueManage cardInfo, park_recordout park_Recordout)
        {
            // For VIP events the card passed in is replaced by the default card info, so the
            // limits come from that default car type.
            if (park_Recordout.enumEventType == enumEventTypeTC.VIP)
            {
                cardInfo = ToolCardInfo.getDefaultCardInfoByColor("", "");
            }
            if (cardInfo.park_car_type.channellimitflag == 1)
            {
                // The rule is a comma-terminated list of channel ids; matching the id with commas on
                // both sides keeps id 1 from matching inside 11 or 12, so the list's last id must
                // also end with a comma.
                if (("," + cardInfo.park_car_type.channellimitrule).Contains("," + CurrentChannelLocalInfo.id.ToString() + ","))
                {
                    // Returning false refuses the exit on this channel.
                    return false;
                }
            }


            // Only rule types 2 and 3 carry time windows; any other rule type falls through to
            // true.
            if (cardInfo.park_car_type.ruletype == 2 || cardInfo.park_car_type.ruletype == 3)//指类型时间内能不能出场
            {
                bool result = true;
                try
                {
                    string rule = cardInfo.park_car_type.rule;
                    // An empty rule means no time limit, so exit is allowed.
                    if (string.IsNullOrEmpty(rule)) return true;
                    if (cardInfo.park_car_type.limttype == 1)//所有时段
                    {
                        // For limttype 1 the rule is a '/'-separated list of "start*end" windows,
                        // such as "08:00*10:00/17:00*19:00". Convert.ToDateTime gives a time-only
                        // value today's date, so these windows block exit at the same hours every
                        // day.
                        string[] rules = rule.Split('/');
                        foreach (string item in rules)
                        {
                            string[] ls = item.Split('*');
                            DateTime dt1 = Convert.ToDateTime(ls[0]);
                            DateTime dt2 = Convert.ToDateTime(ls[1]);
                            if (DateTime.Now >= dt1 && DateTime.Now <= dt2) return false;
                        }
                    }
                    else if (cardInfo.park_car_type.limttype == 2)
                    {
                        // For limttype 2, '#' splits the rule into seven day entries, where index
                        // 0 is Monday and index 6 is Sunday. DayOfWeek numbers Sunday as 0, so
                        // Sunday maps to 6 and every other day shifts down one. For example,
                        // Wednesday (3) reads rules[2].
                        string[] rules = rule.Split('#');
                        //日期
                        DayOfWeek dayofweek = DateTime.Now.DayOfWeek;
                        string yy = "";
                        if (dayofweek == DayOfWeek.Sunday)
                        {
                            yy = rules[6];
                        }
                        else
                        {
                            yy = rules[(int)dayofweek - 1];
                        }
                        // An empty entry for today means no window applies today.
                        if (yy.Length < 1) return true;
                        if (string.IsNullOrEmpty(yy)) return true;
                        // Each day entry uses the same "start*end" windows, separated by '/'.
                        string[] yyy = yy.Split('/');
                        foreach (string item in yyy)
                        {
                            string[] ls = item.Split('*');
                            DateTime dt1 = Convert.ToDateTime(ls[0]);
                            DateTime dt2 = Convert.ToDateTime(ls[1]);
                            if (DateTime.Now >= dt1 && DateTime.Now <= dt2) return false;
                        }

                    }
                    else
                    {
                        return true;
                    }
                }
                catch (Exception)
                {

                    // Any parse or index failure allows the exit instead of blocking it. This
                    // includes a window with no '*' or a rule with fewer than seven '#' parts.
                    return true;
                }

                // This is reached only when no window contains the current time, so result is
                // still true.
                return result;
            }
            return true;
        }
        #endregion

        #region 更新信用卡
        /// <summary>
        /// 更新信用卡.
        /// </summary>
        /// <param name="cardInfo"></param>
        /// <param name="charge"></param>
        public void UpdateDet(IssueManage cardInfo, decimal charge)
        {
            // Only car type type 1 changes the debt. For example, a debt of 50 with a charge of 8
            // becomes 42 on the card object, then Issue.Edit receives the card and the charge.
            if (cardInfo.park_car_type.type == 1)
            {
                cardInfo.debt = Convert.ToDecimal(cardInfo.debt) - charge;
                Issue issueSev = new Issue();
                issueSev.Edit(cardInfo, charge);
            }
        }
        #endregion

        #region 判断打折时间和日期样式是否符合
        /// <summary>
        /// 判断打折时间和日期样式是否符合
        /// </summary>
        /// <param name="intime"></param>
        /// <param name="outTime"></param>
        /// <param name="rule"></param>
        /// <returns></returns>
        public bool IsNeedDisCoupon(DateTime intime, DateTime outTime, string rule)
        {
            // An in-time within ten years of DateTime.MinValue is treated as unset, so no discount
            // applies.
            if (intime < DateTime.MinValue.AddYears(10))
            {
                return false;
            }



            // isBeginDis needs today's flag to be '1'. isEndDis starts true and turns false as
            // soon as any visited day of the stay has a '0' flag.
            bool isBeginDis = false;
            bool isEndDis = true;
            // Characters 0 to 6 of the rule map Monday to Sunday. A rule shorter than seven
            // characters throws ArgumentOutOfRangeException on days past its end.
            switch (DateTime.Now.DayOfWeek)
            {


                case DayOfWeek.Sunday:
                    if (rule.Substring(6, 1) == "1")
                    {
                        isBeginDis = true;
                    }
                    break;
                case DayOfWeek.Monday:
                    if (rule.Substring(0, 1) == "1")
                    {
                        isBeginDis = true;
                    }
                    break;

                case DayOfWeek.Tuesday:
                    if (rule.Substring(1, 1) == "1")
                    {
                        isBeginDis = true;
                    }
                    break;

                case DayOfWeek.Wednesday:
                    if (rule.Substring(2, 1) == "1")
                    {
                        isBeginDis = true;
                    }
                    break;

                case DayOfWeek.Thursday:
                    if (rule.Substring(3, 1) == "1")
                    {
                        isBeginDis = true;
                    }
                    break;

                case DayOfWeek.Friday:
                    if (rule.Substring(4, 1) == "1")
                    {
                        isBeginDis = true;
                    }
                    break;

                case DayOfWeek.Saturday:
                    if (rule.Substring(5, 1) == "1")
                    {
                        isBeginDis = true;
                    }
                    break;
            }

            int i = 0;
            // This walks from the in-time one day at a time while the date is not after outTime,
            // for at most seven steps, so a week-long stay touches every weekday. For example,
            // with rule "1111100", in Thursday 09:00 and out Friday 10:00: today's Friday flag is
            // '1'. The loop then checks Thursday and Friday 09:00, both '1', so the result is
            // true.
            while (intime <= outTime & 7 > i && isEndDis)
            {
                switch (intime.DayOfWeek)
                {

                    case DayOfWeek.Sunday:
                        if (rule.Substring(6, 1) == "0")
                        {
                            isEndDis = false;
                        }
                        break;
                    case DayOfWeek.Monday:
                        if (rule.Substring(0, 1) == "0")
                        {
                            isEndDis = false;
                        }
                        break;

                    case DayOfWeek.Tuesday:
                        if (rule.Substring(1, 1) == "0")
                        {
                            isEndDis = false;
                        }
                        break;

                    case DayOfWeek.Wednesday:
                        if (rule.Substring(2, 1) == "0")
                        {
                            isEndDis = false;
                        }
                        break;

                    case DayOfWeek.Thursday:
                        if (rule.Substring(3, 1) == "0")
                        {
                            isEndDis = false;
                        }

                        break;

                    case DayOfWeek.Friday:
                        if (rule.Substring(4, 1) == "0")
                        {
                            isEndDis = false;
                        }
                        break;

                    case DayOfWeek.Saturday:
                        if (rule.Substring(5, 1) == "0")
                        {
                            isEndDis = false;
                        }
                        break;


                }
                intime = intime.AddDays(1);
                i++;

            }
            // A discount applies only if today is allowed and every day checked was allowed.
            return isEndDis & isBeginDis;
        }
        #endregion
        #region 选择决策引擎最优的优惠
        /// <summary>
        /// 选择决策引擎最优的优惠
        /// </summary>
        /// <param name="intime"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public PPyunDisCount GetBestDisCount(DateTime intime, IList<PPyunDisCount> list)
        {


            // The first pass returns the first 八折 or 五折 entry in list order whose start is before
            // the in-time and whose end is after now. It does not compare which of the two is
            // larger.
            foreach (PPyunDisCount dis in list)
            {
                switch (dis.pptype)
                {
                    case (int)enumdiscount.八折:
                        if (intime > dis.starttime && DateTime.Now < dis.endtime)
                            return dis;
                        break;
                    case (int)enumdiscount.五折:
                        if (intime > dis.starttime && DateTime.Now < dis.endtime)
                            return dis;
                        break;
                }
            }

            // Otherwise the first full exemption valid for this stay wins, in list order.
            foreach (PPyunDisCount dis in list)
            {
                if (dis.pptype == (int)enumdiscount.全免)
                    if (intime > dis.starttime && DateTime.Now < dis.endtime)
                        return dis;
            }
            // When no entry is valid, the first entry is returned without any time check. An empty
            // list throws here.
            return list[0];



        }
        #endregion
        /// <summary>
        /// A public data-access object for ParkCarNOInfo records, created once with each instance.
        /// </summary>
        public BaseDAL<ParkCarNOInfo> idalCarno = new BaseDAL<ParkCarNOInfo>();


        /// <summary>
        /// A per-instance flag that starts true.
        /// </summary>
        private bool needshow = true;
    }
}
