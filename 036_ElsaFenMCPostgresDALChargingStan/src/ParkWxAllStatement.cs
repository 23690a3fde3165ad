/*
 * Provides IParkWxAllStatement by inheriting the generic base class over parkwxallstatement, with
 * an empty body.
 */
using ElsaFen.MC.IDAL;
using ElsaFen.Common.Entities;
using Framework.DBAccess;

namespace ElsaFen.MC.PostgresDAL.ChargingStandard
{
    public class ParkWxAllStatement : Framework.DBAccess.BaseDAL<ElsaFen.Common.Entities.parkwxallstatement>, ElsaFen.MC.IDAL.IParkWxAllStatement
    {
    }
}
