using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using System.Data;
using DevExpress.XtraPrinting;

namespace ElsaFen.MC.UI.Report
{
    class ExportPrintData
    {
        /// <summary>
        /// 导出到Excel
        /// </summary>
        /// <param name="myDGV">GridView的组件</param>
        public static int ExportExcel(string fileName, DevExpress.XtraGrid.Views.Grid.GridView myDGV)
        {

            // Returns 0 when the dialog is cancelled, 2 when the save fails and 3 on success.
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
            sfd.DefaultExt = "xlsx";
            sfd.Filter = "Excel文件|*.xlsx";
            sfd.FileName = fileName;
            if (sfd.ShowDialog() != DialogResult.OK) return 0; //被点了取消
            string strFileName = sfd.FileName;
            // The sheet is written through MiniExcel without its own header: row 1 holds the
            // captions, so worksheet[0] is the title row and each grid row follows it.
            List<Dictionary<string, object>> worksheet = new List<Dictionary<string, object>>();
            worksheet.Add(new Dictionary<string, object>());
            // m counts only visible columns, so hidden grid columns leave no gap in the sheet.
            int m = 0;
            //写入标题 
            for (int i = 0; i < myDGV.Columns.Count; i++)
            {
                if (myDGV.Columns[i].Visible == true)
                {
                    worksheet[0]["C" + m] = myDGV.Columns[i].Caption;
                    m++;

                }
            }
            // Data starts on sheet row 2 under the header row; the column index j skips hidden
            // columns in the same order as the header loop.
            for (int i = 0; i < myDGV.RowCount; i++)
            {
                Dictionary<string, object> row = new Dictionary<string, object>();
                int j = 0;
                for (int k = 0; k < myDGV.Columns.Count; k++)
                {
                    if (myDGV.Columns[k].Visible == true)
                    {
                        object value = myDGV.GetRowCellValue(i, myDGV.Columns[k]);
                        row["C" + j] = value == DBNull.Value ? null : value;
                        j++;

                    }
                }
                worksheet.Add(row);

                // Lets the form repaint while a large grid is copied.
                System.Windows.Forms.Application.DoEvents();
            }

            if (strFileName != "")
            {
                try
                {
                    MiniExcelLibs.MiniExcel.SaveAs(strFileName, worksheet, printHeader: false, overwriteFile: true);
                }
                catch (Exception)
                {
                    return 2;
                }
            }
            return 3;

        }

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
            // Three empty header cells give the left, centre and right header slots.
            phf.Header.Content.AddRange(new string[] { "", "", "" });

            phf.Header.Font = new Font("宋体", 14, FontStyle.Bold);
            phf.Header.LineAlignment = BrickAlignment.Center;

            printableComponentLink1.CreateDocument();
            printingSystem1.PreviewFormEx.Show();
        }

        public static System.Data.DataTable GetNewDataTable(System.Data.DataTable dt, string condition)
        {
            System.Data.DataTable newdt = new System.Data.DataTable();
            // Clone copies only the schema, so imported rows fit the same columns.
            newdt = dt.Clone();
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
                // Items are added to what the list already holds; call sites clear it first if
                // needed.
                ComboBox.Properties.Items.Add(dt.Rows[i][column].ToString());

            }
        }
    }
}
