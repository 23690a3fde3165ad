// The project's own base controls (namespace ElsaFen.UI.ControlBase): the module every screen derives from,
// its buttons, the plate, date and IP editors, the add/save/delete/cancel button bar and the department tree.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ElsaFen.Common.Entities;
using ElsaFen.MC.BLL.HR;
using Framework.Delegate;
using Framework.Language;

namespace ElsaFen.UI.ControlBase
{
    /// <summary>
    /// 功能模块基类：主窗体把模块放进工作区，切换时调用 Close。
    /// </summary>
    public class ModuleBase : XtraUserControl
    {
        /// <summary>
        /// Each module instance loads its language resources when its fields initialize; both
        /// OnLoad and ReloadLanguage use them.
        /// </summary>
        protected ResourcesManagement crm = Language.GetLanguageRes();

        /// <summary>
        /// 按控件名取语言资源（键 "控件名.Text"），没有的键保持原文字。
        /// </summary>
        public virtual void ReloadLanguage()
        {
            // Unlike OnLoad, this can be called at any later time to re-apply texts to the
            // controls that exist then.
            ApplyLanguage(this.Controls);
        }

        /// <summary>
        /// Recursive depth-first walk. Controls without a name are skipped, but their children are
        /// still visited.
        /// </summary>
        private void ApplyLanguage(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (!string.IsNullOrEmpty(control.Name))
                {
                    crm.ApplyResources(control, control.Name);
                }
                ApplyLanguage(control.Controls);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Texts are applied before base.OnLoad raises Load, so Load handlers already see them
            // translated.
            ApplyLanguage(this.Controls);
            base.OnLoad(e);
        }

        /// <summary>
        /// 关闭模块时的清理（如注销事件、停止线程）；主窗体随后把模块从工作区移除并释放。
        /// 模块的 Dispose 也会调用 Close，所以这里不能再释放。
        /// </summary>
        public virtual void Close()
        {
        }
    }

    /// <summary>
    /// 模块里的按钮：绿色按钮面（设计器设的不透明颜色优先）。
    /// 文字排在图片之后：按默认的叠放（Overlay），Mono 把文字区四边各缩进 4 像素，放不下整行就不画，设计器里高 19 的按钮便没有文字。
    /// </summary>
    public class SimpleButton : DevExpress.XtraEditors.SimpleButton
    {
        public SimpleButton() { BackColor = ElsaFen.UI.ControlsBase.SimpleButton.Face; TextImageRelation = TextImageRelation.ImageBeforeText; }
    }

    /// <summary>
    /// 对话框里的按钮：绿色按钮面（设计器设的不透明颜色优先）。
    /// </summary>
    public class SimpleButton2 : DevExpress.XtraEditors.SimpleButton
    {
        public SimpleButton2() { BackColor = ElsaFen.UI.ControlsBase.SimpleButton.Face; TextImageRelation = TextImageRelation.ImageBeforeText; }
    }

    /// <summary>
    /// 车牌输入：左边选省份简称，右边输入其余字符，Text 是两者连在一起。
    /// </summary>
    public class txtCarNO : XtraUserControl
    {
        /// <summary>
        /// Because the combo is a DropDownList, the prefix can only come from the bound list, never
        /// from typing.
        /// </summary>
        private readonly ComboBox cmbCarNO = new ComboBox();
        private readonly TextBox txtNO = new TextBox();

        /// <summary>
        /// 每次在号码框松开按键时触发。
        /// </summary>
        public event TwoParamsHandler<object, KeyEventArgs> OnKeyPressUpEx;

        public txtCarNO()
        {
            cmbCarNO.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCarNO.Dock = DockStyle.Left;
            cmbCarNO.Width = 50;
            txtNO.Dock = DockStyle.Fill;
            // Typed letters become upper case, so Text returns the number part upper-cased; for
            // example, typing "a12" yields "A12" after the prefix.
            txtNO.CharacterCasing = CharacterCasing.Upper;
            txtNO.KeyUp += (sender, e) =>
            {
                // The sender passed on is this composite control, not the inner text box.
                if (OnKeyPressUpEx != null) OnKeyPressUpEx(this, e);
            };
            // The combo is added last so it is docked first. WinForms lays out docked controls
            // from the end of the collection, so the combo takes its 50 pixels on the left before
            // the text box fills the rest.
            this.Controls.Add(txtNO);
            this.Controls.Add(cmbCarNO);
            this.Size = new Size(150, 24);
        }

        /// <summary>
        /// 用逗号分隔的车牌头（如 "京,津,沪"）填充选择框，选中第一个。
        /// </summary>
        public void bindCmbCarNO(string carNOHeads)
        {
            cmbCarNO.Items.Clear();
            // A null list is treated as empty, and blank entries and surrounding spaces are
            // dropped; for example, "京, ,津" gives two items.
            foreach (string head in (carNOHeads ?? string.Empty).Split(','))
            {
                if (head.Trim().Length > 0) cmbCarNO.Items.Add(head.Trim());
            }
            // With no heads, nothing is selected and Text is just the number part.
            if (cmbCarNO.Items.Count > 0) cmbCarNO.SelectedIndex = 0;
        }

        /// <summary>
        /// 完整车牌。赋值时若开头是已有的车牌头，则选中它，其余放入号码框。
        /// </summary>
        public override string Text
        {
            // Convert.ToString turns a null selection into an empty string, so with no head
            // selected Text is only the typed number.
            get { return Convert.ToString(cmbCarNO.SelectedItem) + txtNO.Text; }
            set
            {
                string carNO = value ?? string.Empty;
                // Heads are tried in list order and the first prefix match wins. With heads "京"
                // and "津", the value "津A123" selects "津" and puts "A123" in the number box.
                foreach (object head in cmbCarNO.Items)
                {
                    string text = head.ToString();
                    if (carNO.StartsWith(text))
                    {
                        cmbCarNO.SelectedItem = head;
                        txtNO.Text = carNO.Substring(text.Length);
                        return;
                    }
                }
                // When no head matches, the selection is cleared and the whole value goes into the
                // number box.
                cmbCarNO.SelectedIndex = -1;
                txtNO.Text = carNO;
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Focus is passed on to the number box, since the container itself takes no input.
            txtNO.Focus();
        }
    }

    /// <summary>
    /// 按掩码输入日期（非公历日历时替代日期控件），DT 为输入的日期。
    /// </summary>
    public class DateMaskEdit : UserControl
    {
        /// <summary>
        /// The mask and DateFormatStr must describe the same layout: the mask shapes what is typed,
        /// and DT parses that text with the format.
        /// </summary>
        private readonly MaskedTextBox txtDate = new MaskedTextBox();
        private string dateFormatStr = "yyyy-MM-dd";
        /// <summary>
        /// Fallback date returned by DT. It starts as the construction time, and the box stays
        /// blank until a setter calls ShowDate.
        /// </summary>
        private DateTime dt = DateTime.Now;

        public DateMaskEdit()
        {
            txtDate.Dock = DockStyle.Fill;
            // The default mask matches the default "yyyy-MM-dd" format: typed digits fill the
            // year, month and day slots in order.
            txtDate.Mask = "0000-00-00";
            this.Controls.Add(txtDate);
            this.Size = new Size(130, 22);
        }

        public string MaskStr
        {
            get { return txtDate.Mask; }
            // Both the MaskStr and DateFormatStr setters redraw the stored date, so after changing
            // both, the box shows dt in the new layout.
            set { txtDate.Mask = value; ShowDate(); }
        }

        public string DateFormatStr
        {
            get { return dateFormatStr; }
            set { dateFormatStr = value; ShowDate(); }
        }

        /// <summary>
        /// 输入的日期；输入不合格式时为上次的有效日期。
        /// </summary>
        public DateTime DT
        {
            get
            {
                DateTime value;
                // The text must match the format exactly, and the null provider means the current
                // culture is used. A partly filled or invalid entry returns the previous dt; a
                // successful parse is stored, so later failures fall back to it.
                if (DateTime.TryParseExact(txtDate.Text, dateFormatStr, null, System.Globalization.DateTimeStyles.None, out value))
                {
                    dt = value;
                }
                return dt;
            }
            set { dt = value; ShowDate(); }
        }

        private void ShowDate()
        {
            txtDate.Text = dt.ToString(dateFormatStr);
        }
    }

    /// <summary>
    /// IPv4 地址输入：四段数字框，IPValue 为 "a.b.c.d"（未填的段为空，如 "..."）。
    /// </summary>
    public class IPAddress : UserControl
    {
        /// <summary>
        /// The four octet boxes are in left-to-right order; the index passed to the handlers is the
        /// octet position.
        /// </summary>
        private readonly TextBox[] parts = new TextBox[4];

        public IPAddress()
        {
            this.AutoSize = true;
            FlowLayoutPanel panel = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty };
            for (int i = 0; i < 4; i++)
            {
                TextBox part = new TextBox { Width = 34, MaxLength = 3, BorderStyle = System.Windows.Forms.BorderStyle.None, TextAlign = HorizontalAlignment.Center };
                // The loop variable is copied so that each lambda captures its own octet index
                // instead of the shared counter.
                int index = i;
                part.KeyPress += (sender, e) => Part_KeyPress(index, e);
                part.TextChanged += (sender, e) => Part_TextChanged(index);
                parts[i] = part;
                panel.Controls.Add(part);
                // A dot label goes only between boxes, giving three dots for four boxes.
                if (i < 3) panel.Controls.Add(new Label { Text = ".", AutoSize = true, Margin = Padding.Empty });
            }
            this.Controls.Add(panel);
            this.Size = new Size(170, 22);
        }

        public string IPValue
        {
            // Empty boxes give empty segments and nothing checks for completeness, so a blank
            // control reads "...".
            get { return string.Join(".", parts.Select(p => p.Text)); }
            set
            {
                // Missing segments are cleared and extra ones are ignored: "10.0" fills the first
                // two boxes and empties the last two, and "1.2.3.4.5" drops the "5". Assigned
                // numbers above 255 become "255" through Part_TextChanged.
                string[] values = (value ?? string.Empty).Split('.');
                for (int i = 0; i < 4; i++)
                {
                    parts[i].Text = i < values.Length ? values[i] : string.Empty;
                }
            }
        }

        private void Part_KeyPress(int index, KeyPressEventArgs e)
        {
            // '.' 跳到下一段；只收数字和退格。
            if (e.KeyChar == '.')
            {
                // A dot only moves focus when the current box has digits and is not the last one.
                // In every case the dot itself is swallowed, so it never appears in a box.
                if (index < 3 && parts[index].Text.Length > 0) parts[index + 1].Focus();
                e.Handled = true;
            }
            else if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b')
            {
                // Backspace is let through so digits can be deleted; any other non-digit key is
                // dropped.
                e.Handled = true;
            }
        }

        private void Part_TextChanged(int index)
        {
            // 每段 0-255，输满三位跳到下一段。
            int value;
            // Out-of-range numbers are clamped: typing 3, 0, 0 gives "300", which is replaced by
            // "255". That assignment raises TextChanged again, which then finds 255 and stops.
            if (int.TryParse(parts[index].Text, out value) && value > 255)
            {
                parts[index].Text = "255";
            }
            // Only the focused box advances, so filling the boxes through IPValue does not move
            // focus. The last box never advances.
            if (parts[index].Focused && parts[index].Text.Length == 3 && index < 3)
            {
                parts[index + 1].Focus();
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Entering the control places the caret in the first octet rather than on the
            // container.
            parts[0].Focus();
        }
    }

    /// <summary>
    /// 模块顶部的按钮条：新增、保存、删除、取消、上传。
    /// 平时可新增、删除；新增/编辑时只能保存或取消。
    /// </summary>
    public class ucButtonList : XtraUserControl
    {
        private readonly ResourcesManagement crm = Language.GetLanguageRes();
        private readonly SimpleButton btnAdd = new SimpleButton();
        private readonly SimpleButton btnUpdate = new SimpleButton();
        private readonly SimpleButton btnDelete = new SimpleButton();
        private readonly SimpleButton btnCancel = new SimpleButton();
        private readonly SimpleButton btnUpload = new SimpleButton();

        public event TwoParamsHandler<object, EventArgs> OnClickBtnAdd;
        public event TwoParamsHandler<object, EventArgs> OnClickBtnUpdate;
        public event TwoParamsHandler<object, EventArgs> OnClickBtnDelete;
        public event TwoParamsHandler<object, EventArgs> OnClickBtnCancel;
        public event TwoParamsHandler<object, EventArgs> OnClickBtnUpload;

        public ucButtonList()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, Padding = new Padding(4, 6, 4, 0) };
            // Add switches the bar into editing before subscribers run, so only Save and Cancel
            // remain enabled.
            AddButton(panel, btnAdd, "btnAdd", "Add", (s, e) => { ExcuteFollow(false); if (OnClickBtnAdd != null) OnClickBtnAdd(s, e); });
            // Save and Delete leave the button states unchanged. Only Cancel, or an outside call
            // to OverFlow or ExcuteFollow(true), returns the bar to browsing.
            AddButton(panel, btnUpdate, "btnSave", "Save", (s, e) => { if (OnClickBtnUpdate != null) OnClickBtnUpdate(s, e); });
            AddButton(panel, btnDelete, "btnDelete", "Delete", (s, e) => { if (OnClickBtnDelete != null) OnClickBtnDelete(s, e); });
            // Cancel restores browsing before subscribers run, so a handler already sees Add and
            // Delete enabled again.
            AddButton(panel, btnCancel, "btnCancel", "Cancel", (s, e) => { OverFlow(); if (OnClickBtnCancel != null) OnClickBtnCancel(s, e); });
            AddButton(panel, btnUpload, "btnUpload", "Upload", (s, e) => { if (OnClickBtnUpload != null) OnClickBtnUpload(s, e); });
            this.Controls.Add(panel);
            this.Size = new Size(447, 39);
        }

        private void AddButton(FlowLayoutPanel panel, SimpleButton button, string key, string text, EventHandler click)
        {
            button.Name = key;
            // Texts come from the language resources under keys such as "btnSave.Text", falling
            // back to the English default passed in.
            button.Text = crm.GetString(key + ".Text", text);
            button.Click += click;
            panel.Controls.Add(button);
        }

        /// <summary>
        /// 初始状态：只有订阅了上传的模块显示上传按钮。
        /// </summary>
        public void InitialBtnStatus()
        {
            // Visibility is read from the subscription at the moment of this call, so modules must
            // subscribe to OnClickBtnUpload first; a later subscription leaves the button hidden.
            btnUpload.Visible = OnClickBtnUpload != null;
            OverFlow();
        }

        /// <summary>
        /// enable 为 false 时（新增后）只能保存或取消；为 true 时回到浏览。
        /// </summary>
        public void ExcuteFollow(bool enable)
        {
            // With enable true, Add, Delete and Upload are on and Cancel is off. With enable
            // false, Add, Delete and Upload are off and Cancel is on. Save is on in both cases.
            btnAdd.Enabled = enable;
            btnDelete.Enabled = enable;
            btnUpload.Enabled = enable;
            btnUpdate.Enabled = true;
            btnCancel.Enabled = !enable;
        }

        /// <summary>
        /// 编辑结束，回到初始状态。
        /// </summary>
        public void OverFlow()
        {
            ExcuteFollow(true);
        }
    }

    /// <summary>
    /// 部门（及员工）树：根节点为公司，其下按 parent_id 挂部门，员工挂在所属部门下。
    /// 可勾选；可显示搜索框和部门新增/删除按钮，节点改名即编辑部门。
    /// </summary>
    public class TreeListModule : XtraUserControl
    {
        public delegate void SelectedChangedEvent(TreeNode selectedNode);
        public delegate void AddDepartmentButtonClickEvent(TreeNode node);
        public delegate void EditDepartmentButtonClickEvent(TreeNode node, String newName);
        public delegate void DeleteDepartmentButtonClickEvent(string departmentIDs);

        public event SelectedChangedEvent OnSelectedChanged;
        public event AddDepartmentButtonClickEvent AddDepartmentClick;
        public event EditDepartmentButtonClickEvent EditDepartment;
        public event DeleteDepartmentButtonClickEvent DeleteDepartmentClick;

        private readonly ResourcesManagement crm = Language.GetLanguageRes();
        /// <summary>
        /// Nodes get image index 0 for the company, 1 for departments and 2 for employees. The
        /// icons only appear if an ImageList is assigned to this public view.
        /// </summary>
        public TreeView treeView1 = new TreeView();
        private readonly TextBox txtSearch = new TextBox();
        private readonly FlowLayoutPanel pnlEdit = new FlowLayoutPanel();
        /// <summary>
        /// This flag is set while code changes check marks, so TreeView1_AfterCheck does not
        /// cascade those changes.
        /// </summary>
        private bool checking = false;

        public TreeListModule()
        {
            treeView1.Dock = DockStyle.Fill;
            treeView1.CheckBoxes = true;
            treeView1.HideSelection = false;
            treeView1.AfterCheck += TreeView1_AfterCheck;
            // Subscribers can tell the node kind from its Tag: the string "company", a Department
            // or an Employee.
            treeView1.AfterSelect += (s, e) => { if (OnSelectedChanged != null) OnSelectedChanged(e.Node); };
            // AfterLabelEdit only fires if LabelEdit is turned on for treeView1, which this
            // constructor leaves at its default.
            treeView1.AfterLabelEdit += TreeView1_AfterLabelEdit;

            txtSearch.Dock = DockStyle.Top;
            txtSearch.Visible = false;
            txtSearch.KeyDown += TxtSearch_KeyDown;

            pnlEdit.Dock = DockStyle.Top;
            pnlEdit.Height = 32;
            pnlEdit.Visible = false;
            SimpleButton btnAdd = new SimpleButton { Name = "btnAddDepartment", Text = crm.GetString("btnAddDepartment.Text", "Add") };
            // The selected node is passed as it is, and it may be null, the company or an
            // employee; the subscriber decides where the new department goes.
            btnAdd.Click += (s, e) => { if (AddDepartmentClick != null) AddDepartmentClick(treeView1.SelectedNode); };
            SimpleButton btnDelete = new SimpleButton { Name = "btnDeleteDepartment", Text = crm.GetString("btnDeleteDepartment.Text", "Delete") };
            btnDelete.Click += BtnDelete_Click;
            pnlEdit.Controls.Add(btnAdd);
            pnlEdit.Controls.Add(btnDelete);

            // Docking runs from the end of the collection, so pnlEdit takes the top, txtSearch
            // sits below it, and the tree fills the rest.
            this.Controls.Add(treeView1);
            this.Controls.Add(txtSearch);
            this.Controls.Add(pnlEdit);
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
        }

        /// <summary>
        /// 是否显示勾选框。
        /// </summary>
        public bool canChecked
        {
            get { return treeView1.CheckBoxes; }
            set { treeView1.CheckBoxes = value; }
        }

        public bool ShowBorder
        {
            get { return this.BorderStyle != System.Windows.Forms.BorderStyle.None; }
            set { this.BorderStyle = value ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.None; }
        }

        public bool ShowSearch
        {
            get { return txtSearch.Visible; }
            set { txtSearch.Visible = value; }
        }

        public bool ShowDepartmentEdit
        {
            get { return pnlEdit.Visible; }
            set { pnlEdit.Visible = value; }
        }

        /// <summary>
        /// 重建树：公司、全部部门，withEmployee 时加上员工。departments 为 null 时取全部部门。
        /// </summary>
        public void generateTreeList(bool withEmployee, List<Department> departments = null)
        {
            treeView1.BeginUpdate();
            treeView1.Nodes.Clear();
            // The root shows the configured company name, or the "Company" resource when there is
            // no system info or the name is empty. Its Tag is the string "company", so it never
            // counts as a department or an employee.
            string company = EnvironmentInfo.CurrentSystemInfo == null || string.IsNullOrEmpty(EnvironmentInfo.CurrentSystemInfo.CompanyName)
                ? crm.GetString("Company", "Company") : EnvironmentInfo.CurrentSystemInfo.CompanyName;
            TreeNode root = AddTreeNode(null, company, company, false, "company", 0);
            // Passing a list shows only those departments; null loads every department through
            // DepartmentBLL.
            List<Department> depts = departments ?? new DepartmentBLL().GetAllDepartment();
            // Top-level departments are the ones whose parent_id is 0.
            AddDepartments(root, 0, depts);
            if (withEmployee)
            {
                foreach (Employee emp in new EmployeeBLL().GetEmployeeForTree())
                {
                    // An employee goes under the first department node with a matching id. With no
                    // department, or a department that is not in the tree, the employee goes
                    // directly under the company node.
                    TreeNode parent = emp.department == null ? null : FindNode(treeView1.Nodes, n => n.Tag is Department && ((Department)n.Tag).id == emp.department.id);
                    // Without a name object, the employee's pin is shown instead.
                    string name = emp.name == null ? emp.pin : emp.name.Fullname;
                    AddTreeNode(parent ?? root, emp.pin, name, false, emp, 2);
                }
            }
            treeView1.EndUpdate();
            // Only the company level is expanded; departments stay collapsed until ExpandTreeView
            // is called.
            root.Expand();
        }

        private void AddDepartments(TreeNode parent, int parentId, List<Department> depts)
        {
            // Recurses into each child. The id check skips a department that names itself as its
            // parent, which would otherwise recurse without end. Departments whose parent chain
            // never reaches 0 are left out.
            foreach (Department dept in depts.Where(d => d.parent_id == parentId && d.id != parentId))
            {
                AddDepartments(AddTreeNode(parent, dept.code, dept.name, false, dept, 1), dept.id, depts);
            }
        }

        /// <summary>
        /// 在 parent 下（为 null 时在根上）加一个节点。
        /// </summary>
        public TreeNode AddTreeNode(TreeNode parent, string key, string text, bool check, object tag, int imageIndex)
        {
            // Name holds the key (department code, employee pin or company name). The same image
            // index is used for the selected state, so the icon does not change when a node is
            // selected.
            TreeNode node = new TreeNode(text) { Name = key, Tag = tag, Checked = check, ImageIndex = imageIndex, SelectedImageIndex = imageIndex };
            (parent == null ? treeView1.Nodes : parent.Nodes).Add(node);
            return node;
        }

        /// <summary>
        /// 从 node 起找编码为 code 的部门节点；找不到时为 node。
        /// </summary>
        public TreeNode GetDeptNode(TreeNode node, string code)
        {
            // The search covers every descendant depth-first, not just direct children, and uses
            // an exact code comparison. Node itself is never matched.
            TreeNode found = FindNode(node.Nodes, n => n.Tag is Department && ((Department)n.Tag).code == code);
            return found ?? node;
        }

        public void RemoveTreeNode()
        {
            // The company node cannot be removed this way. Only the tree node is removed; no data
            // is changed.
            if (treeView1.SelectedNode != null && treeView1.SelectedNode.Parent != null)
            {
                treeView1.SelectedNode.Remove();
            }
        }

        public void RefreshTree()
        {
            if (treeView1.SelectedNode != null) treeView1.SelectedNode.EnsureVisible();
            treeView1.Refresh();
        }

        public void ExpandTreeView()
        {
            treeView1.ExpandAll();
        }

        public void CheckAll()
        {
            // SetChecked sets the guard flag, so checking every node does not trigger a cascade
            // for each one.
            SetChecked(treeView1.Nodes, n => true);
        }

        public void UnCheckAll()
        {
            SetChecked(treeView1.Nodes, n => false);
        }

        /// <summary>
        /// 勾选给定的部门；all 为 true 时勾选全部。
        /// </summary>
        public void SetCheckedDepartments(List<Department> departments, bool all = false)
        {
            HashSet<int> ids = new HashSet<int>(departments.Select(d => d.id));
            // Unlisted nodes are unchecked, including employees and the company; when all is true,
            // every node is checked. departments must not be null, even when all is true.
            SetChecked(treeView1.Nodes, n => all || (n.Tag is Department && ids.Contains(((Department)n.Tag).id)));
        }

        public void SetCheckedEmployees(List<Employee> employees)
        {
            HashSet<int> ids = new HashSet<int>(employees.Select(d => d.id));
            // Department and company nodes are unchecked, so this replaces any earlier department
            // selection.
            SetChecked(treeView1.Nodes, n => n.Tag is Employee && ids.Contains(((Employee)n.Tag).id));
        }

        public List<Department> CheckedDepartment
        {
            // Results follow depth-first tree order. A node counts only if it is itself checked,
            // whatever its parent's state.
            get { return AllNodes(treeView1.Nodes).Where(n => n.Checked && n.Tag is Department).Select(n => (Department)n.Tag).ToList(); }
        }

        public List<Employee> CheckedEmps
        {
            get { return AllNodes(treeView1.Nodes).Where(n => n.Checked && n.Tag is Employee).Select(n => (Employee)n.Tag).ToList(); }
            // Assigning null unchecks every node.
            set { SetCheckedEmployees(value ?? new List<Employee>()); }
        }

        /// <summary>
        /// 按 checked 逐个设置节点；设置期间不向下级传递。
        /// </summary>
        private void SetChecked(TreeNodeCollection nodes, Func<TreeNode, bool> checkedOf)
        {
            checking = true;
            foreach (TreeNode node in AllNodes(nodes))
            {
                // Every node is visited, so nodes the predicate rejects are unchecked rather than
                // left as they were.
                node.Checked = checkedOf(node);
            }
            checking = false;
        }

        private void TreeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // 用户勾选一个节点时，其下级随之勾选或取消。
            if (checking || e.Action == TreeViewAction.Unknown) return;
            checking = true;
            foreach (TreeNode node in AllNodes(e.Node.Nodes))
            {
                // Descendants at every depth copy the clicked node's state. Ancestors are not
                // updated, so a parent can stay checked with unchecked children.
                node.Checked = e.Node.Checked;
            }
            checking = false;
        }

        private void TreeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Label is null when the edit is cancelled. The handler receives the node and the new
            // text but cannot cancel the edit through this event, so the new text stays on the
            // node.
            if (e.Label != null && EditDepartment != null)
            {
                EditDepartment(e.Node, e.Label);
            }
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            // 删除选中的部门及其下级部门，id 以逗号分隔。
            TreeNode node = treeView1.SelectedNode;
            // A delete starts only from a department node that has a subscriber; selecting the
            // company or an employee does nothing.
            if (node == null || !(node.Tag is Department) || DeleteDepartmentClick == null) return;
            List<TreeNode> nodes = new List<TreeNode> { node };
            nodes.AddRange(AllNodes(node.Nodes));
            // The selected id comes first, followed by its descendants depth-first, and employee
            // nodes are skipped. For example, department 3 with child 5, which has child 7, gives
            // "3,5,7". No node is removed here.
            DeleteDepartmentClick(string.Join(",", nodes.Where(n => n.Tag is Department).Select(n => ((Department)n.Tag).id)));
        }

        private void TxtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || txtSearch.Text.Trim().Length == 0) return;
            // Finds the first depth-first node whose text contains the trimmed input,
            // case-sensitively. Pressing Enter again finds the same node, because the search
            // always starts at the top.
            TreeNode found = FindNode(treeView1.Nodes, n => n.Text.Contains(txtSearch.Text.Trim()));
            // Selecting the found node raises AfterSelect, so OnSelectedChanged fires for a search
            // hit.
            if (found != null) treeView1.SelectedNode = found;
        }

        private static TreeNode FindNode(TreeNodeCollection nodes, Func<TreeNode, bool> match)
        {
            return AllNodes(nodes).FirstOrDefault(match);
        }

        private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                // Pre-order traversal: each node is yielded before its whole subtree, which is the
                // order that FindNode and the checked lists rely on.
                yield return node;
                foreach (TreeNode child in AllNodes(node.Nodes)) yield return child;
            }
        }
    }
}
