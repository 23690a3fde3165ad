/*
 * Satisfies IMonthChargingStandard with no members of its own, relying on the generic base class
 * for ParkMonthChargingStandard.
 */
using ElsaFen.MC.IDAL;
using ElsaFen.Common.Entities;
using Framework.DBAccess;

namespace ElsaFen.MC.PostgresDAL.ChargingStandard
{
    public class MonthChargingStandard : Framework.DBAccess.BaseDAL<ElsaFen.Common.Entities.ParkMonthChargingStandard>, ElsaFen.MC.IDAL.IMonthChargingStandard
    {
    }
}
