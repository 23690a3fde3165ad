/*
 * Binds Rolerights to BaseDAL alone, implementing no interface and adding no members.
 */
using ElsaFen.MC.IDAL;

using Framework.DBAccess;

namespace ElsaFen.MC.DAL.SystemSetting
{
    public class RoleRights : BaseDAL<ElsaFen.Common.Entities.Rolerights>
    {
    }
}
