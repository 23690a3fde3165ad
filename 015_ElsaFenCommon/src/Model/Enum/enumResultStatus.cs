/*
 * Success is a compile-time alias of enumResultType.OK, so a comparison with either gives the same
 * result.
 */
namespace ElsaFen.Common.Model.Enum
{
    /// <summary>
    /// 设备命令结果（CResponse.Result）的常用值
    /// </summary>
    public static class enumResultStatus
    {
        public const enumResultType Success = enumResultType.OK;
    }
}
