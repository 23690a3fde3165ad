/*
 * Manages temporary-vehicle charging standards and their extension rows through two factory-made
 * DALs. Update replaces rather than edits: Delete removes every standard for the car type along
 * with its extension rows, then the entity graph is inserted again with zeroed ids. GetAll loads
 * standards with their extension lists, and GetLogByCardTypeID returns the newest standard for a
 * park and car type. Both Update and Delete write an operation log entry first, so one Update logs
 * twice.
 */
using System.Collections.Generic;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;
using ElsaFen.MC.BLL.BaseBIZ;
using ElsaFen.MC.BLL.SystemSetting;
using System.Linq;

namespace ElsaFen.MC.BLL.ChargingStandard
{
    /// <summary>
    /// 临时车收费标准
    /// </summary>
    public class TempChargingStandard
    {
        private ITempChargingStandard tempDal = FactoryTC.CreateTempChargingStandard();
        private ITempChargingStandardEx tempDalEx = FactoryTC.CreateTempChargingStandardEx();
        public List<ParkTempChargingStandard> GetAll()
        {
            // The fetch join loads each standard's extension list in the same query, and distinct
            // removes the parent repeats the join produces.
            string hql = "select  distinct e from ParkTempChargingStandard e left join fetch e.LstParkTempChargingStandardEx ";
            return tempDal.GetEntities(hql, null).ToList();
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool Update(ParkTempChargingStandard info)
        {
            try
            {
                EventLogBLL.CreateLog(info.GetType().ToString(), "修改", string.Format("修改临时车收费标准 ;(名称:{0}) 操作员:{1}", info.Name, LoginManagement.CurrentLoginUserName));

                // The return value of Delete is not checked. When info.id is 0, nothing is deleted
                // and the new rows are still created.
                Delete(info);
                // Zeroing the ids of the parent and of each extension entry makes Create insert
                // them as new rows, not reuse the deleted keys.
                info.id = 0;
                 foreach (var iSTDEx in info.LstParkTempChargingStandardEx)
                 {
                     iSTDEx.id = 0;
                 }
                if (tempDal.Create(info) != null) return true;
                else return false;
        
            }
            catch
            {
                return false;
            }
        }
        public bool Delete(ParkTempChargingStandard info)
        {
            try
            {
                EventLogBLL.CreateLog(info.GetType().ToString(), "删除", string.Format("删除临时车收费标准 ;(名称:{0}) 操作员:{1}", info.Name, LoginManagement.CurrentLoginUserName));

                // Only a saved entity (id above 0) triggers deletion; otherwise the method returns
                // false without touching the database.
                if (info.id > 0)
                {
                    // Extension rows are removed first, for every standard of this car type,
                    // because they point at the parent rows deleted next. The filter is the car
                    // type alone, not info.id or the park.
                    string hql = string.Format("delete from park_temporary_charge_extend  where temporary_charge_id in(select id from park_temporary_charge where car_type_id={0})", info.ParkCarType.id);
                    int i = tempDalEx.CreateSQLQuery(hql, null);
                    hql = string.Format("delete from park_temporary_charge  where car_type_id=" + info.ParkCarType.id);
                    i = tempDal.CreateSQLQuery(hql, null);
                    // The result reflects only the parent delete: true when at least one standard
                    // row was removed.
                    return i > 0;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 获取最后设置收费标准，用于新增记录使用
        /// </summary>
        /// <param name="parkID"></param>
        /// <param name="CardTypeID"></param>
        /// <returns></returns>
        public ParkTempChargingStandard GetLogByCardTypeID(int parkID, int CardTypeID)
        {
            // Ordering by id descending makes FirstOrDefault return the newest standard. It
            // returns null when the park has none for this car type, and the extension list is not
            // fetch-joined here.
            string hql = string.Format(" from ParkTempChargingStandard e where e.Park.id= {0} and e.ParkCarType.id={1} order by id desc", parkID, CardTypeID);
            return tempDal.GetEntities(hql, null).FirstOrDefault();
        }
    }
}
