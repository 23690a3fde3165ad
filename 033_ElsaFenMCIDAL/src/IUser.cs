/*
 * User data access adding GetUserRole, which returns a User for an int id.
 */
using Framework.IDALBase;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.IDAL
{
    public interface IUser : IDALBasicBase<User>
    {
        User GetUserRole(int id);
    }
}
