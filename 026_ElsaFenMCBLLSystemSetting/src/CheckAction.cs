/*
 * Answers permission questions for the logged-in user set by walking each user's roles and each
 * role's rights, matching a right's menu and privilege name; each method returns true at the first
 * match and false for an empty user set.
 */
namespace ElsaFen.MC.BLL.SystemSetting
{
    using System.Collections.Generic;
    using System.Linq;
    using ElsaFen.Common.Entities;
    using Framework.Global.Enviroment;

    public class CheckAction
    {
        /// <summary>
        /// 根据菜单编号检查是否有查看的权限
        /// </summary>
        /// <param name="loginUser"></param>
        /// <param name="menuNo"></param>
        /// <returns></returns>
        public static bool GetRightWithFirstMenu(IEnumerable<User> loginUser, string menuNo)
        {
            // Matches on the menu's ParentNo, so a Select right on any child of menu menuNo grants
            // the top-level menu.
            var check = loginUser.Any(u => u.roleList.Any(r => r.role_rightsList.Any(rl => rl.menu.ParentNo == menuNo && rl.privilege_name == "Select")));
            return check;
        }

        /// <summary>
        /// //根据菜单标志检查是否有查看的权限
        /// </summary>
        /// <param name="loginUser"></param>
        /// <param name="menuFlag"></param>
        /// <returns></returns>
        public static bool GetRightWithSecondMenu(IEnumerable<User> loginUser, string menuFlag)
        {
            var check = loginUser.Any(u => u.roleList.Any(r => r.role_rightsList.Any(rl => rl.menu.MenuFlag == menuFlag && rl.privilege_name == "Select")));
            return check;
        }

        /// <summary>
        /// 根据操作权限检查是否具有操作按钮的权限
        /// </summary>
        /// <param name="loginUser"></param>
        /// <param name="menuFlag"></param>
        /// <param name="actionName"></param>
        /// <returns></returns>
        public static bool GetRightWithActionButton(IEnumerable<User> loginUser, string menuFlag, string actionName)
        {
            // Same walk as the Select checks, but the privilege name must equal actionName
            // exactly, e.g. a right named "Select" does not grant an action named "Edit".
            var check = loginUser.Any(u => u.roleList.Any(r => r.role_rightsList.Any(rl => rl.menu.MenuFlag == menuFlag && rl.privilege_name == actionName)));
            return check;
        }
    }
}
