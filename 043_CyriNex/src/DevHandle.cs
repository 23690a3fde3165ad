/*
 * Plain holder for one device's four integer values, each starting at zero until assigned.
 */
namespace CyriNex
{
    /// <summary>
    /// 设备句柄（不物理入库，程序运行存储设备信息）
    /// </summary>
    public class DevHandle
    {
        public int handle = 0;
        public ushort type = 0;
        public int m_dwLoginID = 0;
        public int m_nPlayHandle = 0;
    }
}
