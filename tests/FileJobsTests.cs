/*
 * Covers the file jobs on MainForm and its Real-time view: startup with no logger, opening a ZIMTR
 * named at start or chosen in the Open dialog, saving CSV and ZIMTR, clearing real-time data, and
 * About. Zimtr writes test files by serializing a ClassSerialize with BinaryFormatter, a unit-mark
 * row first and then Rows data rows; the header shows °C for the mark "ssd" and °F for "hsd". Ui's
 * timer fills each file dialog from FilePath and FileType.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DT_171H.Chart;
using Xunit;

namespace DT_171H.Tests
{
    /// <summary>Start, Open, Save, Clear and About, through MainForm and RealTimeForm.</summary>
    public class FileJobsTests
    {
        /// <summary>
        /// Sums points over every curve of the named chart; userControl_Chart1 takes real-time
        /// readings, userControl_Chart2 the opened data.
        /// </summary>
        static int Points(MainForm f, string chart) { return Ui.Get<UserControl_Chart>(Ui.Real(f), chart).zedGraphControl_chart.GraphPane.CurveList.Sum(c => c.Points.Count); }

        const int Rows = 30; // the progress dialog closes on the last row: enough rows that it is open by then

        static string Zimtr(string unitMark)
        {
            // The path depends only on unitMark, so a later call with the same mark overwrites the
            // file.
            string path = Path.Combine(Path.GetTempPath(), "open-" + unitMark + ".ZIMTR");
            var data = new System.Collections.Generic.List<string[]> { new[] { unitMark } };
            // Row i: number i + 1, temperature 20.5 + i, humidity 40 + i, time 08:i:00; row 1
            // therefore holds 21.5 and 41.0.
            for (int i = 0; i < Rows; i++) data.Add(new[] { (i + 1) + "", (20.5 + i).ToString("f1"), (40 + i).ToString("f1"), "12/01/2026 08:" + i.ToString("00") + ":00" });
            // DataNum counts the mark row too, so it is Rows + 1.
            DT_171H.data.ClassSerialize content = new DT_171H.data.ClassSerialize { DataContent = data, DataNum = data.Count };
            using (FileStream fs = File.Create(path)) new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(fs, content);
            return path;
        }

        [Fact]
        public void StartWithoutLoggerShowsNotConnected()
        {
            MainForm f = Ui.Start();
            // Waits up to 2 s for the status thread to report that no logger is found.
            Ui.Pump(2000, () => Ui.Get<ToolStripLabel>(f, "toolStripLabel_status").Text == "Not Connected");
            Assert.StartsWith("TempRH Datalogger", f.Text);
            Assert.Equal("Not Connected", Ui.Get<ToolStripLabel>(f, "toolStripLabel_status").Text);
            Assert.True(Ui.Real(f).Visible);
        }

        [Fact]
        public void StartWithFileArgumentOpensIt()
        {
            MainForm f = Ui.Start(startFile: Zimtr("ssd"));
            Ui.Pump(2000, () => Ui.Table(f, 1).Rows.Count == Rows);
            Assert.Equal(Rows, Ui.Table(f, 1).Rows.Count);
            // Two points per row on the opened-data chart.
            Assert.Equal(2 * Rows, Points(f, "userControl_Chart2"));
            Assert.Equal("Temp(°C)", Ui.Table(f, 1).Columns["Column3"].HeaderText);

            string other = Path.GetTempFileName(); // another program's serialized data
            using (FileStream fs = File.Create(other)) new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(fs, new System.Collections.Hashtable());
            Ui.Start(startFile: other);
            Assert.Equal(new[] { "System.Collections.Hashtable is not in a meter file" }, Ui.Messages); // refused before it is built
        }

        [Fact]
        public void OpenReadsZimtrAndRefusesOtherFiles()
        {
            MainForm f = Ui.Start();
            Ui.FilePath = Zimtr("hsd");
            Ui.Click(f, "toolStripButton_open");
            Ui.Pump(2000, () => Ui.Table(f, 1).Rows.Count == Rows);
            // Row 1 holds 21.5 as stored: the "hsd" mark changes the header, not the values.
            Assert.Equal("21.5", Ui.Table(f, 1).Rows[1].Cells[1].Value);
            Assert.Equal("Temp(°F)", Ui.Table(f, 1).Columns["Column3"].HeaderText);

            string notZimtr = Path.GetTempFileName();
            File.WriteAllText(notZimtr, "Number,Temp\r\n1,2\r\n");
            Ui.FilePath = notZimtr;
            // Plain CSV text is not a serialized ClassSerialize, so Open reports a format error.
            Ui.Click(f, "openOToolStripMenuItem");
            Assert.Contains("Files format error!", Ui.Messages);
        }

        [Fact]
        public void SaveWritesCsvAndZimtrThatOpenReadsBack()
        {
            MainForm f = Ui.Start();
            Ui.FilePath = Zimtr("ssd");
            Ui.Click(f, "toolStripButton_open");
            Ui.Pump(2000, () => Ui.Table(f, 1).Rows.Count == Rows);
            string csv = Path.GetTempFileName() + ".CSV", zimtr = Path.GetTempFileName() + ".ZIMTR";
            Ui.FilePath = csv; Ui.FileType = 1;
            Ui.Click(f, "toolStripButton_save");
            string[] lines = File.ReadAllLines(csv);
            Assert.Equal(Rows + 1, lines.Length);
            // lines[2] is row 2, so the saved CSV keeps the opened file's row order.
            Assert.Equal(new[] { "Number,Temp(°C),Hum(%RH),Time", "2,21.5,41.0,12/01/2026 08:01:00" }, new[] { lines[0], lines[2] });

            Ui.FilePath = zimtr; Ui.FileType = 0;
            Ui.Click(f, "toolStripButton_save");
            // Emptied so that the rows seen after reopening can only come from the saved ZIMTR.
            Ui.Table(f, 1).Rows.Clear();
            // Set again because Ui's timer clears FilePath after filling a dialog.
            Ui.FilePath = zimtr;
            Ui.Click(f, "toolStripButton_open");
            Ui.Pump(2000, () => Ui.Table(f, 1).Rows.Count == Rows);
            Assert.Equal("20.5", Ui.Table(f, 1).Rows[0].Cells[1].Value);

            Ui.Table(f, 1).Rows.Clear();
            Ui.Click(f, "toolStripButton_save");
            Assert.Contains("Data is not saved!", Ui.Messages);
        }

        [Fact]
        public void ClearEmptiesRealTimeTableAndChartAfterYes()
        {
            MainForm f = Ui.Start(startFile: Zimtr("ssd"));
            // Sort index 0 here; the list checked at the end starts with the mark "hsd", not the
            // opened file's "ssd".
            Ui.Real(f).ItemSortIndex = 0;
            Reading(f);
            Ui.Answer = "No";
            Ui.Click(Ui.Real(f), "clearToolStripMenuItem");
            Assert.Equal(1, Ui.Table(f, 0).Rows.Count);
            Ui.Answer = "Yes";
            Ui.Click(Ui.Real(f), "clearToolStripMenuItem");
            Assert.Equal(0, Ui.Table(f, 0).Rows.Count);
            Assert.Equal(0, Points(f, "userControl_Chart1"));
            Reading(f); // recording goes on: the chart starts again, and the data to save holds only what follows the clear
            Assert.Equal(2, Points(f, "userControl_Chart1"));
            // After Clear the list starts over: the mark row, then reading number 1.
            Assert.Equal(new[] { "hsd", "1" }, Ui.Real(f).dataList_realtime.Select(r => r[0]));
        }

        /// <summary>One real-time reading (25.00 °C, 50.00 %RH) handed to the Real-time view, as the device threads do.</summary>
        static void Reading(MainForm f)
        {
            int rows = Ui.Table(f, 0).Rows.Count;
            // A real-data reply: command 0x06 echoed at offset 4, then 0x09C4 = 2500 and 0x1388 =
            // 5000 hundredths, each low byte first.
            Ui.Real(f).getbyteHex = new byte[] { 0x3F, 7, 0, 0, 6, 0xC4, 0x09, 0x88, 0x13 };
            // Returns once the Real-time view has added a row.
            Ui.Pump(2000, () => Ui.Table(f, 0).Rows.Count > rows);
        }

        [Fact]
        public void AboutShowsTheProgramName()
        {
            MainForm f = Ui.Start();
            FormAbout about = null;
            // A Forms timer ticks inside the About dialog's modal loop, so it is started before
            // the click that blocks in that loop.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) => { about = Application.OpenForms.OfType<FormAbout>().FirstOrDefault(); if (about != null) { t.Stop(); about.Close(); } };
            t.Start();
            Ui.Click(f, "aboutAToolStripMenuItem");
            Assert.Contains(about.Controls.OfType<Label>(), l => l.Text == "TempRH Datalogger");
        }
    }
}
