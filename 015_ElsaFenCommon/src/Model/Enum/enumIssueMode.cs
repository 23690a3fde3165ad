/*
 * Issue modes; Normal is 0, so it is the default.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumIssueMode
    {
        Normal=0,	//正常
        FastIssue=1,	//快速发卡
    }
}
