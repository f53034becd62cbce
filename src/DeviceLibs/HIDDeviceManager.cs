/*
 * Exchanges fixed 64-byte HID reports with an already opened device handle through overlapped
 * Win32 I/O. send builds an output report with the 0x3F report ID in byte 0 and the payload after
 * it, and Read fetches one input report. Both go through Transfer, which copies the report into
 * unmanaged memory, starts the write or read, waits up to Timeout milliseconds, then cancels and
 * collects the byte count. Each call allocates and frees its own buffer, OVERLAPPED block and
 * event.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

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
        /// 等一个报告的最长时间（毫秒）
        /// </summary>
        public const int Timeout = 1000;

        /// <summary>
        /// 发送：在前面加报告号 0x3F，补零到 64 字节
        /// </summary>
        public static bool send(IntPtr handle, byte[] bytes)
        {
            byte[] report = new byte[ReportLength];
            report[0] = ReportId;
            // Payload beyond 63 bytes is dropped; e.g. 3 payload bytes fill report[1..3] and
            // report[4..63] stay zero.
            Array.Copy(bytes, 0, report, 1, Math.Min(bytes.Length, ReportLength - 1));
            return Transfer(handle, report, true) > 0;
        }

        /// <summary>
        /// 读取一个输入报告，没有则 buf 保持全零
        /// </summary>
        public static bool Read(IntPtr handle, ref byte[] buf)
        {
            byte[] report = new byte[ReportLength];
            int read = Transfer(handle, report, false);
            // Zero means the operation did not start or did not complete in time, and buf is left
            // untouched.
            if (read == 0)
            {
                return false;
            }
            // Only min(read, buf.Length) bytes are copied, and buf[0] receives the report ID byte.
            Array.Copy(report, buf, Math.Min(read, buf.Length));
            return true;
        }

        /// <summary>
        /// 重叠方式（句柄以 FILE_FLAG_OVERLAPPED 打开）写或读一个报告，最多等 Timeout 毫秒，未完成则取消；返回传送的字节数
        /// </summary>
        static int Transfer(IntPtr handle, byte[] report, bool write)
        {
            IntPtr buffer = Marshal.AllocHGlobal(ReportLength);
            // The OVERLAPPED block lives in unmanaged memory so its address stays fixed while the
            // kernel may still write to it.
            IntPtr overlapped = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NativeOverlapped)));
            NativeOverlapped o = new NativeOverlapped();
            // Manual-reset event, initially unsignalled, that the kernel signals when the
            // overlapped operation finishes.
            o.EventHandle = NativeMethods.CreateEvent(IntPtr.Zero, true, false, null);
            bool started = false;
            int done = 0;
            try
            {
                Marshal.Copy(report, 0, buffer, ReportLength);
                // The kernel reads the event from this unmanaged copy, so the struct must be
                // copied after EventHandle is set.
                Marshal.StructureToPtr(o, overlapped, false);
                // Counts as started if the call finished at once or was queued (ERROR_IO_PENDING);
                // any other failure skips the wait and the cancel-and-collect step.
                started = (write ? NativeMethods.WriteFile(handle, buffer, ReportLength, ref done, overlapped)
                                 : NativeMethods.ReadFile(handle, buffer, ReportLength, ref done, overlapped))
                          || Marshal.GetLastWin32Error() == NativeMethods.ERROR_IO_PENDING;
                if (started)
                {
                    NativeMethods.WaitForSingleObject(o.EventHandle, Timeout);
                }
            }
            finally
            {
                // 缓冲区要等读写结束或取消之后才能释放
                if (started)
                {
                    // CancelIo does nothing to a finished operation but aborts one still pending
                    // after the timeout.
                    NativeMethods.CancelIo(handle);
                    // bWait true blocks until the completed or cancelled operation settles; its
                    // byte count becomes the return value.
                    if (NativeMethods.GetOverlappedResult(handle, overlapped, ref done, true))
                    {
                        // For a read this copies the received report back into the caller's array.
                        Marshal.Copy(buffer, report, 0, ReportLength);
                    }
                    else
                    {
                        done = 0;
                    }
                }
                NativeMethods.CloseHandle(o.EventHandle);
                Marshal.FreeHGlobal(overlapped);
                Marshal.FreeHGlobal(buffer);
            }
            return done;
        }
    }
}
