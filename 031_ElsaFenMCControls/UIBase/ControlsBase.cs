// The project's own plain-WinForms controls (namespace ElsaFen.UI.ControlsBase): a flat button, the device tree
// and the record grid.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ElsaFen.UI.ControlsBase
{
    /// <summary>
    /// 平面按钮，颜色由 BackColor/ForeColor 决定；背景透明时为绿色按钮面。
    /// 文字排在图片之后，矮按钮也画得出文字（见 ControlBase.SimpleButton）。
    /// </summary>
    public class SimpleButton : Button
    {
        /// <summary>
        /// 绿色按钮面（报表中心按钮的颜色），三种按钮共用
        /// </summary>
        public static readonly Color Face = Color.FromArgb(112, 193, 67);

        public SimpleButton()
        {
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderColor = Color.Silver;
            this.Size = new Size(100, 28);
            this.BackColor = Face;
            this.TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            // Any color that is not fully opaque, such as Color.Transparent with alpha 0, is
            // replaced by Face, so a transparent setting still paints the green face. The
            // constructor's own assignment passes through here too.
            set { base.BackColor = value.A == 255 ? value : Face; }
        }
    }

    /// <summary>
    /// 设备树：根为公司，下挂设备或区域，可勾选。勾选一个节点时其下级随之勾选。
    /// </summary>
    public class DeviceTreeList : TreeView
    {
        /// <summary>
        /// Guards OnAfterCheck against re-entry while it sets the descendants' Checked values,
        /// since each of those assignments raises AfterCheck again.
        /// </summary>
        private bool checking = false;

        public DeviceTreeList()
        {
            // Keeps the selected node highlighted after the tree loses focus.
            this.HideSelection = false;
        }

        public bool CheckBox
        {
            get { return this.CheckBoxes; }
            set { this.CheckBoxes = value; }
        }

        /// <summary>
        /// 在 parent 下（为 null 时在根上）加一个节点。
        /// </summary>
        public TreeNode AddTreeNode(TreeNode parent, string key, string text, bool check, object tag, int imageIndex)
        {
            // The key becomes the node's Name, and SelectedImageIndex is set to the same index so
            // the icon does not change when the node is selected.
            TreeNode node = new TreeNode(text) { Name = key, Tag = tag, Checked = check, ImageIndex = imageIndex, SelectedImageIndex = imageIndex };
            (parent == null ? this.Nodes : parent.Nodes).Add(node);
            return node;
        }

        public void ExplanAll()
        {
            this.ExpandAll();
        }

        /// <summary>
        /// 全部节点（调用方按 Checked 和 Tag 取所需的）。
        /// </summary>
        public List<TreeNode> GetSelectNodes()
        {
            List<TreeNode> list = new List<TreeNode>();
            // Collect walks depth-first in pre-order, so each parent appears in the list before
            // its descendants.
            Collect(this.Nodes, list);
            return list;
        }

        /// <summary>
        /// 勾选或取消 Tag 等于 tag 的节点；另行读出的同一条记录按类型和 id 相等。
        /// </summary>
        public void SetNodesCheck(object tag, bool check)
        {
            Framework.ModelBase.BasicInfo info = tag as Framework.ModelBase.BasicInfo;
            foreach (TreeNode node in GetSelectNodes())
            {
                Framework.ModelBase.BasicInfo nodeInfo = node.Tag as Framework.ModelBase.BasicInfo;
                // Nodes without a Tag are skipped. A match is either Equals or the same runtime
                // type with equal id, and every matching node is changed, not just the first. A
                // tag that is not BasicInfo can only match through Equals.
                if (node.Tag != null && (node.Tag.Equals(tag) || (info != null && nodeInfo != null && nodeInfo.GetType() == info.GetType() && nodeInfo.id == info.id))) node.Checked = check;
            }
        }

        public void setNodesUnCheck()
        {
            foreach (TreeNode node in GetSelectNodes()) node.Checked = false;
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            // Only mouse or keyboard checks cascade. Checked values set in code arrive with Action
            // Unknown, so SetNodesCheck and setNodesUnCheck change single nodes only.
            if (checking || e.Action == TreeViewAction.Unknown) return;
            checking = true;
            List<TreeNode> children = new List<TreeNode>();
            // Gathers all descendants at every depth, not only direct children, so unchecking a
            // company clears its areas and their devices.
            Collect(e.Node.Nodes, children);
            foreach (TreeNode node in children) node.Checked = e.Node.Checked;
            checking = false;
        }

        private static void Collect(TreeNodeCollection nodes, List<TreeNode> list)
        {
            foreach (TreeNode node in nodes)
            {
                list.Add(node);
                Collect(node.Nodes, list);
            }
        }
    }

    /// <summary>
    /// 记录表格：只显示设计器里的列，列的 DataPropertyName 可以是属性路径（如 ParkCarNO.car_number）；
    /// SetCurrentIndex 选中并显示某一行。
    /// </summary>
    public class ZKDataGridView : DataGridView
    {
        public ZKDataGridView()
        {
            this.AutoGenerateColumns = false;
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            // Header cells have negative indices and get no path.
            string path = e.ColumnIndex < 0 || e.RowIndex < 0 ? null : this.Columns[e.ColumnIndex].DataPropertyName;
            // Only dotted paths are resolved here; plain names are left to normal binding. For
            // "ParkCarNO.car_number" it reads the bound item's ParkCarNO and then its car_number.
            // A missing property or a null partway down yields a null cell value.
            if (path != null && path.Contains(".") && e.RowIndex < this.Rows.Count)
            {
                object value = this.Rows[e.RowIndex].DataBoundItem;
                foreach (string name in path.Split('.'))
                {
                    if (value == null) break;
                    System.Reflection.PropertyInfo property = value.GetType().GetProperty(name);
                    value = property == null ? null : property.GetValue(value, null);
                }
                e.Value = value;
            }
            // The base call comes after the path is resolved, so CellFormatting handlers see the
            // resolved value.
            base.OnCellFormatting(e);
        }

        public void SetCurrentIndex(int index)
        {
            // Out-of-range indices are ignored, including -1 when the grid is empty.
            if (index < 0 || index >= this.Rows.Count) return;
            // CurrentCell is set to the first visible cell, because DataGridView throws when
            // CurrentCell is set to a hidden cell. Setting it also scrolls the row into view.
            foreach (DataGridViewCell cell in this.Rows[index].Cells)
            {
                if (cell.Visible)
                {
                    this.CurrentCell = cell;
                    break;
                }
            }
            this.Rows[index].Selected = true;
        }
    }
}
