using ElsaFen.MC.IDAL;

using Framework.DBAccess;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.PostgresDAL.SystemSetting
{
    /// <summary>
    /// Privilege data access; all operations come from BaseDAL for Privilege.
    /// </summary>
    public class Privilege:BaseDAL<ElsaFen.Common.Entities.Privilege>,IPrivilege
    {
    }
}
