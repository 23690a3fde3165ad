/*
 * Provides IParkWxStatement by inheriting the generic base class over parkwxstatement, with an
 * empty body.
 */
using ElsaFen.MC.IDAL;
using ElsaFen.Common.Entities;
using Framework.DBAccess;

namespace ElsaFen.MC.PostgresDAL.ChargingStandard
{
    public class ParkWxStatement : Framework.DBAccess.BaseDAL<ElsaFen.Common.Entities.parkwxstatement>, ElsaFen.MC.IDAL.IParkWxStatement
    {
    }
}
