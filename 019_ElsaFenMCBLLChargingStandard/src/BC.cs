/*
 * Business logic for BC records, built on the generic base operation with a DAL from the factory.
 * It adds one lookup that loads every record and picks the one whose begin–end window contains a
 * given time of day.
 */
using System;
using System.Collections.Generic;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;
using ElsaFen.MC.BLL.BaseBIZ;

namespace ElsaFen.MC.BLL.ChargingStandard
{
    public class BC : BaseOperation<Common.Entities.BC>
    {
        public IBC tempDal;
        public BC()
        {
            tempDal = FactoryTC.CreateBC();
            // Handing the typed DAL to the base's idal lets the inherited operations, including
            // GetAll below, run against it.
            idal = tempDal;
        }

        /// <summary>
        /// 根据输入的时间选择当前这个时间段的记录
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public Common.Entities.BC GetNameByTime(DateTime dt)
        {
            List<Common.Entities.BC> ListBC = GetAll();
            // Puts dt's time of day on BeginDate's date and compares it with the window, excluding
            // both ends. When BeginDate is later than EndDate, matching either side is enough. For
            // a window of 20:00–08:00, 23:00 matches and 03:00 matches. For 08:00–16:00, exactly
            // 08:00 does not match. Returns the first match, or null.
            Common.Entities.BC oBC = ListBC.Find(
                v => (v.BeginDate > v.EndDate
                    && (Convert.ToDateTime(v.BeginDate.ToShortDateString() + " " + dt.ToShortTimeString()) > v.BeginDate
                    || Convert.ToDateTime(v.BeginDate.ToShortDateString() + " " + dt.ToShortTimeString()) < v.EndDate))
                    || (v.BeginDate < v.EndDate
                        && Convert.ToDateTime(v.BeginDate.ToShortDateString() + " " + dt.ToShortTimeString()) > v.BeginDate//&& 如果当前系统时间在上班时间之后
                        && Convert.ToDateTime(v.BeginDate.ToShortDateString() + " " + dt.ToShortTimeString()) < v.EndDate)//且如果当前系统时间在交班时间之前
                );
            return oBC;
        }

    }
}
