/*
 * Builds the column layout of a DevExpress XtraReport from the properties of the bound objects
 * that carry the Reportable attribute. GetDispalyField lists those properties of a type as
 * text/value pairs for a picker. GenerateReportDetail takes the first item of the report's
 * DataSource and turns the properties the user selected into DataSourceDefinition entries. It then
 * adds a one-row caption table to the report header band and a one-row bound table to the detail
 * band. Each caption comes from TranslationName or the property name, looked up in
 * ResourcesManagement, and falls back to the property name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using Framework.Global.Enviroment;
using Framework.Language;
using Framework.Utility;
using DevExpress.XtraReports;
using DevExpress.Data;

namespace ElsaFen.BLL.Report
{
    public class ReportBuilderHelper
    {
        #region 部门

        /// <summary>
        /// Returns one entry per Reportable property, in the order GetProperties yields them. Value
        /// is always the property name; Text is the translated caption, or the property name when
        /// the lookup gives null or empty.
        /// </summary>
        public static List<ComboxData> GetDispalyField(Type t, ResourcesManagement crm)
        {
            var col = new Dictionary<string, string>();

            PropertyInfo[] pi = t.GetProperties();

             List<ComboxData> conboxList = new List<ComboxData>();
            for (int i = 0; i < pi.Length; i++)
            {
                
               
                if (((Reportable[])pi[i].GetCustomAttributes(typeof (Reportable), false)).Length > 0)
                {
                    // Only the first Reportable attribute returned for the property is read.
                    Reportable report = ((Reportable[])pi[i].GetCustomAttributes(typeof (Reportable), false))[0];
                    string property = string.IsNullOrEmpty(report.TranslationName)?pi[i].Name:report.TranslationName;
                    // The key emp_cardNumber is lower-cased before lookup, whether it came from
                    // TranslationName or the property name.
                    if (property == "emp_cardNumber")
                        property = "emp_cardnumber";
                    string temp = crm.GetString(property, "");
                    if (string.IsNullOrEmpty(temp))
                    {
                        conboxList.Add(new ComboxData { Text = pi[i].Name, Value = pi[i].Name });
                        continue;
                    }
                    conboxList.Add(new ComboxData { Text = temp, Value = pi[i].Name});
                }
            }
            return conboxList;
        }
        #endregion

        /// <summary>
        /// The report's DataSource must already be set, indexable and hold at least one element,
        /// because item [0] is read through dynamic and an empty list fails at runtime. The runtime
        /// type of that item decides which properties become columns. Keys in dic are property
        /// names; a matching handler is attached to that column's EvaluateBinding.
        /// </summary>
        public void GenerateReportDetail(XtraReport report, List<SelectedColumnInfo> dispalyField, ResourcesManagement crm, Dictionary<string, BindingEventHandler> dic)
        {
            object temp= report.DataSource;
            List<DataSourceDefinition> dsd = GenerateDataSourceDefinition(((dynamic)temp)[0],dispalyField,crm);
            InitDetailsBasedonXRTable(report, dsd,dic);
        }

        /// <summary>
        /// Lays out columns left to right in dsd order, with the header cell and detail cell at the
        /// same index describing one column.
        /// </summary>
        private void InitDetailsBasedonXRTable(XtraReport rep, List<DataSourceDefinition> dsd, Dictionary<string, BindingEventHandler> dic)
        {
            int rowWeight = dsd.Count;
            int factor = 0;
            for (int i = 0; i < dsd.Count; i++)
                factor += dsd[i].Factor;
            // The factors sum to the number of width units. For example, factors 1, 2 and 1 on a
            // page 850 wide with margins of 100 each give 650 / 4 = 162 per unit by integer
            // division. With no definitions, factor stays 0 and this line throws
            // DivideByZeroException.
            int widthPerUnit = (rep.PageWidth - rep.Margins.Left - rep.Margins.Right) / factor;

            //设置 header
            XRTable headerTable = new XRTable();
            headerTable.Height = 20;
            // Both tables span the printable width, which is the page width minus the left and
            // right margins.
            headerTable.Width = rep.PageWidth - rep.Margins.Left - rep.Margins.Right;

            

            XRTableRow tr = new XRTableRow();
            tr.Width = headerTable.Width;
            headerTable.Rows.Add(tr);
            tr.BackColor = Color.White;
            tr.ForeColor = Color.Black;
           

            //设置 details
            XRTable detailTable = new XRTable();
            detailTable.Height = 20;
            detailTable.Width = rep.PageWidth - rep.Margins.Left - rep.Margins.Right;
            XRTableRow tr2 = new XRTableRow();
            tr2.Width = detailTable.Width;
            detailTable.Rows.Add(tr2);
            //设置交替行颜色
            detailTable.EvenStyleName = "EvenStyle";
            detailTable.OddStyleName = "OddStyle";
           
            for (int i = 0; i < rowWeight; i++)
            {
                var xrTableCell = new XRTableCell();
                xrTableCell.Text = dsd[i].CaptionName;
                xrTableCell.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
                xrTableCell.Padding = new PaddingInfo(2, 2, 0, 0, 100);

                var xrTableCell2 = new XRTableCell();
                if (string.IsNullOrEmpty(dsd[i].Fomatter))
                {
                    // With a null data source, the cell's Text binds to the named field of the
                    // report's own DataSource for each detail row. Fieldname may be a
                    // RelationField rather than the property name.
                    xrTableCell2.DataBindings.Add("Text", null, dsd[i].Fieldname);
                }
                else
                {
                    // A format string is only set for DateTime and nullable DateTime properties.
                    xrTableCell2.DataBindings.Add("Text", null, dsd[i].Fieldname, dsd[i].Fomatter);
                }
                // Handlers are matched on OriginalFieldName, the property name, not on the bound
                // Fieldname. Dictionary keys are unique, so at most one handler is attached.
                var linq = from t in dic
                           where t.Key == dsd[i].OriginalFieldName
                           select t;
                if (linq.Count() > 0)
                {
                    var keyValuePair = linq.First();
                    xrTableCell2.EvaluateBinding += keyValuePair.Value;
                }

                xrTableCell2.Font = new Font("Tahoma", 9.75f);
                xrTableCell2.Padding = new PaddingInfo(2, 2, 0, 0, 100);

                // Every cell gets weight 1, so cells share the row width equally whatever their
                // Factor or ColumnWidth.
                xrTableCell.Weight = 1;
                xrTableCell2.Weight = 1;

                // Header cells have all four borders. Only the first detail cell gets a left
                // border and each later one draws right and bottom only, so neighbouring detail
                // cells do not draw a shared edge twice.
                if (i == 0)
                {
                    xrTableCell.Borders = BorderSide.All;
                    xrTableCell2.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
                }
                else
                {
                    xrTableCell.Borders = BorderSide.All;
                    xrTableCell2.Borders = BorderSide.Right | BorderSide.Bottom;
                }
               
                tr.Cells.Add(xrTableCell);
                tr2.Cells.Add(xrTableCell2);
            }

            // The caption row goes to the ReportHeader band, which prints once at the start of the
            // report, while the Detail band repeats the bound row for each record.
            rep.Bands[BandKind.ReportHeader].Controls.Add(headerTable);
            rep.Bands[BandKind.Detail].Controls.Add(detailTable);
        }

        /// <summary>
        /// Builds one definition per Reportable property of the sample object whose name appears as
        /// a ColumnName in displayItems. Output order follows the object's properties, not the
        /// order of displayItems.
        /// </summary>
        private static List<DataSourceDefinition> GenerateDataSourceDefinition(Object myComplexObject,List<SelectedColumnInfo> displayItems, ResourcesManagement crm)
        {
            var dsdList = new List<DataSourceDefinition>();
            var pi = myComplexObject.GetType().GetProperties();
            for (int i = 0; i < pi.Length; i++)
            {
                var m = (Reportable[])pi[i].GetCustomAttributes(typeof(Reportable), false);
                if (m.Length > 0)
                {
                    SelectedColumnInfo temp = displayItems.Find(item => item.ColumnName == pi[i].Name);
                    if (temp == null) continue;
                    var dsd = new DataSourceDefinition();
                    if (pi[i].PropertyType == typeof(DateTime)
                        || Nullable.GetUnderlyingType(pi[i].PropertyType) == typeof(DateTime))
                    {
                        dsd.Fomatter = ReportDateTimeFormat.GetReportDataFormat();
                    }
                    // Here emp_cardNumber is lower-cased only when it is the property name and no
                    // TranslationName is set.
                    var str = crm.GetString(string.IsNullOrEmpty(m[0].TranslationName) ? (pi[i].Name == "emp_cardNumber" ? "emp_cardnumber" : pi[i].Name) : m[0].TranslationName, "");
                    dsd.CaptionName = string.IsNullOrEmpty(str)
                                          ? pi[i].Name
                                          : str;
                    // A LenFactor of 0 becomes 1, so a column with an unset factor still adds one
                    // unit to the width sum.
                    dsd.Factor = m[0].LenFactor == 0 ? 1 : m[0].LenFactor;
                    // RelationField, when set, redirects the binding to another field, while
                    // OriginalFieldName keeps the property name for handler lookup.
                    dsd.Fieldname = string.IsNullOrEmpty(m[0].RelationField) ? pi[i].Name : m[0].RelationField;
                    dsd.OriginalFieldName = pi[i].Name;

                    dsd.ColumnWidth = temp.ColumnWidth;
                    dsdList.Add(dsd);
                }
            }
            return dsdList;
        }
    }

    /// <summary>
    /// Holds one report column: the field to bind, its caption, an optional format, a width factor,
    /// the selected width and the property it came from.
    /// </summary>
    public class DataSourceDefinition
    {
        private string fieldname;
        private string captionName;
        private string _fomatter;
        /// <summary>
        /// 表格所占的比例。。。根据该属性来计算表格的长度
        /// </summary>
        private int factor;
        private string width;
        /// <summary>
        /// 原始名称
        /// </summary>
        private string originalFieldName;

        public string Fieldname
        {
            get { return fieldname; }
            set { fieldname = value; }
        }

        public string  CaptionName
        {
          get { return captionName; }
          set { captionName = value; }
        }

        /// <summary>
        /// 格式化函数
        /// </summary>
        public string Fomatter
        {
            get { return _fomatter; }
            set { _fomatter = value; }
        }
        /// <summary>
        /// 设置表格所占的比例。。。根据该属性来计算表格的长度
        /// </summary>
        public int Factor
        {
          get { return factor; }
          set { factor = value; }
        }

        public string ColumnWidth
        {
            get { return width; }
            set { width = value; }
        }
        /// <summary>
        /// 原始字段
        /// </summary>
        public string OriginalFieldName
        {
            get { return originalFieldName; }
            set { originalFieldName = value; }
        }

    }
}
