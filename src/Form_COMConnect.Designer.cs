namespace DT_171H
{
    partial class Form_COMConnect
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label_port = new System.Windows.Forms.Label();
            this.comboBox_port = new System.Windows.Forms.ComboBox();
            this.button_open = new System.Windows.Forms.Button();
            this.listBox_blue = new System.Windows.Forms.ListBox();
            this.button_connect = new System.Windows.Forms.Button();
            this.button_disconnect = new System.Windows.Forms.Button();
            this.label_status = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_port
            // 
            this.label_port.AutoSize = true;
            this.label_port.Location = new System.Drawing.Point(12, 17);
            this.label_port.Name = "label_port";
            this.label_port.TabIndex = 0;
            this.label_port.Text = "COM Port:";
            // 
            // comboBox_port
            // 
            this.comboBox_port.Location = new System.Drawing.Point(80, 14);
            this.comboBox_port.Name = "comboBox_port";
            this.comboBox_port.Size = new System.Drawing.Size(160, 20);
            this.comboBox_port.TabIndex = 1;
            // 
            // button_open
            // 
            this.button_open.Location = new System.Drawing.Point(250, 12);
            this.button_open.Name = "button_open";
            this.button_open.Size = new System.Drawing.Size(90, 23);
            this.button_open.TabIndex = 2;
            this.button_open.Text = "Open";
            this.button_open.Click += new System.EventHandler(this.button_open_Click);
            // 
            // listBox_blue
            // 
            this.listBox_blue.ItemHeight = 12;
            this.listBox_blue.Location = new System.Drawing.Point(14, 46);
            this.listBox_blue.Name = "listBox_blue";
            this.listBox_blue.Size = new System.Drawing.Size(226, 100);
            this.listBox_blue.TabIndex = 3;
            // 
            // button_connect
            // 
            this.button_connect.Enabled = false;
            this.button_connect.Location = new System.Drawing.Point(250, 46);
            this.button_connect.Name = "button_connect";
            this.button_connect.Size = new System.Drawing.Size(90, 23);
            this.button_connect.TabIndex = 4;
            this.button_connect.Text = "Connect";
            this.button_connect.Click += new System.EventHandler(this.button_connect_Click);
            // 
            // button_disconnect
            // 
            this.button_disconnect.Enabled = false;
            this.button_disconnect.Location = new System.Drawing.Point(250, 78);
            this.button_disconnect.Name = "button_disconnect";
            this.button_disconnect.Size = new System.Drawing.Size(90, 23);
            this.button_disconnect.TabIndex = 5;
            this.button_disconnect.Text = "Disconnect";
            this.button_disconnect.Click += new System.EventHandler(this.button_disconnect_Click);
            // 
            // label_status
            // 
            this.label_status.AutoSize = true;
            this.label_status.Location = new System.Drawing.Point(12, 156);
            this.label_status.Name = "label_status";
            this.label_status.TabIndex = 6;
            this.label_status.Text = "Choose the port of the Bluetooth dongle";
            // 
            // Form_COMConnect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 180);
            this.Controls.Add(this.label_port);
            this.Controls.Add(this.comboBox_port);
            this.Controls.Add(this.button_open);
            this.Controls.Add(this.listBox_blue);
            this.Controls.Add(this.button_connect);
            this.Controls.Add(this.button_disconnect);
            this.Controls.Add(this.label_status);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_COMConnect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bluetooth";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_port;
        private System.Windows.Forms.ComboBox comboBox_port;
        private System.Windows.Forms.Button button_open;
        private System.Windows.Forms.ListBox listBox_blue;
        private System.Windows.Forms.Button button_connect;
        private System.Windows.Forms.Button button_disconnect;
        private System.Windows.Forms.Label label_status;
    }
}
