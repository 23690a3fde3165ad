/*
 * Binds the ParkBlackSheet entity to BaseDAL and IParkBlackSheet, adding no members of its own.
 */
using Framework.DBAccess;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;
namespace ElsaFen.MC.PostgresDAL.SystemSetting
{
    public class ParkBlackSheet : BaseDAL<ElsaFen.Common.Entities.ParkBlackSheet>, ElsaFen.MC.IDAL.IParkBlackSheet
    {
    }
}
