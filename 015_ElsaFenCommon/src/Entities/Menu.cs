/*
 * Serializable menu entry that forms one node of a menu tree. It carries its own code, its
 * parent's code, a list of child nodes, the privileges attached to it, its Menupara display
 * definitions, and flags for which parts of its screen are visible. The parent link is held only
 * as the ParentNo code string, while children are held as object references in childMenuList; the
 * class neither fills that list nor checks it against ParentNo. No field has an initializer, so
 * strings and all three collections start null and booleans start false.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 菜单功能表
    /// </summary>
    [Serializable]
    public class Menu : BasicInfo
    {
        private string menuNo;
        /// <summary>
        /// 菜单代码
        /// </summary>
        public virtual string MenuNo
        {
            get { return menuNo; }
            set { menuNo = value; }
        }
        private string parentNo;
        /// <summary>
        /// 父菜单代码
        /// </summary>
        public virtual string ParentNo
        {
            get { return parentNo; }
            set { parentNo = value; }
        }
        private string menuFlag;
        /// <summary>
        /// 菜单类型标志
        /// </summary>
        public virtual string MenuFlag
        {
            get { return menuFlag; }
            set { menuFlag = value; }
        }
        private string menuName;
        /// <summary>
        /// 菜单名称
        /// </summary>
        public virtual string MenuName
        {
            get { return menuName; }
            set { menuName = value; }
        }
        /// <summary>
        /// Backs the lowercase property type; the field name and the property name differ.
        /// </summary>
        private string menuType;
        /// <summary>
        /// 类型
        /// </summary>
        public virtual string type
        {
            get { return menuType; }
            set { menuType = value; }
        }
        private bool userFlag;
        /// <summary>
        /// 是否可用
        /// </summary>
        public virtual bool UserFlag
        {
            get { return userFlag; }
            set { userFlag = value; }
        }
        private string modelName;
        /// <summary>
        /// 模块名称
        /// </summary>
        public virtual string ModelName
        {
            get { return modelName; }
            set { modelName = value; }
        }
        private string remark;
        /// <summary>
        /// 备注
        /// </summary>
        public virtual string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
        private string helpURL;
        /// <summary>
        /// 帮助URL
        /// </summary>
        public virtual string HelpURL
        {
            get { return helpURL; }
            set { helpURL = value; }
        }
        /// <summary>
        /// These three visibility flags start false, so a new Menu has all of them off until each
        /// one is set.
        /// </summary>
        private bool glCheckBoxVisiable;
        /// <summary>
        /// GLCheckBox是否可用
        /// </summary>
        public virtual bool GLCheckBoxVisiable
        {
            get { return glCheckBoxVisiable; }
            set { glCheckBoxVisiable = value; }
        }
        private bool gridListVisiable;
        /// <summary>
        /// 列表界面是否可用
        /// </summary>
        public virtual bool GridListVisiable
        {
            get { return gridListVisiable; }
            set { gridListVisiable = value; }
        }
        private bool functionBtnVisiable;
        /// <summary>
        /// 按钮界面是否可用
        /// </summary>
        public virtual bool FunctionBtnVisiable
        {
            get { return functionBtnVisiable; }
            set { functionBtnVisiable = value; }
        }
        private string allowOperator;
        /// <summary>
        /// 允许操作员类型
        /// 空值为系统定义的超级管理员和系统维护人员，一系列的界面可用
        /// </summary>
        public virtual string AllowOperator
        {
            get { return allowOperator; }
            set { allowOperator = value; }
        } 
        /// <summary>
        /// One side of the Menu–Privilege link; Privilege.menu holds the other side, and assigning
        /// either one does not update the other.
        /// </summary>
        private IList<Privilege> privileges;
        /// <summary>
        /// 菜单下的权限
        /// </summary>
        public virtual IList<Privilege> privilegeList
        {
            get { return privileges; }
            set { privileges = value; }
        }
        /// <summary>
        /// Holds Menupara entries rather than Privilege items. Each Menupara points back through
        /// its menu property, which this setter does not touch.
        /// </summary>
        private IList<Menupara> menuparas;
        /// <summary>
        /// 菜单下的权限
        /// </summary>
        public virtual IList<Menupara> menuparaList
        {
            get { return menuparas; }
            set { menuparas = value; }
        }

        /// <summary>
        /// Uses the concrete List&lt;Menu&gt; where the other collections use IList, so only a
        /// List&lt;Menu&gt; can be assigned. It stays null until assigned, which callers walking
        /// the tree must check.
        /// </summary>
        private List<Menu> childMenus;
        /// <summary>
        /// 下级菜单
        /// </summary>
        public virtual List<Menu> childMenuList
        {
            get { return childMenus; }
            set { childMenus = value; }
        }
    }
}
