/*
 * Implements ITempChargingStandardEx through the generic base class typed for
 * ParkTempChargingStandardEx, declaring no members of its own.
 */
using ElsaFen.MC.IDAL;
using ElsaFen.Common.Entities;
using Framework.DBAccess;

namespace ElsaFen.MC.PostgresDAL.ChargingStandard
{
    public class TempChargingStandardEx : Framework.DBAccess.BaseDAL<ElsaFen.Common.Entities.ParkTempChargingStandardEx>, ElsaFen.MC.IDAL.ITempChargingStandardEx
    {
    }
}
