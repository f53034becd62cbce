/*
 * Maps a 13-byte record onto fixed byte offsets: an unsigned 16-bit count, two signed 16-bit
 * readings, a 16-bit year and five single-byte date and time parts.
 */
using System;
using System.Runtime.InteropServices;

namespace DT_171H.data
{
    /// <summary>
    /// The field widths add up to exactly 13 bytes, so the layout has no gaps or trailing padding.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 13)]
    public struct DT171FileStruct
    {

        [FieldOffset(0)]
        public UInt16 data_num;

        [FieldOffset(2)]
        public Int16 data_temp;

        [FieldOffset(4)]
        public Int16 data_hum;

        [FieldOffset(6)]
        public Int16 num_year;

        [FieldOffset(8)]
        public byte num_month;

        [FieldOffset(9)]
        public byte num_day;

        [FieldOffset(10)]
        public byte num_hour;

        [FieldOffset(11)]
        public byte num_minute;

        [FieldOffset(12)]
        public byte num_second;
    }
}
