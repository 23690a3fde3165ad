// Stand-in for Excel's Workbook and its Worksheets collection (Microsoft.Office.Interop.Excel): SaveCopyAs writes the
// worksheet's cells as .xlsx through MiniExcel.
using System;
using System.Collections.Generic;
using MiniExcelLibs;
using MiniExcelLibs.OpenXml;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbook
    {
        readonly Sheets worksheets = new Sheets();

        public Sheets Worksheets { get { return worksheets; } }

        /// <summary>True when the workbook holds no unsaved changes.</summary>
        public bool Saved { get; set; }

        /// <summary>
        /// Writes the workbook's worksheet to Filename as .xlsx, row 1 of the file its row 1; the workbook itself
        /// stays as it is.
        /// </summary>
        public void SaveCopyAs(object Filename)
        {
            Worksheet sheet = worksheets.Items[0];
            // A plain sheet: no frozen row, filter or table style; MiniExcel fits widths only in its fast mode.
            OpenXmlConfiguration config = new OpenXmlConfiguration { FreezeRowCount = 0, AutoFilter = false, TableStyles = TableStyles.None, EnableAutoWidth = sheet.AutoWidth, FastMode = sheet.AutoWidth };
            MiniExcel.SaveAs((string)Filename, sheet.Rows(), printHeader: false, sheetName: "Sheet1", excelType: ExcelType.XLSX, configuration: config, overwriteFile: true);
        }
    }

    /// <summary>A workbook's worksheets; a new workbook holds one.</summary>
    public class Sheets
    {
        internal readonly List<Worksheet> Items = new List<Worksheet> { new Worksheet() };

        /// <summary>The sheet at a position from 1.</summary>
        public object this[object Index]
        {
            get { return Items[Convert.ToInt32(Index) - 1]; }
        }
    }
}
