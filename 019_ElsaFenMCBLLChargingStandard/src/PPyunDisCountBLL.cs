/*
 * Queries and updates cloud-platform coupon rows through the generic data-access class, using
 * named query parameters. Single-row lookups order by id descending and return the highest-id
 * match or null. List lookups return only rows whose ppstate is 0, highest id first.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model.Enum;
using Framework.DBAccess;

namespace ElsaFen.MC.BLL.ChargingStandard
{
    /// <summary>
    /// 云平台优惠券业务类：按停车流水号、车牌、车辆类型查找优惠券（"00" 表示所有车辆类型）
    /// </summary>
    public class PPyunDisCountBLL
    {
        private BaseDAL<PPyunDisCount> tempDal = new BaseDAL<PPyunDisCount>();

        /// <summary>
        /// 按发放流水号获取优惠券
        /// </summary>
        public PPyunDisCount GetPPyunDisCount(string ppgrantserial)
        {
            Hashtable ht = new Hashtable();
            ht.Add("Serial", ppgrantserial);
            // Unlike the parking-serial lookup, this method does not check for an empty serial;
            // the value goes to the query as is.
            return tempDal.GetEntities(" from PPyunDisCount e where e.ppgrantserial=:Serial order by e.id desc", ht).FirstOrDefault();
        }

        /// <summary>
        /// 按停车流水号获取优惠券
        /// </summary>
        public PPyunDisCount GetPPyunDisCountByParkserial(string Parkingserial)
        {
            // A null or empty serial returns null without querying.
            if (string.IsNullOrEmpty(Parkingserial))
                return null;
            Hashtable ht = new Hashtable();
            ht.Add("Serial", Parkingserial);
            return tempDal.GetEntities(" from PPyunDisCount e where e.ppparkingserial=:Serial order by e.id desc", ht).FirstOrDefault();
        }

        /// <summary>
        /// 按车牌获取未使用的优惠券
        /// </summary>
        public IList<PPyunDisCount> GetPPyunDisCountByCarno(string CarNO)
        {
            Hashtable ht = new Hashtable();
            ht.Add("CarNO", CarNO);
            // The plate is matched by equality, and only coupons still in state 0 are included.
            return tempDal.GetEntities(" from PPyunDisCount e where e.ppcarno=:CarNO and e.ppstate=0 order by e.id desc", ht);
        }

        /// <summary>
        /// 按车辆类型编码获取未使用的优惠券；优惠券不区分事件类型，eventType 不参与过滤
        /// </summary>
        public IList<PPyunDisCount> GetPPyunDisCountByCarType(string CarTypeCode, enumEventTypeTC eventType)
        {
            Hashtable ht = new Hashtable();
            ht.Add("CarType", CarTypeCode);
            // The code is compared by equality, so coupons stored under another code, such as the
            // all-types code, are not part of this result.
            return tempDal.GetEntities(" from PPyunDisCount e where e.ppcartype=:CarType and e.ppstate=0 order by e.id desc", ht);
        }

        /// <summary>
        /// 更新优惠券（使用后置状态）
        /// </summary>
        public bool UpdatePPyunDisCount(PPyunDisCount info)
        {
            // Returns the data-access layer's success flag.
            return tempDal.Update(info);
        }
    }
}
