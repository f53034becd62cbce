using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DT_171H;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DT_171H.Tests
{
    /// <summary>Drives the program's forms as a user would: clicks, and answers the modal dialogs it opens.</summary>
    static class Ui
    {
        public static readonly List<string> Messages = new List<string>();
        public static string Answer = "Yes";
        public static string FilePath;
        public static int FileType;
        static System.Windows.Forms.Timer timer;

        // Mono's window code can throw while a later test's window is shown (a dialog of an earlier test is disposed);
        // unhandled, Mono then exits the application, closing every test's window, and those with unsaved data ask to save.
        static Ui() { Application.ThreadException += (s, e) => Console.Error.WriteLine(e.Exception); }

        /// <summary>
        /// This walks up the base types because GetField does not return private fields declared on
        /// a base class.
        /// </summary>
        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            // A renamed field fails here by name, not with a null further on.
            throw new MissingFieldException(name);
        }

        public static RealTimeForm Real(MainForm f) { return Get<RealTimeForm>(f, "realForm"); }

        public static DataGridView Table(MainForm f, int tab) { return Get<DataGridView>(Real(f), tab == 0 ? "dataGridView1" : "dataGridView2"); }

        public static void Click(object form, string item)
        {
            object c = Get<object>(form, item);
            if (c is ToolStripItem) ((ToolStripItem)c).PerformClick(); else ((Button)c).PerformClick();
        }

        /// <summary>Runs <paramref name="act"/> once on the first shown form of type T, from inside its modal loop.
        /// A dialog still open 10 s after that is closed, with the message "T left open", so that the test fails, not hangs.</summary>
        public static void OnDialog<T>(Action<T> act) where T : Form
        {
            T shown = null;
            DateTime deadline = DateTime.MaxValue;
            // The timer is never stopped, so each call adds one more polling timer for the test
            // run.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // The deadline stays at MaxValue until a form is found, so nothing is closed
                // before act has run.
                if (shown != null && shown.Visible && DateTime.Now > deadline)
                {
                    Messages.Add(typeof(T).Name + " left open");
                    shown.Close();
                }
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (shown != null || form == null) return;
                shown = form;
                act(form);
                // The 10 s are counted from when act returns, not from when the dialog appeared.
                deadline = DateTime.Now.AddSeconds(10);
            };
            t.Start();
        }

        /// <summary>A new MainForm, shown, with a logger state file (null: no logger attached).</summary>
        public static MainForm Start(string loggerState = null, string startFile = "")
        {
            Reset();
            // Each test gets its own state file, so no test reads another's logger.
            string path = Path.Combine(Path.GetTempPath(), "dt171-test-" + Guid.NewGuid().ToString("N") + ".txt");
            // With no state given, the variable points at a file that does not exist.
            if (loggerState != null) File.WriteAllText(path, loggerState);
            Environment.SetEnvironmentVariable("DT171_LOGGER", path);
            MainForm.StartPath = startFile;
            MainForm form = new MainForm();
            form.FormClosing += (s, e) => e.Cancel = true; // the status thread outlives the test: keep the window
            form.Show();
            // This lets the form finish loading before the test clicks anything.
            Pump(300);
            return form;
        }

        public static void Reset()
        {
            Messages.Clear();
            Answer = "Yes";
            FilePath = null;
            // The stored settings go back to their defaults, so choices saved by one test don't
            // reach the next.
            Settings.Reset();
            // Only one answering timer runs, or every dialog would be answered twice.
            if (timer != null) timer.Dispose();
            timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) => AnswerDialogs();
            timer.Start();
        }

        public static ApplicationSettingsBase Settings
        {
            get { return (ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("DT_171H.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        public static string Logger { get { return Environment.GetEnvironmentVariable("DT171_LOGGER"); } }

        public static void Pump(int ms, Func<bool> until = null)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            // until is checked before each pass, and the loop stops after ms even if until never
            // turns true.
            while (DateTime.Now < end && (until == null || !until()))
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        static void AnswerDialogs()
        {
            // This works on a copy, because clicking a button closes forms and changes OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible) continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add(Get<string>(f, "msgbox_text"));
                    Button[] buttons = f.Controls.OfType<Button>().ToArray();
                    (buttons.FirstOrDefault(b => b.Text.Replace("&", "") == Answer) ?? buttons[0]).PerformClick();
                }
                else if (f.GetType().Name == "DialogForm" && FilePath != null)
                {
                    object dialog = Get<object>(f, "owner");
                    Get<ComboBox>(dialog, "fileTypeComboBox").SelectedIndex = FileType;
                    Get<ComboBox>(dialog, "fileNameComboBox").Text = FilePath;
                    // It is cleared before the click, so the same path fills only one file dialog.
                    FilePath = null;
                    Get<Button>(dialog, "openSaveButton").PerformClick();
                }
            }
        }

        /// <summary>A logger state file: model, name, setup block (hex) and samples.</summary>
        public static string LoggerFile(string name, string setupHex, params string[] lines)
        {
            return "model 171C\nname " + name + "\nsetup " + setupHex + "\n" + string.Join("\n", lines) + "\n";
        }

        /// <summary>Setup block: 16000 records, interval 60 s, start 2026-12-01 08:00:00.</summary>
        public const string Setup60s = "803E00003C0000001400000000A00FD007701700EA070C0108000000";
    }
}
