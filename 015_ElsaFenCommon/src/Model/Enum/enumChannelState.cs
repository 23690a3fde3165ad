/*
 * Adds code 7 to the channel state values.
 */
namespace ElsaFen.Common.Model.Enum
{
    /// <summary>
    /// 通道类型（park_channel.state，1至6见enumDeviceEntryType）
    /// </summary>
    public enum enumChannelState
    {
        FreeIn = 7,
    }
}
