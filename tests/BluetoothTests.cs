using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DT_171H.Protocal;
using Xunit;

namespace DT_171H.Tests
{
    /// <summary>The Bluetooth jobs through Form_COMConnect, MainForm and downLoadSetting, with a pseudo-terminal pair as
    /// the port and the test playing the TI BLE dongle on its other end. Mono never raises DataReceived, so the test
    /// calls MainForm.sport_DataReceived from a worker thread once each reply is waiting, as the event would.</summary>
    public class BluetoothTests : IDisposable
    {
        MainForm f;
        readonly SerialPort dongle;
        readonly Process socat;
        readonly string dir = Path.Combine(Path.GetTempPath(), "bt-" + Guid.NewGuid().ToString("N"));
        readonly ClassBluetooth4 c = new ClassBluetooth4();

        public BluetoothTests()
        {
            Directory.CreateDirectory(dir);
            // socat links two raw pseudo-terminals. The program opens "app" and the test plays the
            // dongle on "dongle", and echo is off so every byte arrives once and unchanged.
            socat = Process.Start("socat", "pty,raw,echo=0,link=" + dir + "/app pty,raw,echo=0,link=" + dir + "/dongle");
            // The dongle end can only be opened once socat has made its link.
            Ui.Pump(3000, () => File.Exists(dir + "/dongle"));
            dongle = new SerialPort(dir + "/dongle", 115200);
            dongle.Open();
        }

        public void Dispose()
        {
            dongle.Close();
            socat.Kill();
        }

        /// <summary>
        /// Reads exactly count bytes, waiting up to 10 s. It pumps the UI while waiting so the
        /// program can write, and a short read fails the assert.
        /// </summary>
        byte[] Expect(int count)
        {
            byte[] b = new byte[count];
            int got = 0;
            DateTime end = DateTime.Now.AddSeconds(10);
            while (got < count && DateTime.Now < end)
            {
                // Reads only what is already buffered, so Read never blocks the pump.
                if (dongle.BytesToRead > 0) got += dongle.Read(b, got, Math.Min(count - got, dongle.BytesToRead));
                else Ui.Pump(20);
            }
            Assert.Equal(count, got);
            return b;
        }

        /// <summary>The dongle's bytes, read by the program on a worker thread, as DataReceived would.</summary>
        Thread Deliver(byte[] b)
        {
            dongle.Write(b, 0, b.Length);
            // Waits until the whole reply is in the program's buffer, so that one handler call
            // sees all of it.
            Ui.Pump(2000, () => f.sport.BytesToRead == b.Length);
            // The handler runs on a worker thread with null event args, as the DataReceived event
            // would call it.
            Thread t = new Thread(() => f.sport_DataReceived(f.sport, null));
            t.Start();
            return t;
        }

        void Reply(byte[] b)
        {
            Thread t = Deliver(b);
            // Waits for the handler to finish, so replies are handled strictly one after another.
            Ui.Pump(5000, () => !t.IsAlive);
        }

        void Reply(string hex) { Reply(dt171protocal.stringArrayTobyteArray(hex.Split(' '))); }

        /// <summary>Takes a GATT write of the program's and acknowledges it: command status, then the write response.</summary>
        byte[] Ack(int count)
        {
            byte[] write = Expect(count);
            // The dongle answers every write with the command status first and then the write
            // response, in that order.
            Reply(c.re_con_bluetooth_send_1);
            Reply(c.re_con_bluetooth_send_2);
            return write;
        }

        /// <summary>The logger's notification (handle 0x0015) of up to 20 bytes of a frame.</summary>
        static byte[] Notification(IEnumerable<byte> part)
        {
            byte[] p = part.ToArray();
            // Byte 2 is the event length, 8 + payload. Byte 8 counts the payload plus the two
            // handle bytes. For example, 20 payload bytes give 0x1C and 0x16.
            return new byte[] { 0x04, 0xFF, (byte)(8 + p.Length), 0x1B, 0x05, 0, 0, 0, (byte)(p.Length + 2), 0x15, 0x00 }.Concat(p).ToArray();
        }

        void Notify(byte[] frame)
        {
            // Pieces are 20 bytes each, and the last piece may be shorter.
            for (int i = 0; i < frame.Length; i += 20) Reply(Notification(frame.Skip(i).Take(20)));
        }

        /// <summary>The read-info reply: Ui.Setup60s (start 2026-12-01 08:00:00, 60 s) holding <paramref name="records"/>.</summary>
        static byte[] Info(int records)
        {
            // The record count replaces data_num_current at offset 2 as a low byte and then 00, so
            // it only holds counts up to 255.
            string hex = Ui.Setup60s.Substring(0, 4) + records.ToString("X2") + "00" + Ui.Setup60s.Substring(8);
            // A 5-byte header plus 28 bytes gives 33 bytes, which Notify sends as 20 bytes and
            // then 13.
            return new byte[] { 0x3F, 0x1F, 0, 0, 4 }.Concat(Enumerable.Range(0, 28).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16))).ToArray();
        }

        /// <summary>File > Bluetooth: the port opened, the two loggers listed, the second connected.</summary>
        Form_COMConnect Connect()
        {
            f = Ui.Start();
            Ui.Click(f, "bluetoothToolStripMenuItem");
            Form_COMConnect conn = Ui.Get<Form_COMConnect>(f, "fcomConn");
            Ui.Get<ComboBox>(conn, "comboBox_port").Text = dir + "/app";
            Ui.Click(conn, "button_open");

            Assert.Equal(c._1shex_string, AppString.showHex(Expect(42)).Trim());
            Reply(AppString.showHex(c.re_1hex_byte) + AppString.showHex(c.re_2hex_byte).Trim());
            // The four parameter reads come in this order. Parameters 1A and 19 each get their own
            // reply, and 15 and 16 share one.
            foreach (string param in new[] { "15", "16", "1A", "19" })
            {
                Assert.Equal("01 31 FE 01 " + param, AppString.showHex(Expect(5)).Trim());
                Reply(AppString.showHex(param == "1A" ? c.re_5hex_byte : param == "19" ? c.re_6hex_byte : c.re_3_4hex_byte).Trim());
            }
            Assert.Equal(c._sanf1hex_byte, Expect(7));
            // The scan reply holds two addresses in wire order, and the list shows each one
            // reversed.
            Reply("04 FF 14 01 06 00 02 00 00 11 22 33 44 55 66 00 00 A1 B2 C3 D4 E5 F6");
            ListBox list = Ui.Get<ListBox>(conn, "listBox_blue");
            Ui.Pump(1000, () => list.Items.Count == 2);
            Assert.Equal(new object[] { "66 55 44 33 22 11", "F6 E5 D4 C3 B2 A1" }, list.Items.Cast<object>());

            list.SelectedIndex = 1;
            Ui.Click(conn, "button_connect");
            // The connect request carries the selected address back in wire order.
            Assert.Equal("01 09 FE 09 00 00 00 A1 B2 C3 D4 E5 F6", AppString.showHex(Expect(13)).Trim());
            Reply(c.re_establish1string);
            Reply(c.re_establish2_1string + " A1 B2 C3 D4 E5 F6 " + c.re_establish2_3string);
            Reply(c.re_establish3string);
            Assert.Equal(c._con_bluetooth_send_byte, Ack(10));
            // Gives the program time to finish the link before the test goes on.
            Ui.Pump(1500);
            return conn;
        }

        /// <summary>Download over Bluetooth, the test playing the logger with <paramref name="records"/> samples;
        /// <paramref name="realTimeAcks"/>: the acknowledgements of a real-time request come once the download has begun;
        /// <paramref name="cancelAt"/>: Cancel is clicked before the notification at that byte of the data, and the logger goes on sending.</summary>
        void Download(int records, bool realTimeAcks = false, int cancelAt = -1)
        {
            Ui.OnDialog<downProcessForm>(d =>
            {
                if (realTimeAcks)
                {
                    Reply(c.re_con_bluetooth_send_1);
                    Reply(c.re_con_bluetooth_send_2);
                }
                Assert.Equal(c.sendSelectInfoBytes, Ack(28));
                Assert.Equal(c.sendRealTimeBytes2, Ack(19));
                Notify(Info(records));
                Assert.Equal(c.sendDownloadBytes, Ack(28));
                Ack(19);
                List<byte> data = new List<byte>();
                // Each packet holds up to 15 records of 4 bytes. The header is 3F, then 2 + 4k,
                // then the packet number starting at 1, then 0. For example, 23 records make
                // packets of length 62 and 34.
                for (int n = 0; n < records; n += 15)
                {
                    int k = Math.Min(15, records - n);
                    data.AddRange(new byte[] { 0x3F, (byte)(2 + 4 * k), (byte)(n / 15 + 1), 0 });
                    // Temperature is 2000 + 50i and humidity is 4000 + 100i, both in hundredths.
                    // Record 15 is 2750 and 5500, which show as 27.5 and 55.0.
                    for (int i = n; i < n + k; i++) data.AddRange(BitConverter.GetBytes((short)(2000 + 50 * i)).Concat(BitConverter.GetBytes((short)(4000 + 100 * i))));
                }
                byte[] frame = data.Concat(new byte[] { 0x3F, 3, 0, 0, 5 }).ToArray();
                // This is the start of the final notification. With 23 records the frame is 105
                // bytes, so last is 100 and the final notification holds just the 5-byte end
                // frame.
                int last = (frame.Length - 1) / 20 * 20;
                for (int i = 0; i < last; i += 20)
                {
                    // Only matches when cancelAt is a multiple of 20.
                    if (i == cancelAt) Ui.Click(d, "button_cancel");
                    Reply(Notification(frame.Skip(i).Take(20)));
                }
                // the last notification arrives once the dialog's own loop runs again, as it would from the logger
                byte[] end = Notification(frame.Skip(last));
                dongle.Write(end, 0, end.Length);
                // The 500 ms delay lets the dialog's loop start again before the handler reads the
                // final notification.
                new Thread(() => { Thread.Sleep(500); f.sport_DataReceived(f.sport, null); }).Start();
            });
            Ui.Click(f, "toolStripButton_download");
            Ui.Pump(1000);
        }

        [Fact]
        public void ConnectListsLoggersAndEstablishesTheLink()
        {
            Form_COMConnect conn = Connect();
            Assert.Equal("Bluetooth Connected", Ui.Get<ToolStripLabel>(f, "toolStripLabel_status").Text);
            Assert.Equal(CONNECTTYPE.CON_BLUETOOTH, Ui.Get<CONNECTTYPE>(f, "Connect_Mode"));
            Assert.True(conn.IsConnected);

            Ui.Click(conn, "button_disconnect");
            Assert.Equal(c._discon_bluetooth_byte, Expect(7));
            Assert.False(f.sport.IsOpen);
            Assert.False(conn.IsConnected);
        }

        [Fact]
        public void RealTimeShowsTheLoggersReadings()
        {
            Connect();
            RealTime();
        }

        /// <summary>Real-time started, the logger's reading listed as the Real-time table's one row, Real-time stopped.</summary>
        void RealTime()
        {
            Ui.Click(f, "toolStripButton_Connect");
            Assert.Equal(c.sendRealTimeBytes1, Ack(28));
            Assert.Equal(c.sendRealTimeBytes2, Ack(19));
            // 09C4 is 2500, which is 25.00 °C and appears as 77.0 in the table. 1388 is 5000,
            // which is 50.00 %RH.
            Reply(c.re_realtime_string + " 3F 07 00 00 06 C4 09 88 13"); // 25.00 °C, 50.00 %RH
            Ui.Pump(2000, () => Ui.Table(f, 0).Rows.Count == 1);
            Assert.Equal(new object[] { "1", "77.0", "50.0" }, Ui.Table(f, 0).Rows[0].Cells.Cast<DataGridViewCell>().Take(3).Select(x => x.Value));
            Ui.Click(f, "toolStripButton_Connect");
        }

        [Fact]
        public void SetupWritesTheBlockAndSaysSucceeded()
        {
            Connect();
            byte[] frame = null;
            Ui.OnDialog<downLoadSetting>(d =>
            {
                Ui.Get<ComboBox>(d, "comboBox_sampleRate").SelectedItem = "10s";
                Ui.Get<CheckBox>(d, "checkBox_enable_low_high").Checked = true;
                Ui.Get<ComboBox>(d, "comboBox_tempUnit").SelectedIndex = 1;
                Ui.Get<NumericUpDown>(d, "numericUpDown_temp_high").Value = 35;
                Ui.Click(d, "button_setup");
                // Skip(8) drops each GATT write's header, so the two writes join into one frame.
                frame = Ack(28).Skip(8).Concat(Ack(19).Skip(8)).ToArray();
                Ui.Pump(3000, () => !d.Visible);
            });
            Ui.Click(f, "toolStripButton_downloadSetting");
            Assert.Equal(new[] { "Setting a new record will clear the data in device, continue?", "Setting Succeed！" }, Ui.Messages);
            // 16000 records, interval 10 s; alarms on: 0..35 °C, 20..60 %RH; unit °C
            Assert.Equal("3F 1D 03 80 3E 00 00 0A 00 00 00", AppString.showHex(frame.Take(11).ToArray()).Trim());
            Assert.Equal("01 00 00 AC 0D D0 07 70 17 00", AppString.showHex(frame.Skip(13).Take(10).ToArray()).Trim());
        }

        [Fact]
        public void DownloadListsEverySampleUnderItsUnit()
        {
            Connect();
            Ui.Settings["temp_sort"] = 1;
            Download(15); // a whole packet only: the end frame comes alone
            Download(23); // the end frame in a notification of its own
            Assert.Equal(23, Ui.Table(f, 1).Rows.Count);
            // Row 15 is record 16: 27.5 °C, 55.0 %RH, and 08:00:00 plus 15 × 60 s.
            Assert.Equal(new object[] { "16", "27.5", "55.0", "12/01/2026 08:15:00" }, Ui.Table(f, 1).Rows[15].Cells.Cast<DataGridViewCell>().Select(x => x.Value));
            Assert.Equal("Temp(°C)", Ui.Table(f, 1).Columns["Column3"].HeaderText);
            Assert.Equal("ssd", Ui.Real(f).dataList_download[0][0]);
            Assert.Equal(Enumerable.Repeat("Download  will stop  recording the data in device,continue?", 2), Ui.Messages);

            Ui.Messages.Clear();
            // With 40 records the first packet is 4 + 60 = 64 bytes, so it is fully delivered
            // before the notification at byte 80.
            Download(40, false, 80); // Cancel once the first packet is in: the packets after it still end in the table, with no message
            Assert.Equal(40, Ui.Table(f, 1).Rows.Count);
            Assert.Equal(new[] { "Download  will stop  recording the data in device,continue?" }, Ui.Messages);
        }

        [Fact]
        public void DownloadDuringRealTimeStopsItFirst()
        {
            Connect();
            Ui.Click(f, "toolStripButton_Connect");
            Ack(28);
            Ack(19);
            Reply(c.re_realtime_string + " 3F 07 00 00 06 C4 09 88 13");
            Ack(28); // the next reading asked for
            Ack(19);
            // Answering "No" leaves real-time running and nothing downloaded.
            Ui.Answer = "No";
            Ui.Click(f, "toolStripButton_download");
            Assert.True(Ui.Get<ToolStripButton>(f, "toolStripButton_Connect").Checked);
            Ui.Answer = "Yes";
            Download(15);
            Assert.False(Ui.Get<ToolStripButton>(f, "toolStripButton_Connect").Checked);
            Assert.Equal(15, Ui.Table(f, 1).Rows.Count);

            Ui.Click(f, "toolStripButton_Connect");
            // The request is read but not acknowledged here. Download(…, true) supplies its
            // acknowledgements once the dialog opens.
            Expect(28); // a reading asked for, and Download clicked before the logger acknowledges
            Download(19, true); // the last data packet comes in two notifications
            Assert.Equal(19, Ui.Table(f, 1).Rows.Count);
            Ui.Pump(1500);
            Assert.Equal(0, dongle.BytesToRead); // real-time asks for nothing more
        }

        [Fact]
        public void RealTimeAfterDownloadListsItsReadingAndExitAsksToSave()
        {
            Connect();
            Download(20);
            Ui.FilePath = dir + "/download.ZIMTR"; Ui.FileType = 0;
            f.Close(); // Yes: the download is saved
            RealTime();
            Assert.Equal(20, Ui.Table(f, 1).Rows.Count);
            Assert.True(File.Exists(dir + "/download.ZIMTR"));
            Ui.Answer = "No";
            f.Close();
            Assert.Equal(new[] { "Download  will stop  recording the data in device,continue?", "Do you want to save the record data", "Do you want to save the record data" }, Ui.Messages);
        }

        [Fact]
        public void DownloadWithoutSamplesSaysSoAndClosesTheDialog()
        {
            Connect();
            Ui.OnDialog<downProcessForm>(d =>
            {
                Ack(28);
                Ack(19);
                byte[] info = Info(0);
                Reply(Notification(info.Take(20)));
                // the program goes on asking for data while "Not Download data!" is open; the dongle acknowledges that write
                Deliver(Notification(info.Skip(20)));
                while (dongle.BytesToRead < 28) Thread.Sleep(20);
                // The dialog only closes once this write has been acknowledged.
                Ack(28);
                Ui.Pump(3000, () => !d.Visible);
            });
            Ui.Click(f, "toolStripButton_download");
            Assert.Equal(new[] { "Download  will stop  recording the data in device,continue?", "Not Download data!" }, Ui.Messages);
        }
    }
}
