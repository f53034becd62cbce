/*
 * Implements a settings dialog for a temperature and humidity datalogger, owned by a MainForm. On
 * load it fills the controls from Properties.Settings and the owner's device info. While open, a
 * one-second timer refreshes the clock and the estimated recording span, and value-change handlers
 * keep the alarm limits ordered and convert them between units. Setup either stores only the
 * real-time options, or stores every option and writes a 64-byte setting packet to the device over
 * HID or Bluetooth, followed on HID by a name packet. Cancel, the title-bar close and a successful
 * write all end in Close().
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DT_171H.Protocal;
using System.Threading;
using DT_171H.DeviceLibs;

namespace DT_171H
{
    public partial class downLoadSetting : Form
    {
        private const string pattern1 = @"^[0-9]*$";
        private const string pattern2 = @"^[A-Za-z]+$";
        /// <summary>
        /// 线程对象
        /// </summary>
        private Thread thread_device = null;

        /// <summary>
        /// 标识温度单位的状态字段指示（默认摄氏度0）
        /// </summary>
        private int comTempState = 0;

        /// <summary>
        /// Chosen by the code that opens the dialog; button_setup_Click checks it for CON_BLUETOOTH
        /// to pick the Bluetooth thread over the HID handle, and to skip the HID connection check.
        /// </summary>
        public CONNECTTYPE connectMode;

        public downLoadSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only result sink. True shows success and closes the dialog; false shows failure
        /// and leaves it open so the user can retry.
        /// </summary>
        public bool BluetoothSettingResult
        {
            set
            {
                if (value)
                {
                    MessageBox.Show("Setting Succeed！");
                    this.Close();
                    return;
                }

                MessageBox.Show("Setting Failed!");
            }
        }
        /// <summary>
        /// 虚拟子窗体重载
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Standard Win32 values for the system-menu Close command, which the title-bar X and
            // Alt+F4 also send.
            const int SC_CLOSE = 0xF060;
            const int WM_SYSCOMMAND = 0x0112;
            // Title-bar close runs the same Close() as Cancel instead of the default handling;
            // every other message goes to the base form.
            if ((m.Msg == WM_SYSCOMMAND) && ((int)m.WParam == SC_CLOSE))
            { //对窗体单击关闭按钮的处理
                this.Close();
            }
            else
                base.WndProc(ref m);
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 时间控件委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            textBox_dateTime.Text = DateTime.Now.ToString(this.dateformat);
            // Recording span = sample interval in seconds times the device's point capacity, e.g.
            // "10s" with 16000 points gives 160000 s, shown as "1Day, 20Hour, 26Min, 40Sec.". This
            // needs a selected sample rate and a numeric capacity text, both set in Load.
            textBox_recordTime.Text = getTimeDes(getTimeToSec(comboBox_sampleRate.SelectedItem.ToString())  * int.Parse(textBox_maxRecord.Text));
        }

        private string dateformat="";

        /// <summary>
        /// 窗口加载初始化数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void downLoadSetting_Load(object sender, EventArgs e)
        {
            // The dialog must be shown with a MainForm as Owner; deviceType, deviceName, hiddev
            // and the Bluetooth sender are all read from it.
            MainForm fmain = this.Owner as MainForm;
            if (fmain.deviceType == "171F" || fmain.deviceType == "191A")
            {
                // These two models report a capacity of 20010 points instead of the 16000 shown by
                // default; the value feeds both the span estimate and data_num_total.
                this.textBox_maxRecord.Text = "20010";
            }

            this.numericUpDown_realTimeMax.Value = Properties.Settings.Default.realtime_Max;
            this.numericUpDown_realTimeSamplerate.Value = Properties.Settings.Default.realtime_Samplerate;

            this.textBox_dateTime.Text = DateTime.Now.ToString(this.dateformat);
            this.comboBox_sampleRate.SelectedIndex = Properties.Settings.Default.sameple_rate;
            comboBox_tempUnit.SelectedIndex = Properties.Settings.Default.temp_sort;
            if (Properties.Settings.Default.start_mode == 0)
            {
                this.radioButton_manual.Checked = true;
            }
            else
                this.radioButton_instant.Checked = true;
            // If the stored flag is true, this raises CheckedChanged and enables the alarm groups
            // that start disabled; if it is false they stay disabled.
            this.checkBox_enable_low_high.Checked = Properties.Settings.Default.enable_h_l_alarm;
            this.numericUpDown_temp_low.Value = Properties.Settings.Default.temp_low_alarm;
            this.numericUpDown_temp_high.Value = Properties.Settings.Default.temp_high_alarm;
            this.numericUpDown_hum_low.Value = Properties.Settings.Default.hum_low_alarm;
            this.numericUpDown_hum_high.Value = Properties.Settings.Default.hum_high_alarm;
            // Restores the LED flash cycle; the name field falls back to "T+RH" when the owner
            // reports no device name.
            this.getotherRadioButton();
            if (fmain.deviceName == "")
            {
                this.tab3TextName.Text = "T+RH";
            }
            else
            {
                this.tab3TextName.Text = fmain.deviceName;
            }
        }


        /// <summary>
        /// Checks the LED radio button whose stored index matches: the text is cut at 's' and
        /// mapped as seconds/5 - 1, so "5s" is 0, "10s" is 1 and "30s" is 5. The label in the same
        /// group is skipped by the type test.
        /// </summary>
        private void getotherRadioButton()
        {
            foreach (Control c in groupBox_other.Controls)
            {
                if (c.GetType() == typeof(RadioButton))
                {
                    RadioButton t = c as RadioButton;
                    int t2 = (int.Parse(t.Text.Split('s')[0]) / 5) - 1;
                    if (t2 == Properties.Settings.Default.led_cycle)
                    {
                        t.Checked = true;
                    }
                }
            }
        }
        

        /// <summary>
        /// Turns a sample-rate item into seconds by its unit suffix: "15s" gives 15, "5m" gives 300
        /// and "12hr" gives 43200, since TrimEnd strips the characters 'h' and 'r'. Text with none
        /// of the suffixes gives 0.
        /// </summary>
        private int getTimeToSec(string str) 
        {

            int time = 0;
            if (str.IndexOf("s", 0) != -1)
            {
                time = int.Parse(str.TrimEnd("s".ToCharArray()));
            }
            if (str.IndexOf("m", 0) != -1)
            {
                time =  60 * int.Parse(str.TrimEnd("m".ToCharArray()));
            }
            if (str.IndexOf("hr", 0) != -1)
            {
                time =  3600 * int.Parse(str.TrimEnd("hr".ToCharArray()));
            }
            
            return time;
        }

        /// <summary>
        /// Splits seconds into days, hours, minutes and seconds with integer division and
        /// remainders. For example, 160000 gives 1 day, with 73600 left, which gives 20 hours, 26
        /// minutes and 40 seconds.
        /// </summary>
        private string getTimeDes(int secTime)
        {
            int day = secTime / 3600 / 24;
            
            int hour = (secTime % (3600* 24) /(3600));
            
            int min = (secTime % (3600 * 24) % (3600) / 60);
            int sec = (secTime % (3600 * 24) % (3600) % 60);

            return day + "Day, " + hour + "Hour, " + min + "Min, " + sec + "Sec.";
        }



        /// <summary>
        /// Both alarm groups follow the checkbox, so the limits can only be edited while alarms are
        /// enabled.
        /// </summary>
        private void checkBox_enable_low_high_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_enable_low_high.Checked)
            {
                this.groupBox_temp.Enabled = true;
                this.groupBox_hum.Enabled = true;
            }
            else
            {
                this.groupBox_temp.Enabled = false;
                this.groupBox_hum.Enabled = false;
            }
        }

        /// <summary>
        /// 设置数据点击按钮委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_setup_Click(object sender, EventArgs e)
        {
            MainForm fmain = this.Owner as MainForm;
            // On the Real-time tab, Setup only stores the real-time rate, the maximum and the
            // unit, then closes; it sends nothing to the device and asks no confirmation.
            if (this.tabControl1.SelectedTab == this.tabPage2)
            {
                Properties.Settings.Default.realtime_Samplerate = (int)this.numericUpDown_realTimeSamplerate.Value;
                Properties.Settings.Default.realtime_Max = (int)this.numericUpDown_realTimeMax.Value;

                Properties.Settings.Default.temp_sort = comboBox_tempUnit.SelectedIndex;

                Properties.Settings.Default.Save();
                MessageBox.Show("Set realtime sample rate success");
                Close();
                return;
            }

            // Everything below reprograms the device, so the user must confirm first; answering No
            // leaves both settings and device unchanged.
            if (DialogResult.No == MessageBox.Show("Setting a new record will clear the data in device, continue?", "Setting", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }


            // Settings are saved before the connection check, so the chosen values persist even
            // when no HID device is found.
            Properties.Settings.Default.enable_h_l_alarm = this.checkBox_enable_low_high.Checked;
            if (this.radioButton_manual.Checked)
            {
                Properties.Settings.Default.start_mode = 0;
            }
            else
                Properties.Settings.Default.start_mode = 1;
            Properties.Settings.Default.sameple_rate = this.comboBox_sampleRate.SelectedIndex;
            
            Properties.Settings.Default.temp_low_alarm = this.numericUpDown_temp_low.Value;
            Properties.Settings.Default.temp_high_alarm = this.numericUpDown_temp_high.Value;

            Properties.Settings.Default.hum_high_alarm = this.numericUpDown_hum_high.Value;
            Properties.Settings.Default.hum_low_alarm = this.numericUpDown_hum_low.Value;
            // Stores the checked LED button as its index by the same seconds/5 - 1 mapping that
            // getotherRadioButton reads back.
            foreach (Control c in groupBox_other.Controls)
            {
                if (c.GetType() == typeof(RadioButton))
                {
                    RadioButton t = c as RadioButton;
                    int t2 =  (int.Parse(t.Text.Split('s')[0]) / 5) - 1;
                    if (t.Checked)
                    {
                        Properties.Settings.Default.led_cycle = t2;
                        break;
                    }
                }
            }

            Properties.Settings.Default.temp_sort = comboBox_tempUnit.SelectedIndex;

            Properties.Settings.Default.Save();

            // Bluetooth sending goes through the owner's sender method, so only the HID path needs
            // an open device handle.
            if (this.connectMode != CONNECTTYPE.CON_BLUETOOTH)
            {
                if (fmain.hiddev == null)
                {
                    MessageBox.Show("No Device Connected!");
                    return;
                }
            }
            

            // Two-byte command header that precedes the serialized dt171Data inside the 64-byte
            // setting packet.
            byte[] size171 = { 0x1d, 0x03 };
            dt171Data data171 = new dt171Data();
            data171.data_num_total = UInt16.Parse(this.textBox_maxRecord.Text);
            data171.data_num_current = 0;
            // The sample interval goes to the device in seconds, e.g. "1hr" becomes 3600.
            data171.data_num_interval = (uint)getTimeToSec(comboBox_sampleRate.SelectedItem.ToString());
            // Here the LED interval is the number of seconds itself, parsed from the control name
            // ("radioButton_30" gives 30), not the 0-5 index kept in settings.
            data171.led_num_interval = (byte)getLedinterval();
            // The device flag is the reverse of the stored start_mode: instant sends 0 and manual
            // sends 1, while settings keep manual as 0.
            data171.start_model = (byte)(this.radioButton_instant.Checked ? 0 : 1);
            data171.alarm_enable = (byte)(this.checkBox_enable_low_high.Checked ? 1 : 0);
            // Alarm limits always go to the device in hundredths of a degree Celsius. Index 0
            // (Fahrenheit) is converted first: 104.0°F gives (104 - 32) / 1.8 = 40, which is sent
            // as 4000. A Celsius value of 40.0 is only scaled to 4000.
            if (comboBox_tempUnit.SelectedIndex == 0)
            {
                float t0 = (float)( (float)numericUpDown_temp_low.Value - 32);
                float t1 = t0 / 1.8f;
                short t2 = Convert.ToInt16(t1 * 100);
                float t0h = (float)((float)numericUpDown_temp_high.Value - 32);
                float t1h = t0h / 1.8f;
                short t2h = Convert.ToInt16(t1h * 100);
                data171.temp_low_alarm = t2;
                data171.temp_high_alarm = t2h;
            }
            else
            {
                float t0 = (float)((float)numericUpDown_temp_low.Value * 100);
                float t0h = (float)((float)numericUpDown_temp_high.Value * 100);
                data171.temp_low_alarm = Convert.ToInt16(t0);
                data171.temp_high_alarm = Convert.ToInt16(t0h);
            }
            // Humidity limits are sent as hundredths of a percent, e.g. 60.0 %RH becomes 6000.
            float t3l = (float)(((float)numericUpDown_hum_low.Value) * 100);
            float t3h = (float)(((float)numericUpDown_hum_high.Value) * 100);
            data171.hum_low_alarm = Convert.ToInt16(t3l);
            data171.hum_high_alarm = Convert.ToInt16(t3h);
            // temp_unit tells the device which unit to display: 1 for Fahrenheit (index 0), 0 for
            // Celsius.
            if (comboBox_tempUnit.SelectedIndex == 0)
            {
                data171.temp_unit = 1;
            }
            else
                data171.temp_unit = 0;
            // The device clock is set from the PC's local time when the packet is built.
            DateTime dt = DateTime.Now;
            data171.num_year = (Int16)dt.Year;
            data171.num_month = (byte)dt.Month;
            data171.num_day = (byte)dt.Day;
            data171.num_hour = (byte)dt.Hour;
            data171.num_minute = (byte)dt.Minute;
            data171.num_second = (byte)dt.Second;
            

            // The struct bytes are placed right after the header at offset 2; the rest of the
            // 64-byte buffer stays zero.
            byte[] by171 =  AppString.StructureToByteArray(data171);
            byte[] writeSetting = new byte[64];
            size171.CopyTo(writeSetting, 0);
            by171.CopyTo(writeSetting, 2);

            if (connectMode == CONNECTTYPE.CON_BLUETOOTH)
            {
                byte[] writeBluetoothData = new byte[64];
                // The Bluetooth frame prepends 0x3f and keeps only the first 63 bytes of the
                // setting packet, so the frame is still 64 bytes long.
                writeBluetoothData[0] = 0x3f;
                Array.Copy(writeSetting, 0, writeBluetoothData, 1, 63);

                // Sending runs on a background thread, so the dialog stays open and does not wait
                // for the device here.
                Thread thread_send_setting = new Thread(new ParameterizedThreadStart(fmain.whileSendBluetoothSetting));
                thread_send_setting.IsBackground = true;
                thread_send_setting.Start(writeBluetoothData);
            }
            else
            {
                // Sends a stop command before the new setting; byte 4 of the reply is checked
                // against 0x05 only to log that logging stopped.
                byte[] dataStop171 = { 0x01, 0x05 };
                HIDDeviceManager.send(fmain.hiddev.MyHandle, dataStop171);
                byte[] selfStop = new byte[64];
                HIDDeviceManager.Read(fmain.hiddev.MyHandle, ref selfStop);
                if (selfStop[4] == 0x05)
                {
                    System.Console.WriteLine("已经停止数据了");
                }

                // Each HID command is a send followed by a blocking 64-byte read of the reply;
                // dt171protocal.isPassedSetting judges the reply to the setting packet.
                HIDDeviceManager.send(fmain.hiddev.MyHandle, writeSetting);
                byte[] readdata171 = new byte[64];
                HIDDeviceManager.Read(fmain.hiddev.MyHandle, ref readdata171);
                string toDis = "";
                if (dt171protocal.isPassedSetting(readdata171))
                {
                    toDis = "Setting Succeed！";
                }
                else
                    toDis = "Setting Failed!";

                // Manual start also tells the user to press the logger's button once, with the
                // result text as the box caption.
                if (this.radioButton_manual.Checked)
                {
                    MessageBox.Show("To start logging,you must press the button once in housing of datalogger.", toDis);
                }
                else
                    MessageBox.Show(toDis);
                String name =this.tab3TextName.Text;
                // The name is encoded with code page 1252, one byte per character, and copied from
                // offset 10 after the two command bytes 0x35 0x12; the bytes in between stay zero.
                Encoding encoding = Encoding.GetEncoding(1252);
                byte[] nameBytes = encoding.GetBytes(name);
                byte[] datawriteName = new byte[64];
                datawriteName[0] = 0x35;
                datawriteName[1] = 0x12;
                for (int i = 0; i < nameBytes.Length; i++)
                {
                    datawriteName[i + 10] = nameBytes[i];
                }
                HIDDeviceManager.send(fmain.hiddev.MyHandle, datawriteName);
                byte[] readWriteReturn = new byte[64];
                HIDDeviceManager.Read(fmain.hiddev.MyHandle, ref readWriteReturn);

            
                // The HID path closes the dialog whether or not the setting passed; the result has
                // already been shown.
                this.Close();
            }

        }


        /// <summary>
        /// Returns the LED cycle in seconds taken from the checked button's name, e.g. 20 for
        /// radioButton_20. It returns 60 if no button is checked or the name does not parse.
        /// </summary>
        private int getLedinterval()
        {
            int ret = 60;
            foreach (Control c in groupBox_other.Controls)
            {
                if (c.GetType() == typeof(RadioButton))
                {
                    RadioButton t = c as RadioButton;
                    if (t.Checked)
                    {
                        try
                        {
                            ret = int.Parse(t.Name.Split('_')[1]);
                            break;
                        }
                        catch
                        {
                            continue;
                        }
                    }
                }
            }
            return ret;
        }

       
        /// <summary>
        /// 日期格式下拉框值变化委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_dateFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
            }
            catch { }
        }

        private void button_default_Click(object sender, EventArgs e)
        {
            initDefaultSetting();
        }

        /// <summary>
        /// Index 4 of the sample-rate list is "6s". Index 0 of the unit list is Fahrenheit, which
        /// converts the shown limits if Celsius was active. Alarm limits and the real-time tab are
        /// left as they are.
        /// </summary>
        private void initDefaultSetting()
        {
            this.radioButton_instant.Checked = true;
            this.comboBox_sampleRate.SelectedIndex = 4;
            this.checkBox_enable_low_high.Checked = false;
            this.radioButton_20.Checked = true;
            

            this.comboBox_tempUnit.SelectedIndex = 0;
        }

        /// <summary>
        /// The logger name belongs to the datalogger write only, so it is hidden while the
        /// Real-time tab, whose Setup sends no name, is selected.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedTab == this.tabPage2)
            {
                this.tab3LblName.Hide();
                this.tab3TextName.Hide();
            }
            else
            {
                this.tab3LblName.Show();
                this.tab3TextName.Show();
            }
        }

        /// <summary>
        /// Needs at least one device in the owner's devlist; it sends {0x01, 0x01} to the first one
        /// and reads a 64-byte reply.
        /// </summary>
        private void button_read_Click(object sender, EventArgs e)
        {
            MainForm fmain = this.Owner as MainForm;
            if (fmain.devlist == null || fmain.devlist.Count < 1)
            {
                MessageBox.Show("No Device Connected!");
                return;
            }
            byte[] senddata = { 0x01, 0x01 };
            HIDDeviceManager.send(fmain.devlist[0].MyHandle, senddata); 
            byte[] data = new byte[64];
            HIDDeviceManager.Read(fmain.devlist[0].MyHandle,ref data);
        }


        /// <summary>
        /// comTempState records the unit the limits are currently shown in (1 Fahrenheit, 0
        /// Celsius), so choosing the unit already shown does not convert again. Any exception is
        /// swallowed, for example when a converted value is outside a control's range.
        /// </summary>
        private void comboBox_tempUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (0 == comboBox_tempUnit.SelectedIndex)
                {
                    if (this.comTempState != 1)
                    {
                        // Celsius to Fahrenheit, rounded to one decimal through "0.0" text: 40.0
                        // becomes 40 * 1.8 + 32 = 104.0.
                        float f1 = (float)((float)this.numericUpDown_temp_low.Value * 1.8f);
                        float f2 = f1 + 32;
                        double f3 = double.Parse(f2.ToString("0.0"));
                        decimal f4 = (decimal)f3;
                        this.numericUpDown_temp_low.Value = f4;

                        float f1High = (float)((float)this.numericUpDown_temp_high.Value * 1.8f);
                        float f2High = f1High + 32;
                        double f3High = double.Parse(f2High.ToString("0.0"));
                        decimal f4High = (decimal)f3High;
                        this.numericUpDown_temp_high.Value = f4High;
                       
                        this.comTempState = 1;
                    }
                }
                else if (1 == comboBox_tempUnit.SelectedIndex) {
                    if (this.comTempState != 0)
                    {
                        // Fahrenheit to Celsius with the same rounding: 104.0 becomes (104 - 32) /
                        // 1.8 = 40.0.
                        float f1 = (float)((float) this.numericUpDown_temp_low.Value - 32);
                        float f2 = f1 / 1.8f;
                        double f3 = double.Parse(f2.ToString("0.0"));
                        decimal f4 = (decimal)f3;
                        this.numericUpDown_temp_low.Value = f4;

                        float f1High = (float)((float)this.numericUpDown_temp_high.Value - 32);
                        float f2High = f1High / 1.8f;
                        double f3High = double.Parse(f2High.ToString("0.0"));
                        decimal f4High = (decimal)f3High;
                        this.numericUpDown_temp_high.Value = f4High;

                        this.comTempState = 0;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Setting Value inside this handler raises it again, and that repeat pass changes nothing
        /// once the value is within limits.
        /// </summary>
        private void numericUpDown_temp_low_ValueChanged(object sender, EventArgs e)
        {
            float low = (float)this.numericUpDown_temp_low.Value;
            float high = (float)this.numericUpDown_temp_high.Value;
            int unitIndex = this.comboBox_tempUnit.SelectedIndex;
            // Celsius lows are capped at 70; Fahrenheit lows are raised to at least -4, which is
            // -20°C.
            if (unitIndex == 1) { 
                if (low >= 70)
                    this.numericUpDown_temp_low.Value = 70;
            }
            else {
                if (low < -4)
                {                    
                    this.numericUpDown_temp_low.Value = -4;
                }
                    
            }
            // Keeps low strictly below high by 0.1, e.g. with high at 40.0 a low of 40.0 becomes
            // 39.9.
            if (low >= high)
                this.numericUpDown_temp_low.Value = (decimal)(high - 0.1f);//临界值
        }

        private void numericUpDown_temp_high_ValueChanged(object sender, EventArgs e)
        {
            float low = (float)this.numericUpDown_temp_low.Value;
            float high = (float)this.numericUpDown_temp_high.Value;
            int unitIndex = this.comboBox_tempUnit.SelectedIndex;
            // Celsius highs are capped at 70, which is 158°F, the control's upper limit.
            if (unitIndex == 1)
            {
                if (high >= 70)
                    this.numericUpDown_temp_high.Value = 70;
            }
                
            // Pushes high to 0.1 above low when they meet or cross, the reverse of the low-side
            // rule.
            if (low >= high)
                this.numericUpDown_temp_high.Value = (decimal)(low + 0.1f);//临界值
        }

        private void numericUpDown_hum_low_ValueChanged(object sender, EventArgs e)
        {
            float low = (float)this.numericUpDown_hum_low.Value;
            float high = (float)this.numericUpDown_hum_high.Value;
            // Same 0.1 gap rule for humidity: a low that reaches the high limit is pulled back to
            // high - 0.1.
            if (low >= high)
            {
                this.numericUpDown_hum_low.Value = (decimal)(high - 0.1f);//临界值
            }
        }

        private void numericUpDown_hum_high_ValueChanged(object sender, EventArgs e)
        {
            float low = (float)this.numericUpDown_hum_low.Value;
            float high = (float)this.numericUpDown_hum_high.Value;
            if (low >= high)
            {
                // A high that drops to or below the low limit is raised to low + 0.1, e.g. low
                // 30.0 makes the high 30.1.
                this.numericUpDown_hum_high.Value = (decimal)(low + 0.1f);//临界值
            }
        }


        private void tab3TextName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only one decimal point is allowed in the name.
            if (e.KeyChar == '.' && this.tab3TextName.Text.IndexOf(".") != -1)
            {
                e.Handled = true;
            }

            int count = tab3TextName.Text.Length;
            // Up to 16 characters, keys other than digits, ASCII letters, '.' and Backspace (char
            // 8) are discarded.
            if (count <= 16)
            {
                //只输入数字、字母、小数点和BackSpace 
                if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != 8 && (e.KeyChar < 'A' || e.KeyChar > 'Z') && (e.KeyChar < 'a' || e.KeyChar > 'z'))
                {
                    e.Handled = true;
                }
            }
            else
            {
                // Above that length, the key is not filtered; a Backspace keystroke is sent to the
                // box instead.
                tab3TextName.Focus();
                SendKeys.Send("{BACKSPACE}");
            }
        }

       
    }
}
