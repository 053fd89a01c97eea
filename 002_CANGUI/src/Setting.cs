/*
 * A settings dialog that reads and writes the connection options of the Form1 instance held in the
 * form1 field. The constructor fills the device list with the serial port names present at that
 * moment. Setting_Load copies ComPort, szBitrate, mode and flag from form1 into the controls, and
 * OK_Click copies the control values back before closing. Cancel closes without writing, so form1
 * changes only through OK. form1 must be assigned before the dialog is shown, since both Load and
 * OK use it directly.
 */
namespace CAN_GUI
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.IO.Ports;

    public class Setting : Form
    {
        /// <summary>
        /// Assigned by the caller; a null value makes Setting_Load and OK_Click throw.
        /// </summary>
        public Form1 form1;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button Cancel;

        private System.Windows.Forms.Button OK;

        private System.Windows.Forms.Label Device;

        private System.Windows.Forms.Label CANBaudRate;

        private System.Windows.Forms.Label Kbits3;

        public System.Windows.Forms.CheckBox ListenOnly;

        public System.Windows.Forms.CheckBox Timestamp;

        public System.Windows.Forms.ComboBox DevicecomboBox;

        public System.Windows.Forms.ComboBox CANbaudcomboBox;

        private System.Windows.Forms.CheckBox LoopBack;

        public Setting()
        {
            this.InitializeComponent();

            // Ports are listed once here, so a port attached while the dialog is open does not
            // appear until a new Setting is created.
            string[] sPort = SerialPort.GetPortNames();
            this.DevicecomboBox.DataSource = sPort;
        }
       
        private void OK_Click(object sender, EventArgs e)
        {
            // Combo box Text is copied unchecked, so a typed value outside the list, such as a
            // port name or bitrate, reaches form1 as entered.
            form1.ComPort = this.DevicecomboBox.Text;
            form1.szBitrate = this.CANbaudcomboBox.Text;
            if (Timestamp.Checked == true)
            {
                form1.flag = (int)Form1.CAN_TIMESTAMP.CAN_TIMESTAMP_ON;
            }
            else if (Timestamp.Checked == false)
            {
                form1.flag = (int)Form1.CAN_TIMESTAMP.CAN_TIMESTAMP_OFF;
            }
            
            // ListenOnly is tested first, so mode is Normal for neither, and ListenOnly or LoopBack
            // for the one checked.
            if (ListenOnly.Checked == true)
            {
                form1.mode = (uint)Form1.CAN_MODE.ListenOnly;
            }
            else if (LoopBack.Checked == true)
            {
                form1.mode = (uint)Form1.CAN_MODE.LoopBack;
            }
            else
            {
                form1.mode = (uint)Form1.CAN_MODE.Normal;
            }

            this.Close();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Together with ListenOnly_CheckedChanged, this keeps the two mode boxes exclusive:
        /// checking one disables the other, and unchecking re-enables it.
        /// </summary>
        private void LoopBack_CheckedChanged(object sender, EventArgs e)
        {
            if (LoopBack.Checked == true)
            {
                ListenOnly.Enabled = false;
            }
            else if (LoopBack.Checked == false)
            {
                ListenOnly.Enabled = true;
            }
        }

        private void ListenOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (ListenOnly.Checked == true)
            {
                LoopBack.Enabled = false;
            }
            else if (ListenOnly.Checked == false)
            {
                LoopBack.Enabled = true;
            }
        }

        private void Setting_Load(object sender, EventArgs e)
        {
            // This replaces the list selection and the designer default bitrate of "800" with the
            // values stored in form1.
            this.DevicecomboBox.Text = form1.ComPort;
            this.CANbaudcomboBox.Text = form1.szBitrate;
            // Setting Checked here raises the CheckedChanged handlers, so the other mode box is
            // disabled just as a click would do; Normal mode leaves both boxes unchecked.
            if (form1.mode == (uint)Form1.CAN_MODE.ListenOnly)
            {
                ListenOnly.Checked = true;
            }
            else if (form1.mode == (uint)Form1.CAN_MODE.LoopBack)
            {
                LoopBack.Checked = true;
            }

            // Any flag other than CAN_TIMESTAMP_ON leaves Timestamp unchecked.
            if (form1.flag == (int)Form1.CAN_TIMESTAMP.CAN_TIMESTAMP_ON)
            {
                Timestamp.Checked = true;
            }
            
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true.
            if (disposing && this.components != null)
            {
              this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Setting));
            this.Cancel = new System.Windows.Forms.Button();
            this.OK = new System.Windows.Forms.Button();
            this.Device = new System.Windows.Forms.Label();
            this.CANBaudRate = new System.Windows.Forms.Label();
            this.ListenOnly = new System.Windows.Forms.CheckBox();
            this.Timestamp = new System.Windows.Forms.CheckBox();
            this.DevicecomboBox = new System.Windows.Forms.ComboBox();
            this.CANbaudcomboBox = new System.Windows.Forms.ComboBox();
            this.Kbits3 = new System.Windows.Forms.Label();
            this.LoopBack = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(12, 144);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 0;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(132, 144);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.TabIndex = 1;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Device
            // 
            this.Device.AutoSize = true;
            this.Device.Location = new System.Drawing.Point(12, 15);
            this.Device.Name = "Device";
            this.Device.Size = new System.Drawing.Size(37, 12);
            this.Device.TabIndex = 2;
            this.Device.Text = "Device";
            // 
            // CANBaudRate
            // 
            this.CANBaudRate.AutoSize = true;
            this.CANBaudRate.Location = new System.Drawing.Point(12, 67);
            this.CANBaudRate.Name = "CANBaudRate";
            this.CANBaudRate.Size = new System.Drawing.Size(75, 12);
            this.CANBaudRate.TabIndex = 4;
            this.CANBaudRate.Text = "CANBaudRate";
            // 
            // ListenOnly
            // 
            this.ListenOnly.AutoSize = true;
            this.ListenOnly.Location = new System.Drawing.Point(12, 122);
            this.ListenOnly.Name = "ListenOnly";
            this.ListenOnly.Size = new System.Drawing.Size(75, 16);
            this.ListenOnly.TabIndex = 5;
            this.ListenOnly.Text = "ListenOnly";
            this.ListenOnly.UseVisualStyleBackColor = true;
            this.ListenOnly.CheckedChanged += new System.EventHandler(this.ListenOnly_CheckedChanged);
            // 
            // Timestamp
            // 
            this.Timestamp.AutoSize = true;
            this.Timestamp.Location = new System.Drawing.Point(132, 122);
            this.Timestamp.Name = "Timestamp";
            this.Timestamp.Size = new System.Drawing.Size(75, 16);
            this.Timestamp.TabIndex = 6;
            this.Timestamp.Text = "Timestamp";
            this.Timestamp.UseVisualStyleBackColor = true;
            // 
            // DevicecomboBox
            // 
            this.DevicecomboBox.FormattingEnabled = true;
            this.DevicecomboBox.Location = new System.Drawing.Point(90, 12);
            this.DevicecomboBox.Name = "DevicecomboBox";
            this.DevicecomboBox.Size = new System.Drawing.Size(74, 20);
            this.DevicecomboBox.Sorted = true;
            this.DevicecomboBox.TabIndex = 7;
            // 
            // CANbaudcomboBox
            // 
            this.CANbaudcomboBox.FormattingEnabled = true;
            this.CANbaudcomboBox.Items.AddRange(new object[] {
            "10",
            "20",
            "50",
            "100",
            "125",
            "250",
            "500",
            "800",
            "1000"});
            this.CANbaudcomboBox.Location = new System.Drawing.Point(90, 64);
            this.CANbaudcomboBox.Name = "CANbaudcomboBox";
            this.CANbaudcomboBox.Size = new System.Drawing.Size(74, 20);
            this.CANbaudcomboBox.TabIndex = 9;
            this.CANbaudcomboBox.Text = "800";
            // 
            // Kbits3
            // 
            this.Kbits3.AutoSize = true;
            this.Kbits3.Location = new System.Drawing.Point(170, 67);
            this.Kbits3.Name = "Kbits3";
            this.Kbits3.Size = new System.Drawing.Size(32, 12);
            this.Kbits3.TabIndex = 10;
            this.Kbits3.Text = "Kbit/s";
            // 
            // LoopBack
            // 
            this.LoopBack.AutoSize = true;
            this.LoopBack.Location = new System.Drawing.Point(12, 100);
            this.LoopBack.Name = "LoopBack";
            this.LoopBack.Size = new System.Drawing.Size(73, 16);
            this.LoopBack.TabIndex = 11;
            this.LoopBack.Text = "LoopBack";
            this.LoopBack.UseVisualStyleBackColor = true;
            this.LoopBack.CheckedChanged += new System.EventHandler(this.LoopBack_CheckedChanged);
            // 
            // Setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(219, 187);
            this.Controls.Add(this.LoopBack);
            this.Controls.Add(this.Kbits3);
            this.Controls.Add(this.CANbaudcomboBox);
            this.Controls.Add(this.DevicecomboBox);
            this.Controls.Add(this.Timestamp);
            this.Controls.Add(this.ListenOnly);
            this.Controls.Add(this.CANBaudRate);
            this.Controls.Add(this.Device);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Setting";
            this.Text = "Setting";
            this.Load += new System.EventHandler(this.Setting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
