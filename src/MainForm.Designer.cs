using DT_171H;
using DT_171H.DeviceLibs;
using DT_171H.Protocal;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
namespace DT_171H
{
    public class MainForm : Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        public static bool isConnected = false;
        public string deviceType = "171C";
        int realTimes = 0;
        int realMaxValue = 0;
        int PacketNumber = 0;
        public string deviceName = "";
        object lockRect = new Object();
        DateTime start_time = DateTime.Now;
        double interval = 0;
        int number = 0, num = 0;
        bool isDownloadEnd = false;
        object lock_start_time = new object();
        public static String StartPath = "";
        bool isDownMode = false;
        bool bluetoothIsWhile = false;
        List<Thread> myBluetoothThread = new List<Thread>();
        int processFlag = 2;
        int timeoutSec = 0;
        List<byte[]> blueAddrList = new List<byte[]>();
        int selectBlueIndex = -1;
        int sendBluetoothRealTimeByteFlag = -1;
        int sendBluetoothSelectInfoAndDownloadByteFlag = -1;
        int sendBluetoothSettingByteFlag = -1;
        List<byte> reListBluetoothBytes = new List<byte>();
        List<byte> reListBluetoothBytes_1 = new List<byte>();
        Object lockBluedata = new Object();
        bool isLastPacket = false;
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataLoggerSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bluetoothToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.realDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpHToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip_top = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_open = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Connect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_download = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_downloadSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_programingpN = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_help = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_con_ico = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripLabel_status = new System.Windows.Forms.ToolStripLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.toolStrip_top.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Gray;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileFToolStripMenuItem,
            this.editEToolStripMenuItem,
            this.viewVToolStripMenuItem,
            this.helpHToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(964, 25);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileFToolStripMenuItem
            // 
            this.fileFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openOToolStripMenuItem,
            this.dataLoggerSetupToolStripMenuItem,
            this.bluetoothToolStripMenuItem});
            this.fileFToolStripMenuItem.Name = "fileFToolStripMenuItem";
            this.fileFToolStripMenuItem.Size = new System.Drawing.Size(53, 21);
            this.fileFToolStripMenuItem.Text = "File(&F)";
            // 
            // openOToolStripMenuItem
            // 
            this.openOToolStripMenuItem.Name = "openOToolStripMenuItem";
            this.openOToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.openOToolStripMenuItem.Text = "Open(&O)";
            this.openOToolStripMenuItem.Click += new System.EventHandler(this.openOToolStripMenuItem_Click);
            // 
            // dataLoggerSetupToolStripMenuItem
            // 
            this.dataLoggerSetupToolStripMenuItem.Name = "dataLoggerSetupToolStripMenuItem";
            this.dataLoggerSetupToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.dataLoggerSetupToolStripMenuItem.Text = "DataLogger Setup(&S)";
            this.dataLoggerSetupToolStripMenuItem.Click += new System.EventHandler(this.dataLoggerSetupToolStripMenuItem_Click);
            // 
            // bluetoothToolStripMenuItem
            // 
            this.bluetoothToolStripMenuItem.Name = "bluetoothToolStripMenuItem";
            this.bluetoothToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.bluetoothToolStripMenuItem.Text = "Bluetooth(&B)";
            this.bluetoothToolStripMenuItem.Click += new System.EventHandler(this.bluetoothToolStripMenuItem_Click);
            // 
            // editEToolStripMenuItem
            // 
            this.editEToolStripMenuItem.Name = "editEToolStripMenuItem";
            this.editEToolStripMenuItem.Size = new System.Drawing.Size(57, 21);
            this.editEToolStripMenuItem.Text = "Edit(&E)";
            this.editEToolStripMenuItem.Visible = false;
            // 
            // viewVToolStripMenuItem
            // 
            this.viewVToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.realDataToolStripMenuItem});
            this.viewVToolStripMenuItem.Name = "viewVToolStripMenuItem";
            this.viewVToolStripMenuItem.Size = new System.Drawing.Size(63, 21);
            this.viewVToolStripMenuItem.Text = "View(&V)";
            this.viewVToolStripMenuItem.Visible = false;
            // 
            // realDataToolStripMenuItem
            // 
            this.realDataToolStripMenuItem.Name = "realDataToolStripMenuItem";
            this.realDataToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.realDataToolStripMenuItem.Text = "Real Data";
            this.realDataToolStripMenuItem.Click += new System.EventHandler(this.realDataToolStripMenuItem_Click);
            // 
            // helpHToolStripMenuItem
            // 
            this.helpHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpHToolStripMenuItem1,
            this.aboutAToolStripMenuItem});
            this.helpHToolStripMenuItem.Name = "helpHToolStripMenuItem";
            this.helpHToolStripMenuItem.Size = new System.Drawing.Size(64, 21);
            this.helpHToolStripMenuItem.Text = "Help(&H)";
            // 
            // helpHToolStripMenuItem1
            // 
            this.helpHToolStripMenuItem1.Name = "helpHToolStripMenuItem1";
            this.helpHToolStripMenuItem1.Size = new System.Drawing.Size(127, 22);
            this.helpHToolStripMenuItem1.Text = "Help(&H)";
            this.helpHToolStripMenuItem1.Click += new System.EventHandler(this.helpHToolStripMenuItem1_Click);
            // 
            // aboutAToolStripMenuItem
            // 
            this.aboutAToolStripMenuItem.Name = "aboutAToolStripMenuItem";
            this.aboutAToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.aboutAToolStripMenuItem.Text = "About(&A)";
            this.aboutAToolStripMenuItem.Click += new System.EventHandler(this.aboutAToolStripMenuItem_Click);
            // 
            // toolStrip_top
            // 
            this.toolStrip_top.BackColor = System.Drawing.Color.DimGray;
            this.toolStrip_top.ImageScalingSize = new System.Drawing.Size(38, 38);
            this.toolStrip_top.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_open,
            this.toolStripSeparator7,
            this.toolStripButton_save,
            this.toolStripSeparator1,
            this.toolStripButton_Connect,
            this.toolStripSeparator6,
            this.toolStripButton_download,
            this.toolStripSeparator4,
            this.toolStripButton_downloadSetting,
            this.toolStripSeparator5,
            this.toolStripButton_programingpN,
            this.toolStripButton_help});
            this.toolStrip_top.Location = new System.Drawing.Point(0, 25);
            this.toolStrip_top.Name = "toolStrip_top";
            this.toolStrip_top.Size = new System.Drawing.Size(964, 35);
            this.toolStrip_top.TabIndex = 2;
            this.toolStrip_top.Text = "toolStrip1";
            this.toolStrip_top.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip_top_ItemClicked);
            // 
            // toolStripButton_open
            // 
            this.toolStripButton_open.AutoSize = false;
            this.toolStripButton_open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_open.Image = global::DT_171H.Properties.Resources.Kombine_toolbar_024;
            this.toolStripButton_open.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_open.Name = "toolStripButton_open";
            this.toolStripButton_open.Size = new System.Drawing.Size(38, 32);
            this.toolStripButton_open.Text = "Open";
            this.toolStripButton_open.Click += new System.EventHandler(this.toolStripButton_save_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripButton_save
            // 
            this.toolStripButton_save.AutoSize = false;
            this.toolStripButton_save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_save.Image = global::DT_171H.Properties.Resources.Kombine_toolbar_041;
            this.toolStripButton_save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_save.Name = "toolStripButton_save";
            this.toolStripButton_save.Size = new System.Drawing.Size(38, 32);
            this.toolStripButton_save.Text = "Save";
            this.toolStripButton_save.Click += new System.EventHandler(this.toolStripButton_save_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripButton_Connect
            // 
            this.toolStripButton_Connect.AutoSize = false;
            this.toolStripButton_Connect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Connect.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButton_Connect.Image = global::DT_171H.Properties.Resources.Kombine_toolbar_027;
            this.toolStripButton_Connect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Connect.Name = "toolStripButton_Connect";
            this.toolStripButton_Connect.Size = new System.Drawing.Size(38, 32);
            this.toolStripButton_Connect.Text = "Real-time";
            this.toolStripButton_Connect.Click += new System.EventHandler(this.toolStripButton_Connect_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripButton_download
            // 
            this.toolStripButton_download.AutoSize = false;
            this.toolStripButton_download.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_download.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButton_download.Image = global::DT_171H.Properties.Resources.Kombine_toolbar_020;
            this.toolStripButton_download.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_download.Name = "toolStripButton_download";
            this.toolStripButton_download.Size = new System.Drawing.Size(38, 32);
            this.toolStripButton_download.Text = "Download";
            this.toolStripButton_download.Click += new System.EventHandler(this.toolStripButton_download_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripButton_downloadSetting
            // 
            this.toolStripButton_downloadSetting.AutoSize = false;
            this.toolStripButton_downloadSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_downloadSetting.Image = global::DT_171H.Properties.Resources.Kombine_toolbar_015;
            this.toolStripButton_downloadSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_downloadSetting.Name = "toolStripButton_downloadSetting";
            this.toolStripButton_downloadSetting.Size = new System.Drawing.Size(38, 32);
            this.toolStripButton_downloadSetting.Text = "DataLogger Setup";
            this.toolStripButton_downloadSetting.Click += new System.EventHandler(this.dataLoggerSetupToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripButton_programingpN
            // 
            this.toolStripButton_programingpN.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_programingpN.Image = global::DT_171H.Properties.Resources.wacom;
            this.toolStripButton_programingpN.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_programingpN.Name = "toolStripButton_programingpN";
            this.toolStripButton_programingpN.Size = new System.Drawing.Size(42, 42);
            this.toolStripButton_programingpN.Text = "Programming Part Number";
            this.toolStripButton_programingpN.Visible = false;
            this.toolStripButton_programingpN.Click += new System.EventHandler(this.programmingPartNumberToolStripMenuItem_Click);
            // 
            // toolStripButton_help
            // 
            this.toolStripButton_help.AutoSize = false;
            this.toolStripButton_help.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_help.Image = global::DT_171H.Properties.Resources.db_status;
            this.toolStripButton_help.ImageTransparentColor = System.Drawing.SystemColors.Desktop;
            this.toolStripButton_help.Name = "toolStripButton_help";
            this.toolStripButton_help.Size = new System.Drawing.Size(38, 32);
            this.toolStripButton_help.Text = "Help";
            this.toolStripButton_help.Click += new System.EventHandler(this.toolStripButton_help_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_con_ico,
            this.toolStripLabel_status,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 567);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(964, 30);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel_con_ico
            // 
            this.toolStripStatusLabel_con_ico.AutoSize = false;
            this.toolStripStatusLabel_con_ico.AutoToolTip = true;
            this.toolStripStatusLabel_con_ico.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripStatusLabel_con_ico.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripStatusLabel_con_ico.Image = global::DT_171H.Properties.Resources.usb;
            this.toolStripStatusLabel_con_ico.Name = "toolStripStatusLabel_con_ico";
            this.toolStripStatusLabel_con_ico.Size = new System.Drawing.Size(30, 25);
            this.toolStripStatusLabel_con_ico.Text = "11111111";
            this.toolStripStatusLabel_con_ico.ToolTipText = "Connect Mode:Bluetooth";
            // 
            // toolStripLabel_status
            // 
            this.toolStripLabel_status.BackColor = System.Drawing.Color.White;
            this.toolStripLabel_status.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripLabel_status.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel_status.Name = "toolStripLabel_status";
            this.toolStripLabel_status.Size = new System.Drawing.Size(105, 28);
            this.toolStripLabel_status.Text = "Disconnected";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BackgroundImage = global::DT_171H.Properties.Resources.lpt_plug;
            this.toolStripStatusLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 25);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(964, 597);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip_top);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TempRH Datalogger";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip_top.ResumeLayout(false);
            this.toolStrip_top.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileFToolStripMenuItem;
        private ToolStripMenuItem editEToolStripMenuItem;
        private ToolStripMenuItem viewVToolStripMenuItem;
        private ToolStripMenuItem helpHToolStripMenuItem;
        private ToolStrip toolStrip_top;
        private ToolStripButton toolStripButton_Connect;
        private ToolStripMenuItem realDataToolStripMenuItem;
        private ToolStripButton toolStripButton_download;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem openOToolStripMenuItem;
        private ToolStripMenuItem dataLoggerSetupToolStripMenuItem;
        private ToolStripMenuItem bluetoothToolStripMenuItem;
        private ToolStripMenuItem helpHToolStripMenuItem1;
        private ToolStripMenuItem aboutAToolStripMenuItem;
        private StatusStrip statusStrip1;
        public HidDev myhid;
        public HIDInfoSet hiddev;
        private ToolStripLabel toolStripLabel_status;
        private ToolStripButton toolStripButton_open;
        private ToolStripButton toolStripButton_save;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton_downloadSetting;
        private ToolStripButton toolStripButton_help;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel_con_ico;
        CONNECTTYPE Connect_Mode;
        ACTIVE_STATUS active_this_status;
        BLUETOOTH_CONNECT_STATUS bluetoothDeviceStatus;
        private ToolStripButton toolStripButton_programingpN;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator6;
        BLUETOOTH_REV_STATUS bluetoothRevStatus;
        public List<HIDInfoSet> devlist;
        private RealTimeForm realForm;
        downProcessForm down_process;
        Thread Thread_sendAndRev, thread_download, thread_device;
        public SerialPort sport;
        private ToolStripSeparator toolStripSeparator5;
        public ClassDevice classdev;
        private Form_COMConnect fcomConn;
        int pkgNum = 0;

        public MainForm()
        {
            InitializeComponent();
            realForm = new RealTimeForm();
            realForm.MdiParent = this;
            realForm.Show();
            Connect_Mode = CONNECTTYPE.CON_USB_HID;
        }

        #region prv

        /// <summary>
        /// 关闭USB设备句柄
        /// </summary>
        void closeUsbHidHandle(ref HIDInfoSet handle)
        {
            try
            {
                IntPtr pp = handle.MyHandle;
                NativeMethods.HidD_FreePreparsedData(ref pp);
                NativeMethods.CloseHandle(handle.MyHandle);
                handle = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 线程：USB连接状态
        /// </summary>
        void toolStatusConnectStatus()
        {
            while (true)
            {
                Color color1 = new Color();
                Color color2 = new Color();
                lock (lockRect)
                {
                    if (!HidDev.hidConnect && Connect_Mode != CONNECTTYPE.CON_BLUETOOTH)
                    {
                        color1 = Color.Red;
                        color2 = Color.DarkRed;
                    }
                    else
                    {
                        color1 = Color.Green;
                        color2 = Color.DarkGreen;
                    }
                }
                if (color1 == Color.Red || color1 == Color.DarkRed)
                {
                    toolStripLabel_status.Text = "Not Connected";
                }
                if (this.toolStrip_top.InvokeRequired)
                {
                    this.toolStrip_top.Invoke((MethodInvoker)delegate
                    {
                        toolStripLabel_status.ForeColor = color1;
                        this.toolStrip_top.Refresh();
                    });
                }
                else
                {
                    toolStripLabel_status.ForeColor = color1;
                    this.toolStrip_top.Refresh();
                }
                Thread.Sleep(300);
                if (this.toolStrip_top.InvokeRequired)
                {
                    this.toolStrip_top.Invoke((MethodInvoker)delegate
                    {
                        toolStripLabel_status.ForeColor = color2;
                        this.toolStrip_top.Refresh();
                    });
                }
                else
                {
                    toolStripLabel_status.ForeColor = color2;
                    this.toolStrip_top.Refresh();
                }
                Thread.Sleep(500);
            }
        }




        void threadSendAndRevData()
        {
            Thread.Sleep(100);
            int flag = 0;
            int maxRows = Properties.Settings.Default.realtime_Max;//最大数量
            while (true)
            {
                if (active_this_status == ACTIVE_STATUS.ACTIVE_SETTING) return;
                if (hiddev == null)
                {
                    HidDev.hidConnect = false;
                    return;
                }
                //判断数据列表行数是否超过最大数量
                if (realForm.dataGridView1.Rows.Count == maxRows)
                {
                   return;
                }
                realForm.isFileSave = false;
                byte[] testbyte = new byte[] {
                    1,
                    6
                };
                HIDDeviceManager.send(hiddev.MyHandle, testbyte);
                byte[] rbyte = new byte[64];
                HIDDeviceManager.Read(hiddev.MyHandle, ref rbyte);
                if (rbyte.Length > 60)
                {
                    if (rbyte[0] == 0 && rbyte[1] == 0 && rbyte[3] == 0 && rbyte[4] == 0)
                    {
                        HidDev.hidConnect = false;
                        this.toolStripLabel_status.Text = "Not Connected";
                        return;
                    }
                }
                if (realForm.InvokeRequired)
                {
                    realForm.BeginInvoke((MethodInvoker)delegate
                            {
                                realForm.getbyteHex = rbyte;
                            });
                }
                else
                {
                    realForm.getHexString = AppString.showHex(rbyte) + "             " + NativeMethods.GetLastError();
                    realForm.getbyteHex = rbyte;
                }
               Thread.Sleep(realTimes * 1000);
            }
        }


        /// <summary>
        /// 停止数据下载
        /// </summary>
        void down_process_Cancel_Process_Event(object sender, EventArgs e)
        {
            try
            {
                if (thread_download != null)
                    thread_download.Abort();
                thread_download = null;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        void getData()
        {
            if (hiddev == null)
            {
                closedown_process();
                return;
            }
            realForm.isfirstDownload = true;
            realForm.isFileSave = false;
            byte[] rbyte;
            for (int i = 0; i < pkgNum; i++)
            {
                PacketNumber = i + 1;
                isDownloadEnd = false;
                rbyte = dt171protocal.getReadPkgCommand(i + 1);
                HIDDeviceManager.send(hiddev.MyHandle, rbyte);
                byte[] rrbyte = new byte[64];
                bool status = HIDDeviceManager.Read(hiddev.MyHandle, ref rrbyte);
                if (rrbyte[0] == 0x3f && rrbyte[1] == 0x03 && rrbyte[2] == 0x00 && rrbyte[3] == 0x00 && rrbyte[4] == 0xa1)
                {
                    return;
                }
                Thread addrThread = new Thread(addrByte);
                addrThread.IsBackground = true;
                addrThread.Start(rrbyte);
                addrThread.Join();             
            }
        }
        /// <summary>
        /// 线程，命令地址，解析数据
        /// </summary>
        /// <param name="rbyte"></param>
        void addrByte(object rbyte)
        {
            dataAnalysis((byte[])rbyte);
        }
        void dataAnalysis(byte[] rbyte)
        {
            byte[] trbyte = new byte[64];
            Array.Copy(rbyte, 4, trbyte, 0, 60);
            int dataLength = Math.Min(rbyte[1] - 1 - 3, 60);
            for (int i = 0; i < dataLength; i += 4)
            {
                float temp = dt171protocal.getLowHighBitData(trbyte[i], trbyte[i + 1]);
                float hum = dt171protocal.getLowHighBitData(trbyte[i + 2], trbyte[i + 3]);
                short tempshort = (short)temp;
                short humshort = (short)hum;
                float[] temphum;
                temphum = new float[] {
                    tempshort, humshort
                };
                sendDataTowindow(temphum);
                start_time = start_time.AddSeconds(interval);
            }
            Thread showUIthread = new Thread(showUIProcess);
            showUIthread.IsBackground = true;
            showUIthread.Start(rbyte);
            showUIthread.Join();
        }
        void showUIProcess(object robjbyte)
        {
            try
            {
                if (this.down_process.IsHandleCreated && this.down_process.InvokeRequired)
                {
                    down_process.BeginInvoke((MethodInvoker)delegate
                    {
                        down_process.processValue = num++;
                    });
                }
                else
                {
                    down_process.processValue = num++;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message); ;
            }

            if (PacketNumber == pkgNum)
            {
                closedown_process();
            }
        }
        void closedown_process()
        {
            if (down_process.IsHandleCreated)
                if (down_process.InvokeRequired)
                {
                    down_process.BeginInvoke((MethodInvoker)delegate
                    {
                        down_process.Close();
                    });
                }
                else
                {
                    down_process.Close();
                }
            realForm.UpdateGraphUI2();
        }
        void sendDataTowindow(object temphum)
        {
            float[] ttemphum = (float[])temphum;
            float hum = ttemphum[1];
            float sendData = ttemphum[0] / 100.0f;
            int temp_sort = Properties.Settings.Default.temp_sort;
            if (temp_sort == 0)
            {
                sendData = (sendData * 1.8f) + 32.0f;
            }
            if (realForm.dataGridView2.InvokeRequired)
            {

                realForm.dataGridView2.Invoke((MethodInvoker)delegate
                {
                    realForm.downData = new string[] {
                        (++number)+"",sendData.ToString("f1")+"", 
                        (hum/100.0f).ToString("f1")+"",start_time.ToString("MM/dd/yyyy HH:mm:ss")+""};
                });
            }
            else
            {
                realForm.downData = new string[] {
                        (++number)+"",sendData.ToString("f1")+"", (hum/100.0f).ToString("f1")+"",start_time.ToString("MM/dd/yyyy HH:mm:ss")+""};
            }
        }
        #endregion
        #region event Form窗体事件处理
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        void MainForm_Load(object sender, EventArgs e)
        {
            myhid = new HidDev();
			myhid.LoadHIDDev();
			hiddev = myhid.getHIDforID(0x0301, 0x2047);

            Thread threadconnect = new Thread(toolStatusConnectStatus);
            threadconnect.IsBackground = true;
            threadconnect.Start();
            if (StartPath != "")
            {
                realForm.StartRunOpenFile(StartPath);
            }
            if (hiddev == null)
            {
                return;
            }
            byte[] testbyte = new byte[] {
                    1,
                    0x30
                };
            HIDDeviceManager.send(hiddev.MyHandle, testbyte);
            byte[] rbyte = new byte[64];
            HIDDeviceManager.Read(hiddev.MyHandle, ref rbyte);
            if (rbyte.Length > 60)
            {
                if (rbyte[0] == 0 && rbyte[1] == 0 && rbyte[3] == 0 && rbyte[4] == 0)
                {
                    HidDev.hidConnect = false;
                    this.toolStripLabel_status.Text = "Not Connected";
                }
                else
                {
                    if (rbyte[6] == 0x31 && rbyte[7] == 0x37 && rbyte[8] == 0x31 && rbyte[9] == 0x43 || rbyte[6] == 0x31 && rbyte[7] == 0x37 && rbyte[8] == 0x31 && rbyte[9] == 0x46)
                    {
                        deviceName = getDeviceName();
                        realForm.deviceName = deviceName;
                        this.toolStripLabel_status.Text = "Connect Success:" + deviceName;

                        if (rbyte[9] == 0x43)
                        {
                            deviceType = "171C";
                        }
                        else
                        {
                            deviceType = "171F";
                        }
                    }
                    else if (rbyte[6] == 0x31 && rbyte[7] == 0x39 && rbyte[8] == 0x31 && rbyte[9] == 0x41)
                    {
                        deviceName = getDeviceName();
                        realForm.deviceName = deviceName;
                        this.toolStripLabel_status.Text = "Connect Success:" + deviceName;
                        deviceType = "191A";
                    }
                    else
                    {
                        HidDev.hidConnect = false;
                        this.toolStripLabel_status.Text = "Not Connected";
                    }
                }
            }
        }

        /// <summary>
        /// 点击下载按键
        /// </summary>
        void toolStripButton_download_Click(object sender, EventArgs e)
        {
            if (hiddev == null && Connect_Mode != CONNECTTYPE.CON_BLUETOOTH)
            {
                return;
            }
            if (MessageBox.Show("Download  will stop  recording the data in device,continue?", "Download data", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            if (this.toolStripButton_Connect.Checked)
            {
                toolStripButton_Connect_Click(this.toolStripButton_Connect, null);
            }
            this.toolStripButton_Connect.Checked = false;
            AbortDownloadThread();
            AbortSendAndRevThread();
            AbortDeviceThread();
            isDownMode = true;
            if (Connect_Mode == CONNECTTYPE.CON_BLUETOOTH)
            {
                realForm.isDownload = true;
                realForm.isfirstDownload = true;
                realForm.isFileSave = false;
                bluetoothIsWhile = true;
                Thread thread1 = new Thread(new ThreadStart(SendSelectInfoAndDownDataBytes));
                thread1.IsBackground = true;
                thread1.Start();
                realForm.ItemSortIndex = 1;
                realForm.dataList_download.Clear();
                realForm.resetDownload();
                realForm.dataGridView2.Rows.Clear();
                down_process = new downProcessForm();
                down_process.Owner = this;
                down_process.Cancel_Process_Event += new EventHandler(down_process_Cancel_Process_Event);
                down_process.progressBar1.Maximum = number / 30 + 1;
                number = 0; num = 0;
                down_process.ShowDialog();
            }
            else
            {
                realForm.isDownload = true;
                realForm.ItemSortIndex = 1;
                realForm.dataList_download.Clear();
                realForm.resetDownload();
                realForm.dataGridView2.Rows.Clear();
                try
                {
                    byte[] testbyte = new byte[2];
                    testbyte[0] = 0x01;
                    testbyte[1] = 0x05;
                    HIDDeviceManager.send(hiddev.MyHandle, testbyte);
                    byte[] rbyte = new byte[64];
                    HIDDeviceManager.Read(hiddev.MyHandle, ref rbyte);
                    if (rbyte[4] == 0x05)
                    {
                        Console.WriteLine("已经停止数据了");
                    }

                    testbyte = new byte[2];
                    testbyte[0] = 0x01;
                    testbyte[1] = 0x04;
                    HIDDeviceManager.send(hiddev.MyHandle, testbyte);
                    byte[] rrbyte = new byte[64];
                    HIDDeviceManager.Read(hiddev.MyHandle, ref rrbyte);

                    int number = dt171protocal.getPkgSum(rrbyte);

                    if (number < 1)
                    {
                        MessageBox.Show("Not Download data!", "TempRH");
                        return;
                    }
                    this.number = number;
                    Console.WriteLine("总数量是:{0}", number);
                    pkgNum = number / 15;
                    if (number % 15 > 0)
                    {
                        pkgNum++;
                    }
                    interval = dt171protocal.getSamplesInterval(rrbyte);
                    realForm.deviceName = getDeviceName();
                    start_time = dt171protocal.getSamplesDateTime(rrbyte);
                }
                catch
                {
                }
                down_process = new downProcessForm();
                down_process.Owner = this;
                thread_download = new Thread(getData);
                thread_download.IsBackground = true;
                thread_download.Start();
                down_process.Cancel_Process_Event += new EventHandler(down_process_Cancel_Process_Event);
                down_process.progressBar1.Maximum = number / 15 + 1;
                number = 0;
                num = 0;
                down_process.ShowDialog();
            }
        }
        #endregion


        void AbortDownloadThread()
        {
            try
            {
                if (thread_download != null)
                {
                    thread_download.Abort();
                }
                thread_download = null;
            }
            catch (Exception)
            {
            }
        }
        void AbortDeviceThread()
        {
            try
            {

                if (thread_device != null)
                    thread_device.Abort();
                thread_device = null;
            }
            catch (Exception)
            {
            }
        }
        public void AbortSendAndRevThread()
        {
            try
            {
                if (Thread_sendAndRev != null) Thread_sendAndRev.Abort();
                Thread_sendAndRev = null;
            }
            catch (Exception)
            {
            }
        }
        void toolStripButton_Connect_Click(object sender, EventArgs e)
        {
            isDownMode = false;
            if (this.toolStripButton_Connect.Checked)//正在实时传送
            {
                AbortSendAndRevThread();
                if (Connect_Mode == CONNECTTYPE.CON_USB_HID)
                {
                    this.toolStripButton_Connect.Checked = false;
                    realForm.getbyteHex = null;
                }
                else
                {
                    bluetoothIsWhile = false;
                    this.toolStripButton_Connect.Checked = false;
                }
            }
            else
            {
                try
                {
                    this.toolStripButton_Connect.Checked = true;
                    realTimes = Properties.Settings.Default.realtime_Samplerate;
                    realMaxValue = Properties.Settings.Default.realtime_Max;
                    realForm.isfirstRecord = true;
                    realForm.autoSaveName =
                        "Sample_Rate_" + realTimes + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                    try
                    {
                        string pathdir = Application.StartupPath + "\\RecordData\\";
                        if (!System.IO.Directory.Exists(pathdir))
                        {
                            System.IO.Directory.CreateDirectory(pathdir);
                        }
                        int temp_sort = Properties.Settings.Default.temp_sort;
                        if (temp_sort == 0)
                        {
                            System.IO.File.AppendAllText(pathdir + realForm.autoSaveName + ".csv", "Number,Temp(°F),Hum(%RH),Time\r\n");
                        }
                        else
                        {
                            System.IO.File.AppendAllText(pathdir + realForm.autoSaveName + ".csv", "Number,Temp(°C),Hum(%RH),Time\r\n");
                        }
                    }
                    catch 
                    {
                    }
                    realForm.clearChartAndList();
                    if (Connect_Mode == CONNECTTYPE.CON_BLUETOOTH)
                    {
                        bluetoothIsWhile = true;
                        Thread_sendAndRev = new Thread(new ThreadStart(whileSendBluetoothBytes));
                        Thread_sendAndRev.IsBackground = true;
                        Thread_sendAndRev.Start();
                        realForm.ItemSortIndex = 0;
                        return;
                    }
                    AbortDeviceThread();
                    bluetoothIsWhile = false;
                    Thread_sendAndRev = new Thread(threadSendAndRevData);
                    Thread_sendAndRev.IsBackground = true;
                    Thread_sendAndRev.Start();
                    realForm.ItemSortIndex = 0;

                    if (thread_download != null) thread_download.Abort();
                    thread_download = null;
                }
                catch (Exception)
                {
                }
            }

        }

        #region  菜单栏
        /// <summary>
        /// 实时数据
        /// </summary>
        void realDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            realForm.Visible = true;
        }
        /// <summary>
        /// 测试连接设备
        /// </summary>
        void toolStripButton_showInfo_Click(object sender, EventArgs e)
        {
            byte[] testbyte = new byte[] {
            1,
            1
		};
            HIDDeviceManager.send(devlist[0].MyHandle, testbyte);
            byte[] rbyte = new byte[64];
            HIDDeviceManager.Read(devlist[0].MyHandle, ref rbyte);
            realForm.getHexString = AppString.showHex(rbyte) + "             " + NativeMethods.GetLastError();
            realForm.getbyteHex = rbyte;
        }
        /// <summary>
        /// 数据配置
        /// </summary>
        void dataLoggerSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.toolStripButton_Connect.Checked = false;
            AbortSendAndRevThread();
            AbortDownloadThread();
            active_this_status = ACTIVE_STATUS.ACTIVE_SETTING;
            downLoadSetting setting = new downLoadSetting();
            setting.Owner = this;
            setting.connectMode = Connect_Mode;
            setting.ShowDialog();
            active_this_status = ACTIVE_STATUS.ACTIVE_NONE;
        }

        void caliToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Form_sec_key frmkey = new Form_sec_key(1);
                if (DialogResult.Yes != frmkey.ShowDialog())
                {
                    return;
                }
                if (devlist == null || devlist.Count < 1)
                {
                    MessageBox.Show("No Device Connected!");
                    return;
                }
                AbortSendAndRevThread();
                AbortDownloadThread();
                AbortDeviceThread();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }
        #endregion
        #region  帮助 ToolStripMenuItem
        void aboutAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormAbout form = new FormAbout();
            form.ShowDialog(this);
        }
        #endregion

        void programmingPartNumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AbortSendAndRevThread();
            AbortDownloadThread();
            AbortDeviceThread();
            Form_Programming prgform = new Form_Programming(devlist[0].MyHandle);
            prgform.Owner = this;
            prgform.ShowDialog();
        }
        void toolStripButton_print_Click(object sender, EventArgs e)
        {
        }
        void toolStrip_top_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        #region BLuetooth
        void uSBHIDToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        void bluetoothToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fcomConn = new Form_COMConnect();
            fcomConn.Owner = this;
            fcomConn.Show();
        }

        void toolStripButton_save_Click(object sender, EventArgs e)
        {
            this.toolStripButton_Connect.Checked = false;
            AbortSendAndRevThread();
            AbortDownloadThread();
            ToolStripButton Button = (sender as ToolStripButton);
            if (Button.Name == toolStripButton_save.Name)
            {
                realForm.OpenOrSave = 1;
            }
            else
                if (Button.Name == toolStripButton_open.Name)
                {
                    realForm.OpenOrSave = 0;
                }
        }
        /// <summary>
        /// 启动蓝牙线程
        /// </summary>
        public void enableBluetoothThread()
        {
             Thread bluetoothThread =new Thread(enableBluetoothPortProcess);
             bluetoothThread.IsBackground = true;
            bluetoothThread.Name = "enableBluetooth";
            myBluetoothThread.Add(bluetoothThread);
            bluetoothThread.Start();
        }
        /// <summary>
        /// 断开蓝牙连接
        /// </summary>
        public void disEstablishBluetooth()
        {
            try
            {
                    sport.Write(new ClassBluetooth4()._discon_bluetooth_byte, 0, (new ClassBluetooth4()._discon_bluetooth_byte).Length);
            }
            catch (Exception ee)
            {
            }
        }
        /// <summary>
        /// 停止蓝牙线程
        /// </summary>
        public void disableBluetooth()
        {
            foreach (Thread th in myBluetoothThread)
            {
                try
                {
                    if (th.ThreadState != System.Threading.ThreadState.Stopped)
                        th.Abort();
                }
                catch (Exception ee)
                {
                }
            }
            
            try
            {
                if (sport != null && sport.IsOpen)
                    sport.Close();
            }
            catch (Exception ee)
            {

            }
            myBluetoothThread.Clear();
            processFlag = 2;
            timeoutSec = 0;
        }
        public void BluetoothSendBytes(byte[] bytes_)
        {
            try
            {
                sport.Write(bytes_, 0, bytes_.Length);
            }
            catch (Exception ee)
            {
            }
        }
        /// <summary>
        /// 蓝牙循环写配置参数命令
        /// </summary>
        public void whileSendBluetoothSetting(object sendbyte)
        {
            byte[] sendByte = (byte[])sendbyte;
            ClassBluetooth4 bluetoothCommands = new ClassBluetooth4();
            reListBluetoothBytes.Clear();
            sendBluetoothSettingByteFlag = -1;
            Array.Copy(sendByte, 0, bluetoothCommands.sendSettingBytes, 8, 20);//复制配置参数
            Array.Copy(sendByte, 20, bluetoothCommands.sendRealTimeBytes2, 8, 11);//复制实时参数
            bluetoothIsWhile = true;
            while (true)
            {
                try
                {
                    if (Connect_Mode != CONNECTTYPE.CON_BLUETOOTH)
                    {
                        processFlag = 2;
                        return;
                    }
                    Thread.Sleep(1000);
                    if (sendBluetoothSettingByteFlag == -1)
                    {
                        BluetoothSendBytes(bluetoothCommands.sendSettingBytes);
                    }

                    if (sendBluetoothSettingByteFlag == 1)
                    {
                        BluetoothSendBytes(bluetoothCommands.sendRealTimeBytes2);
                        Thread.Sleep(3000);
                        bluetoothIsWhile = false;
                        return;
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// 蓝牙循环写实时实数命令
        /// </summary>
        void whileSendBluetoothBytes()
        {
            ClassBluetooth4 bluetoothCommands = new ClassBluetooth4();
            reListBluetoothBytes.Clear();
            sendBluetoothRealTimeByteFlag = -1;
            sendBluetoothSelectInfoAndDownloadByteFlag = -1;
            while (true)
            {
                try
                {

                    if (Connect_Mode != CONNECTTYPE.CON_BLUETOOTH || !bluetoothIsWhile)
                    {
                        processFlag = 2;
                        return;
                    }
                    Thread.Sleep(1000);
                    realForm.isFileSave = false;
                    if (sendBluetoothRealTimeByteFlag == -1)
                    {
                        BluetoothSendBytes(bluetoothCommands.sendRealTimeBytes1);
                    }

                    if (sendBluetoothRealTimeByteFlag == 1)
                    {
                        BluetoothSendBytes(bluetoothCommands.sendRealTimeBytes2);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 蓝牙发送 选择命令与下载命令
        /// </summary>
        void SendSelectInfoAndDownDataBytes()
        {
            try
            {
                Thread.Sleep(1000);//a real-time request stopped just now is acknowledged before the flags start again
                sendBluetoothSelectInfoAndDownloadByteFlag = -1;
                sendBluetoothRealTimeByteFlag = -1;
                ClassBluetooth4 bluetoothCommands = new ClassBluetooth4();

                reListBluetoothBytes.Clear();
                while (true)
                {
                    if (Connect_Mode != CONNECTTYPE.CON_BLUETOOTH || !bluetoothIsWhile)
                    {
                        processFlag = 2;
                        return;
                    }
                    Thread.Sleep(200);
                    if (sendBluetoothSelectInfoAndDownloadByteFlag == -1)
                    {
                        BluetoothSendBytes(bluetoothCommands.sendSelectInfoBytes);
                    }
                    Thread.Sleep(200);
                    if (sendBluetoothSelectInfoAndDownloadByteFlag == 1)
                    {
                        BluetoothSendBytes(bluetoothCommands.sendRealTimeBytes2);
                    }
                    Thread.Sleep(200);
                    if (sendBluetoothSelectInfoAndDownloadByteFlag == 3)
                    {
                        BluetoothSendBytes(bluetoothCommands.sendDownloadBytes);
                    }
                    Thread.Sleep(200);
                    if (sendBluetoothSelectInfoAndDownloadByteFlag == 5)
                    {
                        BluetoothSendBytes(bluetoothCommands.sendRealTimeBytes2);
                        break;
                    }
                    if (sendBluetoothSelectInfoAndDownloadByteFlag == -2)
                    {
                        closedown_process();
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 建立蓝牙连接线程
        /// </summary>
        public void enableBluetoothPortProcess()
        {
            try
            {
                ClassBluetooth4 bluetoothCommands = new ClassBluetooth4();
                bool flag_break = false;
                timeoutSec = 0;
                bluetoothDeviceStatus = BLUETOOTH_CONNECT_STATUS.PROCESS_GAP_DeviceInit;
                bluetoothRevStatus = BLUETOOTH_REV_STATUS.REV_Start;
                while (true)
                {

                    Thread.Sleep(500);
                    if (bluetoothRevStatus == BLUETOOTH_REV_STATUS.REV_DeviceInit1)
                    {
                        continue;
                    }
                    else if (bluetoothRevStatus == BLUETOOTH_REV_STATUS.REV_DeviceInit2)
                    {
                        bluetoothDeviceStatus = BLUETOOTH_CONNECT_STATUS.PROCESS_GAP_GetParam1;
                        bluetoothRevStatus = BLUETOOTH_REV_STATUS.REV_None;
                    }
                    else if (bluetoothRevStatus == BLUETOOTH_REV_STATUS.REV_GetParam1)
                    {
                        bluetoothDeviceStatus = BLUETOOTH_CONNECT_STATUS.PROCESS_GAP_GetParam2;
                        bluetoothRevStatus = BLUETOOTH_REV_STATUS.REV_None;
                    }
                    else if (bluetoothRevStatus == BLUETOOTH_REV_STATUS.REV_GetParam2)
                    {
                        bluetoothDeviceStatus = BLUETOOTH_CONNECT_STATUS.PROCESS_GAP_GetParam3;
                        bluetoothRevStatus = BLUETOOTH_REV_STATUS.REV_None;
                    }
                    else if (bluetoothRevStatus == BLUETOOTH_REV_STATUS.REV_GetParam3)
                    {
                        bluetoothDeviceStatus = BLUETOOTH_CONNECT_STATUS.PROCESS_GAP_GetParam4;
                        bluetoothRevStatus = BLUETOOTH_REV_STATUS.REV_None;
                    }
                    else if (bluetoothRevStatus == BLUETOOTH_REV_STATUS.REV_GetParam4)
                    {
                        bluetoothDeviceStatus = BLUETOOTH_CONNECT_STATUS.PROCESS_GAP_DeviceDiscoveryRequest;
                        bluetoothRevStatus = BLUETOOTH_REV_STATUS.REV_None;
                    }
                    else if (bluetoothRevStatus == BLUETOOTH_REV_STATUS.REV_DeviceDiscoveryRequest1)
                    {
                        continue;
                    }
                    else if (bluetoothRevStatus == BLUETOOTH_REV_STATUS.REV_DeviceDiscoveryRequest2)
                    {
                        bluetoothRevStatus = BLUETOOTH_REV_STATUS.REV_None;
                        bluetoothDeviceStatus = BLUETOOTH_CONNECT_STATUS.PROCESS_Succeed;
                    }
                    else if (bluetoothRevStatus == BLUETOOTH_REV_STATUS.REV_DeviceDiscoveryRequest_Timeout)
                    {
                        bluetoothDeviceStatus = BLUETOOTH_CONNECT_STATUS.PROCESS_GAP_None;
                        bluetoothRevStatus = BLUETOOTH_REV_STATUS.REV_None;
                    }
                    else if (bluetoothRevStatus == BLUETOOTH_REV_STATUS.REV_Start)
                    {
                        bluetoothDeviceStatus = BLUETOOTH_CONNECT_STATUS.PROCESS_GAP_DeviceInit;
                        bluetoothRevStatus = BLUETOOTH_REV_STATUS.REV_None;
                    }
                    else
                    {
                        Thread.Sleep(1000);
                        continue;
                    }
                    switch (bluetoothDeviceStatus)
                    {
                        case BLUETOOTH_CONNECT_STATUS.PROCESS_GAP_DeviceInit:
                            {
                                String[] sss = bluetoothCommands._1shex_string.Split(" ".ToCharArray());
                                Byte[] bbb = dt171protocal.stringArrayTobyteArray(sss);
                                sport.Write(bbb, 0, bbb.Length);
                                processFlag++;
                            }
                            break;
                        case BLUETOOTH_CONNECT_STATUS.PROCESS_GAP_GetParam1:
                            sport.Write(bluetoothCommands._2shex_byte, 0, bluetoothCommands._2shex_byte.Length);
                            processFlag++;
                            break;
                        case BLUETOOTH_CONNECT_STATUS.PROCESS_GAP_GetParam2:
                            sport.Write(bluetoothCommands._3shex_byte, 0, bluetoothCommands._3shex_byte.Length);
                            processFlag++;
                            break;
                        case BLUETOOTH_CONNECT_STATUS.PROCESS_GAP_GetParam3:
                            sport.Write(bluetoothCommands._4shex_byte, 0, bluetoothCommands._4shex_byte.Length);
                            processFlag++;
                            break;
                        case BLUETOOTH_CONNECT_STATUS.PROCESS_GAP_GetParam4:
                            sport.Write(bluetoothCommands._5shex_byte, 0, bluetoothCommands._5shex_byte.Length);
                            processFlag++;
                            break;
                        case BLUETOOTH_CONNECT_STATUS.PROCESS_GAP_DeviceDiscoveryRequest:
                            sport.Write(bluetoothCommands._sanf1hex_byte, 0, bluetoothCommands._sanf1hex_byte.Length);
                            processFlag++;
                            break;
                        case BLUETOOTH_CONNECT_STATUS.PROCESS_Succeed:
                            flag_break = true;
                            break;
                        case BLUETOOTH_CONNECT_STATUS.PROCESS_GAP_None:
                            timeoutSec++;
                            Thread.Sleep(1000);
                            if (timeoutSec > 15)
                            {
                                MessageBox.Show("Not a bluetooth com port or connect timeout!");
                                fcomConn.notBluetoothPort();
                                sport.Close();
                                flag_break = true;
                            }
                            break;
                        default:
                            Thread.Sleep(100);
                            continue;
                    }
                    Thread.Sleep(10);
                    if (flag_break)
                    {
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 建立连接
        /// </summary>
        public void establishBluetooth(int index)
        {
            try
            {
                bluetoothDeviceStatus = BLUETOOTH_CONNECT_STATUS.PROCESS_GAP_EstablishLinkRequest;
                processFlag = -2;
                selectBlueIndex = index;
                ClassBluetooth4 bluetoothCommands = new ClassBluetooth4();
                Byte[] send = new Byte[13];
                Array.Copy(bluetoothCommands._con_bluetooth_byte, send, 7);
                Array.Copy(blueAddrList[index], 0, send, 7, 6);
                sport.Write(send, 0, send.Length);
            }
            catch (Exception ee)
            {
            }
        }
        public void enableBluetoothNotification()
        {
            try
            {
                bluetoothDeviceStatus = BLUETOOTH_CONNECT_STATUS.PROCESS_GATT_WriteCharValue;
                processFlag = -2;
                ClassBluetooth4 bluetoothCommands = new ClassBluetooth4();
                Byte[] send = bluetoothCommands._con_bluetooth_send_byte;
                sport.Write(send, 0, send.Length);
            }
            catch (Exception)
            {
            }
        }

        public void sport_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                byte[] recByte = new byte[sport.BytesToRead];
                sport.Read(recByte, 0, recByte.Length);
                RevBluetoothData(recByte);
            }
            catch (Exception eee)
            {
            }
        }

        void RevBluetoothData(byte[] b)
        {
            ClassBluetooth4 bluetoothCommands = new ClassBluetooth4();
            if (bluetoothDeviceStatus == BLUETOOTH_CONNECT_STATUS.PROCESS_GAP_DeviceInit)
            {
                if (b.Length == bluetoothCommands.re_1hex_byte.Length)
                {
                    if (AppString.showHex(b).ToLower().Equals(AppString.showHex(bluetoothCommands.re_1hex_byte).ToLower()))
                    {
                        processFlag++;
                        bluetoothRevStatus = BLUETOOTH_REV_STATUS.REV_DeviceInit1;
                    }
                }
                else if (b.Length == bluetoothCommands.re_1hex_byte.Length + bluetoothCommands.re_2hex_byte.Length)
                {
                    byte[] temp1 = new byte[bluetoothCommands.re_1hex_byte.Length];
                    byte[] temp2 = new byte[bluetoothCommands.re_2hex_byte.Length];
                    Array.Copy(b, temp1, bluetoothCommands.re_1hex_byte.Length);
                    Array.Copy(b, bluetoothCommands.re_1hex_byte.Length, temp2, 0, bluetoothCommands.re_2hex_byte.Length);

                    if (AppString.showHex(temp1).ToLower().Equals(AppString.showHex(bluetoothCommands.re_1hex_byte).ToLower()))
                    {
                        processFlag++;
                        bluetoothRevStatus = BLUETOOTH_REV_STATUS.REV_DeviceInit1;
                    }
                    if (temp2.ToString().ToLower().Equals(bluetoothCommands.re_2hex_byte.ToString().ToLower()))
                    {
                        processFlag++;
                        bluetoothRevStatus = BLUETOOTH_REV_STATUS.REV_DeviceInit2;
                    }
                }
                else
                {
                    reListBluetoothBytes_1.AddRange(b);
                    if (reListBluetoothBytes_1.Count == 56)
                    {
                        byte[] ss = reListBluetoothBytes_1.ToArray();

                        byte[] temp1 = new byte[bluetoothCommands.re_1hex_byte.Length];
                        byte[] temp2 = new byte[bluetoothCommands.re_2hex_byte.Length];
                        Array.Copy(ss, temp1, bluetoothCommands.re_1hex_byte.Length);
                        Array.Copy(ss, bluetoothCommands.re_1hex_byte.Length, temp2, 0, bluetoothCommands.re_2hex_byte.Length);

                        if (AppString.showHex(temp1).ToLower().Equals(AppString.showHex(bluetoothCommands.re_1hex_byte).ToLower()))
                        {
                            processFlag++;
                            bluetoothRevStatus = BLUETOOTH_REV_STATUS.REV_DeviceInit1;
                        }
                        if (temp2.ToString().ToLower().Equals(bluetoothCommands.re_2hex_byte.ToString().ToLower()))
                        {
                            processFlag++;
                            bluetoothRevStatus = BLUETOOTH_REV_STATUS.REV_DeviceInit2;
                        }
                        reListBluetoothBytes_1.Clear();
                    }
                    if (AppString.showHex(b).ToLower()
                        == AppString.showHex(bluetoothCommands.re_2hex_byte).ToLower())
                    {
                        bluetoothRevStatus = BLUETOOTH_REV_STATUS.REV_DeviceInit2;
                    }
                }

            }
            else
            if (bluetoothDeviceStatus == BLUETOOTH_CONNECT_STATUS.PROCESS_GAP_GetParam1)
            {
                if (AppString.showHex(b).ToLower()
                    == AppString.showHex(bluetoothCommands.re_3_4hex_byte).ToLower())
                {
                    bluetoothRevStatus = BLUETOOTH_REV_STATUS.REV_GetParam1;
                }
            }
            else if (bluetoothDeviceStatus == BLUETOOTH_CONNECT_STATUS.PROCESS_GAP_GetParam2)
            {
                if (AppString.showHex(b).ToLower()
                    == AppString.showHex(bluetoothCommands.re_3_4hex_byte).ToLower())
                {
                    bluetoothRevStatus = BLUETOOTH_REV_STATUS.REV_GetParam2;
                }
            }
            else if (bluetoothDeviceStatus == BLUETOOTH_CONNECT_STATUS.PROCESS_GAP_GetParam3)
            {
                if (AppString.showHex(b).ToLower()
                    == AppString.showHex(bluetoothCommands.re_5hex_byte).ToLower())
                {
                    bluetoothRevStatus = BLUETOOTH_REV_STATUS.REV_GetParam3;
                }
            }
            else if (bluetoothDeviceStatus == BLUETOOTH_CONNECT_STATUS.PROCESS_GAP_GetParam4)
            {
                if (AppString.showHex(b).ToLower()
                    == AppString.showHex(bluetoothCommands.re_6hex_byte).ToLower())
                {
                    bluetoothRevStatus = BLUETOOTH_REV_STATUS.REV_GetParam4;
                }
            }
            else if (bluetoothDeviceStatus == BLUETOOTH_CONNECT_STATUS.PROCESS_GAP_DeviceDiscoveryRequest)
            {
                if (b.Length > 6)
                    if (b[0] == 0x04
                        && b[1] == 0xff
                        && b[3] == 0x01
                        && b[4] == 0x06
                        && b[5] == 0x00)
                    {
                        if (b[6] > 0)
                        {
                            List<byte[]> blueAddrList_ = new List<byte[]>();
                            blueAddrList.Clear();
                            Byte[] temp = new Byte[b[6] * 8];
                            Array.Copy(b, 7, temp, 0, b[6] * 8);
                            List<String> blueList = new List<string>();
                            for (int i = 0; i < b[6]; i++)
                            {
                                Byte[] temp2 = new Byte[6];
                                int length = temp.Length - 8;
                                int lengthpos = 8;
                                if (length == 0)
                                {
                                    length = 8;
                                    lengthpos = 0;
                                }
                                Byte[] temp1 = new Byte[length];
                                Array.Copy(temp, 2, temp2, 0, 6);
                                Array.Copy(temp, lengthpos, temp1, 0, temp1.Length);
                                temp = temp1;
                                blueAddrList_.Add(temp2);
                                List<String> addr = new List<string>(AppString.showHex(temp2).Split(" ".ToCharArray()));
                                addr.Reverse();
                                String addrString = String.Join(" ", addr.ToArray());
                                blueList.Add(addrString.Trim());
                            }
                            blueAddrList = blueAddrList_;
                            fcomConn.BlueList = blueList;
                        }
                        else
                        {
                            fcomConn.BlueList = null;
                            sport.Close();
                        }
                        processFlag++;
                    }
            }
            else
                if (bluetoothDeviceStatus == BLUETOOTH_CONNECT_STATUS.PROCESS_GAP_EstablishLinkRequest)
            {
                if (AppString.showHex(b).Trim() == bluetoothCommands.re_establish1string)
                {
                    bluetoothRevStatus = BLUETOOTH_REV_STATUS.REV_HCI_ExtentionCommandStatus;
                }
                if (AppString.showHex(b).Trim()
                    == bluetoothCommands.re_establish2_1string + " "
                    + AppString.showHex(blueAddrList[selectBlueIndex]).Trim() + " "
                    + bluetoothCommands.re_establish2_3string)
                {
                    bluetoothRevStatus = BLUETOOTH_REV_STATUS.REV_GAP_EstablishLink;
                }
                if (AppString.showHex(b).Trim() == bluetoothCommands.re_establish3string)
                {
                    bluetoothRevStatus = BLUETOOTH_REV_STATUS.REV_GAP_LinkParamUpdate;
                    enableBluetoothNotification();//启动通信                      
                }
                if (AppString.showHex(b).Trim() == bluetoothCommands.re_establish1string_fail)
                {
                    bluetoothRevStatus = BLUETOOTH_REV_STATUS.REV_GAP_EstablishFailed;
                    processFlag = 2;
                    MessageBox.Show("Establish fail!");
                    fcomConn.IsConnected = false;
                }
            }
            else
                if (bluetoothDeviceStatus == BLUETOOTH_CONNECT_STATUS.PROCESS_GATT_WriteCharValue)
            {
                if (AppString.showHex(b).Trim() ==
                    bluetoothCommands.re_con_bluetooth_send_1)
                {
                    bluetoothRevStatus = BLUETOOTH_REV_STATUS.REV_GATT_WriteCharValue;
                }
                if (AppString.showHex(b).Trim() ==
                    bluetoothCommands.re_con_bluetooth_send_2)
                {
                    fcomConn.IsConnected = true;
                    this.toolStripLabel_status.Text = "Bluetooth Connected";
                    this.toolStripStatusLabel_con_ico.Image = global::DT_171H.Properties.Resources.bluetooth_1_;
                    bluetoothRevStatus = BLUETOOTH_REV_STATUS.REV_GATT_WriteRsp;
                    bluetoothDeviceStatus = BLUETOOTH_CONNECT_STATUS.PROCESS_Other;
                    fcomConn.EstablishToBluetooth();
                    Connect_Mode = CONNECTTYPE.CON_BLUETOOTH;
                    if (this.toolStripButton_Connect.Checked)
                    {
                        toolStripButton_Connect_Click(this.toolStripButton_Connect, null);
                    }
                }
            }
            else if (selectBlueIndex > -1)
            {
                if (Connect_Mode == CONNECTTYPE.CON_BLUETOOTH && bluetoothIsWhile)
                {
                    if (AppString.showHex(b).Trim() == bluetoothCommands.re_con_bluetooth_send_1
                        || AppString.showHex(b).Trim() == bluetoothCommands.re_con_bluetooth_send_2)
                    {
                        if (active_this_status == ACTIVE_STATUS.ACTIVE_SETTING)
                        {
                            sendBluetoothSettingByteFlag++;
                        }
                        else
                        {
                            if (this.toolStripButton_Connect.Checked)
                                sendBluetoothRealTimeByteFlag++;
                            else if (sendBluetoothSelectInfoAndDownloadByteFlag != -2)//-2: no data, the sending thread closes the dialog
                                sendBluetoothSelectInfoAndDownloadByteFlag++;
                        }
                    }
                    if (active_this_status == ACTIVE_STATUS.ACTIVE_SETTING)
                    {
                        if (sendBluetoothSettingByteFlag == 3)
                        {
                            bool passed = AppString.showHex(b).Trim() == bluetoothCommands.re_con_bluetooth_send_2;
                            this.BeginInvoke((MethodInvoker)delegate
                            {
                                foreach (Form owned in this.OwnedForms)
                                {
                                    if (owned is downLoadSetting && owned.Visible)
                                    {
                                        ((downLoadSetting)owned).BluetoothSettingResult = passed;
                                    }
                                }
                            });
                        }
                        return;
                    }
                    if (sendBluetoothRealTimeByteFlag == 3)
                    {
                        if (b.Length == 20)
                        {
                                byte[] temp = new byte[11];
                                byte[] rbyte = new byte[9];
                                Array.Copy(b, temp, 11);
                                Array.Copy(b, 11, rbyte, 0, 9);
                                if (AppString.showHex(temp).Trim() == bluetoothCommands.re_realtime_string)
                                {
                                    if (realForm.InvokeRequired)
                                    {
                                        realForm.BeginInvoke((MethodInvoker)delegate
                                        {
                                            realForm.getHexString = AppString.showHex(rbyte) + "             " + NativeMethods.GetLastError();
                                            realForm.getbyteHex = rbyte;
                                        });
                                    }
                                    else
                                    {
                                        realForm.getHexString = AppString.showHex(rbyte) + "             " + NativeMethods.GetLastError();
                                        realForm.getbyteHex = rbyte;
                                    }
                                }
                            sendBluetoothRealTimeByteFlag = -1;
                        }
                        else if (b.Length > 11)
                        {
                            if (b[0] == 0x04
                                && b[1] == 0xff
                                && b[3] == 0x1b

                            && b[4] == 0x05
                            && b[9] == 0x15
                            && b[10] == 0x00
                            )
                            {
                                List<byte> blist = new List<byte>();
                                blist.AddRange(b);
                                blist.RemoveRange(0, 11);
                                reListBluetoothBytes.AddRange(blist);
                                if (reListBluetoothBytes.Count == 9)
                                {
                                    if (realForm.InvokeRequired)
                                    {
                                        byte[] resb = reListBluetoothBytes.ToArray();
                                        realForm.BeginInvoke((MethodInvoker)delegate
                                        {
                                            realForm.getHexString = AppString.showHex(resb) + "             " + NativeMethods.GetLastError();
                                            realForm.getbyteHex = resb;
                                        });
                                    }
                                    else
                                    {
                                        byte[] resb = reListBluetoothBytes.ToArray();
                                        realForm.getHexString = AppString.showHex(resb) + "             " + NativeMethods.GetLastError();
                                        realForm.getbyteHex = resb;
                                    }
                                    reListBluetoothBytes.Clear();
                                    sendBluetoothRealTimeByteFlag = -1;
                                }
                            }
                            else
                            {
                                reListBluetoothBytes.Clear();
                            }
                        }
                    }
                    //选择蓝牙中参数
                    if (sendBluetoothSelectInfoAndDownloadByteFlag == 3)
                    {
                        if (b.Length > 11)
                        {
                            if (b[0] == 0x04
                                && b[1] == 0xff
                                && b[3] == 0x1b
                                && b[4] == 0x05
                                && b[9] == 0x15
                                && b[10] == 0x00
                                )
                            {
                                List<byte> blist = new List<byte>();
                                blist.AddRange(b);
                                blist.RemoveRange(0, 11);
                                reListBluetoothBytes.AddRange(blist);
                                if (reListBluetoothBytes.Count == 33)
                                {
                                    byte[] ss = reListBluetoothBytes.ToArray();
                                    int number = dt171protocal.getPkgSum(ss);

                                    if (number < 1)
                                    {
                                        MessageBox.Show("Not Download data!", "TempRH Datalogger");
                                        sendBluetoothSelectInfoAndDownloadByteFlag = -2;
                                        return;
                                    }
                                    this.number = number;
                                    pkgNum = number / 15;
                                    if (number % 15 > 0)
                                    {
                                        pkgNum++;
                                    }
                                    pkgNum++;//the end frame is handed to addrByte too
                                    PacketNumber = 0;
                                    isLastPacket = false;
                                    interval = dt171protocal.getSamplesInterval(ss);
                                    start_time = dt171protocal.getSamplesDateTime(ss);
                                    reListBluetoothBytes.Clear();
                                    if (down_process.progressBar1.InvokeRequired)
                                    {
                                        down_process.progressBar1.Invoke((MethodInvoker)delegate
                                        {
                                            down_process.progressBar1.Maximum = number / 15 + 1;
                                        });
                                    }
                                    else
                                    {
                                        down_process.progressBar1.Maximum = number / 15 + 1;
                                    }
                                    this.number = 0; num = 0;
                                    System.IO.File.WriteAllText(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "abc.txt"), AppString.showHex(ss));
                                }
                            }
                            else
                            {
                                reListBluetoothBytes.Clear();
                            }
                        }
                    }
                    //获取蓝牙中数据
                    if (sendBluetoothSelectInfoAndDownloadByteFlag == 7)
                    {
                        if (b.Length > 11)
                        {
                            SpBluetoothData(b);
                        }
                    }
                }
                else
                {

                }
            }
            else
            {

            }
        }
        //解析蓝牙数据
        void SpBluetoothData(object bo)
        {
            byte[] b = (byte[])bo;
              if (b[0] == 0x04
                                && b[1] == 0xff
                                && b[3] == 0x1b
                                && b[4] == 0x05
                                && b[9] == 0x15
                                && b[10] == 0x00
                )
              {
                  byte[] tempb = new byte[b.Length];
                  Array.Copy(b, tempb, b.Length);
                  List<byte> tempAllList = new List<byte>();
                  while (true)
                  {
                      int length = tempb[2];
                      if (tempb.Length > 11 && length >= 8 && tempb.Length >= length + 3)
                      {
                          byte[] temp1 = new byte[length - 11 + 3];
                          Array.Copy(tempb, 11, temp1, 0, length - 11 + 3);
                          tempAllList.AddRange(temp1);
                          int length2 = tempb.Length - (length + 3);
                          if (length2 > 0)
                          {
                              byte[] temp2 = new byte[length2];
                              Array.Copy(tempb, length + 3, temp2, 0, length2);
                              tempb = temp2;
                          }
                          else
                          {
                              break;
                          }
                      }
                      else
                      {
                          break;
                      }
                  }
                  reListBluetoothBytes.AddRange(tempAllList);
                  if (reListBluetoothBytes.Count > 2
                      && reListBluetoothBytes[0] == 0x3f
                      && reListBluetoothBytes.Count >= (reListBluetoothBytes[1] + 2))
                      while (true)
                      {
                          List<byte> blist = new List<byte>();
                          byte[] ss = reListBluetoothBytes.ToArray();
                          byte[] resb = new byte[64];
                          int count2 = reListBluetoothBytes.Count;
                          if (isLastPacket && reListBluetoothBytes.Count >= 5
                              && reListBluetoothBytes[0] == 0x3f
                              && reListBluetoothBytes[1] == 0x03
                              && reListBluetoothBytes[2] == 0x00
                              && reListBluetoothBytes[3] == 0x00
                              && reListBluetoothBytes[4] == 0x05)
                          {
                              byte[] mybt = reListBluetoothBytes.ToArray();
                              byte[] rrbyte = new byte[64];
                              Array.Copy(mybt, rrbyte, mybt.Length);
                              Thread addrThread = new Thread(addrByte);
                              addrThread.IsBackground = true;
                              PacketNumber++;
                              addrThread.Start(rrbyte);
                              addrThread.Join();
                              isLastPacket = false;
                              reListBluetoothBytes.Clear();
                              break;
                          }
                          else
                          {
                              if (!isLastPacket && count2 > 2 && reListBluetoothBytes[1] != 0x3e)
                              {
                                  if (count2 >= reListBluetoothBytes[1] + 2)
                                  {
                                      Array.Copy(ss, resb, reListBluetoothBytes[1] + 2);
                                      reListBluetoothBytes.RemoveRange(0, reListBluetoothBytes[1] + 2);
                                      isLastPacket = true;
                                  }
                                  else
                                  {
                                      break;
                                  }
                              }
                              else
                              {
                                  if (count2 < 64)
                                      break;
                                  Array.Copy(ss, resb, 64);
                                  reListBluetoothBytes.RemoveRange(0, 64);
                              }
                              //开线程
                              Thread addrThread = new Thread(addrByte);
                              addrThread.IsBackground = true;
                              PacketNumber++;
                              addrThread.Start(resb);
                              addrThread.Join();

                              if (reListBluetoothBytes.Count >= 64 ||
                                  (reListBluetoothBytes.Count > 1
                                   && reListBluetoothBytes[1] != 0x3e))
                                  continue;
                              else
                                  break;
                          }
                      }
              }
              else
              {
                  reListBluetoothBytes.Clear();
              }
        }
        private void toolStripButton_help_Click(object sender, EventArgs e)
        {
            Process firstprocess = new Process();
            firstprocess.StartInfo.FileName = Application.StartupPath+"\\Help.chm";
            firstprocess.Start();
        }

        private void helpHToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Process firstprocess = new Process();
            firstprocess.StartInfo.FileName = Application.StartupPath + "\\Help.chm";
            firstprocess.Start();
        }

        private void openOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripButton Button = (sender as ToolStripButton);
            realForm.OpenOrSave = 0;
        }

        public void changeState()
        {
            Console.WriteLine("-------------调用----changeState---------");
            this.toolStripLabel_status.Text = "Connect Success";
        }

        protected override void DefWndProc(ref Message m)
        {
            #region 接受热插拔消息
            if (m.Msg == 0x0219)
            {
                int index = m.WParam.ToInt32();
                if (index == 0x0007)
                {
                    
                    if (!HidDev.hidConnect)
                    {
                        myhid.LoadHIDDev();
                        hiddev = myhid.getHIDforID(0x0301, 0x2047);
                    }

                    //为空的话 出现错误
                    if (hiddev == null) return;
						
                    //判断当前状态
                    byte[] testbyte = new byte[] {
					1,
					0x30
				};
                    HIDDeviceManager.send(hiddev.MyHandle, testbyte);
                    byte[] rbyte = new byte[64];
                    HIDDeviceManager.Read(hiddev.MyHandle, ref rbyte);

                    String devicesName = "";
                    if (rbyte.Length > 60)
                    {
                        if (rbyte[0] == 0 && rbyte[1] == 0 && rbyte[3] == 0 && rbyte[4] == 0)
                        {
                            HidDev.hidConnect = false;
                            this.toolStripLabel_status.Text = "Not Connected";
                        }
                        else
                        {
                            if (rbyte[6] == 0x31 && rbyte[7] == 0x37 && rbyte[8] == 0x31 && rbyte[9] == 0x43 || rbyte[6] == 0x31 && rbyte[7] == 0x37 && rbyte[8] == 0x31 && rbyte[9] == 0x46)
                            {
                                devicesName = "Connect Success：" + getDeviceName();
                                deviceName = getDeviceName();
                                this.toolStripLabel_status.Text = devicesName;
                                if (rbyte[9] == 0x43)
                                {
                                    deviceType = "171C";
                                }
                                else
                                {
                                    deviceType = "171F";
                                }
                            }
                            else if (rbyte[6] == 0x31 && rbyte[7] == 0x39 && rbyte[8] == 0x31 && rbyte[9] == 0x41)
                            {
                                devicesName = "Connect Success：" + getDeviceName();
                                deviceName = getDeviceName();
                                this.toolStripLabel_status.Text = devicesName;
                                deviceType = "191A";
                            }
                            else
                            {
                                HidDev.hidConnect = false;
                                this.toolStripLabel_status.Text = "Not Connected";
                            }

                        }
                    }

                }
            }
            #endregion
            base.DefWndProc(ref m);
        }

        void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (realForm.isFileSave == false)
            {
                if (DialogResult.Yes == MessageBox.Show("Do you want to save the record data", "Exit", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    realForm.OpenOrSave = 1;///是否保存数据
                    myhid = null;
                    hiddev = null;
                }
            }
        }
        /// <summary>
        /// 获取设备名字
        /// </summary>
        public String getDeviceName()
        {
            String deviceName = "";
            if (hiddev == null)
            {
                HidDev.hidConnect = false;
                return "";
            }
            byte[] nexttestbyte_name_1 = new byte[]{0x01,0x22};
            HIDDeviceManager.send(hiddev.MyHandle, nexttestbyte_name_1);
            byte[] nrbyte_name_1 = new byte[64];
            HIDDeviceManager.Read(hiddev.MyHandle, ref nrbyte_name_1);
            Encoding encoding = Encoding.GetEncoding(1252);
            byte[] nameBytes = new byte[16];
            for (int i = 0; i < 16; i++)
            {
                nameBytes[i] = nrbyte_name_1[i + 10];
            }
            string nameString = encoding.GetString(nameBytes);
            String s = "\0";
            deviceName = nameString.Replace(s, "");
            return deviceName;
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                Form_sec_key frmkey = new Form_sec_key(1);
                if (DialogResult.Yes != frmkey.ShowDialog())
                {
                    return;
                }
                if (hiddev == null)
                {
                    return;
                }
                AbortSendAndRevThread();
                AbortDownloadThread();
                FormCalibrate form = new FormCalibrate();
                form.Owner = this;
                form.ShowDialog();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }
        #endregion

	}
}
