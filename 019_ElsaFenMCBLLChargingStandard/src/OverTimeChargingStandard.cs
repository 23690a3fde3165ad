/*
 * Business class for overtime charging standards on the generic base operation, with one extra
 * query that loads a park's standard together with its extension list.
 */
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;
using ElsaFen.MC.BLL.BaseBIZ;
using ElsaFen.MC.BLL.SystemSetting;
using System.Linq;

namespace  ElsaFen.MC.BLL.ChargingStandard
{
    public class OverTimeChargingStandard : BaseOperation<ParkOverTimeChargingStandard>
    {

        private IOverTimeChargingStandard tempDal = FactoryTC.CreateOverTimeChargingStandard();
        public OverTimeChargingStandard()
        {
            idal = tempDal;
        }

        public ParkOverTimeChargingStandard GetByParkID(int ParkID)
        {
            // The fetch join fills OverTimeExList in the same query, and distinct removes the
            // parent duplicates the join produces. ParkID is an int, so formatting it into the
            // text gives only digits.
            string hql = string.Format("select  distinct e from ParkOverTimeChargingStandard e left join fetch e.OverTimeExList where  e.Park.id={0}", ParkID);
             // Returns the first standard for the park, or null when the park has none.
             return tempDal.GetEntities(hql, null).FirstOrDefault();
        }
    }
}
