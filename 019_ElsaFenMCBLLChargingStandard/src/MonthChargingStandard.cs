/*
 * Business class for monthly charging standards; it hands a factory-made DAL to the generic base
 * operation and adds nothing more.
 */
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;
using ElsaFen.MC.BLL.BaseBIZ;
using ElsaFen.MC.BLL.SystemSetting;

namespace  ElsaFen.MC.BLL.ChargingStandard
{
    /// <summary>
    /// 月卡
    /// </summary>
    public class MonthChargingStandard : BaseOperation<ParkMonthChargingStandard>
    {

        private IMonthChargingStandard tempDal = FactoryTC.CreateMonthChargingStandard();
        public MonthChargingStandard()
        {
            // Field initializers run before this body, so tempDal is already created when it is
            // handed to the base.
            idal = tempDal;
        }
    }
}
