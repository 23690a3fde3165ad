/*
 * Computes two CRC-16 variants over a byte array. They differ in bit direction, initial value and
 * the byte order of the two-byte result, so the caller must pick the one its peer expects.
 */
namespace Framework.Global.Utilities
{
    /// <summary>
    /// CRC16校验
    /// </summary>
    public static class CRC
    {
        /// <summary>
        /// CRC-16/CCITT（多项式0x1021，初值0），按位移位计算，调用方已在数据后补两个0字节；返回高字节在前
        /// </summary>
        public static byte[] CalculateCrc16(byte[] data)
        {
            int crc = 0;
            foreach (byte b in data)
            {
                for (int bit = 7; bit >= 0; bit--)
                {
                    bool top = (crc & 0x8000) != 0;
                    // The next message bit is shifted in from the right, most significant bit
                    // first, and the result is masked to 16 bits; the polynomial is applied only
                    // when the bit shifted out was set.
                    crc = ((crc << 1) | ((b >> bit) & 1)) & 0xFFFF;
                    if (top) crc ^= 0x1021;
                }
            }
            return new byte[] { (byte)(crc >> 8), (byte)crc };
        }

        /// <summary>
        /// CRC-16/MODBUS（多项式0xA001反序，初值0xFFFF）；返回低字节在前
        /// </summary>
        public static byte[] getCrc16Code(byte[] data)
        {
            int crc = 0xFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
                }
            }
            return new byte[] { (byte)crc, (byte)(crc >> 8) };
        }
    }
}
