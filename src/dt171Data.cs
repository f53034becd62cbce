/*
 * Describes a 28-byte block as fixed byte offsets: two 16-bit counts, a 32-bit interval,
 * single-byte settings, four signed 16-bit limits, a unit byte, a timestamp and a format byte, all
 * packed without gaps.
 */
using System;
using System.Runtime.InteropServices;

namespace DT_171H
{
    [StructLayout(LayoutKind.Explicit, Size = 28)]
    public struct dt171Data
    {
        [FieldOffset(0)]
        public UInt16 data_num_total;

        [FieldOffset(2)]
        public UInt16 data_num_current;

        [FieldOffset(4)]
        public UInt32 data_num_interval;

        [FieldOffset(8)]
        public byte led_num_interval;

        [FieldOffset(9)]
        public byte start_model;

        [FieldOffset(10)]
        public byte alarm_enable;

        /// <summary>
        /// This field starts at the odd offset 11, so it and the next three 16-bit fields are
        /// unaligned; the explicit offsets keep them back to back through byte 18.
        /// </summary>
        [FieldOffset(11)]
        public Int16 temp_low_alarm;

        [FieldOffset(13)]
        public Int16 temp_high_alarm;

        [FieldOffset(15)]
        public Int16 hum_low_alarm;

        [FieldOffset(17)]
        public Int16 hum_high_alarm;

        [FieldOffset(19)]
        public byte temp_unit;

        [FieldOffset(20)]
        public Int16 num_year;

        [FieldOffset(22)]
        public byte num_month;

        [FieldOffset(23)]
        public byte num_day;

        [FieldOffset(24)]
        public byte num_hour;

        [FieldOffset(25)]
        public byte num_minute;

        [FieldOffset(26)]
        public byte num_second;

        [FieldOffset(27)]
        public byte time_format;
    }
}
