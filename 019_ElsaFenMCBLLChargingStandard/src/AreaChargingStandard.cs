/*
 * Looks up the area-specific temporary-car charging standard for one area and vehicle type through
 * the generic data-access class.
 */
using System.Collections;
using System.Linq;
using ElsaFen.Common.Entities;
using Framework.DBAccess;

namespace ElsaFen.MC.BLL.ChargingStandard
{
    /// <summary>
    /// 区域临时车收费标准
    /// </summary>
    public class AreaChargingStandard
    {
        private BaseDAL<AreaTempChargingStandard> tempDal = new BaseDAL<AreaTempChargingStandard>();

        /// <summary>
        /// 获取区域最后设置的收费标准（与 TempChargingStandard.GetLogByCardTypeID 相同，按区域取）
        /// </summary>
        /// <param name="areaID">收费区域ID</param>
        /// <param name="CardTypeID">车辆类型ID</param>
        /// <returns>没有设置时返回null</returns>
        public AreaTempChargingStandard GetLogByCardTypeID(int areaID, int CardTypeID)
        {
            // Ordering by id descending makes the first result the row with the highest id;
            // FirstOrDefault gives null when nothing matches.
            string hql = " from AreaTempChargingStandard e where e.ParkArea.id=:AreaID and e.ParkCarType.id=:CardTypeID order by e.id desc";
            Hashtable ht = new Hashtable();
            // The Hashtable keys must match the :AreaID and :CardTypeID names in the query.
            ht.Add("AreaID", areaID);
            ht.Add("CardTypeID", CardTypeID);
            return tempDal.GetEntities(hql, ht).FirstOrDefault();
        }
    }
}
