/*
 * Link entity pairing one Role with one Privilege, one instance per granted right. It mirrors
 * Role.role_rightsList and Privilege.roleList, and setting its properties leaves both of those
 * collections unchanged.
 */
using Framework.ModelBase;
namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 角色——权限关系表
    /// </summary>
    public class Rolerights : BasicInfo
    {
        private Privilege privilegeItem;
        /// <summary>
        /// 权限功能项
        /// </summary>
        public virtual Privilege privilege {
            get
            {
                return privilegeItem;
            }
            set
            {
                privilegeItem = value;
            }
        }
        private Role ownerRole;
        /// <summary>
        /// 角色
        /// </summary>
        public virtual Role role {
            get
            {
                return ownerRole;
            }
            set
            {
                ownerRole = value;
            }
        }
    }
}
