/*
 * Fulfils IUserWorkConfirm by inheriting the generic base class for ParkUserWorkConfirm, with no
 * added members.
 */
using ElsaFen.MC.IDAL;
using ElsaFen.Common.Entities;
using Framework.DBAccess;

namespace ElsaFen.MC.PostgresDAL.ChargingStandard
{
    public class UserWorkConfirm : Framework.DBAccess.BaseDAL<ElsaFen.Common.Entities.ParkUserWorkConfirm>, ElsaFen.MC.IDAL.IUserWorkConfirm
    {
    }
}
