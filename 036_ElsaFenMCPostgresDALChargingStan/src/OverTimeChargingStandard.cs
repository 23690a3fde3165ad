/*
 * Satisfies IOverTimeChargingStandard entirely by inheriting the generic base class typed for
 * ParkOverTimeChargingStandard, adding nothing.
 */
using ElsaFen.MC.IDAL;
using ElsaFen.Common.Entities;
using Framework.DBAccess;

namespace ElsaFen.MC.PostgresDAL.ChargingStandard
{
    public class OverTimeChargingStandard : Framework.DBAccess.BaseDAL<ElsaFen.Common.Entities.ParkOverTimeChargingStandard>, ElsaFen.MC.IDAL.IOverTimeChargingStandard
    {
    }
}
