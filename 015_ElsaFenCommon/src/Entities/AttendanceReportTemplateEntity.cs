/*
 * Holds the saved settings of a report template as two serializable property bags, with no logic
 * of their own. Each property reads and writes one private field. The attendance template carries
 * a date range as strings, a car number and BasicInfo's members. The employee template drops those
 * and adds a list of display columns. Both hold three selection flags and two lists of integer
 * ids. Nothing in either class relates the flags to the lists, so any rule on how they combine
 * must be kept by the code that fills and reads them.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// Derives from BasicInfo, so it also carries whatever members that base class defines.
    /// </summary>
    [Serializable]
    public class AttendanceReportTemplateEntity : BasicInfo
    {
        private string title;

        public virtual string Title
        {
            get { return title; }
            set { title = value; }
        }
        /// <summary>
        /// The range bounds are plain strings that are stored as given, never parsed or checked
        /// against each other, so an empty or unordered range reaches callers unchanged.
        /// </summary>
        private string formDate;

        public virtual string FormDate
        {
            get { return formDate; }
            set { formDate = value; }
        }
        private string toDate;

        public virtual string ToDate
        {
            get { return toDate; }
            set { toDate = value; }
        }
        /// <summary>
        /// These three flags are independent booleans; setting one does not clear the others, so
        /// all three can be true at once.
        /// </summary>
        private bool selectAllEmployeeChecked;

        public virtual bool SelectAllEmployeeChecked
        {
            get { return selectAllEmployeeChecked; }
            set { selectAllEmployeeChecked = value; }
        }
        private bool selectGroupChecked;

        public virtual bool SelectGroupChecked
        {
            get { return selectGroupChecked; }
            set { selectGroupChecked = value; }
        }
        private bool selectEmployeeListChecked;

        public virtual bool SelectEmployeeListChecked
        {
            get { return selectEmployeeListChecked; }
            set { selectEmployeeListChecked = value; }
        }
        /// <summary>
        /// Neither id list has an initializer, so it is null until assigned; readers must handle
        /// null as well as an empty list.
        /// </summary>
        private List<int> selectedGroupList;

        public virtual List<int> SelectedGroupList
        {
            get { return selectedGroupList; }
            set { selectedGroupList = value; }
        }

        /// <summary>
        /// With no access modifier this field is private, like the others.
        /// </summary>
        List<int> selectedEmployeesList;

        public virtual List<int> SelectedEmployeesList
        {
            get { return selectedEmployeesList; }
            set { selectedEmployeesList = value; }
        }

        private string orderBy;

        public virtual string OrderBy
        {
            get { return orderBy; }
            set { orderBy = value; }
        }
        private string carNO;

        public virtual string CarNO
        {
            get { return carNO; }
            set { carNO = value; }
        }
    }
    /// <summary>
    /// Unlike the attendance template, this class does not derive from BasicInfo, so it has no
    /// base-class members.
    /// </summary>
    [Serializable]
    public class EmployeeReportTemplateEntity
    {
        private string title;

        public virtual string Title
        {
            get { return title; }
            set { title = value; }
        }
        private bool selectAllEmployeeChecked;

        public virtual bool SelectAllEmployeeChecked
        {
            get { return selectAllEmployeeChecked; }
            set { selectAllEmployeeChecked = value; }
        }
        private bool selectGroupChecked;

        public virtual bool SelectGroupChecked
        {
            get { return selectGroupChecked; }
            set { selectGroupChecked = value; }
        }
        private bool selectEmployeeListChecked;

        public virtual bool SelectEmployeeListChecked
        {
            get { return selectEmployeeListChecked; }
            set { selectEmployeeListChecked = value; }
        }
        private List<int> selectedGroupList;

        public virtual List<int> SelectedGroupList
        {
            get { return selectedGroupList; }
            set { selectedGroupList = value; }
        }

        List<int> selectedEmployeesList;

        public virtual List<int> SelectedEmployeesList
        {
            get { return selectedEmployeesList; }
            set { selectedEmployeesList = value; }
        }

        private string orderBy;

        public virtual string OrderBy
        {
            get { return orderBy; }
            set { orderBy = value; }
        }

        /// <summary>
        /// Column choices are kept as SelectedColumnInfo objects and exposed through DispalyField;
        /// the list is null until set.
        /// </summary>
        private List<Framework.Global.Enviroment.SelectedColumnInfo> disPlayField;

        public virtual List<Framework.Global.Enviroment.SelectedColumnInfo> DispalyField
        {
            get { return disPlayField; }
            set { disPlayField = value; }
        }
    }

}
