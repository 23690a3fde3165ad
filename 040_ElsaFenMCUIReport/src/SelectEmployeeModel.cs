/*
 * User control that hosts a checkable employee tree and reports which employees are checked. The
 * tree is created with the control, docked to fill it in the constructor, and built on Load, so
 * the getter and setter work through the TreeListModule's CheckedEmps.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElsaFen.Common.Entities;
using ElsaFen.UI.ControlBase;

namespace ElsaFen.MC.UI.Report
{
    public partial class SelectEmployeeModel : XtraUserControl
    {


        /// <summary>
        /// Copies only the id of each checked employee, keeping CheckedEmps order; with nothing
        /// checked it returns an empty list.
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

        public List<Employee> GetSelectedEmployee()
        {

            return treelistModel1.CheckedEmps;
        }

        public void SetSelectedEmployee(List<Employee> employeeList)
        {
            treelistModel1.CheckedEmps = employeeList;
        }

        internal TreeListModule treelistModel1 = new TreeListModule();

        public SelectEmployeeModel()
        {
            InitializeComponent();
            treelistModel1.Parent = this;
            treelistModel1.Dock = DockStyle.Fill;
        }

        private void SelectEmployeeModel_Load(object sender, EventArgs e)
        {
            treelistModel1.generateTreeList(true);
           
        }
    }
}
