/*
 * Fulfils IUserWorkRecord by inheriting the generic base class for ParkUserWorkRecord, with no
 * added members.
 */
using ElsaFen.MC.IDAL;
using ElsaFen.Common.Entities;
using Framework.DBAccess;

namespace ElsaFen.MC.PostgresDAL.ChargingStandard
{
    public class UserWorkRecord : Framework.DBAccess.BaseDAL<ElsaFen.Common.Entities.ParkUserWorkRecord>, ElsaFen.MC.IDAL.IUserWorkRecord
    {
    }
}
