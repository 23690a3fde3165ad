/*
 * Loads one user together with its role and template lists through a single query with a named id
 * parameter, run by the inherited GetEntities.
 */
using Framework.DBAccess;
using ElsaFen.Common.Entities;

using System.Linq;
using System.Collections;
using ElsaFen.MC.IDAL;

namespace ElsaFen.MC.PostgresDAL.SystemSetting
{
    public class User : BaseDAL<ElsaFen.Common.Entities.User> ,IUser
    {
        public Common.Entities.User GetUserRole(int id)
        {
            // The fetch joins load both lists in the same query, and distinct folds the repeated
            // rows the joins produce. FirstOrDefault gives null when no user has the id.
            string hql = "select  distinct a from User as a left join fetch a.roleList left join fetch a.templateList  where a.id = :id ";
            Hashtable ht = new Hashtable();
            ht.Add("id", id);
            return GetEntities(hql, ht).FirstOrDefault();
        }
    }
}
