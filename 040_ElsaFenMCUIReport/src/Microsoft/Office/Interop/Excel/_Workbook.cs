/*
 * Declares the few Excel workbook members reached through COM. They save a copy under a file name,
 * read or set the Saved flag, and return the workbook's worksheets collection.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeIdentifier, Guid("000208DA-0000-0000-C000-000000000046")]
    public interface _Workbook
    {
        [LCIDConversion(1), DispId(0xaf)]
        void SaveCopyAs([MarshalAs(UnmanagedType.Struct), In, Optional] object Filename);

        bool Saved { [LCIDConversion(0), DispId(0x12a)] get; [LCIDConversion(0), DispId(0x12a)] [param: In] set; }

        Microsoft.Office.Interop.Excel.Sheets Worksheets { [DispId(0x1ee)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
