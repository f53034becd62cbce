/*
 * Progress dialog for downloading or opening data; the owner sets processValue and subscribes to
 * Cancel_Process_Event.
 */
using System;
using System.Windows.Forms;

namespace DT_171H
{
    /// <summary>
    /// 下载/打开进度
    /// </summary>
    public partial class downProcessForm : Form
    {
        public event EventHandler Cancel_Process_Event;

        public downProcessForm()
        {
            InitializeComponent();
        }

        public int processValue
        {
            set
            {
                // Clamped into the bar's range, e.g. 150 on a 0–100 bar shows 100, so out-of-range
                // values never throw.
                progressBar1.Value = Math.Max(progressBar1.Minimum, Math.Min(value, progressBar1.Maximum));
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // The event is raised before the form closes, and the form closes even with no
            // subscribers.
            if (Cancel_Process_Event != null)
            {
                Cancel_Process_Event(this, EventArgs.Empty);
            }
            this.Close();
        }
    }
}
