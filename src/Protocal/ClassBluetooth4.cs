/*
 * Byte templates for a TI CC254x adapter spoken to over a serial port. Each command starts with
 * packet type 01, a little-endian opcode, a length byte and parameters, and each expected event
 * starts with 04 FF and a length. Members prefixed with _ or send are commands to write. Members
 * prefixed with re_ are replies to compare against, some kept as byte arrays and some as
 * space-separated hex text.
 */
using System;

namespace DT_171H.Protocal
{
    /// <summary>
    /// TI CC254x 蓝牙适配器 HCI 命令与期望的回复
    /// 命令：01 opLow opHigh len params；事件：04 FF len evLow evHigh status params
    /// </summary>
    public class ClassBluetooth4
    {
        /// <summary>
        /// Joining 16 nulls with spaces gives 15 spaces; each becomes "00 ", and with the final
        /// "00" this is 16 bytes of 00 separated by single spaces.
        /// </summary>
        private static readonly string zero16 = string.Join(" ", new string[16]).Replace(" ", "00 ") + "00";

        /// <summary>GAP_DeviceInit：中心角色，5 个扫描结果</summary>
        public string _1shex_string = "01 00 FE 26 08 05 " + zero16 + " " + zero16 + " 01 00 00 00";
        /// <summary>
        /// Command status event 0x067F with status 00 for opcode FE00 (GAP_DeviceInit).
        /// </summary>
        public byte[] re_1hex_byte = hex("04 FF 06 7F 06 00 00 FE 00");
        /// <summary>GAP_DeviceInitDone（适配器地址 6 字节）</summary>
        public byte[] re_2hex_byte = hex("04 FF 2C 00 06 00 00 00 00 00 00 00 1B 00 04 " + zero16 + " " + zero16);

        /// <summary>GAP_GetParam：连接间隔最小、最大，监控超时，延迟</summary>
        public byte[] _2shex_byte = hex("01 31 FE 01 15");
        public byte[] _3shex_byte = hex("01 31 FE 01 16");
        public byte[] _4shex_byte = hex("01 31 FE 01 1A");
        public byte[] _5shex_byte = hex("01 31 FE 01 19");
        /// <summary>
        /// Each GetParam reply ends with the value little-endian after length 02: 50 00 is 0x0050 =
        /// 80, D0 07 is 0x07D0 = 2000, and 00 00 is 0.
        /// </summary>
        public byte[] re_3_4hex_byte = hex("04 FF 08 7F 06 00 31 FE 02 50 00");
        public byte[] re_5hex_byte = hex("04 FF 08 7F 06 00 31 FE 02 D0 07");
        public byte[] re_6hex_byte = hex("04 FF 08 7F 06 00 31 FE 02 00 00");

        /// <summary>GAP_DeviceDiscoveryRequest</summary>
        public byte[] _sanf1hex_byte = hex("01 04 FE 03 03 01 00");

        /// <summary>GAP_EstablishLinkRequest（后接 6 字节地址）</summary>
        public byte[] _con_bluetooth_byte = hex("01 09 FE 09 00 00 00");
        /// <summary>
        /// The two link request status strings differ only in the status byte: 00 accepted, 01
        /// refused.
        /// </summary>
        public string re_establish1string = "04 FF 06 7F 06 00 09 FE 00";
        public string re_establish1string_fail = "04 FF 06 7F 06 01 09 FE 00";
        public string re_establish2_1string = "04 FF 13 05 06 00 00";
        public string re_establish2_3string = "00 00 50 00 00 00 D0 07 00";
        public string re_establish3string = "04 FF 0B 07 06 00 00 00 50 00 00 00 D0 07";

        /// <summary>GATT_WriteCharValue：打开通知（句柄 0x0016）</summary>
        public byte[] _con_bluetooth_send_byte = hex("01 92 FD 06 00 00 16 00 01 00");
        public string re_con_bluetooth_send_1 = "04 FF 06 7F 06 00 92 FD 00";
        public string re_con_bluetooth_send_2 = "04 FF 06 13 05 00 00 00 00";

        /// <summary>GATT 写：一帧的前 20 字节从下标 8 开始</summary>
        public byte[] sendSettingBytes = hex("01 92 FD 18 00 00 12 00 " + zero16 + " 00 00 00 00");
        /// <summary>
        /// Same 28-byte layout, with the first three value bytes preset and 17 zeros after them.
        /// </summary>
        public byte[] sendRealTimeBytes1 = hex("01 92 FD 18 00 00 12 00 3F 01 06 " + zero16 + " 00");
        public byte[] sendSelectInfoBytes = hex("01 92 FD 18 00 00 12 00 3F 01 04 " + zero16 + " 00");
        /// <summary>
        /// zero16.Substring(3) drops one "00 " to leave 15 zeros, so the 5 preset value bytes plus
        /// 15 zeros still make 20 and the packet 28 bytes.
        /// </summary>
        public byte[] sendDownloadBytes = hex("01 92 FD 18 00 00 12 00 3F 03 02 00 00 " + zero16.Substring(3));
        /// <summary>一帧的后 11 字节</summary>
        public byte[] sendRealTimeBytes2 = hex("01 92 FD 0F 00 00 12 00 00 00 00 00 00 00 00 00 00 00 00");

        /// <summary>通知头（句柄 0x0015），后接 9 字节实时数据</summary>
        public string re_realtime_string = "04 FF 11 1B 05 00 00 00 0B 15 00";

        /// <summary>GAP_TerminateLinkRequest</summary>
        public byte[] _discon_bluetooth_byte = hex("01 0A FE 03 00 00 13");

        /// <summary>
        /// Splits on single spaces, so every token must be exactly one hex byte; a double space
        /// yields an empty token and byte.Parse throws.
        /// </summary>
        private static byte[] hex(string s)
        {
            return dt171protocal.stringArrayTobyteArray(s.Split(' '));
        }
    }
}
