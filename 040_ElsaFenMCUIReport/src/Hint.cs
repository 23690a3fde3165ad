/*
 * Exports the rows of a DevExpress GridView to Excel through ExportPrintData.ExportExcel and tells
 * the user the outcome with a localized message box. HintDate passes an empty string and the grid,
 * then maps the integer result to a resource key looked up through crm.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using ElsaFen.MC.BLL.Report;
using Framework.Language;
using DevExpress.XtraReports.UI;

namespace ElsaFen.MC.UI.Report
{
    public class Hint : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each instance fetches the language resources once when it is built, and HintDate reads
        /// its message texts from them by key, with an empty default.
        /// </summary>
        protected Framework.Language.ResourcesManagement crm = Framework.Language.Language.GetLanguageRes();

        public Hint()
        { 
            InitializeComponent(); 
        }

        /// <summary>
        /// 导出方法
        /// </summary>
        /// <param name="GridView">当前的数据GridView</param>
        /// <returns>无</returns>
        public void HintDate(DevExpress.XtraGrid.Views.Grid.GridView GridView)
        {
            try
            {
                // Only results 1, 2 and 3 show a message; any other value returns silently.
                switch (ElsaFen.MC.UI.Report.ExportPrintData.ExportExcel("", GridView))
                {
                    case 1: ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(crm.GetString("excelErr", "")); break;
                    case 2: ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(crm.GetString("ExcelErrFile", "")); break;
                    case 3: ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(crm.GetString("exportSuccessful", "")); break;
                }
            }
            catch (Exception)
            { 
                // Exceptions from the export reach the caller unchanged.
                throw; 
            }
        }

        #region 资源释放
        protected override void Dispose(bool disposing)
        {
            // The container created in InitializeComponent is released only on explicit disposal,
            // not from the finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
