/*
 * Fulfils IUserWork by inheriting the generic base class for ParkUserWork, with no added members.
 */
using ElsaFen.MC.IDAL;
using ElsaFen.Common.Entities;
using Framework.DBAccess;

namespace ElsaFen.MC.PostgresDAL.ChargingStandard
{
    public class UserWork : Framework.DBAccess.BaseDAL<ElsaFen.Common.Entities.ParkUserWork>, ElsaFen.MC.IDAL.IUserWork
    {
    }
}
