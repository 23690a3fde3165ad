/*
 * Moves grid and table data in and out of WinForms screens: it writes a DevExpress GridView's
 * visible columns to an Excel workbook through Office interop, opens a print preview of a
 * GridControl, copies a DataTable filtered by a condition or with chosen columns retyped to text,
 * and fills a combo box from one column. Each static method stands alone, with no shared state or
 * call order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using System.Data;
using DevExpress.XtraPrinting;

namespace ElsaFen.MC.UI.Report
{
    /// <summary>
    /// Static helpers only; holds no fields.
    /// </summary>
    class ExportPrintData
    {
        /// <summary>
        /// 导出到Excel
        /// </summary>
        /// <param name="myDGV">GridView的组件</param>
        public static int ExportExcel(string fileName, DevExpress.XtraGrid.Views.Grid.GridView myDGV)
        {

            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
            sfd.DefaultExt = "xlsx";
            sfd.Filter = "Excel文件|*.xlsx";
            sfd.FileName = fileName;
            // Nothing is exported when the dialog is not closed with Save.
            if (sfd.ShowDialog() != DialogResult.OK) return 0; //被点了取消
            string strFileName = sfd.FileName;
            Excel.Application xlApp;
            try
            {
                xlApp = new Excel.Application();
            }
            catch (Exception)
            {
                return 1;
            }

            if (xlApp == null)
            {
                return 1;
            }
            Excel.Workbooks workbooks = xlApp.Workbooks;
            Excel.Workbook workbook = workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
            Excel.Worksheet worksheet = (Excel.Worksheet)workbook.Worksheets[1];//取得sheet1
            // m counts only visible columns, so hidden ones leave no gaps: with A visible, B
            // hidden and C visible, A goes to sheet column 1 and C to column 2.
            int m = 0;
            //写入标题 
            for (int i = 0; i < myDGV.Columns.Count; i++)
            {
                if (myDGV.Columns[i].Visible == true)
                {
                    worksheet.Cells[1, m + 1] = myDGV.Columns[i].Caption;
                    m++;

                }
            }
            // Data begins on sheet row 2 because row 1 holds the captions; j restarts at zero for
            // each row so values line up under their captions.
            for (int i = 0; i < myDGV.RowCount; i++)
            {
                int j = 0;
                for (int k = 0; k < myDGV.Columns.Count; k++)
                {
                    if (myDGV.Columns[k].Visible == true)
                    {
                        worksheet.Cells[i + 2, j + 1] = myDGV.GetRowCellValue(i, myDGV.Columns[k]);
                        j++;

                    }
                }

                // Pumps window messages between rows so the form keeps responding during a long
                // export.
                System.Windows.Forms.Application.DoEvents();
            }
            worksheet.Columns.EntireColumn.AutoFit();//列宽自适应

            if (strFileName != "")
            {
                try
                {
                    // Marking the workbook as saved keeps Quit from prompting about unsaved
                    // changes; SaveCopyAs writes the file without changing that flag.
                    workbook.Saved = true;
                    workbook.SaveCopyAs(strFileName);
                }
                catch (Exception)
                {
                    xlApp.Quit();
                    return 2;
                }
            }
            xlApp.Quit();
            GC.Collect();//强行销毁
            return 3;

        }

        /// <summary>
        /// Shows a preview window rather than sending the grid straight to a printer.
        /// </summary>
        public static void print(GridControl UserGridControl)
        {
            PrintingSystem printingSystem1 = new PrintingSystem();
            PrintableComponentLink printableComponentLink1 = new PrintableComponentLink(printingSystem1);
            printingSystem1.Links.Add(printableComponentLink1);
            //构造要输出的文件
            printableComponentLink1.Component = UserGridControl;

            PageHeaderFooter phf = printableComponentLink1.PageHeaderFooter as PageHeaderFooter;
            //页头设计
            phf.Header.Content.Clear();
            // The three entries fill the header's left, centre and right areas with empty text.
            phf.Header.Content.AddRange(new string[] { "", "", "" });

            phf.Header.Font = new Font("宋体", 14, FontStyle.Bold);
            phf.Header.LineAlignment = BrickAlignment.Center;

            printableComponentLink1.CreateDocument();
            printingSystem1.PreviewFormEx.Show();
        }

        public static System.Data.DataTable GetNewDataTable(System.Data.DataTable dt, string condition)
        {
            System.Data.DataTable newdt = new System.Data.DataTable();
            // Clone copies the schema without any rows, replacing the table created just above.
            newdt = dt.Clone();
            // condition is a DataTable filter expression; rows that match are imported with their
            // values and row state.
            System.Data.DataRow[] dr = dt.Select(condition);//条件查询
            for (int i = 0; i < dr.Length; i++)
            {
                newdt.ImportRow(dr[i]);
            }
            return newdt;
        }

        /// <summary>
        /// A copy of dt whose listed columns hold text, so that the screens can put a code's display
        /// text, or an empty string for a date, in the row itself.
        /// </summary>
        public static System.Data.DataTable TextColumns(System.Data.DataTable dt, params string[] columns)
        {
            System.Data.DataTable newdt = dt.Clone();
            foreach (string column in columns)
            {
                // A column's type can be changed only while the table holds no rows, so this must
                // come before the import; a name not in dt gives a null column here and throws.
                newdt.Columns[column].DataType = typeof(string);
            }
            foreach (System.Data.DataRow row in dt.Rows)
            {
                newdt.ImportRow(row);
            }
            return newdt;
        }

        public static void LoadComboBoxEdit(System.Data.DataTable dt, string column, ComboBoxEdit ComboBox)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Appends to any existing items without clearing them; duplicates are kept, and
                // DBNull becomes an empty string.
                ComboBox.Properties.Items.Add(dt.Rows[i][column].ToString());

            }
        }
    }
}
