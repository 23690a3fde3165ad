// Stand-in for Excel's Worksheet and Range (Microsoft.Office.Interop.Excel): the cells a sheet was given, by row and
// column from 1.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet
    {
        readonly Dictionary<Tuple<int, int>, object> cells = new Dictionary<Tuple<int, int>, object>();

        public Worksheet()
        {
            Cells = new Range(this);
            Columns = new Range(this);
        }

        /// <summary>Every cell of the sheet: Cells[row, column].</summary>
        public Range Cells { get; private set; }

        /// <summary>Every column of the sheet.</summary>
        public Range Columns { get; private set; }

        /// <summary>Set by AutoFit: the columns take the width of their contents when saved.</summary>
        internal bool AutoWidth;

        internal object this[int row, int column]
        {
            get
            {
                object value;
                return cells.TryGetValue(Tuple.Create(row, column), out value) ? value : null;
            }
            set { cells[Tuple.Create(row, column)] = value; }
        }

        /// <summary>Rows 1 to the last used one, each its cells from column 1 to the last used one.</summary>
        internal IEnumerable<IDictionary<string, object>> Rows()
        {
            int lastRow = cells.Keys.Select(k => k.Item1).DefaultIfEmpty().Max();
            int lastColumn = cells.Keys.Select(k => k.Item2).DefaultIfEmpty().Max();
            for (int row = 1; row <= lastRow; row++)
            {
                Dictionary<string, object> values = new Dictionary<string, object>();
                for (int column = 1; column <= lastColumn; column++)
                {
                    object value = this[row, column];
                    values["C" + column] = value is DBNull ? null : value;
                }
                yield return values;
            }
        }
    }

    /// <summary>A sheet's cells (Cells) or columns (Columns).</summary>
    public class Range
    {
        readonly Worksheet sheet;

        internal Range(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>The value of the cell at row and column, from 1.</summary>
        public object this[int row, int column]
        {
            get { return sheet[row, column]; }
            set { sheet[row, column] = value; }
        }

        /// <summary>The whole columns of this range.</summary>
        public Range EntireColumn { get { return this; } }

        /// <summary>Fits the columns' widths to their contents.</summary>
        public void AutoFit()
        {
            sheet.AutoWidth = true;
        }
    }
}
