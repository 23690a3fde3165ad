/*
 * Declares a minimal COM view of an Excel Sheets collection. It can be enumerated and indexed
 * through its default member, which returns a sheet as an IDispatch object.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [TypeIdentifier]
    [Guid("000208D7-0000-0000-C000-000000000046")]
    public interface Sheets : IEnumerable
    {
        [IndexerName("_Default")]
        object this[[MarshalAs(UnmanagedType.Struct), In] object Index]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
    }
}
