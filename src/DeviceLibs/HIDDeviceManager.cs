using System;

namespace DT_171H.DeviceLibs
{
    /// <summary>
    /// HID 报告收发：每个报告 64 字节，报告号 0x3F
    /// </summary>
    public class HIDDeviceManager
    {
        public const int ReportLength = 64;
        public const byte ReportId = 0x3F;

        /// <summary>
        /// 发送：在前面加报告号 0x3F，补零到 64 字节
        /// </summary>
        public static bool send(IntPtr handle, byte[] bytes)
        {
            byte[] report = new byte[ReportLength];
            report[0] = ReportId;
            Array.Copy(bytes, 0, report, 1, Math.Min(bytes.Length, ReportLength - 1));
            int written = 0;
            return NativeMethods.WriteFile(handle, report, report.Length, ref written, IntPtr.Zero);
        }

        /// <summary>
        /// 读取一个输入报告，没有则 buf 保持全零
        /// </summary>
        public static bool Read(IntPtr handle, ref byte[] buf)
        {
            byte[] report = new byte[ReportLength];
            int read = 0;
            if (!NativeMethods.ReadFile(handle, report, report.Length, ref read, IntPtr.Zero) || read == 0)
            {
                return false;
            }
            Array.Copy(report, buf, Math.Min(read, buf.Length));
            return true;
        }
    }
}
