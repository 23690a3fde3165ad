/*
 * Entity describing how a menu's data is displayed: the names of a data-access interface and an
 * entity, two display fields each with a name, caption and visibility flag, a column width for the
 * first field only, and the owning Menu. Unlike Menu and Privilege, it carries no [Serializable]
 * attribute. Strings and the owner start null, both visibility flags start false and the width
 * starts at 0.
 */
using Framework.ModelBase;
using ElsaFen.Common.Entities;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 菜单权限
    /// </summary>
    public class Menupara : BasicInfo
    {
        private string menuDalName;
        /// <summary>
        /// 权限菜单数据接口名称
        /// </summary>
        public virtual string menu_dal_name {
            set { menuDalName = value; }
            get { return menuDalName; }
        }
        private string menuEntityName;
        /// <summary>
        /// 权限菜单实体名称
        /// </summary>
        public virtual string menu_entity_name {
            set { menuEntityName = value; }
            get { return menuEntityName; }
        }
        private string field1Name;
        /// <summary>
        /// 权限菜单显示字段
        /// </summary>
        public virtual string field1_name {
            get { return field1Name; }
            set { field1Name = value; }
        }
        private string field2Name;
        /// <summary>
        /// 权限菜单显示字段
        /// </summary>
        public virtual string field2_name {
            get { return field2Name; }
            set { field2Name = value; }
        }
        private string field1Caption;
        /// <summary>
        /// 权限菜单显示字段
        /// </summary>
        public virtual string field1_caption {
            get { return field1Caption; }
            set { field1Caption = value; }
        }
        private string field2Caption;
        /// <summary>
        /// 权限菜单显示字段
        /// </summary>
        public virtual string field2_caption {
            get { return field2Caption; }
            set { field2Caption = value; }
        }
        /// <summary>
        /// Both visibility flags default to false, so each display field stays hidden until it is
        /// explicitly set to true.
        /// </summary>
        private bool field1Visible;
        /// <summary>
        /// 权限菜单显示字段是否可视
        /// </summary>
        public virtual bool field1_visible
        {
            get { return field1Visible; }
            set { field1Visible = value; }
        }
        private bool field2Visible;
        /// <summary>
        /// 权限菜单显示字段是否可视
        /// </summary>
        public virtual bool field2_visible
        {
            get { return field2Visible; }
            set { field2Visible = value; }
        }
        /// <summary>
        /// Only field 1 has a width; field 2 has no matching property, so its width is not stored
        /// by this entity.
        /// </summary>
        private int field1ColumnWidth;
        /// <summary>
        ///权限菜单显示字段行宽
        /// </summary>
        public virtual int field1_columnwidth {
            get { return field1ColumnWidth; }
            set { field1ColumnWidth = value; }
        }
        /// <summary>
        /// Back-reference to the Menu whose menuparaList contains this entry; setting it does not
        /// add the entry to that list.
        /// </summary>
        private Menu ownerMenu;
        /// <summary>
        /// 所属菜单
        /// </summary>
        public virtual Menu menu {
            set { ownerMenu = value; }
            get { return ownerMenu; }
        }
    }
}
