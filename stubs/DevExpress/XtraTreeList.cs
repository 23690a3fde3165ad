// Stand-in for DevExpress's tree list (DevExpress.XtraTreeList, .Nodes, .Columns), written for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public int MinWidth { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
    }

    public class TreeListColumnCollection : List<TreeListColumn> { }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A tree node holding one value per column; the first value is its text.</summary>
    public class TreeListNode : TreeNode
    {
        readonly List<object> values;

        internal TreeListNode(object nodeData, int id)
        {
            var array = nodeData as object[];
            values = array != null ? array.ToList() : new List<object> { nodeData };
            Id = id;
            Text = values.Count > 0 ? Convert.ToString(values[0]) : "";
        }

        public int Id { get; }
        public new TreeListNodes Nodes { get { return new TreeListNodes(base.Nodes); } }

        public CheckState CheckState
        {
            get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
            set { Checked = value == CheckState.Checked; }
        }

        public string GetDisplayText(int columnIndex)
        {
            return columnIndex < values.Count ? Convert.ToString(values[columnIndex]) : "";
        }

        public void SetValue(int columnIndex, object value)
        {
            while (values.Count <= columnIndex) values.Add(null);
            values[columnIndex] = value;
            if (columnIndex == 0) Text = Convert.ToString(value);
        }
    }

    public class TreeListNodes : IEnumerable
    {
        readonly TreeNodeCollection nodes;
        internal TreeListNodes(TreeNodeCollection nodes) { this.nodes = nodes; }
        public int Count { get { return nodes.Count; } }
        public TreeListNode this[int index] { get { return (TreeListNode)nodes[index]; } }
        public IEnumerator GetEnumerator() { return nodes.GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList
{
    public enum ScrollVisibility { Auto, Never }

    public class TreeListAppearances
    {
        internal TreeListAppearances(Control owner) { Empty = new AppearanceObject(owner); }
        public AppearanceObject Empty { get; }
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class TreeListOptionsBehavior
    {
        public bool AllowRecursiveNodeChecking { get; set; }
        public bool Editable { get; set; } = true;
    }

    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        /// <summary>
        /// MultiSelect and the other selection flags have no effect: the underlying TreeView
        /// selects one node at a time, while DevExpress's TreeList can select several rows when
        /// MultiSelect is on.
        /// </summary>
        public bool MultiSelect { get; set; }
        public bool InvertSelection { get; set; }
        public bool UseIndicatorForSelection { get; set; }
    }

    public class TreeListOptionsView
    {
        readonly TreeView owner;
        internal TreeListOptionsView(TreeView owner) { this.owner = owner; }
        public bool ShowCheckBoxes { get { return owner.CheckBoxes; } set { owner.CheckBoxes = value; } }
        /// <summary>
        /// The Show flags other than ShowCheckBoxes are stored and change nothing on screen, unlike
        /// DevExpress, where they toggle the column headers, grid lines and row indicator.
        /// </summary>
        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
    }

    /// <summary>
    /// A TreeView whose nodes are TreeListNodes. With recursive checking, checking a node checks its children, and
    /// a parent is checked exactly when all its children are.
    /// </summary>
    public class TreeList : TreeView, ISupportInitialize
    {
        int nextId;
        bool syncing;
        BorderStyles borderStyle;

        public TreeList()
        {
            Appearance = new TreeListAppearances(this);
            OptionsView = new TreeListOptionsView(this);
            HideSelection = false;
        }

        public TreeListAppearances Appearance { get; }
        public TreeListOptionsView OptionsView { get; }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        /// <summary>
        /// Columns are only kept in this list: the TreeView shows each node's Text (its first
        /// value) alone, whereas DevExpress's TreeList shows one cell per visible column.
        /// </summary>
        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public new TreeListNodes Nodes { get { return new TreeListNodes(base.Nodes); } }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var node = new TreeListNode(nodeData, nextId++);
            (parentNode == null ? base.Nodes : ((TreeNode)parentNode).Nodes).Add(node);
            return node;
        }

        /// <summary>Appends under the node with the given Id; -1 appends a root node.</summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId)
        {
            return AppendNode(nodeData, parentNodeId < 0 ? null : FindNode(base.Nodes, parentNodeId));
        }

        static TreeListNode FindNode(TreeNodeCollection nodes, int id)
        {
            foreach (TreeNode node in nodes)
            {
                var found = node is TreeListNode && ((TreeListNode)node).Id == id ? (TreeListNode)node : FindNode(node.Nodes, id);
                if (found != null) return found;
            }
            return null;
        }

        public void BeginUnboundLoad() { BeginUpdate(); }
        public void EndUnboundLoad() { EndUpdate(); }

        public void UncheckAll() { SetChecked(base.Nodes, false); }

        static void SetChecked(TreeNodeCollection nodes, bool value)
        {
            foreach (TreeNode node in nodes)
            {
                node.Checked = value;
                SetChecked(node.Nodes, value);
            }
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            if (!syncing && OptionsBehavior.AllowRecursiveNodeChecking)
            {
                syncing = true;
                try
                {
                    SetChecked(e.Node.Nodes, e.Node.Checked);
                    // A parent with only some children checked becomes unchecked here;
                    // DevExpress's recursive checking gives it the indeterminate state instead,
                    // which this stub's CheckState never reports.
                    for (var parent = e.Node.Parent; parent != null; parent = parent.Parent)
                        parent.Checked = parent.Nodes.Cast<TreeNode>().All(n => n.Checked);
                }
                finally { syncing = false; }
            }
            base.OnAfterCheck(e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
