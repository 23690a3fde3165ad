/*
 * Explicit values keep int casts to and from these members stable even if the members are
 * reordered.
 */
namespace ElsaFen.Common.Entities.Enum
{
    /// <summary>
    /// 设备白名单中的车牌状态（0白名单，1黑名单，2固定车）
    /// </summary>
    public enum enCardState
    {
        WhiteCard = 0,
        BlackCard = 1,
        FixedCard = 2,
    }
}
