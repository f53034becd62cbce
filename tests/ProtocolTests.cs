/*
 * Checks dt171protocal's static decoders and reply checks, and AppString's helpers, against
 * replies and blocks built byte by byte: counts, intervals and start times read low byte first,
 * signed hundredths, reply validation by length and echoed command byte, command building, hex
 * text, and the byte layout of a dt171Data setup block.
 */
using System;
using DT_171H.Protocal;
using Xunit;

namespace DT_171H.Tests
{
    /// <summary>dt171protocal's rules on replies laid out byte by byte from PROTOCOL.md.</summary>
    public class ProtocolTests
    {
        [Fact]
        public void ReadInfoReplyGivesCountIntervalAndStart()
        {
            byte[] reply = new byte[64];
            byte[] head = { 0x3F, 31, 0, 0, 0x04, 0x80, 0x3E, 0x2C, 0x01, 0x10, 0x0E, 0x00, 0x00 };
            // 300 = 0x012C sits at offsets 7–8 and 3600 = 0x0E10 at offsets 9–10, each low byte
            // first.
            head.CopyTo(reply, 0);                                   // 300 records held, interval 3600 s
            // The year takes two bytes, low byte first, then one byte each for month, day, hour,
            // minute and second, starting at offset 25.
            byte[] start = { 0xEA, 0x07, 12, 31, 23, 59, 58 };      // 2026-12-31 23:59:58
            start.CopyTo(reply, 25);
            Assert.Equal(300, dt171protocal.getPkgSum(reply));
            Assert.Equal(3600, dt171protocal.getSamplesInterval(reply));
            Assert.Equal(new DateTime(2026, 12, 31, 23, 59, 58), dt171protocal.getSamplesDateTime(reply));
        }

        [Fact]
        public void ValuesAreSignedLittleEndianHundredths()
        {
            // 0xFF06 read as a signed 16-bit value is -250; 0x7FFF, the largest, is 32767;
            // getRealDataTemp divides by 100.
            Assert.Equal(-250, dt171protocal.getLowHighBitData(0x06, 0xFF));
            Assert.Equal(32767, dt171protocal.getLowHighBitData(0xFF, 0x7F));
            Assert.Equal(-2.5f, dt171protocal.getRealDataTemp(0x06, 0xFF));
        }

        [Fact]
        public void ReplyChecksLookAtTheEchoedCommand()
        {
            Assert.True(dt171protocal.hexStringIsCorrectRealData(new byte[] { 0x3F, 7, 0, 0, 0x06, 1, 2, 3, 4 }));
            Assert.False(dt171protocal.hexStringIsCorrectRealData(null));
            // Eight bytes are too short even with 0x06 in place, and an all-zero report lacks the
            // echoed command.
            Assert.False(dt171protocal.hexStringIsCorrectRealData(new byte[] { 0x3F, 7, 0, 0, 0x06, 1, 2, 3 }));
            Assert.False(dt171protocal.hexStringIsCorrectRealData(new byte[64]));
            // isPassedSetting looks for 0x03 at offset 4.
            Assert.True(dt171protocal.isPassedSetting(new byte[] { 0x3F, 3, 0, 0, 0x03 }));
            Assert.False(dt171protocal.isPassedSetting(new byte[] { 0x3F, 3, 0, 0, 0x05 }));
        }

        [Fact]
        public void CommandsAndHexText()
        {
            // Command bytes 3 and 0x02, then the count 300 low byte first.
            Assert.Equal(new byte[] { 3, 0x02, 0x2C, 0x01 }, dt171protocal.getReadPkgCommand(300));
            Assert.Equal(new byte[] { 0x01, 0xFE, 0x0a }, dt171protocal.stringArrayTobyteArray(new[] { "01", "FE", "0a" }));
            // Each byte becomes two uppercase hex digits and a trailing space.
            Assert.Equal("3F 0A 00 ", AppString.showHex(new byte[] { 0x3F, 0x0A, 0x00 }));
        }

        [Fact]
        public void SetupBlockKeepsEachFieldInItsOwnBytes()
        {
            dt171Data d = new dt171Data();
            d.data_num_total = 16000;
            d.data_num_current = 0;
            d.data_num_interval = 3600;
            d.led_num_interval = 20;
            d.start_model = 1;
            d.alarm_enable = 1;
            d.temp_low_alarm = -500;
            d.temp_high_alarm = 4000;
            d.hum_low_alarm = 2000;
            d.hum_high_alarm = 6000;
            d.temp_unit = 1;
            d.num_year = 2026;
            d.num_month = 12;
            d.num_day = 10;
            d.num_hour = 14;
            d.num_minute = 30;
            d.num_second = 5;
            d.data_num_interval = 3600; d.temp_low_alarm = -500; d.num_year = 2026; // set again after the fields beside them
            // 16000 appears as 80 3E 00 00, four bytes low first, and -500 as 0C FE, two's
            // complement low first.
            Assert.Equal("80 3E 00 00 10 0E 00 00 14 01 01 0C FE A0 0F D0 07 70 17 01 EA 07 0C 0A 0E 1E 05 00 ",
                AppString.showHex(AppString.StructureToByteArray(d)));
        }
    }
}
