/*
 * Declares an attribute, allowed on any target and more than once on the same one, that only
 * stores an actual value, a display name and an XtraUserControl to show. It carries no logic of
 * its own.
 */
using System;
using DevExpress.XtraEditors;

namespace BelviFen.BLL.Report
{
    [AttributeUsage(AttributeTargets.All,AllowMultiple =true)]
    public class ReportType : System.Attribute
    {
        private string actualValue;
        /// <summary>
        /// 具体值
        /// </summary>
        public string ActualValue
        {
            get { return actualValue; }
            set { actualValue = value; }
        }
        private string dispalyname;
        /// <summary>
        /// 显示名字
        /// </summary>
        public string DispalyName
        {
            get { return dispalyname; }
            set { dispalyname = value; }
        }
        private XtraUserControl dispalyControl;

        public XtraUserControl DispalyControl
        {
            get { return dispalyControl; }
            set { dispalyControl = value; }
        }
    }
}
