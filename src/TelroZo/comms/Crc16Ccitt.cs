/*
 * Folds one 16-bit word into a running CRC-16 (polynomial 0x1021), high byte first, with eight
 * shift steps per byte. Callers feed each returned value into the next call.
 */
namespace ErrorDetection
{
    /// <summary>
    /// CRC-16/CCITT (多項式 0x1021、左送り)
    /// </summary>
    public static class Crc16Ccitt
    {
        /// <summary>
        /// 1ワード(上位バイト、下位バイトの順)をCRCに加える
        /// </summary>
        /// <param name="crc">これまでのCRC(開始値 0xFFFF)</param>
        /// <param name="data">加えるワード</param>
        /// <returns>更新したCRC</returns>
        public static ushort ccitt_crc16(ushort crc, ushort data)
        {
            int i, iBit;

            for (i = 0; i < 2; i++)
            {
                // Pass 0 XORs the high byte into the top of crc, and pass 1 shifts the low byte up
                // first. For data 0x1234 the two XORs are 0x1200 and then 0x3400.
                crc ^= (ushort)((0 == i ? data : (data << 8)) & 0xFF00);
                for (iBit = 0; iBit < 8; iBit++)
                {
                    if (0 != (crc & 0x8000))
                    {
                        crc = (ushort)((crc << 1) ^ 0x1021);
                    }
                    else
                    {
                        crc = (ushort)(crc << 1);
                    }
                }
            }
            return crc;
        }
    }
}
