/*
 * Hosts a role editor that edits a role's name and remark, the privileges checked in six tabbed
 * tree lists, and a department data scope picked in a hidden department tree. The hosting frame
 * calls LoadData to show a stored role, AppendNewData to start a new one, and SaveData, or
 * ChangedData followed by SaveNewData, to persist it. Save copies the form into the shared
 * currentRole field and only then can a role be written through RoleBLL. Privilege trees are built
 * once on Load from MenuBLL, and LoadData and Save read them back by walking the same root, menu
 * and privilege node levels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Framework.Global;
using ElsaFen.Common.Entities;
using ElsaFen.MC.BLL.HR;
using ElsaFen.MC.BLL.SystemSetting;
using Enviroment = Framework.Global.Enviroment;
using ElsaFen.UI.ControlBase;
using ElsaFen.UI.ControlsHelp;
using ElsaFen.UI.Interfaces;
using Menu = ElsaFen.Common.Entities.Menu;

namespace ElsaFen.MC.UI.SystemSetting
{
    public class ucRoleModule : ModuleBase, IActionBase, ICheckData
    {
        /// <summary>
        /// Role being edited; replaced by the privilege-bearing copy from GetRolePrivilege in
        /// LoadData and refilled from the form by Save.
        /// </summary>
        private Role currentRole = null;
        /// <summary>
        /// Last role handed to LoadData, or the role shown before AppendNewData; DeleteData with
        /// cancel reloads it to undo a new entry.
        /// </summary>
        private Role historyRole;
        /// <summary>
        /// Deep copy of currentRole taken by ChangedData before Save overwrites it, so the two can
        /// be compared.
        /// </summary>
        private Role cloneRole;
        /// <summary>
        /// Localized "should input" text; it must be set by ReloadLanguage before
        /// InitValidationRules copies it into the rule.
        /// </summary>
        private string errorText = string.Empty;

        /// <summary>
        /// Department picker used for the role's data filter; it lives in pnlDepartmentTree, which
        /// the constructor hides, yet Save still reads its checked departments.
        /// </summary>
        TreeListModule treeList = null;
        
        /// <summary>
        /// Result of the last LoadData, shared with CCurrentRecord.AllowDelete; false when the
        /// loaded role is a default role.
        /// </summary>
        bool ret = false;
        public ucRoleModule()
        {
            InitializeComponent();
            this.treeList = new TreeListModule();
            this.treeList.Parent = this.pnlDepartmentTree;
            this.treeList.Dock = DockStyle.Fill;
            this.treeList.ShowBorder = true;
            this.lblRoleDataFilter.Visible = false;
            this.pnlDepartmentTree.Visible = false;

        }

        /// <summary>
        /// Order matters here: ReloadLanguage fills errorText that InitValidationRules needs, and
        /// the trees must be built by InitPriTreelist before any LoadData marks nodes.
        /// </summary>
        private void RoleModel_Load(object sender, EventArgs e)
        {
            ReloadLanguage();
            InitValidationRules();
            // Manual mode means the name rule runs only when ValidateInputData calls Validate, not
            // while typing.
            this.dxValidationProvider1.ValidationMode = ValidationMode.Manual;
            this.dxValidationProvider1.SetIconAlignment(txt_RoleName, ErrorIconAlignment.MiddleRight);
            this.InitPriTreelist();
            CCurrentRecord.AllowDelete = true;
            this.treeList.generateTreeList(false);
        }

        /// <summary>
        /// Index 0 and 1 of rgRoleType are the two items added in InitializeComponent; the RoleType
        /// keys fall back to "Normal" and "Admin".
        /// </summary>
        public void ReloadLanguage()
        {
            this.rgRoleType.Properties.Items[0].Description = crm.GetString("RoleType0", "Normal");
            this.rgRoleType.Properties.Items[1].Description = crm.GetString("RoleType1", "Admin");
            this.errorText = crm.GetString("MsgShouldInput");
            this.lblRoleName.Text = crm.GetString("role_name");
        }

        /// <summary>
        /// 重置数据
        /// </summary>
        private void ResetData()
        {
            // Clears every input, including the department tree, so a following load or new entry
            // starts from nothing checked.
            this.txt_RoleName.Text = string.Empty;
            this.mEdit_Remark.Text = string.Empty;
            this.rgRoleType.SelectedIndex = 0;

            this.roleTreeList1.UncheckAll();
            this.roleTreeList2.UncheckAll();
            this.roleTreeList3.UncheckAll();
            this.roleTreeList4.UncheckAll();
            this.roleTreeList6.UncheckAll();
            this.treeList1.UncheckAll();
            this.treeList.UnCheckAll();

        }

        private void RemoveError()
        {
            this.dxValidationProvider1.RemoveControlError(this.txt_RoleName);
            this.dxErrorProvider1.ClearErrors();
        }

        /// <summary>
        /// 显示指定记录
        /// </summary>
        /// <returns></returns>
        public bool LoadData(object model)
        {

            // Errors and checks are cleared first so nothing from the previous role survives when
            // the new one has fewer rights.
            this.RemoveError();

            this.ResetData();
            ret = true;
            // historyRole keeps the role as passed in, while currentRole is swapped below for the
            // copy that carries role_rightsList.
            this.historyRole = currentRole = model as Role;
            if (currentRole != null)
            {
                this.txt_RoleName.Text = currentRole.role_name;
                this.rgRoleType.SelectedIndex = currentRole.role_type;
                this.mEdit_Remark.Text = currentRole.remark;

                RoleBLL roleBLL = new RoleBLL();
                // GetRolePrivilege may yield null; in that case the trees stay unchecked, ret
                // stays true, and historyRole.id is still used below.
                currentRole = roleBLL.GetRolePrivilege(currentRole.id);
                if (currentRole != null)
                {
                    List<TreeList> trlist = new List<TreeList>();
                    trlist.Add(this.roleTreeList1);
                    trlist.Add(this.roleTreeList2);
                    trlist.Add(this.roleTreeList3);
                    trlist.Add(this.roleTreeList4);
                    trlist.Add(this.treeList1);
                    trlist.Add(this.roleTreeList6);
                   
                    // For each stored right, every tree is searched: a menu node matches when its
                    // shown text equals the translated MenuFlag, then the first child whose text
                    // equals the translated "pv_" + privilege_name is checked. Matching is on
                    // localized display text, so it relies on InitPriTreelist having used the same
                    // crm keys.
                    for (int i = 0, n = currentRole.role_rightsList.Count; i < n; i++)
                    {
                        foreach (var v in trlist)
                        {
                            foreach (TreeListNode node1 in v.Nodes[0].Nodes)
                            {
                                if (node1.GetDisplayText(0) == crm.GetString(currentRole.role_rightsList[i].menu.MenuFlag))
                                {
                                    foreach (TreeListNode node in node1.Nodes)
                                    {
                                        if (node.GetDisplayText(0) == crm.GetString("pv_" + currentRole.role_rightsList[i].privilege_name))
                                        {
                                            node.CheckState = CheckState.Checked;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }                    

                    // Example: defaultRole 1 gives ret false, so all six trees are disabled and
                    // deletion is blocked at the end.
                    ret = !currentRole.defaultRole.Equals(1);
                    this.roleTreeList1.Enabled = ret;
                    this.roleTreeList2.Enabled = ret;
                    this.roleTreeList3.Enabled = ret;
                    this.roleTreeList4.Enabled = ret;
                    this.treeList1.Enabled = ret;
                    this.roleTreeList6.Enabled = ret;
                }
                // Uses historyRole.id because currentRole may now be null.
                Role dataRole = roleBLL.GetRoleDatafilter(historyRole.id);
                IList<Datafilter> ds = dataRole != null ? dataRole.role_datafilterList : null;
                List<Department> deptlist = new List<Department>();
                if (ds != null && ds.Count > 0)
                {
                    // A single "cmp" filter is what Save writes when every department was
                    // selected, so it is mapped back by passing an empty list with the flag true.
                    if (ds.Count == 1 && ds[0].datafilter_desc == "cmp")
                    {
                        this.treeList.SetCheckedDepartments(deptlist, true);

                    }
                    else
                    {
                        foreach (Datafilter d in ds)
                        {
                            // Any other filter is read as a department id; int.Parse throws if
                            // data_ranger is not a whole number.
                            deptlist.Add(new Department { id = int.Parse(d.data_ranger) });
                        }
                        this.treeList.SetCheckedDepartments(deptlist);
                    }
                }
                else
                {
                    this.treeList.SetCheckedDepartments(deptlist);
                }
            }

            this.txt_RoleName.Focus();
            // When model is not a Role, ret stays true, so deletion remains allowed.
            CCurrentRecord.AllowDelete = ret;
            return ret;
        }

        /// <summary>
        /// 创建新纪录
        /// </summary>
        public bool AppendNewData()
        {
            this.ResetData();

            // Keeping the shown role lets DeleteData with cancel return to it.
            if (currentRole != null)
            {
                historyRole = currentRole;
            }
            currentRole = new Role();
            // A new role starts with all departments checked, which Save turns into the single
            // "cmp"/"All" filter.
            this.treeList.CheckAll();
            this.RemoveError();
            // Re-enables the trees that LoadData may have disabled for a default role.
            this.roleTreeList1.Enabled = true;
            this.roleTreeList2.Enabled = true;
            this.roleTreeList3.Enabled = true;
            this.roleTreeList4.Enabled = true;
            this.treeList1.Enabled = true;
            this.roleTreeList6.Enabled = true;
            this.txt_RoleName.Focus();

            return true;
        }

        /// <summary>
        /// Fills currentRole from the form only when the name passes validation; returns false
        /// otherwise and leaves currentRole unchanged except for creating it when null.
        /// </summary>
        public bool Save()
        {
            if (currentRole == null)
            {
                currentRole = new Role();
            }
            if (ValidateInputData())
            {
                currentRole.role_name = this.txt_RoleName.Text;
                // role_type is taken from Enviroment.RoleType.Normal, not from rgRoleType.
                currentRole.role_type = Convert.ToInt32(Enviroment.RoleType.Normal);
                currentRole.remark = this.mEdit_Remark.Text;
                currentRole.role_rightsList = new List<Privilege>();

                // Assumes each tab page holds its TreeList as Controls[0] with one root node; only
                // third-level nodes whose Tag is a Privilege and that are checked are collected.
                foreach (XtraTabPage xp in this.xtraTabControl.TabPages)
                {
                    TreeList tl = (TreeList)xp.Controls[0];
                    foreach (TreeListNode node1 in tl.Nodes[0].Nodes)
                    {
                        foreach (TreeListNode node in node1.Nodes)
                        {
                            Privilege p = node.Tag as Privilege;
                            if ((node.Checked) && (p != null))
                            {
                                currentRole.role_rightsList.Add(p);
                            }
                        }
                    }
                }

                List<Datafilter> datafilters = new List<Datafilter>();
                List<Department> selecteddepts = this.treeList.CheckedDepartment;
                int totaldept = new DepartmentBLL().GetAllDepartment().Count;
                // Example: with 12 departments in total and 12 checked, one "cmp"/"All" filter is
                // stored; with 3 checked, three "dpt" filters carry their ids.
                if (selecteddepts.Count == totaldept)
                {
                    datafilters.Add(GetDataFilter("cmp", "All"));
                }
                else
                {
                    foreach (Department d in selecteddepts)
                    {
                        Datafilter df = GetDataFilter("dpt", d.id.ToString());
                        datafilters.Add(df);
                    }
                }
                currentRole.role_datafilterList = datafilters;

                return true;
            }
            else
                return false;
        }


        /// <summary>
        /// Runs Save, then creates or updates through RoleBLL; returns currentRole on OK, else null
        /// with isNew still reporting which path was tried.
        /// </summary>
        public object SaveData(out bool isNew)
        {
            bool valid = false;
            isNew = false;
            if (Save())
            {
                RoleBLL bll = new RoleBLL();
                Enviroment.ErrorCode code;
                // id 0 marks a role that has not been stored yet.
                if (currentRole.id.Equals(0))
                {
                    isNew = true;

                    code = bll.CreateRole(currentRole);
                    if (code.Equals(Enviroment.ErrorCode.OK))
                    {
                        EventLogBLL.CreateLog("Role", "增加", string.Format(crm.GetString("logAddRole"), this.currentRole.role_name));
                    }
                }
                else
                {
                    code = bll.UpdateRole(currentRole);
                    if (code.Equals(Enviroment.ErrorCode.OK))
                    {
                        EventLogBLL.CreateLog("Role", "修改", string.Format(crm.GetString("logUpdateRole"), this.currentRole.role_name));
                    }
                }
                // A duplicate name or missing record is shown on the name box; any other non-OK
                // code returns null without a message.
                if (code.Equals(Enviroment.ErrorCode.E_DUPLICATE))
                {
                    this.dxErrorProvider1.SetError(txt_RoleName, crm.GetString("RoleModel_NameRepeat"), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                }
                else if (code == Enviroment.ErrorCode.E_DATA_NOT_EXIST)
                {
                    this.dxErrorProvider1.SetError(txt_RoleName, crm.GetString("DataNotExist"), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                }
                else if (code.Equals(Enviroment.ErrorCode.OK))
                {
                    valid = true;
                }
            }
            if (valid)
            {
                return currentRole;
            }
            else
                return null;
        }

        /// <summary>
        /// Clears the form; with cancel it reloads historyRole, or with none it drops currentRole
        /// and blocks deletion.
        /// </summary>
        public bool DeleteData(bool cancel = false)
        {
            bool valid = false;
            this.ResetData();
            if (cancel)
            {
                if (this.historyRole != null)
                {
                    this.LoadData(this.historyRole);
                }
                else
                {
                    CCurrentRecord.AllowDelete = false;
                    currentRole = null;
                }
            }
            RoleBLL roleBll = new RoleBLL();
            return valid;
        }
        /// <summary>
        /// 验证输入数据是否符合要求
        /// </summary>
        /// <returns></returns>
        private bool ValidateInputData()
        {
            // Only the name box carries a rule, so this checks just that the name is not blank.
            bool valid = this.dxValidationProvider1.Validate();
            return valid;
        }
        /// <summary>
        /// 初始化校验规则
        /// </summary>
        private void InitValidationRules()
        {
            // IsNotBlank rejects empty and whitespace-only names with errorText.
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule notEmpyRule = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            notEmpyRule.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            notEmpyRule.ErrorText = errorText;
            this.dxValidationProvider1.SetValidationRule(txt_RoleName, notEmpyRule);
        }

        /// <summary>
        /// 初始化权限树
        /// </summary>
        private void InitPriTreelist()
        {
            // Lists the trees in tab order; the list itself is not used afterwards.
            List<TreeList> trlist = new List<TreeList>();
            trlist.Add(this.roleTreeList1);
            trlist.Add(this.roleTreeList2);
            trlist.Add(this.roleTreeList3);
            trlist.Add(this.roleTreeList4);
            trlist.Add(this.treeList1);
            trlist.Add(this.roleTreeList6);

            List<Menu> roleprivileges = MenuBLL.GetMenuPrivilegeDetail();
            List<Menu> syspriv = MenuBLL.SystemMenuList;
            string curMenuFlag = string.Empty;
            for (int i = 0, n = roleprivileges.Count; i < n; i++)
            {
                // Tab index comes from the menu's ParentNo: example, ParentNo equal to System plus
                // 10 gives (10)/5 = 2, the third tab, and syspriv[2] names it.
                int index = (Convert.ToInt32(roleprivileges[i].ParentNo) - (int)Enviroment.SettingParentMenu.System) / 5;
                string header = string.Empty;
                this.xtraTabControl.TabPages[index].Text = header = crm.GetString(syspriv[index].MenuFlag);
                TreeList tlist = (TreeList)this.xtraTabControl.TabPages[index].Controls[0];
                // Renames the designer's root node to the localized tab header.
                tlist.Nodes[0].SetValue(0, header);
                int privilegenum = roleprivileges[i].privilegeList.Count;
                // A menu with no privileges still sets the tab header but adds no node.
                if (privilegenum > 0)
                {
                    curMenuFlag = roleprivileges[i].MenuFlag;
                    TreeListNode node1 = tlist.AppendNode(new object[] { crm.GetString(curMenuFlag) }, tlist.Nodes[0]);
                    string priName = string.Empty;
                    for (int j = 0, m = privilegenum; j < m; j++)
                    {
                        priName = roleprivileges[i].privilegeList[j].privilege_name;
                        TreeListNode node = tlist.AppendNode(new object[] { crm.GetString("pv_" + roleprivileges[i].privilegeList[j].privilege_name) }, node1);
                        // The Privilege stored in Tag is what Save reads back as the checked
                        // right.
                        node.Tag = roleprivileges[i].privilegeList[j];
                    }
                }
                tlist.ExpandAll();
            }

        }

        #region 数据改变后是否需要保存
        /// <summary>
        /// 判断数据是否改变
        /// </summary>
        /// <param name="valid">是否数据有效［数据校验是否通过］</param>
        /// <returns></returns>
        public bool ChangedData(out bool valid)
        {
            // valid reports whether the form passed validation; it stays true unless Save fails.
            valid = true; //默认数据有效

            // With no role loaded nothing can have changed.
            if (currentRole == null) return false;

            // Cloned before Save, since Save replaces the fields and the rights list of
            // currentRole.
            cloneRole = Framework.Utility.SerializationHelper.DeepClone(this.currentRole as Role) as Role;
            bool isSave = Save();
            if (isSave)
            {
                // Equals is the Role's own comparison; when it reports equal, the rights are still
                // compared below.
                if (!this.cloneRole.Equals(currentRole))
                {
                    return true;
                }
            }
            else
            {
                valid = false;
                return true;//保存失败时数据必定改变
            }

            // Different counts mean a privilege was added or removed.
            if (currentRole.role_rightsList.Count != cloneRole.role_rightsList.Count) return true;

            List<Privilege> tempList = new List<Privilege>(currentRole.role_rightsList);
            // Example: clone ids {3, 5} against saved ids {3, 7}; 5 is not found, so the data
            // counts as changed.
            for (int i = 0; i < currentRole.role_rightsList.Count; i++)
            {
                if (tempList.Find(privilege => privilege.id == cloneRole.role_rightsList[i].id) == null)
                {
                    return true;
                }
            }
            return false;
            
        }

        /// <summary>
        /// 保存数据,内部方法
        /// </summary>
        /// <param name="isNew">输出是否新增数据，如果save时有新增数据，则为true</param>
        /// <returns></returns>
        public object SaveNewData(out bool isNew)
        {
            bool valid = false;
            isNew = false;
            RoleBLL bll = new RoleBLL();
            Enviroment.ErrorCode code;
            if (currentRole.id.Equals(0))
            {
                isNew = true;

                code = bll.CreateRole(currentRole);
                if (code.Equals(Enviroment.ErrorCode.OK))
                {
                    EventLogBLL.CreateLog("Role", "增加", string.Format(crm.GetString("logAddRole"), this.currentRole.role_name));
                }
            }
            else
            {
                code = bll.UpdateRole(currentRole);
                if (code.Equals(Enviroment.ErrorCode.OK))
                {
                    EventLogBLL.CreateLog("Role", "修改", string.Format(crm.GetString("logUpdateRole"), this.currentRole.role_name));
                }
            }
            if (code.Equals(Enviroment.ErrorCode.E_DUPLICATE))
            {
                this.dxErrorProvider1.SetError(txt_RoleName, crm.GetString("RoleModel_NameRepeat"), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
            }
            else if (code == Enviroment.ErrorCode.E_DATA_NOT_EXIST)
            {
                this.dxErrorProvider1.SetError(txt_RoleName, crm.GetString("DataNotExist"), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
            }
            else if (code.Equals(Enviroment.ErrorCode.OK))
            {
                valid = true;
            }
            if (valid)
            {
                return currentRole;
            }
            else
                return null;
        }
        #endregion

        /// <summary>
        /// Builds one data filter entry; desc is "cmp" or "dpt" and data is "All" or a department
        /// id.
        /// </summary>
        private Datafilter GetDataFilter(string desc, string data)
        {
            return new Datafilter
            {
                datafilter_desc = desc,
                data_ranger = data
            };

        }

        #region Component Designer generated code

        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private System.Windows.Forms.Label lblRoleName;
        private DevExpress.XtraEditors.TextEdit txt_RoleName;
        private System.Windows.Forms.Label lblRemark;
        private DevExpress.XtraEditors.MemoEdit mEdit_Remark;
        private DevExpress.XtraEditors.GroupControl grpGeneral;
        private DevExpress.XtraEditors.GroupControl grpSetPrivilege;
        private DevExpress.XtraEditors.XtraScrollableControl Panel_PrivilegeDetails;
        private DevExpress.XtraEditors.RadioGroup rgRoleType;
        private ElsaFen.UI.ControlBase.SimpleButton btnInverse;
        private ElsaFen.UI.ControlBase.SimpleButton btnSelectAll;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary>
        /// Tab order here is the order InitPriTreelist addresses by index and Save walks.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        public DevExpress.XtraTreeList.TreeList roleTreeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        public DevExpress.XtraTreeList.TreeList roleTreeList2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        public DevExpress.XtraTreeList.TreeList roleTreeList4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        public DevExpress.XtraTreeList.TreeList roleTreeList6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private System.Windows.Forms.Label lblRoleDataFilter;
        private DevExpress.XtraEditors.PanelControl pnlDepartmentTree;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        public DevExpress.XtraTreeList.TreeList roleTreeList3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        public DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        /// <summary>
        /// Red star beside the name box, the one field with a validation rule.
        /// </summary>
        private System.Windows.Forms.Label lblStar1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposing the container also disposes both providers created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each tab page receives one TreeList with a single root node, check boxes and recursive
        /// checking; Save, LoadData and InitPriTreelist depend on that layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.lblRoleName = new System.Windows.Forms.Label();
            this.txt_RoleName = new DevExpress.XtraEditors.TextEdit();
            this.lblRemark = new System.Windows.Forms.Label();
            this.mEdit_Remark = new DevExpress.XtraEditors.MemoEdit();
            this.grpGeneral = new DevExpress.XtraEditors.GroupControl();
            this.pnlDepartmentTree = new DevExpress.XtraEditors.PanelControl();
            this.lblRoleDataFilter = new System.Windows.Forms.Label();
            this.rgRoleType = new DevExpress.XtraEditors.RadioGroup();
            this.grpSetPrivilege = new DevExpress.XtraEditors.GroupControl();
            this.Panel_PrivilegeDetails = new DevExpress.XtraEditors.XtraScrollableControl();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.roleTreeList1 = new DevExpress.XtraTreeList.TreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.roleTreeList2 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.roleTreeList3 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.roleTreeList4 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
            this.roleTreeList6 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnInverse = new ElsaFen.UI.ControlBase.SimpleButton();
            this.btnSelectAll = new ElsaFen.UI.ControlBase.SimpleButton();
            this.lblStar1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RoleName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mEdit_Remark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpGeneral)).BeginInit();
            this.grpGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDepartmentTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgRoleType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSetPrivilege)).BeginInit();
            this.grpSetPrivilege.SuspendLayout();
            this.Panel_PrivilegeDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.roleTreeList1)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.roleTreeList2)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.roleTreeList3)).BeginInit();
            this.xtraTabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.roleTreeList4)).BeginInit();
            this.xtraTabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            this.xtraTabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.roleTreeList6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // lblRoleName
            // 
            this.lblRoleName.AutoSize = true;
            this.lblRoleName.Location = new System.Drawing.Point(18, 41);
            this.lblRoleName.Name = "lblRoleName";
            this.lblRoleName.Size = new System.Drawing.Size(64, 14);
            this.lblRoleName.TabIndex = 35;
            this.lblRoleName.Text = "Role name";
            // 
            // txt_RoleName
            // 
            this.txt_RoleName.Location = new System.Drawing.Point(113, 38);
            this.txt_RoleName.Name = "txt_RoleName";
            this.txt_RoleName.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txt_RoleName.Properties.Appearance.Options.UseBackColor = true;
            this.txt_RoleName.Properties.MaxLength = 64;
            this.txt_RoleName.Size = new System.Drawing.Size(261, 20);
            this.txt_RoleName.TabIndex = 36;
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Location = new System.Drawing.Point(18, 74);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(47, 14);
            this.lblRemark.TabIndex = 37;
            this.lblRemark.Text = "Remark";
            // 
            // mEdit_Remark
            // 
            this.mEdit_Remark.Location = new System.Drawing.Point(113, 71);
            this.mEdit_Remark.Name = "mEdit_Remark";
            this.mEdit_Remark.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.mEdit_Remark.Properties.Appearance.Options.UseBackColor = true;
            this.mEdit_Remark.Properties.MaxLength = 64;
            this.mEdit_Remark.Size = new System.Drawing.Size(261, 80);
            this.mEdit_Remark.TabIndex = 38;
            this.mEdit_Remark.UseOptimizedRendering = true;
            // 
            // grpGeneral
            // 
            this.grpGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpGeneral.Controls.Add(this.lblStar1);
            this.grpGeneral.Controls.Add(this.pnlDepartmentTree);
            this.grpGeneral.Controls.Add(this.lblRoleDataFilter);
            this.grpGeneral.Controls.Add(this.rgRoleType);
            this.grpGeneral.Controls.Add(this.lblRoleName);
            this.grpGeneral.Controls.Add(this.txt_RoleName);
            this.grpGeneral.Controls.Add(this.mEdit_Remark);
            this.grpGeneral.Controls.Add(this.lblRemark);
            this.grpGeneral.Location = new System.Drawing.Point(6, 0);
            this.grpGeneral.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grpGeneral.LookAndFeel.UseWindowsXPTheme = true;
            this.grpGeneral.Name = "grpGeneral";
            this.grpGeneral.Size = new System.Drawing.Size(790, 159);
            this.grpGeneral.TabIndex = 47;
            this.grpGeneral.Text = "General";
            // 
            // pnlDepartmentTree
            // 
            this.pnlDepartmentTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDepartmentTree.Location = new System.Drawing.Point(523, 41);
            this.pnlDepartmentTree.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pnlDepartmentTree.LookAndFeel.UseWindowsXPTheme = true;
            this.pnlDepartmentTree.Name = "pnlDepartmentTree";
            this.pnlDepartmentTree.Size = new System.Drawing.Size(260, 110);
            this.pnlDepartmentTree.TabIndex = 41;
            // 
            // lblRoleDataFilter
            // 
            this.lblRoleDataFilter.Location = new System.Drawing.Point(398, 41);
            this.lblRoleDataFilter.Name = "lblRoleDataFilter";
            this.lblRoleDataFilter.Size = new System.Drawing.Size(119, 17);
            this.lblRoleDataFilter.TabIndex = 40;
            this.lblRoleDataFilter.Text = "Department Manage";
            // 
            // rgRoleType
            // 
            this.rgRoleType.Location = new System.Drawing.Point(401, 74);
            this.rgRoleType.Name = "rgRoleType";
            this.rgRoleType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgRoleType.Properties.Appearance.Options.UseBackColor = true;
            this.rgRoleType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgRoleType.Properties.Columns = 2;
            this.rgRoleType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Normal"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Admin")});
            this.rgRoleType.Properties.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.rgRoleType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rgRoleType.Size = new System.Drawing.Size(116, 66);
            this.rgRoleType.TabIndex = 39;
            this.rgRoleType.Visible = false;
            // 
            // grpSetPrivilege
            // 
            this.grpSetPrivilege.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSetPrivilege.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpSetPrivilege.Controls.Add(this.Panel_PrivilegeDetails);
            this.grpSetPrivilege.Controls.Add(this.panelControl1);
            this.grpSetPrivilege.Location = new System.Drawing.Point(6, 165);
            this.grpSetPrivilege.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grpSetPrivilege.LookAndFeel.UseWindowsXPTheme = true;
            this.grpSetPrivilege.Name = "grpSetPrivilege";
            this.grpSetPrivilege.Size = new System.Drawing.Size(791, 346);
            this.grpSetPrivilege.TabIndex = 48;
            this.grpSetPrivilege.Text = "groupControl2";
            // 
            // Panel_PrivilegeDetails
            // 
            this.Panel_PrivilegeDetails.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Panel_PrivilegeDetails.Appearance.Options.UseBackColor = true;
            this.Panel_PrivilegeDetails.Controls.Add(this.xtraTabControl);
            this.Panel_PrivilegeDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_PrivilegeDetails.Location = new System.Drawing.Point(2, 43);
            this.Panel_PrivilegeDetails.Name = "Panel_PrivilegeDetails";
            this.Panel_PrivilegeDetails.Size = new System.Drawing.Size(787, 301);
            this.Panel_PrivilegeDetails.TabIndex = 49;
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl.LookAndFeel.SkinMaskColor = System.Drawing.Color.Lime;
            this.xtraTabControl.LookAndFeel.SkinMaskColor2 = System.Drawing.Color.Black;
            this.xtraTabControl.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.xtraTabControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl.Size = new System.Drawing.Size(787, 301);
            this.xtraTabControl.TabIndex = 0;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4,
            this.xtraTabPage5,
            this.xtraTabPage6});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.roleTreeList1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(785, 273);
            this.xtraTabPage1.Text = "System";
            // 
            // roleTreeList1
            // 
            this.roleTreeList1.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.roleTreeList1.Appearance.Empty.Options.UseBackColor = true;
            this.roleTreeList1.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.roleTreeList1.Appearance.Row.Options.UseBackColor = true;
            this.roleTreeList1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.roleTreeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName});
            this.roleTreeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.roleTreeList1.HorzScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Never;
            this.roleTreeList1.Location = new System.Drawing.Point(0, 0);
            this.roleTreeList1.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.roleTreeList1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.roleTreeList1.Name = "roleTreeList1";
            this.roleTreeList1.BeginUnboundLoad();
            this.roleTreeList1.AppendNode(new object[] {
            "System"}, -1);
            this.roleTreeList1.EndUnboundLoad();
            this.roleTreeList1.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.roleTreeList1.OptionsBehavior.Editable = false;
            this.roleTreeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.roleTreeList1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.roleTreeList1.OptionsSelection.MultiSelect = true;
            this.roleTreeList1.OptionsSelection.UseIndicatorForSelection = true;
            this.roleTreeList1.OptionsView.ShowCheckBoxes = true;
            this.roleTreeList1.OptionsView.ShowColumns = false;
            this.roleTreeList1.OptionsView.ShowHorzLines = false;
            this.roleTreeList1.OptionsView.ShowIndicator = false;
            this.roleTreeList1.OptionsView.ShowVertLines = false;
            this.roleTreeList1.Size = new System.Drawing.Size(785, 273);
            this.roleTreeList1.TabIndex = 4;
            // 
            // colName
            // 
            this.colName.Caption = "treeListColumn1";
            this.colName.FieldName = "aName";
            this.colName.MinWidth = 59;
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.roleTreeList2);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(785, 273);
            this.xtraTabPage2.Text = "Human";
            // 
            // roleTreeList2
            // 
            this.roleTreeList2.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.roleTreeList2.Appearance.Empty.Options.UseBackColor = true;
            this.roleTreeList2.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.roleTreeList2.Appearance.Row.Options.UseBackColor = true;
            this.roleTreeList2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.roleTreeList2.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.roleTreeList2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.roleTreeList2.HorzScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Never;
            this.roleTreeList2.Location = new System.Drawing.Point(0, 0);
            this.roleTreeList2.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.roleTreeList2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.roleTreeList2.Name = "roleTreeList2";
            this.roleTreeList2.BeginUnboundLoad();
            this.roleTreeList2.AppendNode(new object[] {
            "Human"}, -1);
            this.roleTreeList2.EndUnboundLoad();
            this.roleTreeList2.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.roleTreeList2.OptionsBehavior.Editable = false;
            this.roleTreeList2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.roleTreeList2.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.roleTreeList2.OptionsSelection.InvertSelection = true;
            this.roleTreeList2.OptionsSelection.MultiSelect = true;
            this.roleTreeList2.OptionsView.ShowCheckBoxes = true;
            this.roleTreeList2.OptionsView.ShowColumns = false;
            this.roleTreeList2.OptionsView.ShowHorzLines = false;
            this.roleTreeList2.OptionsView.ShowIndicator = false;
            this.roleTreeList2.OptionsView.ShowVertLines = false;
            this.roleTreeList2.Size = new System.Drawing.Size(785, 273);
            this.roleTreeList2.TabIndex = 5;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "treeListColumn1";
            this.treeListColumn1.FieldName = "aName";
            this.treeListColumn1.MinWidth = 59;
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.roleTreeList3);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(785, 273);
            this.xtraTabPage3.Text = "Issue";
            // 
            // roleTreeList3
            // 
            this.roleTreeList3.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.roleTreeList3.Appearance.Empty.Options.UseBackColor = true;
            this.roleTreeList3.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.roleTreeList3.Appearance.Row.Options.UseBackColor = true;
            this.roleTreeList3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.roleTreeList3.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn2});
            this.roleTreeList3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.roleTreeList3.HorzScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Never;
            this.roleTreeList3.Location = new System.Drawing.Point(0, 0);
            this.roleTreeList3.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.roleTreeList3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.roleTreeList3.Name = "roleTreeList3";
            this.roleTreeList3.BeginUnboundLoad();
            this.roleTreeList3.AppendNode(new object[] {
            "Issue"}, -1);
            this.roleTreeList3.EndUnboundLoad();
            this.roleTreeList3.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.roleTreeList3.OptionsBehavior.Editable = false;
            this.roleTreeList3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.roleTreeList3.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.roleTreeList3.OptionsSelection.InvertSelection = true;
            this.roleTreeList3.OptionsSelection.MultiSelect = true;
            this.roleTreeList3.OptionsView.ShowCheckBoxes = true;
            this.roleTreeList3.OptionsView.ShowColumns = false;
            this.roleTreeList3.OptionsView.ShowHorzLines = false;
            this.roleTreeList3.OptionsView.ShowIndicator = false;
            this.roleTreeList3.OptionsView.ShowVertLines = false;
            this.roleTreeList3.Size = new System.Drawing.Size(785, 273);
            this.roleTreeList3.TabIndex = 7;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = "treeListColumn1";
            this.treeListColumn2.FieldName = "aName";
            this.treeListColumn2.MinWidth = 59;
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 0;
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.roleTreeList4);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(785, 273);
            this.xtraTabPage4.Text = "Terminal";
            // 
            // roleTreeList4
            // 
            this.roleTreeList4.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.roleTreeList4.Appearance.Empty.Options.UseBackColor = true;
            this.roleTreeList4.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.roleTreeList4.Appearance.Row.Options.UseBackColor = true;
            this.roleTreeList4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.roleTreeList4.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn3});
            this.roleTreeList4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.roleTreeList4.HorzScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Never;
            this.roleTreeList4.Location = new System.Drawing.Point(0, 0);
            this.roleTreeList4.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.roleTreeList4.LookAndFeel.UseDefaultLookAndFeel = false;
            this.roleTreeList4.Name = "roleTreeList4";
            this.roleTreeList4.BeginUnboundLoad();
            this.roleTreeList4.AppendNode(new object[] {
            "Terminal"}, -1);
            this.roleTreeList4.EndUnboundLoad();
            this.roleTreeList4.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.roleTreeList4.OptionsBehavior.Editable = false;
            this.roleTreeList4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.roleTreeList4.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.roleTreeList4.OptionsSelection.InvertSelection = true;
            this.roleTreeList4.OptionsSelection.MultiSelect = true;
            this.roleTreeList4.OptionsView.ShowCheckBoxes = true;
            this.roleTreeList4.OptionsView.ShowColumns = false;
            this.roleTreeList4.OptionsView.ShowHorzLines = false;
            this.roleTreeList4.OptionsView.ShowIndicator = false;
            this.roleTreeList4.OptionsView.ShowVertLines = false;
            this.roleTreeList4.Size = new System.Drawing.Size(785, 273);
            this.roleTreeList4.TabIndex = 5;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.Caption = "treeListColumn1";
            this.treeListColumn3.FieldName = "aName";
            this.treeListColumn3.MinWidth = 59;
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 0;
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.treeList1);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new System.Drawing.Size(785, 273);
            this.xtraTabPage5.Text = "Financial";
            // 
            // treeList1
            // 
            this.treeList1.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.treeList1.Appearance.Empty.Options.UseBackColor = true;
            this.treeList1.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.treeList1.Appearance.Row.Options.UseBackColor = true;
            this.treeList1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn4});
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.HorzScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Never;
            this.treeList1.Location = new System.Drawing.Point(0, 0);
            this.treeList1.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.treeList1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.treeList1.Name = "treeList1";
            this.treeList1.BeginUnboundLoad();
            this.treeList1.AppendNode(new object[] {
            "ChargeStandard"}, -1);
            this.treeList1.EndUnboundLoad();
            this.treeList1.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList1.OptionsSelection.InvertSelection = true;
            this.treeList1.OptionsSelection.MultiSelect = true;
            this.treeList1.OptionsView.ShowCheckBoxes = true;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.OptionsView.ShowHorzLines = false;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.OptionsView.ShowVertLines = false;
            this.treeList1.Size = new System.Drawing.Size(785, 273);
            this.treeList1.TabIndex = 7;
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.Caption = "treeListColumn1";
            this.treeListColumn4.FieldName = "aName";
            this.treeListColumn4.MinWidth = 59;
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.Visible = true;
            this.treeListColumn4.VisibleIndex = 0;
            // 
            // xtraTabPage6
            // 
            this.xtraTabPage6.Controls.Add(this.roleTreeList6);
            this.xtraTabPage6.Name = "xtraTabPage6";
            this.xtraTabPage6.Size = new System.Drawing.Size(785, 273);
            this.xtraTabPage6.Text = "Report";
            // 
            // roleTreeList6
            // 
            this.roleTreeList6.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.roleTreeList6.Appearance.Empty.Options.UseBackColor = true;
            this.roleTreeList6.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.roleTreeList6.Appearance.Row.Options.UseBackColor = true;
            this.roleTreeList6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.roleTreeList6.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn5});
            this.roleTreeList6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.roleTreeList6.HorzScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Never;
            this.roleTreeList6.Location = new System.Drawing.Point(0, 0);
            this.roleTreeList6.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.roleTreeList6.LookAndFeel.UseDefaultLookAndFeel = false;
            this.roleTreeList6.Name = "roleTreeList6";
            this.roleTreeList6.BeginUnboundLoad();
            this.roleTreeList6.AppendNode(new object[] {
            "Report"}, -1);
            this.roleTreeList6.EndUnboundLoad();
            this.roleTreeList6.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.roleTreeList6.OptionsBehavior.Editable = false;
            this.roleTreeList6.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.roleTreeList6.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.roleTreeList6.OptionsSelection.InvertSelection = true;
            this.roleTreeList6.OptionsSelection.MultiSelect = true;
            this.roleTreeList6.OptionsView.ShowCheckBoxes = true;
            this.roleTreeList6.OptionsView.ShowColumns = false;
            this.roleTreeList6.OptionsView.ShowHorzLines = false;
            this.roleTreeList6.OptionsView.ShowIndicator = false;
            this.roleTreeList6.OptionsView.ShowVertLines = false;
            this.roleTreeList6.Size = new System.Drawing.Size(785, 273);
            this.roleTreeList6.TabIndex = 6;
            // 
            // treeListColumn5
            // 
            this.treeListColumn5.Caption = "treeListColumn1";
            this.treeListColumn5.FieldName = "aName";
            this.treeListColumn5.MinWidth = 59;
            this.treeListColumn5.Name = "treeListColumn5";
            this.treeListColumn5.Visible = true;
            this.treeListColumn5.VisibleIndex = 0;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.btnInverse);
            this.panelControl1.Controls.Add(this.btnSelectAll);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(2, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(787, 41);
            this.panelControl1.TabIndex = 50;
            this.panelControl1.Visible = false;
            // 
            // btnInverse
            // 
            this.btnInverse.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnInverse.Appearance.Options.UseBackColor = true;
            this.btnInverse.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnInverse.Location = new System.Drawing.Point(148, 7);
            this.btnInverse.Name = "btnInverse";
            this.btnInverse.Size = new System.Drawing.Size(125, 25);
            this.btnInverse.TabIndex = 50;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectAll.Appearance.Options.UseBackColor = true;
            this.btnSelectAll.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelectAll.Location = new System.Drawing.Point(17, 7);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(125, 25);
            this.btnSelectAll.TabIndex = 50;
            // 
            // lblStar1
            // 
            this.lblStar1.AutoSize = true;
            this.lblStar1.ForeColor = System.Drawing.Color.Red;
            this.lblStar1.Location = new System.Drawing.Point(378, 44);
            this.lblStar1.Name = "lblStar1";
            this.lblStar1.Size = new System.Drawing.Size(14, 14);
            this.lblStar1.TabIndex = 42;
            this.lblStar1.Text = "*";
            // 
            // ucRoleModule
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpSetPrivilege);
            this.Controls.Add(this.grpGeneral);
            this.DoubleBuffered = true;
            this.Name = "ucRoleModule";
            this.Size = new System.Drawing.Size(800, 514);
            this.Load += new System.EventHandler(this.RoleModel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RoleName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mEdit_Remark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpGeneral)).EndInit();
            this.grpGeneral.ResumeLayout(false);
            this.grpGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDepartmentTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgRoleType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSetPrivilege)).EndInit();
            this.grpSetPrivilege.ResumeLayout(false);
            this.Panel_PrivilegeDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.roleTreeList1)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.roleTreeList2)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.roleTreeList3)).EndInit();
            this.xtraTabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.roleTreeList4)).EndInit();
            this.xtraTabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            this.xtraTabPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.roleTreeList6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
