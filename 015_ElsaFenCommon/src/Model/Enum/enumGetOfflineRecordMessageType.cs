/*
 * Offline record message kinds: Normal 1 and Finishied 2.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumGetOfflineRecordMessageType
    {
        Normal = 1,
        Finishied = 2,
    }
}
