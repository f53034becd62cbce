/*
 * Byte helpers for logging and building packets: hex dump text, and a copy of a structure's
 * marshalled bytes.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace DT_171H.Protocal
{
    public class AppString
    {
        /// <summary>
        /// 字节数组转十六进制字符串，每个字节两位大写，后跟一个空格
        /// </summary>
        public static string showHex(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in bytes)
            {
                // Example: {0x3F, 0x01} gives "3F 01 " with a trailing space; an empty array gives
                // an empty string.
                sb.Append(b.ToString("X2")).Append(' ');
            }
            return sb.ToString();
        }

        /// <summary>
        /// 结构体转字节数组
        /// </summary>
        public static byte[] StructureToByteArray(object obj)
        {
            // Size and byte layout follow the marshalling rules of obj's type (StructLayout,
            // MarshalAs), not its managed layout; fDeleteOld is false because the fresh block
            // holds no earlier structure.
            int size = Marshal.SizeOf(obj);
            byte[] bytes = new byte[size];
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(obj, ptr, false);
                Marshal.Copy(ptr, bytes, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            return bytes;
        }
    }
}
