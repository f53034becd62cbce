/*
 * Static helpers that read fields out of DT-171 reply reports at fixed byte offsets,
 * little-endian, build the read-record command and parse hex text into bytes. Offsets count from
 * the 0x3F report ID at index 0.
 */
using System;
using System.Globalization;

namespace DT_171H.Protocal
{
    /// <summary>
    /// DT-171 协议：解析回复（0x3F 报告，小端）
    /// </summary>
    public class dt171protocal
    {
        /// <summary>
        /// 读信息回复中的记录数 [7..8]
        /// </summary>
        public static int getPkgSum(byte[] b)
        {
            return b[7] | (b[8] << 8);
        }

        /// <summary>
        /// 读信息回复中的采样间隔（秒）[9..12]
        /// </summary>
        public static double getSamplesInterval(byte[] b)
        {
            // Reads four bytes as unsigned and widens to double, e.g. 3C 00 00 00 gives 60;
            // BitConverter uses the machine's byte order.
            return BitConverter.ToUInt32(b, 9);
        }

        /// <summary>
        /// 读信息回复中的开始记录时间：年 [25..26]，月 [27]，日 [28]，时 [29]，分 [30]，秒 [31]
        /// </summary>
        public static DateTime getSamplesDateTime(byte[] b)
        {
            // The year is low | high << 8; an out-of-range field such as month 0 makes the
            // DateTime constructor throw.
            return new DateTime(b[25] | (b[26] << 8), b[27], b[28], b[29], b[30], b[31]);
        }

        /// <summary>
        /// 低字节、高字节组成有符号数
        /// </summary>
        public static float getLowHighBitData(byte low, byte high)
        {
            // The short cast makes values from 0x8000 up negative: low 0x38, high 0xFF gives
            // 0xFF38 = -200.
            return (short)(low | (high << 8));
        }

        /// <summary>
        /// 实时温湿度：有符号数除以 100
        /// </summary>
        public static float getRealDataTemp(byte low, byte high)
        {
            // -200 becomes -2.00 and 2534 becomes 25.34.
            return getLowHighBitData(low, high) / 100.0f;
        }

        /// <summary>
        /// 是否实时数据回复
        /// </summary>
        public static bool hexStringIsCorrectRealData(byte[] b)
        {
            // Null and short arrays are rejected before indexing; byte 4 equal to 06 marks a
            // real-time reply.
            return b != null && b.Length >= 9 && b[0] == 0x3F && b[4] == 0x06;
        }

        /// <summary>
        /// 写配置成功
        /// </summary>
        public static bool isPassedSetting(byte[] b)
        {
            // There is no null or length check, so a null array or one shorter than 5 bytes
            // throws.
            return b[4] == 0x03;
        }

        /// <summary>
        /// 读第 n 包数据的命令
        /// </summary>
        public static byte[] getReadPkgCommand(int n)
        {
            // Record number little-endian in bytes 2 and 3, and only the low 16 bits survive, e.g.
            // 300 gives 03 02 2C 01.
            return new byte[] { 3, 0x02, (byte)(n & 0xFF), (byte)(n >> 8) };
        }

        /// <summary>
        /// 十六进制字符串数组转字节数组
        /// </summary>
        public static byte[] stringArrayTobyteArray(string[] s)
        {
            byte[] bytes = new byte[s.Length];
            for (int i = 0; i < s.Length; i++)
            {
                // Tokens are plain hex without a 0x prefix; an empty or invalid token throws
                // FormatException, and a value above FF throws OverflowException.
                bytes[i] = byte.Parse(s[i], NumberStyles.HexNumber);
            }
            return bytes;
        }
    }
}
