/*
 * Dialog, owned by MainForm, that walks the user through reaching a logger over a Bluetooth serial
 * adapter. Opening a port creates MainForm.sport with MainForm's receive handler and starts
 * MainForm's Bluetooth thread. MainForm then reports back through BlueList, EstablishToBluetooth
 * and notBluetoothPort, which may be called from a non-UI thread, so they marshal their control
 * updates through uiInvoke. Connect and Disconnect pass the chosen list index or the teardown back
 * to MainForm, and every button handler casts Owner to MainForm, so the form must be shown with a
 * MainForm owner.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;

namespace DT_171H
{
    /// <summary>
    /// 蓝牙连接：选择蓝牙适配器的串口，搜索并连接数据记录仪
    /// </summary>
    public partial class Form_COMConnect : Form
    {
        /// <summary>
        /// Backing field for IsConnected; notBluetoothPort clears it directly without updating the
        /// status label.
        /// </summary>
        private bool isConnected = false;

        public Form_COMConnect()
        {
            InitializeComponent();
            comboBox_port.Items.AddRange(SerialPort.GetPortNames());
            if (comboBox_port.Items.Count > 0)
            {
                comboBox_port.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 搜索到的记录仪地址，null 表示没有找到
        /// </summary>
        public List<String> BlueList
        {
            set
            {
                // Runs through uiInvoke so the list may be assigned from any thread.
                uiInvoke(delegate
                {
                    listBox_blue.Items.Clear();
                    // Null and an empty list both mean no logger, and the form drops back to port
                    // selection so another port can be tried.
                    if (value == null || value.Count == 0)
                    {
                        label_status.Text = "No logger found";
                        notBluetoothPort();
                        return;
                    }
                    listBox_blue.Items.AddRange(value.ToArray());
                    // Preselects the first address, so Connect works without a click;
                    // button_connect_Click sends the selected index.
                    listBox_blue.SelectedIndex = 0;
                    button_connect.Enabled = true;
                    label_status.Text = value.Count + " logger(s) found";
                });
            }
        }

        public bool IsConnected
        {
            get { return isConnected; }
            set
            {
                isConnected = value;
                uiInvoke(delegate
                {
                    label_status.Text = value ? "Connected" : "Not connected";
                    // After a disconnect, Connect is re-enabled only if there are still addresses
                    // to pick.
                    button_connect.Enabled = !value && listBox_blue.Items.Count > 0;
                    button_disconnect.Enabled = value;
                });
            }
        }

        /// <summary>
        /// 连接已建立
        /// </summary>
        public void EstablishToBluetooth()
        {
            IsConnected = true;
        }

        /// <summary>
        /// 不是蓝牙串口：回到选择串口
        /// </summary>
        public void notBluetoothPort()
        {
            isConnected = false;
            uiInvoke(delegate
            {
                comboBox_port.Enabled = true;
                button_open.Enabled = true;
                button_connect.Enabled = false;
                button_disconnect.Enabled = false;
            });
        }

        /// <summary>
        /// Off the UI thread, BeginInvoke queues the update without blocking the caller; on the UI
        /// thread the delegate runs at once.
        /// </summary>
        private void uiInvoke(MethodInvoker method)
        {
            if (InvokeRequired)
            {
                BeginInvoke(method);
            }
            else
            {
                method();
            }
        }

        private void button_open_Click(object sender, EventArgs e)
        {
            MainForm fmain = this.Owner as MainForm;
            try
            {
                // Fixed 115200 baud, 8 data bits, no parity, one stop bit; a bad or busy port
                // throws, and the early return leaves the controls unchanged.
                fmain.sport = new SerialPort(comboBox_port.Text, 115200, Parity.None, 8, StopBits.One);
                // The handler is attached before Open so that bytes arriving right after opening
                // are delivered.
                fmain.sport.DataReceived += new SerialDataReceivedEventHandler(fmain.sport_DataReceived);
                fmain.sport.Open();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
                return;
            }
            // The port choice stays locked until notBluetoothPort re-enables it.
            comboBox_port.Enabled = false;
            button_open.Enabled = false;
            listBox_blue.Items.Clear();
            label_status.Text = "Searching...";
            fmain.enableBluetoothThread();
        }

        private void button_connect_Click(object sender, EventArgs e)
        {
            if (listBox_blue.SelectedIndex < 0)
            {
                return;
            }
            MainForm fmain = this.Owner as MainForm;
            label_status.Text = "Connecting...";
            button_connect.Enabled = false;
            // Passes the list position, not the address text, so MainForm has to hold its found
            // devices in the order it gave them to BlueList.
            fmain.establishBluetooth(listBox_blue.SelectedIndex);
        }

        private void button_disconnect_Click(object sender, EventArgs e)
        {
            MainForm fmain = this.Owner as MainForm;
            // Ends the link first, then disables the adapter thread; the form then goes back to
            // port selection with an empty list.
            fmain.disEstablishBluetooth();
            fmain.disableBluetooth();
            IsConnected = false;
            listBox_blue.Items.Clear();
            notBluetoothPort();
        }
    }
}
