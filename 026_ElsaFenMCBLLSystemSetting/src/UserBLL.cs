/*
 * Business layer over the user data-access object that finds, counts, creates, updates and deletes
 * User entities through HQL queries with named parameters. Before each write it checks for an
 * existing username or an existing id. Write methods report outcomes as ErrorCode values and turn
 * exceptions into ExceptionError instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElsaFen.MC.IDAL;
using Framework.DBAccess;
using System.Collections;
using Framework.Global;
using ElsaFen.Common.Entities;
using Framework.Global.Enviroment;
using Enviroment = Framework.Global.Enviroment;

namespace ElsaFen.MC.BLL.SystemSetting
{
	public class UserBLL
	{
		#region "variables"
		/// <summary>
		/// Each instance gets its own data-access object from the factory.
		/// </summary>
		private IUser userDal = FactoryTC.CreateUser();
		#endregion

		#region "Functions"
		public List<User> GetMainFields()
		{
            // True when any logged-in user has a role whose role_type equals SuperAdminRole. Such
            // callers see every user, and others see only the first logged-in user. With no
            // logged-in user, First() throws InvalidOperationException.
            bool userLevel = LoginManagement.loginUser.Any(u => u.roleList.Any(r => r.role_type == Convert.ToInt32(Enviroment.RoleType.SuperAdminRole)));
            if (userLevel)
            {
                return new List<User>(userDal.FindAll());
            }
            else
            {
                return new List<User> { LoginManagement.loginUser.First() };
            }
		}

		public List<User> GetAll()
		{
			// The fetch join loads each user's roles in the same query. It returns one row per
			// role, and distinct collapses those rows to one User each.
			string sql = "select  distinct a from User as a left join fetch a.roleList ";
			return new List<User>(userDal.GetEntities(sql, null));
		}

        public List<User> GetAllUser()
        {
            return new List<User>(userDal.FindAll()); 
        }

		public Enviroment.ErrorCode CreateUser(User user)
		{
			try
			{
				// Usernames stay unique here: an existing name returns UserIsExist without writing
				// anything.
				if (GetUserByName(user.username) != null)
				{
					return Enviroment.ErrorCode.UserIsExist;
				}

				object obj = userDal.Create(user);
				if (obj != null) return Enviroment.ErrorCode.Success;
				else return Enviroment.ErrorCode.ExceptionError;
			}
			catch
			{
				return Enviroment.ErrorCode.ExceptionError;
			}
		}

		public bool BatchCreateUser(List<object> objList)
		{
			// Skips the username check that CreateUser performs.
			return userDal.BatchAddEntity(objList);
		}

		public Enviroment.ErrorCode UpdateUser(User user)
		{
			try
			{
				// Update and delete first load the user by id and return UserNotFound when it is
				// absent.
				if (GetUserByID(user.id) == null)
				{
					return Enviroment.ErrorCode.UserNotFound;
				}
				return userDal.Update(user) ? Enviroment.ErrorCode.Success : Enviroment.ErrorCode.ExceptionError;
			}
			catch
			{
				return Enviroment.ErrorCode.ExceptionError;
			}
		}

		public Enviroment.ErrorCode DeleteUser(User user)
		{
			try
			{
				if (GetUserByID(user.id) == null)
				{
					return Enviroment.ErrorCode.UserNotFound;
				}
				return userDal.Delete(user) ? Enviroment.ErrorCode.Success : Enviroment.ErrorCode.ExceptionError;
			}
			catch
			{
				return Enviroment.ErrorCode.ExceptionError;
			}
		}

		public User GetUserByName(String userName)
		{
			string sql = " from User u where u.username=:username ";
			Hashtable hashtable = new Hashtable();
			hashtable.Add("username", userName);
			// Returns the first match, or null when there is none.
			return new List<User>(userDal.GetEntities(sql, hashtable)).FirstOrDefault();
		}

		public User GetLoginUser(String userName)
		{
            // Loads the user with its roles, their rights and each right's menu in one query.
            string sql = "select distinct a from User as a left join fetch a.roleList as b left join fetch  b.role_rightsList as c left join fetch c.menu where a.username=:username ";
            
            Hashtable hashtable = new Hashtable();
			hashtable.Add("username", userName);
			return new List<User>(userDal.GetEntities(sql, hashtable)).FirstOrDefault();
		}

		public User GetUserRole(int id)
		{
			return userDal.GetUserRole(id);
		}

		public int GetUsersCount()
		{
			string sql = " select Count(a.id) from User a ";
			return userDal.CreateQuery(sql, 0);
		}

		private User GetUserByID(int id)
		{
			return userDal.GetEntity(id);
		}

		public List<User> GetPrivilegeByUser(String loginName, String pass)
		{
			// Matches by login name only and returns every matching row.
			string sql = "select distinct a from User as a left join fetch a.roleList as b left join fetch  b.role_rightsList as c where a.username=:Username";

			Hashtable hashtable = new Hashtable();
			hashtable.Add("Username", loginName);
			return new List<User>(userDal.GetEntities(sql, hashtable));
		}

		public int ExceqSQL(string sql)
		{
			// Runs the given native SQL text as is, with no parameters.
			return userDal.CreateSQLQuery(sql, null);
		}

		#endregion
	}
}
