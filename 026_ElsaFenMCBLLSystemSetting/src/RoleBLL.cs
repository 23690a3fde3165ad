/*
 * Business layer for roles, each instance wrapping one role DAL object from FactoryTC. Reads use
 * HQL queries, some fetching a role's rights or data filter lists in the same query, and
 * single-role lookups return the first match or null. Create, update and delete check existence
 * first and report the outcome as an ErrorCode, turning any exception into SERVER_ERROR.
 */
using System.Collections.Generic;
using Framework.Global.Enviroment;
using ElsaFen.MC.IDAL;
using ElsaFen.Common.Entities;
using System.Collections;
using System.Linq;

namespace ElsaFen.MC.BLL.SystemSetting
{
   public class RoleBLL
    {
       /// <summary>
       /// 重置SESSION
       /// </summary>
       public void ResetSession()
       {
           // Delegates to the DAL; the effect on the session is defined there.
           roleDal.ResetSession();
       }
       /// <summary>
       /// Field initializers run before the constructor, so each RoleBLL gets its own DAL object
       /// from the factory.
       /// </summary>
       private ElsaFen.MC.IDAL.IRole roleDal = FactoryTC.CreateRole();

       /// <summary>
       /// 加载角色列表
       /// </summary>
       /// <returns></returns>
       public List<Role> GetMainFields()
       {
           return new List<Role>((IList<Role>)roleDal.FindAll());
       }

       public List<Role> GetAll()
       {
           // distinct collapses the duplicate role rows produced by fetch-joining each role's
           // rights list.
           string Hql = "select distinct a from Role as a left join fetch a.role_rightsList as b ";
           return new List<Role>((IList<Role>)roleDal.GetEntities(Hql, null));
       }

       public ErrorCode CreateRole(Role role)
       {
           try
           {
               // A role with the same name blocks creation with ROLE_HAS_EXIST; the catch below
               // also covers failures of this lookup.
               if (this.GetRoleByName(role.role_name) != null)
               {
                   return ErrorCode.ROLE_HAS_EXIST; //如果角色名称已存在,返回指定错误代码;
               }
               object o = roleDal.Create(role);
               // A non-null result from Create means the insert succeeded.
               return o != null ? ErrorCode.SUCCESS : ErrorCode.SERVER_ERROR;
           }
           catch
           {
               return ErrorCode.SERVER_ERROR;
           }

       }

       public ErrorCode UpdateRole(Role role)
       {
           try
           {
               // Looks the role up by id first, so a role removed since it was read yields
               // OBJECT_NOT_FOUND instead of an update attempt.
               if (this.GetRoleByID(role.id) == null)
               {
                   return ErrorCode.OBJECT_NOT_FOUND; //如果再次修改指定ID，从数据库中找不到了，则返回指定错误代码;
               }
             
               return roleDal.Update(role) ? ErrorCode.SUCCESS : ErrorCode.SERVER_ERROR;
           }
           catch
           {
               return ErrorCode.SERVER_ERROR;
           }
       }

       public ErrorCode DeleteRole(Role role)
       {
           try
           {
               if (this.GetRoleByID(role.id) == null)
               {
                   return ErrorCode.OBJECT_NOT_FOUND; //如果再次删除指定ID，从数据库中找不到了，则返回指定错误代码;
               }

               // Same id check as UpdateRole; the DAL's bool result maps to SUCCESS or
               // SERVER_ERROR.
               return roleDal.Delete(role) ? ErrorCode.SUCCESS : ErrorCode.SERVER_ERROR;
           }
           catch
           {
               return ErrorCode.SERVER_ERROR;
           }
       }
 
       public Role GetRoleByName(string roleName)
       {
           string Hql = " from Role r where r.role_name=:role_name ";
           Hashtable ht = new Hashtable();
           ht.Add("role_name", roleName);
           // Returns null when no role has that name; with several, only the first is returned.
           return roleDal.GetEntities(Hql, ht).FirstOrDefault<Role>();
       }
 
       /// <summary>
       /// 根据角色ID取得角色对应的菜单权限列表
       /// </summary>
       /// <param name="role_id">角色ID</param>
       /// <returns></returns>
       public Role GetRolePrivilege(int role_id)
       {
           // No distinct here, so the fetch join can return the role once per right;
           // FirstOrDefault keeps only the first row.
           string Hql = " from Role as a left join fetch a.role_rightsList as b " +
                        " where a.id=:role_id ";
           Hashtable ht = new Hashtable();
           ht.Add("role_id", role_id);
           return roleDal.GetEntities(Hql, ht).FirstOrDefault<Role>();
       }

       /// <summary>
       /// 取得默认角色的菜单权限列表
       /// </summary>
       /// <returns></returns>
       public Role GetDefaultRolePrivilege()
       {
           string Hql = "select distinct a from Role as a left join fetch a.role_rightsList as b " +
                        " where a.defaultRole=1 ";
           // Picks roles flagged defaultRole=1; when several exist only the first is returned, and
           // null when none.
           return roleDal.GetEntities(Hql, null).FirstOrDefault<Role>();
       }

       /// <summary>
       /// 根据角色ID取得角色对应的数据权限列表
       /// </summary>
       /// <param name="role_id">角色ID</param>
       /// <returns></returns>
       public Role GetRoleDatafilter(int role_id)
       {
           string Hql = " select  distinct a from Role as a  left join fetch a.role_datafilterList as b " +
                        " where a.id= :role_id";
           Hashtable ht = new Hashtable();
           ht.Add("role_id", role_id);
           // Returns the role with its data filter list loaded, or null for an unknown id.
           return roleDal.GetEntities(Hql, ht).FirstOrDefault<Role>();
       }

       public List<Role> GetRoleDatafilter()
       {
           string Hql = " select  distinct a from Role as a left join fetch a.role_datafilterList as b " ;
           return new List<Role>((IList<Role>)roleDal.GetEntities(Hql, null));
       }


       #region IRole 成员

       private Role GetRoleByID(int id)
       {
           // Returns whatever the DAL gives for the id; UpdateRole and DeleteRole treat null as
           // not found.
           return roleDal.GetEntity(id);
       }

       #endregion

       #region ExceqSQL 客户端执行SQL
       /// <summary>
       /// 客户端执行sql
       /// </summary>
       /// <param name="sql"></param>
       /// <returns></returns>
       public int ExceqSQL(string sql)
       {
           // Passes the SQL text with no parameters to the DAL and returns its integer result
           // unchanged.
           return roleDal.CreateSQLQuery(sql, null);
       }
       #endregion

    }
}
