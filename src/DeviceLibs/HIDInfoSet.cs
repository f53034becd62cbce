/*
 * Plain data holder pairing an open device handle with its path and its vendor and product IDs.
 */
using System;

namespace DT_171H.DeviceLibs
{
    /// <summary>
    /// 一个已打开的 HID 设备
    /// </summary>
    public class HIDInfoSet
    {
        public IntPtr MyHandle;
        public string DevicePath;
        public ushort VendorID;
        public ushort ProductID;
    }
}
