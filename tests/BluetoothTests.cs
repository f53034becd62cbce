using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using DT_171H.Protocal;
using Xunit;

namespace DT_171H.Tests
{
    /// <summary>File > Bluetooth through Form_COMConnect and MainForm, with a pseudo-terminal pair as the port
    /// and the test playing the TI BLE dongle on its other end. Mono never raises DataReceived, so the test
    /// calls MainForm.sport_DataReceived once each reply is waiting, as the event would.</summary>
    public class BluetoothTests
    {
        MainForm f;
        SerialPort dongle;

        byte[] Expect(int count)
        {
            byte[] b = new byte[count];
            int got = 0;
            DateTime end = DateTime.Now.AddSeconds(10);
            while (got < count && DateTime.Now < end)
            {
                if (dongle.BytesToRead > 0) got += dongle.Read(b, got, Math.Min(count - got, dongle.BytesToRead));
                else Ui.Pump(20);
            }
            Assert.Equal(count, got);
            return b;
        }

        void Reply(string hex)
        {
            byte[] b = dt171protocal.stringArrayTobyteArray(hex.Split(' '));
            dongle.Write(b, 0, b.Length);
            Ui.Pump(2000, () => f.sport.BytesToRead == b.Length);
            f.sport_DataReceived(f.sport, null);
        }

        [Fact]
        public void ConnectListsLoggersAndEstablishesTheLink()
        {
            string dir = Path.Combine(Path.GetTempPath(), "bt-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Process socat = Process.Start("socat", "pty,raw,echo=0,link=" + dir + "/app pty,raw,echo=0,link=" + dir + "/dongle");
            try
            {
                Ui.Pump(3000, () => File.Exists(dir + "/dongle"));
                dongle = new SerialPort(dir + "/dongle", 115200);
                dongle.Open();
                f = Ui.Start();
                Ui.Click(f, "bluetoothToolStripMenuItem");
                Form_COMConnect conn = Application.OpenForms.OfType<Form_COMConnect>().Single();
                Ui.Get<ComboBox>(conn, "comboBox_port").Text = dir + "/app";
                Ui.Click(conn, "button_open");

                ClassBluetooth4 c = new ClassBluetooth4();
                Assert.Equal(c._1shex_string, AppString.showHex(Expect(42)).Trim());
                Reply(AppString.showHex(c.re_1hex_byte) + AppString.showHex(c.re_2hex_byte).Trim());
                foreach (string param in new[] { "15", "16", "1A", "19" })
                {
                    Assert.Equal("01 31 FE 01 " + param, AppString.showHex(Expect(5)).Trim());
                    Reply(AppString.showHex(param == "1A" ? c.re_5hex_byte : param == "19" ? c.re_6hex_byte : c.re_3_4hex_byte).Trim());
                }
                Assert.Equal(c._sanf1hex_byte, Expect(7));
                Reply("04 FF 14 01 06 00 02 00 00 11 22 33 44 55 66 00 00 A1 B2 C3 D4 E5 F6");
                ListBox list = Ui.Get<ListBox>(conn, "listBox_blue");
                Ui.Pump(1000, () => list.Items.Count == 2);
                Assert.Equal(new object[] { "66 55 44 33 22 11", "F6 E5 D4 C3 B2 A1" }, list.Items.Cast<object>());

                list.SelectedIndex = 1;
                Ui.Click(conn, "button_connect");
                Assert.Equal("01 09 FE 09 00 00 00 A1 B2 C3 D4 E5 F6", AppString.showHex(Expect(13)).Trim());
                Reply(c.re_establish1string);
                Reply(c.re_establish2_1string + " A1 B2 C3 D4 E5 F6 " + c.re_establish2_3string);
                Reply(c.re_establish3string);
                Assert.Equal(c._con_bluetooth_send_byte, Expect(10));
                Reply(c.re_con_bluetooth_send_1);
                Reply(c.re_con_bluetooth_send_2);
                Ui.Pump(1500);
                Assert.Equal("Bluetooth Connected", Ui.Get<ToolStripLabel>(f, "toolStripLabel_status").Text);
                Assert.Equal(CONNECTTYPE.CON_BLUETOOTH, Ui.Get<CONNECTTYPE>(f, "Connect_Mode"));
                Assert.True(conn.IsConnected);

                Ui.Click(conn, "button_disconnect");
                Assert.Equal(c._discon_bluetooth_byte, Expect(7));
                Assert.False(f.sport.IsOpen);
                Assert.False(conn.IsConnected);
            }
            finally
            {
                if (dongle != null) dongle.Close();
                socat.Kill();
            }
        }
    }
}
