/*
 * Writes a DataTable as delimited text: an optional caption row, then one line per row with the
 * values joined by the separator.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace Framework.Global.Utilities
{
    /// <summary>
    /// 数据导出到文本文件（txt、csv、dat）。
    /// </summary>
    public static class ExportBase
    {
        /// <summary>
        /// 每条记录一行，字段之间用 separator 分隔；withCaption 为 true 时先写一行列标题。
        /// </summary>
        public static void ExportData(DataTable data, string fileName, string separator, bool withCaption)
        {
            // Overwrites any existing file and writes UTF-8; values are written as is, without
            // quoting.
            using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.UTF8))
            {
                if (withCaption)
                {
                    writer.WriteLine(string.Join(separator, data.Columns.Cast<DataColumn>().Select(c => c.Caption)));
                }
                foreach (DataRow row in data.Rows)
                {
                    // DBNull values become empty strings through Convert.ToString.
                    writer.WriteLine(string.Join(separator, row.ItemArray.Select(v => Convert.ToString(v))));
                }
            }
        }
    }
}
