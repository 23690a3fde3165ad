// Stand-in for Excel's Application object, its Workbooks collection and XlWBATemplate
// (Microsoft.Office.Interop.Excel): no Excel process, the workbooks are kept in memory.
namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks();
        }

        public Workbooks Workbooks { get; private set; }

        /// <summary>Nothing to close: the workbooks live only in memory, and nothing is saved.</summary>
        public void Quit()
        {
        }
    }

    /// <summary>The application's open workbooks.</summary>
    public class Workbooks
    {
        /// <summary>A new workbook; the worksheet template gives one empty worksheet.</summary>
        public Workbook Add(object Template)
        {
            return new Workbook();
        }
    }

    /// <summary>The template of a new workbook (the value of 040's own declaration).</summary>
    public enum XlWBATemplate
    {
        xlWBATWorksheet = -4167
    }
}
