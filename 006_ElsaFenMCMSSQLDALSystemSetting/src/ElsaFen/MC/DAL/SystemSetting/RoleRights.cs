/*
 * Takes its data access for Rolerights from BaseDAL, implements no interface and adds no members.
 */
using System.Data.SqlClient;
using Framework.DBAccess;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.DAL.SystemSetting
{
    public class RoleRights : BaseDAL<Rolerights>
    {
    }
}
