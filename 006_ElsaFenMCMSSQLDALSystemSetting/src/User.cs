/*
 * Takes User data access from BaseDAL and adds a lookup that loads one user together with its role
 * and template lists.
 */
using System.Data.SqlClient;
using System.Linq;
using Framework.DBAccess;
using System.Collections;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;

namespace ElsaFen.MC.MSSQLDAL.SystemSetting
{
    public class User : BaseDAL<Common.Entities.User>, IUser
    {
        public  Common.Entities.User GetUserRole(int id)
        {
            string strSql = "select  distinct a from User as a left join fetch a.roleList left join fetch a.templateList  where a.id = :id ";
            Hashtable parms = new Hashtable();
            parms.Add("id", id);

            // The object query binds :id from the Hashtable key "id", fetch-joins roleList and
            // templateList, and uses distinct to merge the duplicate user rows the joins produce;
            // FirstOrDefault gives null when no user matches.
            return GetEntities(strSql, parms).FirstOrDefault();
        }
    }
}
