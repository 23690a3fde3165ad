/*
 * Assist camera states 0 to 5, with 0 as the unknown state.
 */
namespace ElsaFen.Common.Model.Enum
{
    /// <summary>
    /// 辅助相机状态
    /// </summary>
    public enum enumAssistStatus
    {
        enuAssistUnknown = 0,
        enumNormal = 1,
        Invalid = 2,
        NoConfig = 3,
        NONE = 4,
        ENUM_ASSISTSTATUS_UNEXIST = 5,
    }
}
