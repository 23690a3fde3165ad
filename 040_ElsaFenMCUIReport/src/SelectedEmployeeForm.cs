/*
 * Form that lets the user check employees in a searchable tree and returns their ids. On Load the
 * tree is placed in its panel and built. It is then pre-checked with the ids given to the
 * constructor or, when none were given, with every employee.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Framework.Language;
using ElsaFen.UI.ControlBase;
using BelviFen.UI.Base;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.UI.Report
{
    public partial class SelectedEmployeeForm : FrmBase
    {
        public TreeListModule treelistModel1 = new TreeListModule();

        List<Employee> selectedEmpList = new List<Employee>();
        List<int> _emps;
        public SelectedEmployeeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passing null, or using the parameterless constructor, leaves _emps null, so loading the
        /// form checks every employee.
        /// </summary>
        public SelectedEmployeeForm(List<int> emps=null)
        {
            InitializeComponent();
            _emps = emps;
        }

        private void SelectedEmployeeForm_Load(object sender, EventArgs e)
        {
            treelistModel1.Parent = pnlTreelist;
            treelistModel1.Dock = DockStyle.Fill;
            treelistModel1.ShowSearch = true;
            treelistModel1.generateTreeList(true);
            InitCheckedEmp();
        }

        private void InitCheckedEmp()
        {
            if (_emps!=null)
            {
                // Builds Employee objects that carry only the id; an empty list checks nothing,
                // unlike null, which checks everything.
                _emps.ForEach(a=>selectedEmpList.Add(new Employee(){id = a}));
                treelistModel1.CheckedEmps = selectedEmpList;
            }
            else
            {
                // Without a given selection, every employee in the tree is checked.
                treelistModel1.CheckAll();
            }
        }

        /// <summary>
        /// Reads the tree's current checks, not the ids passed in, so the result includes the
        /// user's changes.
        /// </summary>
        public List<int> GetSelectedEmployeeID()
        {
            List<int> selectEmployeeID = new List<int>();
            IList<Employee> employeeIDZh = treelistModel1.CheckedEmps;
            for (int i = 0, len = employeeIDZh.Count; i < len; i++)
            {
                selectEmployeeID.Add(employeeIDZh[i].id);
            }
            return selectEmployeeID;
        }
    }
}
