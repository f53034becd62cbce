/*
 * Drives the logger jobs through the forms: each test starts a MainForm over a logger state file
 * from Ui.LoggerFile, clicks its items and pumps the message loop until the real-time table (tab
 * 0) or the download table (tab 1) fills. Ui's timer answers each message box and records its text
 * in Ui.Messages, which the tests check in order. Ui.Start resets the settings, so each setting a
 * job reads is set after Start.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DT_171H.Chart;
using DT_171H.DeviceLibs;
using Xunit;

namespace DT_171H.Tests
{
    /// <summary>The USB jobs, through MainForm, RealTimeForm and downLoadSetting, with the logger stand-in.</summary>
    public class DeviceJobsTests
    {
        static string Status(MainForm f) { return Ui.Get<ToolStripLabel>(f, "toolStripLabel_status").Text; }

        /// <summary>
        /// Builds n sample lines; i = 15 gives "sample 27.50 55.00", the row checked in the
        /// download test.
        /// </summary>
        static string[] Samples(int n)
        {
            return Enumerable.Range(0, n).Select(i => "sample " + (20 + i * 0.5).ToString("0.00") + " " + (40 + i).ToString("0.00")).ToArray();
        }

        /// <summary>
        /// Waits at most 5 s for rows rows; a timeout returns quietly, and the caller's asserts
        /// then report the shortfall.
        /// </summary>
        static void Download(MainForm f, int rows)
        {
            Ui.Click(f, "toolStripButton_download");
            Ui.Pump(5000, () => Ui.Table(f, 1).Rows.Count == rows);
        }

        [Fact]
        public void StartWithLoggerShowsItsName()
        {
            MainForm f = Ui.Start(Ui.LoggerFile("LAB7", Ui.Setup60s));
            Assert.Equal("Connect Success:LAB7", Status(f));
            Assert.Equal("171C", f.deviceType);

            // The read runs on its own thread so that a blocking read fails the Join instead of
            // hanging the run.
            byte[] report = new byte[64];
            // got starts true, so the false asserted below must come from Read itself.
            bool got = true;
            Thread read = new Thread(() => got = HIDDeviceManager.Read(f.hiddev.MyHandle, ref report)) { IsBackground = true };
            read.Start();
            Assert.True(read.Join(5000)); // a read with no report waiting comes back empty, it does not wait for one
            Assert.False(got);
            Assert.Equal(new byte[64], report);
        }

        [Fact]
        public void RealTimeRecordsReadingsUntilTheMaximumAndSaves()
        {
            MainForm f = Ui.Start(Ui.LoggerFile("LAB7", Ui.Setup60s, "reading 25.00 50.00", "reading -1.50 51.25"));
            Ui.Settings["realtime_Samplerate"] = 1;
            Ui.Settings["realtime_Max"] = 2;
            Ui.Click(f, "toolStripButton_Connect");
            // The extra 1.5 s gives a third row time to appear if recording ran past realtime_Max.
            Ui.Pump(5000, () => Ui.Table(f, 0).Rows.Count == 2);
            Ui.Pump(1500);
            Assert.Equal(2, Ui.Table(f, 0).Rows.Count); // stopped at the maximum
            // Row 0 is reading 2, so the table lists newest first; temperatures show in °F by
            // default: -1.50 °C × 9/5 + 32 = 29.3, 25.00 °C gives 77.0, and 51.25 %RH rounds to
            // 51.3.
            Assert.Equal(new object[] { "2", "29.3", "51.3" }, Ui.Table(f, 0).Rows[0].Cells.Cast<DataGridViewCell>().Take(3).Select(c => c.Value));
            Assert.Equal("77.0", Ui.Table(f, 0).Rows[1].Cells[1].Value);
            Assert.Equal(4, Ui.Get<UserControl_Chart>(Ui.Real(f), "userControl_Chart1").zedGraphControl_chart.GraphPane.CurveList.Sum(c => c.Points.Count));
            // The auto-save header writes Hum(%RH) without the space that Save's header, checked
            // at the end of this test, has.
            string record = Path.Combine(Application.StartupPath, "RecordData", Ui.Real(f).autoSaveName + ".csv");
            string[] lines = File.ReadAllLines(record);
            Assert.Equal("Number,Temp(°F),Hum(%RH),Time", lines[0]);
            // lines[2] is reading 2, so the auto-save file runs oldest first.
            Assert.StartsWith("2,29.3,51.3,", lines[2]);

            Ui.Click(f, "toolStripButton_Connect");
            Assert.False(Ui.Get<ToolStripButton>(f, "toolStripButton_Connect").Checked);
            string csv = Path.GetTempFileName() + ".CSV";
            // Ui's timer puts this path and type index 1, the CSV type, into the save dialog.
            Ui.FilePath = csv; Ui.FileType = 1;
            Ui.Click(f, "toolStripButton_save");
            Assert.Equal("Number,Temp(°F),Hum (%RH),Time", File.ReadAllLines(csv)[0]);
            // Save follows the table's newest-first order.
            Assert.StartsWith("2,29.3,51.3,", File.ReadAllLines(csv)[1]);
        }

        [Fact]
        public void DownloadListsEverySampleWithItsTime()
        {
            MainForm f = Ui.Start(Ui.LoggerFile("LAB7", Ui.Setup60s, Samples(20)));
            Ui.Settings["temp_sort"] = 1;
            Download(f, 20);
            Assert.Equal(20, Ui.Table(f, 1).Rows.Count);
            // Sample i = 15: 20 + 7.5 = 27.5 °C, 40 + 15 = 55.0 %RH, number 16, timed 15 intervals
            // of 60 s after the setup block's 08:00:00 start.
            Assert.Equal(new object[] { "16", "27.5", "55.0", "12/01/2026 08:15:00" }, Ui.Table(f, 1).Rows[15].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Equal("Temp(°C)", Ui.Table(f, 1).Columns["Column3"].HeaderText);
            Assert.Equal("Download  will stop  recording the data in device,continue?", Ui.Messages[0]);
        }

        [Fact]
        public void DownloadWithoutSamplesSaysSo()
        {
            MainForm f = Ui.Start(Ui.LoggerFile("LAB7", Ui.Setup60s));
            Download(f, 0);
            Assert.Contains("Not Download data!", Ui.Messages);
            Assert.Equal(0, Ui.Table(f, 1).Rows.Count);
        }

        [Fact]
        public void SetupWritesTheLoggerAndTheNextRunUsesIt()
        {
            // Registered before the click, because the click blocks in the dialog's modal loop,
            // where Ui's timer runs the handler.
            MainForm f = Ui.Start(Ui.LoggerFile("LAB7", Ui.Setup60s, Samples(5)));
            Ui.OnDialog<downLoadSetting>(d =>
            {
                Ui.Get<ComboBox>(d, "comboBox_sampleRate").SelectedItem = "10s";
                // Unit index 1 is Celsius; setup stores it as temp_sort 1, checked below.
                Ui.Get<ComboBox>(d, "comboBox_tempUnit").SelectedIndex = 1;
                Ui.Get<TextBox>(d, "tab3TextName").Text = "LAB9";
                Ui.Get<RadioButton>(d, "radioButton_manual").Checked = true;
                Ui.Click(d, "button_setup");
            });
            Ui.Click(f, "toolStripButton_downloadSetting");
            Assert.Equal(new[] { "Setting a new record will clear the data in device, continue?",
                "To start logging,you must press the button once in housing of datalogger." }, Ui.Messages);
            string state = File.ReadAllText(Ui.Logger);
            Assert.Contains("name LAB9\n", state);
            Assert.Contains("setup 803E00000A0000001401", state); // interval 10 s, LED 20 s, manual start
            Assert.DoesNotContain("sample", state);
            Assert.Equal(1, Ui.Settings["temp_sort"]);

            File.AppendAllText(Ui.Logger, string.Join("\n", Samples(2)) + "\n");
            string logger = Ui.Logger;
            // Start copies this state into a fresh DT171_LOGGER file, so the new form sees what
            // setup wrote.
            f = Ui.Start(File.ReadAllText(logger));
            Assert.Equal("Connect Success:LAB9", Status(f));
            Ui.Settings["temp_sort"] = 1;
            Download(f, 2);
            DateTime first = DateTime.ParseExact((string)Ui.Table(f, 1).Rows[0].Cells[3].Value, "MM/dd/yyyy HH:mm:ss", null);
            DateTime second = DateTime.ParseExact((string)Ui.Table(f, 1).Rows[1].Cells[3].Value, "MM/dd/yyyy HH:mm:ss", null);
            Assert.Equal(TimeSpan.FromSeconds(10), second - first);
            // The first time falls within the last minute, so setup took its start time from the
            // clock.
            Assert.InRange(DateTime.Now - first, TimeSpan.Zero, TimeSpan.FromMinutes(1));
        }

        [Fact]
        public void SetupDialogRules()
        {
            MainForm f = Ui.Start();
            string record = null, lowInCelsius = null;
            Ui.OnDialog<downLoadSetting>(d =>
            {
                Ui.Get<ComboBox>(d, "comboBox_sampleRate").SelectedItem = "10s";
                // Lets the record time text update: 16000 records × 10 s = 160000 s = 1 day, 20 h,
                // 26 min, 40 s.
                Ui.Pump(1500);
                record = Ui.Get<TextBox>(d, "textBox_recordTime").Text;
                Ui.Get<ComboBox>(d, "comboBox_tempUnit").SelectedIndex = 1;
                lowInCelsius = Ui.Get<NumericUpDown>(d, "numericUpDown_temp_low").Value.ToString();
                Ui.Click(d, "button_default");
                Assert.Equal("6s", Ui.Get<ComboBox>(d, "comboBox_sampleRate").SelectedItem);
                Assert.Equal(0, Ui.Get<ComboBox>(d, "comboBox_tempUnit").SelectedIndex);
                Ui.Click(d, "button_setup");
                // The real-time tab's setup saves its two settings even with no device attached.
                Ui.Get<TabControl>(d, "tabControl1").SelectedIndex = 1;
                Ui.Get<NumericUpDown>(d, "numericUpDown_realTimeSamplerate").Value = 7;
                Ui.Get<NumericUpDown>(d, "numericUpDown_realTimeMax").Value = 99;
                Ui.Click(d, "button_setup");
            });
            Ui.Click(f, "dataLoggerSetupToolStripMenuItem");
            Assert.Equal("1Day, 20Hour, 26Min, 40Sec.", record);
            Assert.Equal("0", lowInCelsius);
            Assert.Contains("No Device Connected!", Ui.Messages);
            Assert.Equal(7, Ui.Settings["realtime_Samplerate"]);
            Assert.Equal(99, Ui.Settings["realtime_Max"]);
        }

        [Fact]
        public void DeviceChangeMessageFindsTheLoggerAgain()
        {
            MainForm f = Ui.Start();
            Assert.Null(f.hiddev);
            File.WriteAllText(Ui.Logger, Ui.LoggerFile("LAB5", Ui.Setup60s));
            // WM_DEVICECHANGE with DBT_DEVNODES_CHANGED; DefWndProc is protected, so reflection
            // calls it.
            Message m = Message.Create(f.Handle, 0x0219, new IntPtr(0x0007), IntPtr.Zero);
            object[] args = { m };
            typeof(MainForm).GetMethod("DefWndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, args);
            // This status has a full-width colon, unlike the one shown at startup.
            Assert.Equal("Connect Success：LAB5", Status(f));
        }

        [Fact]
        public void ExitAfterUnsavedDownloadAsksToSave()
        {
            MainForm f = Ui.Start(Ui.LoggerFile("LAB7", Ui.Setup60s, Samples(20)));
            Download(f, 20);
            Ui.Messages.Clear();
            string zimtr = Path.GetTempFileName() + ".ZIMTR";
            // Type index 0 is ZIMTR; Yes to the save prompt opens the save dialog that Ui's timer
            // fills.
            Ui.FilePath = zimtr; Ui.FileType = 0;
            // Start's FormClosing handler cancels the close, yet the save prompt is still asked.
            f.Close();
            Assert.Equal(new[] { "Do you want to save the record data" }, Ui.Messages);
            Assert.True(new FileInfo(zimtr).Length > 0);
        }
    }
}
