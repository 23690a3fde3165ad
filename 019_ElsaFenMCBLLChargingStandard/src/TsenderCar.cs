/*
 * Reads vehicle dispatch orders by plate and saves changes to them through the generic data-access
 * class.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ElsaFen.Common.Entities;
using Framework.DBAccess;

namespace ElsaFen.MC.BLL.ChargingStandard
{
    /// <summary>
    /// 军区派车（车队放行）业务类
    /// </summary>
    public class TsenderCar
    {
        private BaseDAL<Tsendcar> tempDal = new BaseDAL<Tsendcar>();

        /// <summary>
        /// 获取车牌对应的派车单
        /// </summary>
        public List<Tsendcar> GetInfoByCarNumber(string CarNO)
        {
            Hashtable ht = new Hashtable();
            ht.Add("CarNO", CarNO);
            // Results are ordered by ascending id, so the oldest order comes first; ToList gives a
            // list the caller can change.
            return tempDal.GetEntities(" from Tsendcar e where e.s_car_number=:CarNO order by e.id", ht).ToList();
        }

        /// <summary>
        /// 更新派车单（已用次数）
        /// </summary>
        public bool UpdateTsendcar(Tsendcar info)
        {
            // Returns the data-access layer's success flag.
            return tempDal.Update(info);
        }
    }
}
