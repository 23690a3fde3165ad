/*
 * Serializable privilege entity tied to one Menu and shared by many Roles, with an equality check
 * that looks only at the inherited id.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 权限表
    /// </summary> 
    [Serializable]
    public class Privilege : BasicInfo
    {
        private string privilegeName;
        /// <summary>
        /// 权限名称
        /// </summary>
        public virtual string privilege_name
        {
            get { return privilegeName; }
            set { privilegeName = value; }
        }
        private Menu ownerMenu;
        /// <summary>
        /// 菜单
        /// </summary>
        public virtual Menu menu
        {
            get
            {
                return ownerMenu;
            }
            set
            {
                ownerMenu = value;
            }
        }
        /// <summary>
        /// Counterpart of Role.role_rightsList; the two collections are held separately, and
        /// filling one leaves the other unchanged.
        /// </summary>
        private IList<Role> roles;
        /// <summary>
        /// 角色
        /// </summary>
        public virtual IList<Role> roleList
        {
            get { return roles; }
            set { roles = value; }
        }

        /// <summary>
        /// Overloads rather than overrides object.Equals, so it runs only when the argument's
        /// static type is Privilege. Two privileges with equal id match even if their names or
        /// menus differ, and a null argument throws when entity.id is read.
        /// </summary>
        public bool Equals(Privilege entity)
        {
            if (this.id != entity.id)
                return false;
            return true;
        }
    }
}
