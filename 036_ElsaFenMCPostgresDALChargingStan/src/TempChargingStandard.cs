/*
 * Implements ITempChargingStandard through the generic base class typed for
 * ParkTempChargingStandard, declaring no members of its own.
 */
using ElsaFen.MC.IDAL;
using ElsaFen.Common.Entities;
using Framework.DBAccess;

namespace ElsaFen.MC.PostgresDAL.ChargingStandard
{
    public class TempChargingStandard : Framework.DBAccess.BaseDAL<ElsaFen.Common.Entities.ParkTempChargingStandard>, ElsaFen.MC.IDAL.ITempChargingStandard
    {
    }
}
