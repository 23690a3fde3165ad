/*
 * Hosts a TreeListModule in pnlTreeList and links its add, rename and delete events to
 * DepartmentBLL, and logs deletions through EventLogBLL. On Load, localized messages are read from
 * crm, then the tree is built and expanded and department editing is turned on. Adding opens
 * frmDepartmentEdit with a new Department whose code comes from GetMaxCode and whose parent
 * depends on the type of the selected node's Tag. Renaming changes the Department object held in
 * the node's Tag and saves it.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using ElsaFen.Common.Entities;
using ElsaFen.UI.ControlBase;
using Framework.Utility;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.MC.BLL.HR;
using ElsaFen.MC.BLL.BaseBIZ;
using ElsaFen.MC.UI.HR;
using ElsaFen.UI.ControlsHelp;



namespace  ElsaFen.MC.Controls.HR
{
    public partial class ucDepartmentView : ModuleBase
    {

        /// <summary>
        /// Created in the constructor and docked to fill pnlTreeList; every handler below acts on
        /// it.
        /// </summary>
        private TreeListModule treeListModule;
        private bool editResult = true;

        /// <summary>
        /// These message strings stay empty until ReloadLanguage runs from the Load handler.
        /// </summary>
        private string shouldInput = string.Empty;
        private string CodeRepeat = string.Empty;
        private string NameRepeat = string.Empty;
        private string DataNotExist = string.Empty;
        private string invalidValue = "Invalid Value";

        public ucDepartmentView()
        {
            InitializeComponent();

            treeListModule = new TreeListModule();
            treeListModule.Parent = pnlTreeList;
            treeListModule.Dock = DockStyle.Fill;
            // canChecked赋值时一定要再treeListModule.Dock = DockStyle.Fill后面
            //否则treeView重新绘制，canChecked值就被覆盖了
            treeListModule.canChecked = false;
            // Turns on in-place label editing for the inner TreeView.
            treeListModule.treeView1.LabelEdit = true;
            treeListModule.OnSelectedChanged += new TreeListModule.SelectedChangedEvent(treeListModule_OnSelectedChanged);
            treeListModule.AddDepartmentClick += new TreeListModule.AddDepartmentButtonClickEvent(treeListModule_AddDepartmentClick);
            treeListModule.EditDepartment += new TreeListModule.EditDepartmentButtonClickEvent(treeListModule_EditDepartmentClick);
            treeListModule.DeleteDepartmentClick += new TreeListModule.DeleteDepartmentButtonClickEvent(treeListModule_DeleteDepartmentClick);
        }

        void treeListModule_DeleteDepartmentClick(string departmentIDs)
        {
            // The database delete runs before the tree node is removed, so the tree only changes
            // after DeleteMulitDepartment returns.
            DeleteDepartment(departmentIDs);
            treeListModule.RemoveTreeNode();
        }

        /// <summary>
        /// 删除同时，加入删除日志
        /// </summary>
        /// <param name="departmentIDs"></param>
        private  void DeleteDepartment(string departmentIDs)
        {
            ElsaFen.MC.BLL.HR.DepartmentBLL DepartmentBusiness =new DepartmentBLL();
            // The returned count is put into the localized log text, so the log records how many
            // rows were deleted.
            int intDeleteCount = DepartmentBusiness.DeleteMulitDepartment(departmentIDs, true);
             //写入删除日志
            EventLogBLL.CreateLog("部门", "删除", string.Format(crm.GetString("logDeleteDepartment", ""), intDeleteCount));
        }


        void treeListModule_AddDepartmentClick(TreeNode node)
        {
            // With no selection, the first root node is used as the parent.
            if (node == null)
                node = this.treeListModule.treeView1.Nodes[0];
            if (node.Tag == null) return;
            // Parent choice goes by the runtime type name of Tag, compared without regard to case:
            // a Department tag makes the new row its child, a Company tag gives parent_id 0, and
            // any other type leaves parent_id at its default.
            string tag = node.Tag.GetType().Name;
            Department department = new Department();
            ElsaFen.MC.BLL.HR.DepartmentBLL bll = new DepartmentBLL();
            department.code = bll.GetMaxCode().ToString();

            if (tag.ToUpper().Equals("Department".ToUpper()))
            {
                department.parent_id = (node.Tag as Department).id;

            }
            else if (tag.ToUpper().Equals("Company".ToUpper()))
            {
                department.parent_id = 0;
            }


            frmDepartmentEdit dlg = new frmDepartmentEdit();
            dlg.Department = department;


            TreeNode newNode;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The parent node is looked up from the dialog's parent code, not from the clicked
                // node, so the place in the tree follows what was chosen in the dialog.
                newNode = this.treeListModule.GetDeptNode(this.treeListModule.treeView1.Nodes[0], dlg.GetParentCode());
                // department.name is used as both the node text and the key, and the new node
                // becomes the selection.
                this.treeListModule.treeView1.SelectedNode = treeListModule.AddTreeNode(newNode, department.name, department.name, false, department,1);
                treeListModule.RefreshTree();
            }

        }

        void treeListModule_EditDepartmentClick(TreeNode node, String newName)
        {
            if (node == null) return;//没有选择节点不允许编辑 
            if (node.Tag == null) return;

           //只能是部门权限
            string tag = node.Tag.GetType().Name;
            // Only nodes tagged with a Department can be renamed; company or untagged nodes are
            // ignored.
            if (!tag.ToUpper().Equals("Department".ToUpper())) return;

            ElsaFen.Common.Entities.Department department = node.Tag as ElsaFen.Common.Entities.Department;
            // The Tag object itself is changed before saving, so the tree's copy and the saved
            // record carry the same name.
            department.name = newName;
            ElsaFen.MC.BLL.HR.DepartmentBLL bll = new DepartmentBLL();
            bll.UpdateDepartment(department, true);
        }


        void treeListModule_OnSelectedChanged(TreeNode selectedNode)
        {
           
        }

        /// <summary>
        /// Must run before any message string is shown; the Load handler calls it first.
        /// </summary>
        public  void  ReloadLanguage()
        {
            shouldInput = crm.GetString("MsgShouldInput", "");
            CodeRepeat = crm.GetString("MsgCodeRepeat", "");
            NameRepeat = crm.GetString("MsgNameRepeat", "");
            invalidValue = crm.GetString("MsgInvalidValue", "");

            DataNotExist = crm.GetString("DataNotExist", "");
        }


        //记载国家名称
        private void LoadCountries()
        {
            string sAllCountries = Framework.Utility.TextReader.getAllCountries(Application.StartupPath + "\\Resources\\EngCountries.txt");
            string[] sCountries = sAllCountries.Split(',');
            for (int i = 0; i < sCountries.Length; i++){}
        }

        private bool ValidataInputData()
        {
            // Clears earlier error marks and always reports the input as valid.
            errorProvider1.ClearErrors();

            return true;
        }


     
      

        /// <summary>
        /// Order matters: texts first, then the tree is built, then expanded, and only after that
        /// is department editing enabled.
        /// </summary>
        private void CompanyEdit_Load(object sender, EventArgs e)
        { 
            ReloadLanguage();
            treeListModule.generateTreeList(false, null);
            treeListModule.ExpandTreeView();
            treeListModule.ShowDepartmentEdit = true; 
        }



        
    }
}
