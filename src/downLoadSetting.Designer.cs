namespace DT_171H
{
    partial class downLoadSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button_cancel = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox_other = new System.Windows.Forms.GroupBox();
            this.radioButton_30 = new System.Windows.Forms.RadioButton();
            this.radioButton_25 = new System.Windows.Forms.RadioButton();
            this.radioButton_20 = new System.Windows.Forms.RadioButton();
            this.radioButton_15 = new System.Windows.Forms.RadioButton();
            this.radioButton_10 = new System.Windows.Forms.RadioButton();
            this.radioButton_5 = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox_hum = new System.Windows.Forms.GroupBox();
            this.numericUpDown_hum_high = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_hum_low = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox_temp = new System.Windows.Forms.GroupBox();
            this.numericUpDown_temp_high = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_temp_low = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox_enable_low_high = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox_maxRecord = new System.Windows.Forms.TextBox();
            this.textBox_recordTime = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_sampleRate = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.radioButton_instant = new System.Windows.Forms.RadioButton();
            this.radioButton_manual = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox_dateTime = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.numericUpDown_realTimeMax = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.numericUpDown_realTimeSamplerate = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.tab3TextName = new System.Windows.Forms.TextBox();
            this.tab3LblName = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBox_tempUnit = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.button_setup = new System.Windows.Forms.Button();
            this.button_default = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox_other.SuspendLayout();
            this.groupBox_hum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hum_high)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hum_low)).BeginInit();
            this.groupBox_temp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_temp_high)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_temp_low)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_realTimeMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_realTimeSamplerate)).BeginInit();
            this.SuspendLayout();
            // 
            // button_cancel
            // 
            this.button_cancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_cancel.Location = new System.Drawing.Point(438, 431);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(92, 28);
            this.button_cancel.TabIndex = 1;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(4, 6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(530, 351);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox_other);
            this.tabPage1.Controls.Add(this.groupBox_hum);
            this.tabPage1.Controls.Add(this.groupBox_temp);
            this.tabPage1.Controls.Add(this.checkBox_enable_low_high);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(522, 325);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "DataLogger";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox_other
            // 
            this.groupBox_other.Controls.Add(this.radioButton_30);
            this.groupBox_other.Controls.Add(this.radioButton_25);
            this.groupBox_other.Controls.Add(this.radioButton_20);
            this.groupBox_other.Controls.Add(this.radioButton_15);
            this.groupBox_other.Controls.Add(this.radioButton_10);
            this.groupBox_other.Controls.Add(this.radioButton_5);
            this.groupBox_other.Controls.Add(this.label11);
            this.groupBox_other.Location = new System.Drawing.Point(40, 266);
            this.groupBox_other.Name = "groupBox_other";
            this.groupBox_other.Size = new System.Drawing.Size(454, 58);
            this.groupBox_other.TabIndex = 18;
            this.groupBox_other.TabStop = false;
            this.groupBox_other.Text = "Other";
            // 
            // radioButton_30
            // 
            this.radioButton_30.AutoSize = true;
            this.radioButton_30.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_30.Location = new System.Drawing.Point(389, 23);
            this.radioButton_30.Name = "radioButton_30";
            this.radioButton_30.Size = new System.Drawing.Size(50, 20);
            this.radioButton_30.TabIndex = 21;
            this.radioButton_30.Text = "30s";
            this.radioButton_30.UseVisualStyleBackColor = true;
            // 
            // radioButton_25
            // 
            this.radioButton_25.AutoSize = true;
            this.radioButton_25.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_25.Location = new System.Drawing.Point(335, 23);
            this.radioButton_25.Name = "radioButton_25";
            this.radioButton_25.Size = new System.Drawing.Size(50, 20);
            this.radioButton_25.TabIndex = 20;
            this.radioButton_25.Text = "25s";
            this.radioButton_25.UseVisualStyleBackColor = true;
            // 
            // radioButton_20
            // 
            this.radioButton_20.AutoSize = true;
            this.radioButton_20.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_20.Location = new System.Drawing.Point(281, 23);
            this.radioButton_20.Name = "radioButton_20";
            this.radioButton_20.Size = new System.Drawing.Size(50, 20);
            this.radioButton_20.TabIndex = 19;
            this.radioButton_20.Text = "20s";
            this.radioButton_20.UseVisualStyleBackColor = true;
            // 
            // radioButton_15
            // 
            this.radioButton_15.AutoSize = true;
            this.radioButton_15.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_15.Location = new System.Drawing.Point(227, 23);
            this.radioButton_15.Name = "radioButton_15";
            this.radioButton_15.Size = new System.Drawing.Size(50, 20);
            this.radioButton_15.TabIndex = 18;
            this.radioButton_15.Text = "15s";
            this.radioButton_15.UseVisualStyleBackColor = true;
            // 
            // radioButton_10
            // 
            this.radioButton_10.AutoSize = true;
            this.radioButton_10.Checked = true;
            this.radioButton_10.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_10.Location = new System.Drawing.Point(173, 22);
            this.radioButton_10.Name = "radioButton_10";
            this.radioButton_10.Size = new System.Drawing.Size(50, 20);
            this.radioButton_10.TabIndex = 17;
            this.radioButton_10.TabStop = true;
            this.radioButton_10.Text = "10s";
            this.radioButton_10.UseVisualStyleBackColor = true;
            // 
            // radioButton_5
            // 
            this.radioButton_5.AutoSize = true;
            this.radioButton_5.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_5.Location = new System.Drawing.Point(127, 22);
            this.radioButton_5.Name = "radioButton_5";
            this.radioButton_5.Size = new System.Drawing.Size(42, 20);
            this.radioButton_5.TabIndex = 16;
            this.radioButton_5.Text = "5s";
            this.radioButton_5.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 26);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(101, 12);
            this.label11.TabIndex = 15;
            this.label11.Text = "LED flash cycle:";
            // 
            // groupBox_hum
            // 
            this.groupBox_hum.Controls.Add(this.numericUpDown_hum_high);
            this.groupBox_hum.Controls.Add(this.numericUpDown_hum_low);
            this.groupBox_hum.Controls.Add(this.label3);
            this.groupBox_hum.Controls.Add(this.label4);
            this.groupBox_hum.Enabled = false;
            this.groupBox_hum.Location = new System.Drawing.Point(287, 154);
            this.groupBox_hum.Name = "groupBox_hum";
            this.groupBox_hum.Size = new System.Drawing.Size(229, 102);
            this.groupBox_hum.TabIndex = 18;
            this.groupBox_hum.TabStop = false;
            this.groupBox_hum.Text = "Humidity";
            // 
            // numericUpDown_hum_high
            // 
            this.numericUpDown_hum_high.DecimalPlaces = 1;
            this.numericUpDown_hum_high.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown_hum_high.Location = new System.Drawing.Point(93, 23);
            this.numericUpDown_hum_high.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_hum_high.Name = "numericUpDown_hum_high";
            this.numericUpDown_hum_high.Size = new System.Drawing.Size(125, 24);
            this.numericUpDown_hum_high.TabIndex = 17;
            this.numericUpDown_hum_high.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDown_hum_high.ValueChanged += new System.EventHandler(this.numericUpDown_hum_high_ValueChanged);
            // 
            // numericUpDown_hum_low
            // 
            this.numericUpDown_hum_low.DecimalPlaces = 1;
            this.numericUpDown_hum_low.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown_hum_low.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_hum_low.Location = new System.Drawing.Point(93, 64);
            this.numericUpDown_hum_low.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            65536});
            this.numericUpDown_hum_low.Name = "numericUpDown_hum_low";
            this.numericUpDown_hum_low.Size = new System.Drawing.Size(125, 24);
            this.numericUpDown_hum_low.TabIndex = 15;
            this.numericUpDown_hum_low.ValueChanged += new System.EventHandler(this.numericUpDown_hum_low_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 16;
            this.label3.Text = "High Alarm:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 15;
            this.label4.Text = "Low Alarm:";
            // 
            // groupBox_temp
            // 
            this.groupBox_temp.Controls.Add(this.numericUpDown_temp_high);
            this.groupBox_temp.Controls.Add(this.numericUpDown_temp_low);
            this.groupBox_temp.Controls.Add(this.label1);
            this.groupBox_temp.Controls.Add(this.label2);
            this.groupBox_temp.Enabled = false;
            this.groupBox_temp.Location = new System.Drawing.Point(287, 44);
            this.groupBox_temp.Name = "groupBox_temp";
            this.groupBox_temp.Size = new System.Drawing.Size(229, 103);
            this.groupBox_temp.TabIndex = 7;
            this.groupBox_temp.TabStop = false;
            this.groupBox_temp.Text = "Temperature";
            // 
            // numericUpDown_temp_high
            // 
            this.numericUpDown_temp_high.DecimalPlaces = 1;
            this.numericUpDown_temp_high.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown_temp_high.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_temp_high.Location = new System.Drawing.Point(93, 25);
            this.numericUpDown_temp_high.Maximum = new decimal(new int[] {
            158,
            0,
            0,
            0});
            this.numericUpDown_temp_high.Minimum = new decimal(new int[] {
            199,
            0,
            0,
            -2147418112});
            this.numericUpDown_temp_high.Name = "numericUpDown_temp_high";
            this.numericUpDown_temp_high.Size = new System.Drawing.Size(125, 24);
            this.numericUpDown_temp_high.TabIndex = 17;
            this.numericUpDown_temp_high.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.numericUpDown_temp_high.ValueChanged += new System.EventHandler(this.numericUpDown_temp_high_ValueChanged);
            // 
            // numericUpDown_temp_low
            // 
            this.numericUpDown_temp_low.DecimalPlaces = 1;
            this.numericUpDown_temp_low.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown_temp_low.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_temp_low.Location = new System.Drawing.Point(93, 66);
            this.numericUpDown_temp_low.Maximum = new decimal(new int[] {
            157,
            0,
            0,
            0});
            this.numericUpDown_temp_low.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            this.numericUpDown_temp_low.Name = "numericUpDown_temp_low";
            this.numericUpDown_temp_low.Size = new System.Drawing.Size(125, 24);
            this.numericUpDown_temp_low.TabIndex = 15;
            this.numericUpDown_temp_low.ValueChanged += new System.EventHandler(this.numericUpDown_temp_low_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "High Alarm:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 15;
            this.label2.Text = "Low Alarm:";
            // 
            // checkBox_enable_low_high
            // 
            this.checkBox_enable_low_high.AutoSize = true;
            this.checkBox_enable_low_high.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_enable_low_high.Location = new System.Drawing.Point(291, 15);
            this.checkBox_enable_low_high.Name = "checkBox_enable_low_high";
            this.checkBox_enable_low_high.Size = new System.Drawing.Size(210, 20);
            this.checkBox_enable_low_high.TabIndex = 6;
            this.checkBox_enable_low_high.Text = "Enable high and low alarm";
            this.checkBox_enable_low_high.UseVisualStyleBackColor = true;
            this.checkBox_enable_low_high.CheckedChanged += new System.EventHandler(this.checkBox_enable_low_high_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox_maxRecord);
            this.groupBox1.Controls.Add(this.textBox_recordTime);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.comboBox_sampleRate);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.radioButton_instant);
            this.groupBox1.Controls.Add(this.radioButton_manual);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.textBox_dateTime);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(270, 250);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sampling";
            // 
            // textBox_maxRecord
            // 
            this.textBox_maxRecord.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_maxRecord.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_maxRecord.Location = new System.Drawing.Point(104, 158);
            this.textBox_maxRecord.Name = "textBox_maxRecord";
            this.textBox_maxRecord.ReadOnly = true;
            this.textBox_maxRecord.Size = new System.Drawing.Size(150, 24);
            this.textBox_maxRecord.TabIndex = 14;
            this.textBox_maxRecord.Text = "16000";
            // 
            // textBox_recordTime
            // 
            this.textBox_recordTime.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_recordTime.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_recordTime.Location = new System.Drawing.Point(14, 216);
            this.textBox_recordTime.Name = "textBox_recordTime";
            this.textBox_recordTime.ReadOnly = true;
            this.textBox_recordTime.Size = new System.Drawing.Size(243, 24);
            this.textBox_recordTime.TabIndex = 13;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(18, 195);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(77, 12);
            this.label16.TabIndex = 12;
            this.label16.Text = "Record Time:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(24, 161);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "Max Points:";
            // 
            // comboBox_sampleRate
            // 
            this.comboBox_sampleRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_sampleRate.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_sampleRate.FormattingEnabled = true;
            this.comboBox_sampleRate.ItemHeight = 16;
            this.comboBox_sampleRate.Items.AddRange(new object[] {
            "2s",
            "3s",
            "4s",
            "5s",
            "6s",
            "7s",
            "8s",
            "9s",
            "10s",
            "11s",
            "12s",
            "13s",
            "14s",
            "15s",
            "16s",
            "17s",
            "18s",
            "19s",
            "20s",
            "21s",
            "22s",
            "23s",
            "24s",
            "25s",
            "26s",
            "27s",
            "28s",
            "29s",
            "30s",
            "1m",
            "5m",
            "15m",
            "30m",
            "1hr",
            "5hr",
            "12hr",
            "24hr"});
            this.comboBox_sampleRate.Location = new System.Drawing.Point(104, 103);
            this.comboBox_sampleRate.Name = "comboBox_sampleRate";
            this.comboBox_sampleRate.Size = new System.Drawing.Size(153, 24);
            this.comboBox_sampleRate.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 109);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 8;
            this.label7.Text = "Sample Rate:";
            // 
            // radioButton_instant
            // 
            this.radioButton_instant.AutoSize = true;
            this.radioButton_instant.Checked = true;
            this.radioButton_instant.Location = new System.Drawing.Point(185, 64);
            this.radioButton_instant.Name = "radioButton_instant";
            this.radioButton_instant.Size = new System.Drawing.Size(65, 16);
            this.radioButton_instant.TabIndex = 4;
            this.radioButton_instant.TabStop = true;
            this.radioButton_instant.Text = "Instant";
            this.radioButton_instant.UseVisualStyleBackColor = true;
            // 
            // radioButton_manual
            // 
            this.radioButton_manual.AutoSize = true;
            this.radioButton_manual.Location = new System.Drawing.Point(105, 64);
            this.radioButton_manual.Name = "radioButton_manual";
            this.radioButton_manual.Size = new System.Drawing.Size(59, 16);
            this.radioButton_manual.TabIndex = 3;
            this.radioButton_manual.Text = "Manual";
            this.radioButton_manual.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(24, 65);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "Start Mode:";
            // 
            // textBox_dateTime
            // 
            this.textBox_dateTime.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_dateTime.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_dateTime.Location = new System.Drawing.Point(104, 22);
            this.textBox_dateTime.Name = "textBox_dateTime";
            this.textBox_dateTime.ReadOnly = true;
            this.textBox_dateTime.Size = new System.Drawing.Size(150, 24);
            this.textBox_dateTime.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(83, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "Current Time:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.numericUpDown_realTimeMax);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.numericUpDown_realTimeSamplerate);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(522, 325);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Real-time";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_realTimeMax
            // 
            this.numericUpDown_realTimeMax.Location = new System.Drawing.Point(261, 155);
            this.numericUpDown_realTimeMax.Maximum = new decimal(new int[] {
            16000,
            0,
            0,
            0});
            this.numericUpDown_realTimeMax.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_realTimeMax.Name = "numericUpDown_realTimeMax";
            this.numericUpDown_realTimeMax.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown_realTimeMax.TabIndex = 4;
            this.numericUpDown_realTimeMax.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(122, 157);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(29, 12);
            this.label17.TabIndex = 3;
            this.label17.Text = "Max:";
            // 
            // numericUpDown_realTimeSamplerate
            // 
            this.numericUpDown_realTimeSamplerate.Location = new System.Drawing.Point(261, 79);
            this.numericUpDown_realTimeSamplerate.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDown_realTimeSamplerate.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_realTimeSamplerate.Name = "numericUpDown_realTimeSamplerate";
            this.numericUpDown_realTimeSamplerate.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown_realTimeSamplerate.TabIndex = 2;
            this.numericUpDown_realTimeSamplerate.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(122, 81);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(95, 12);
            this.label14.TabIndex = 0;
            this.label14.Text = "Sample rate(s):";
            // 
            // tab3TextName
            // 
            this.tab3TextName.Location = new System.Drawing.Point(138, 404);
            this.tab3TextName.Name = "tab3TextName";
            this.tab3TextName.Size = new System.Drawing.Size(146, 21);
            this.tab3TextName.TabIndex = 3;
            this.tab3TextName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tab3TextName_KeyPress);
            // 
            // tab3LblName
            // 
            this.tab3LblName.AutoSize = true;
            this.tab3LblName.Location = new System.Drawing.Point(26, 407);
            this.tab3LblName.Name = "tab3LblName";
            this.tab3LblName.Size = new System.Drawing.Size(77, 12);
            this.tab3LblName.TabIndex = 1;
            this.tab3LblName.Text = "LoggerName :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(434, 365);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(38, 16);
            this.label13.TabIndex = 23;
            this.label13.Text = "%RH";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(310, 369);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 12);
            this.label12.TabIndex = 22;
            this.label12.Text = "Humidity Unit:";
            // 
            // comboBox_tempUnit
            // 
            this.comboBox_tempUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_tempUnit.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_tempUnit.FormattingEnabled = true;
            this.comboBox_tempUnit.ItemHeight = 16;
            this.comboBox_tempUnit.Items.AddRange(new object[] {
            "Fahrenheit",
            "Celsius"});
            this.comboBox_tempUnit.Location = new System.Drawing.Point(138, 363);
            this.comboBox_tempUnit.Name = "comboBox_tempUnit";
            this.comboBox_tempUnit.Size = new System.Drawing.Size(135, 24);
            this.comboBox_tempUnit.TabIndex = 16;
            this.comboBox_tempUnit.SelectedIndexChanged += new System.EventHandler(this.comboBox_tempUnit_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(26, 369);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 12);
            this.label5.TabIndex = 15;
            this.label5.Text = "Temperature Unit:";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // button_setup
            // 
            this.button_setup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_setup.Location = new System.Drawing.Point(307, 431);
            this.button_setup.Name = "button_setup";
            this.button_setup.Size = new System.Drawing.Size(92, 28);
            this.button_setup.TabIndex = 3;
            this.button_setup.Text = "Setup";
            this.button_setup.UseVisualStyleBackColor = true;
            this.button_setup.Click += new System.EventHandler(this.button_setup_Click);
            // 
            // button_default
            // 
            this.button_default.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_default.Location = new System.Drawing.Point(192, 431);
            this.button_default.Name = "button_default";
            this.button_default.Size = new System.Drawing.Size(92, 28);
            this.button_default.TabIndex = 4;
            this.button_default.Text = "Default";
            this.button_default.UseVisualStyleBackColor = true;
            this.button_default.Click += new System.EventHandler(this.button_default_Click);
            // 
            // downLoadSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 467);
            this.Controls.Add(this.tab3TextName);
            this.Controls.Add(this.tab3LblName);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.button_default);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.comboBox_tempUnit);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.button_setup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "downLoadSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setting";
            this.Load += new System.EventHandler(this.downLoadSetting_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox_other.ResumeLayout(false);
            this.groupBox_other.PerformLayout();
            this.groupBox_hum.ResumeLayout(false);
            this.groupBox_hum.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hum_high)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hum_low)).EndInit();
            this.groupBox_temp.ResumeLayout(false);
            this.groupBox_temp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_temp_high)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_temp_low)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_realTimeMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_realTimeSamplerate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button button_setup;
        private System.Windows.Forms.Button button_default;
        private System.Windows.Forms.GroupBox groupBox_other;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBox_tempUnit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton radioButton_30;
        private System.Windows.Forms.RadioButton radioButton_25;
        private System.Windows.Forms.RadioButton radioButton_20;
        private System.Windows.Forms.RadioButton radioButton_15;
        private System.Windows.Forms.RadioButton radioButton_10;
        private System.Windows.Forms.RadioButton radioButton_5;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox_hum;
        private System.Windows.Forms.NumericUpDown numericUpDown_hum_high;
        private System.Windows.Forms.NumericUpDown numericUpDown_hum_low;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox_temp;
        private System.Windows.Forms.NumericUpDown numericUpDown_temp_high;
        private System.Windows.Forms.NumericUpDown numericUpDown_temp_low;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBox_enable_low_high;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.NumericUpDown numericUpDown_realTimeMax;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown numericUpDown_realTimeSamplerate;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox_maxRecord;
        private System.Windows.Forms.TextBox textBox_recordTime;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_sampleRate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton radioButton_instant;
        private System.Windows.Forms.RadioButton radioButton_manual;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox_dateTime;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tab3TextName;
        private System.Windows.Forms.Label tab3LblName;
    }
}
