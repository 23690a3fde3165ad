/*
 * Change kinds 1 to 6; addType and subType are new values 4 and 5, not aliases of Add and Minus.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumFreePlaceScreenAddType    //增减类型
    {
        Add=1,     //加
        Minus=2,   //减
        NoAction=3,//不做处理,
        // 调用方使用的成员
        addType = 4,
        subType = 5,
        YuWeiScreen = 6,
    }
}
