/*
 * Two modes, 1 and 2, with no zero member.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumIssueAndQuitMode	//发卡退卡的模式
    {
        Normal=1,	//正常	
        FormExchangAndReissue = 2,	//换卡补卡
    }
}
