/*
 * Download action for a record; NoAction is the zero default.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumDownloadType
    {
        NoAction = 0,
        Add = 1,
        Remove = 2,
        NoExist=3,
    }
}
