// Stand-in for Excel's Application object, its Workbooks collection and XlWBATemplate
// (Microsoft.Office.Interop.Excel): no Excel process, only the open workbooks kept in memory.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks();
        }

        public Workbooks Workbooks { get; private set; }

        /// <summary>Closes every open workbook; nothing is saved.</summary>
        public void Quit()
        {
            Workbooks.Books.Clear();
        }
    }

    /// <summary>The application's open workbooks.</summary>
    public class Workbooks
    {
        internal readonly List<Workbook> Books = new List<Workbook>();

        /// <summary>A new workbook; the worksheet template gives one empty worksheet.</summary>
        public Workbook Add(object Template)
        {
            Workbook book = new Workbook();
            Books.Add(book);
            return book;
        }
    }

    /// <summary>The template of a new workbook (the value of 040's own declaration).</summary>
    public enum XlWBATemplate
    {
        xlWBATWorksheet = -4167
    }
}
