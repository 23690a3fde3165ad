/*
 * Declares a minimal COM view of an Excel Workbooks collection. It can be enumerated, and its Add
 * method creates a workbook from an optional Template argument passed as a VARIANT.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeIdentifier, Guid("000208DB-0000-0000-C000-000000000046"), DefaultMember("_Default")]
    public interface Workbooks : IEnumerable
    {
        [DispId(0xb5), LCIDConversion(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Microsoft.Office.Interop.Excel.Workbook Add([Optional, MarshalAs(UnmanagedType.Struct), In] object Template);
    }
}
