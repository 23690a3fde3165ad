/*
 * Three window states numbered from 0: stop, preview and image.
 */
namespace ElsaFen.Common.Model.Enum
{
    /// <summary>
    /// 视频窗口状态
    /// </summary>
    public enum enumAVStatus
    {
        stop = 0,
        preview = 1,
        image = 2,
    }
}
