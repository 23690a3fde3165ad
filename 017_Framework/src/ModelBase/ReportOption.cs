/*
 * Mutable set of report settings kept in public fields: the query SQL, titles, a date-range label,
 * and display flags that are all on by default.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Data;



namespace Framework.ModelBase
{
	public class ReportOption
	{
		 public string SQL = "";
        public string Title = "";
        public string Company = "Example Company";
        public string QueryDateInterval = "";
        public bool HasSum = true;
        public bool HasRUL = true;
        public bool HideDetails = true;
        public bool ShowLines = true;
        public bool HasLevel = true;
        public string Remark = "";
        /// <summary>
        /// Each option object gets its own empty DataTable, so field lists are never shared between
        /// instances.
        /// </summary>
        public DataTable Fields = new DataTable();
        public int ReportTypeMode = 1; //系统基础报表的类型
	}
}
