/*
 * Link entity pairing one Role with one Datafilter, one instance per assignment. It carries no
 * [Serializable] attribute, and setting its properties does not touch Role.role_datafilterList.
 */
using Framework.ModelBase;
namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 角色-数据过滤器关系表
    /// </summary>
    public class Roledatafilter : BasicInfo
    {
        private Datafilter datafilterItem;
        /// <summary>
        /// 权限功能项
        /// </summary>>
        public virtual Datafilter datafilter
        {
            get { return datafilterItem; }
            set { datafilterItem = value; }
        }
        private Role ownerRole;
        /// <summary>
        /// 角色
        /// </summary>
        public virtual Role role
        {
            get { return ownerRole; }
            set { ownerRole = value; }
        }
    }
}
