using System;
using System.Collections.Generic;
using Framework.ModelBase;
namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 角色表
    /// </summary>
     [Serializable]
    public class Role : BasicInfo
    {
        private string roleName;
        /// <summary>
        /// 角色名称
        /// </summary>
        public virtual string role_name
        {
            get { return roleName; }
            set { roleName = value; }
        }
        private string roleRemark;
        /// <summary>
        /// 角色描述
        /// </summary>
        public virtual string remark
        {
            get { return roleRemark; }
            set { roleRemark = value; }
        }
        private int roleType;
        /// <summary>
        /// 角色类型
        /// </summary>
        public virtual int role_type
        {
            get { return roleType; }
            set { roleType = value; }
        }
        /// <summary>
        /// Default-role flag held as an int, not a bool.
        /// </summary>
        private int defaultRoleFlag;
        /// <summary>
        /// 是否为缺省角色
        /// </summary>
        public virtual int defaultRole
        {
            get { return defaultRoleFlag; }
            set { defaultRoleFlag = value; }
        }
        private IList<Datafilter> datafilters;
        /// <summary>
        /// 角色——数据过滤
        /// </summary>
        public virtual IList<Datafilter> role_datafilterList
        {
            get { return datafilters; }
            set { datafilters = value; }
        }
        private IList<Privilege> privileges;
        /// <summary>
        /// 角色-权限列表
        /// </summary>
        public virtual IList<Privilege> role_rightsList
        {
            get { return privileges; }
            set { privileges = value; }
        }
        private IList<User> userList;
        /// <summary>
        /// 用户列表
        /// </summary>
        public virtual IList<User> users
        {
            get { return userList; }
            set { userList = value; }
        }

        /// <summary>
        /// Compares content, not id: role_name, remark and defaultRole. A null remark on either role
        /// is read as empty before the comparison. role_type and the lists are not compared. This
        /// does not override object.Equals.
        /// </summary>
        public bool Equals(Role entity)
        {
            if (this.role_name != entity.role_name ||
                  (this.remark ?? string.Empty) != (entity.remark ?? string.Empty) || this.defaultRole != entity.defaultRole)
                return false;
            return true;
        }
    }
}
