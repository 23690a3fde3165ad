/*
 * Logs a user in by loading the user with privileges for the given name and password, then
 * publishes the result through static members that the rest of the program reads, such as
 * loginUser and CurrentLoginUserName. Each construction overwrites that static state, and a failed
 * attempt leaves loginUser null. CreateNewUser registers a user with the default role and makes
 * them the logged-in user.
 */
namespace ElsaFen.MC.BLL.SystemSetting
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Framework.Utility;
    using Framework.Global.Enviroment;
    using ElsaFen.Common.Entities;
    using ElsaFen.Common.Model.Enum;
    using ElsaFen.MC.BLL.HR;

    public class LoginManagement
    {
        public static IEnumerable<User> loginUser { get; private set; }
        public enumLoginType LoginStatus { get; private set; }
        public static string CurrentLoginUserName { get; private set; }   

        /// <summary>
        /// 登陆方法
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        public LoginManagement(string userName, string password)
        {
            CurrentLoginUserName = string.Empty;
            enumLoginType errCode = new enumLoginType();
            // userBLL is a field initializer, so it is already set when CheckUser runs here even
            // though it is declared below the constructor.
            loginUser = CheckUser(userName, password, out errCode);
            if (loginUser != null)
            {
                CurrentLoginUserName = loginUser.First().username;
                EnvironmentInfo.CurrentUserName = CurrentLoginUserName;
                // Uses the first role of the first user; a user with no roles makes First throw,
                // so the constructor fails with an exception.
                GlobaVaribles.CurrentRoleID = loginUser.First().roleList.First().id;
            }
            LoginStatus = errCode;
        }
        
        private UserBLL userBLL = new UserBLL();
        private SystemSettingBLL SettingBLL = new SystemSettingBLL();

        /// <summary>
        /// 查询用户信息
        /// </summary>
        /// <returns></returns>
        public List<User> GetMainFields()
        {
            // Any SYSTEM role across the login set returns every user; otherwise only the first
            // logged-in user. loginUser must be set first, as a null value makes Any throw.
            bool isSuper = loginUser.Any(u => u.roleList.Any(r => r.role_type == Convert.ToInt32(RoleType.SYSTEM)));//是否具有系统角色
            if (isSuper)
            {
                return new List<User>(userBLL.GetAll());
            }
            else
            {
                return new List<User>() { loginUser.First() };
            }

        }

        /// <summary>
        /// 检查用户是否有效
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        private IEnumerable<User> CheckUser(string userName, string password, out enumLoginType errCode)
        {
            errCode = enumLoginType.SUCCESS;
            IEnumerable<User> user = userBLL.GetPrivilegeByUser(userName, password);
            // No rows gives UIDERROR; rows whose first user's stored password differs from the one
            // typed give PWDERROR.
            if (user.Count().Equals(0))
            {
                errCode = enumLoginType.UIDERROR;
                return null;
            }

            var isPass = user.First().user_pwd == password;

            if (!isPass)
            {
                errCode = enumLoginType.PWDERROR;
                return null;
            }
            errCode = enumLoginType.SUCCESS;
            return user;
        }


        public static bool CreateNewUser(string username, string password, string email)
        {
            RoleBLL role_manager = new RoleBLL();
            List<Role> role_list = new List<Role> { role_manager.GetDefaultRolePrivilege() };
            UserBLL user_mgr = new UserBLL();
            User newUser = new User()
            {
                username = username,
                user_pwd = password,
                user_email = email,
                roleList = role_list
            };
            var ret = user_mgr.CreateUser(newUser);
            if (ret == ErrorCode.SUCCESS)
            {
                // On success the new user becomes loginUser with their name, but
                // EnvironmentInfo.CurrentUserName and the current role id keep their old values.
                loginUser = new List<User>() { newUser };
                if (loginUser != null)
                {
                    CurrentLoginUserName = loginUser.First().username;
                }
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
