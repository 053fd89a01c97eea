namespace CAN_GUI
{
    partial class Form1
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.File = new System.Windows.Forms.ToolStripMenuItem();
            this.saveRxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.開啟OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.儲存SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.結束XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ConnectLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.VersionLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.FilterLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ModeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.Recieve = new System.Windows.Forms.GroupBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.Transmit = new System.Windows.Forms.GroupBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.listView2 = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.PeriodStop = new System.Windows.Forms.Button();
            this.PeriodSent = new System.Windows.Forms.Button();
            this.Statusbutton = new System.Windows.Forms.Button();
            this.ms = new System.Windows.Forms.Label();
            this.Data8textBox = new System.Windows.Forms.TextBox();
            this.Data7textBox = new System.Windows.Forms.TextBox();
            this.Data6textBox = new System.Windows.Forms.TextBox();
            this.Data5textBox = new System.Windows.Forms.TextBox();
            this.Data4textBox = new System.Windows.Forms.TextBox();
            this.Data3textBox = new System.Windows.Forms.TextBox();
            this.Data2textBox = new System.Windows.Forms.TextBox();
            this.PeriodtextBox = new System.Windows.Forms.TextBox();
            this.Data1textBox = new System.Windows.Forms.TextBox();
            this.DLCtextBox = new System.Windows.Forms.TextBox();
            this.IDtextBox = new System.Windows.Forms.TextBox();
            this.Period = new System.Windows.Forms.Label();
            this.Datalabel = new System.Windows.Forms.Label();
            this.DLClabel = new System.Windows.Forms.Label();
            this.IDlabel = new System.Windows.Forms.Label();
            this.RTR = new System.Windows.Forms.CheckBox();
            this.Extend = new System.Windows.Forms.CheckBox();
            this.Delete = new System.Windows.Forms.Button();
            this.StopAll = new System.Windows.Forms.Button();
            this.Copy = new System.Windows.Forms.Button();
            this.Add = new System.Windows.Forms.Button();
            this.SendAll = new System.Windows.Forms.Button();
            this.SingleShot = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SNLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.Recieve.SuspendLayout();
            this.Transmit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.File,
            this.connectToolStripMenuItem,
            this.disconnectToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.filterToolStripMenuItem,
            this.resetToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(988, 32);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // File
            // 
            this.File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveRxToolStripMenuItem,
            this.toolStripSeparator1,
            this.開啟OToolStripMenuItem,
            this.儲存SToolStripMenuItem,
            this.toolStripSeparator2,
            this.結束XToolStripMenuItem});
            this.File.Image = ((System.Drawing.Image)(resources.GetObject("File.Image")));
            this.File.Name = "File";
            this.File.Size = new System.Drawing.Size(62, 28);
            this.File.Text = "File";
            // 
            // saveRxToolStripMenuItem
            // 
            this.saveRxToolStripMenuItem.Name = "saveRxToolStripMenuItem";
            this.saveRxToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.saveRxToolStripMenuItem.Text = "Save Rx";
            this.saveRxToolStripMenuItem.Click += new System.EventHandler(this.saveRxToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(161, 6);
            // 
            // 開啟OToolStripMenuItem
            // 
            this.開啟OToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("開啟OToolStripMenuItem.Image")));
            this.開啟OToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.開啟OToolStripMenuItem.Name = "開啟OToolStripMenuItem";
            this.開啟OToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.開啟OToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.開啟OToolStripMenuItem.Text = "Load Tx";
            this.開啟OToolStripMenuItem.Click += new System.EventHandler(this.開啟OToolStripMenuItem_Click);
            // 
            // 儲存SToolStripMenuItem
            // 
            this.儲存SToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("儲存SToolStripMenuItem.Image")));
            this.儲存SToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.儲存SToolStripMenuItem.Name = "儲存SToolStripMenuItem";
            this.儲存SToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.儲存SToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.儲存SToolStripMenuItem.Text = "Save Tx";
            this.儲存SToolStripMenuItem.Click += new System.EventHandler(this.儲存SToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(161, 6);
            // 
            // 結束XToolStripMenuItem
            // 
            this.結束XToolStripMenuItem.Name = "結束XToolStripMenuItem";
            this.結束XToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.結束XToolStripMenuItem.Text = "Close(&X)";
            this.結束XToolStripMenuItem.Click += new System.EventHandler(this.結束XToolStripMenuItem_Click);
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("connectToolStripMenuItem.Image")));
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(90, 28);
            this.connectToolStripMenuItem.Text = "Connect";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // disconnectToolStripMenuItem
            // 
            this.disconnectToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("disconnectToolStripMenuItem.Image")));
            this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            this.disconnectToolStripMenuItem.Size = new System.Drawing.Size(105, 28);
            this.disconnectToolStripMenuItem.Text = "Disconnect";
            this.disconnectToolStripMenuItem.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("settingsToolStripMenuItem.Image")));
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(88, 28);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.Setting_Click);
            // 
            // filterToolStripMenuItem
            // 
            this.filterToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("filterToolStripMenuItem.Image")));
            this.filterToolStripMenuItem.Name = "filterToolStripMenuItem";
            this.filterToolStripMenuItem.Size = new System.Drawing.Size(70, 28);
            this.filterToolStripMenuItem.Text = "Filter";
            this.filterToolStripMenuItem.Click += new System.EventHandler(this.Filter_Click);
            // 
            // resetToolStripMenuItem
            // 
            this.resetToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("resetToolStripMenuItem.Image")));
            this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
            this.resetToolStripMenuItem.Size = new System.Drawing.Size(74, 28);
            this.resetToolStripMenuItem.Text = "Reset";
            this.resetToolStripMenuItem.Click += new System.EventHandler(this.resetToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aboutToolStripMenuItem.Image")));
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(78, 28);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ConnectLabel,
            this.SNLabel,
            this.VersionLabel,
            this.FilterLabel,
            this.ModeLabel,
            this.StatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 621);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(988, 24);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // ConnectLabel
            // 
            this.ConnectLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.ConnectLabel.Name = "ConnectLabel";
            this.ConnectLabel.Size = new System.Drawing.Size(151, 19);
            this.ConnectLabel.Spring = true;
            this.ConnectLabel.Text = "Not Connect";
            this.ConnectLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // VersionLabel
            // 
            this.VersionLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.VersionLabel.Name = "VersionLabel";
            this.VersionLabel.Size = new System.Drawing.Size(151, 19);
            this.VersionLabel.Spring = true;
            this.VersionLabel.Text = "Firmware:";
            this.VersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FilterLabel
            // 
            this.FilterLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.FilterLabel.Name = "FilterLabel";
            this.FilterLabel.Size = new System.Drawing.Size(151, 19);
            this.FilterLabel.Spring = true;
            this.FilterLabel.Text = "Filter:";
            this.FilterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ModeLabel
            // 
            this.ModeLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.ModeLabel.Name = "ModeLabel";
            this.ModeLabel.Size = new System.Drawing.Size(151, 19);
            this.ModeLabel.Spring = true;
            this.ModeLabel.Text = "Mode:              ";
            this.ModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusLabel
            // 
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(151, 19);
            this.StatusLabel.Spring = true;
            this.StatusLabel.Text = "Status:";
            this.StatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 32);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.Recieve);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.Transmit);
            this.splitContainer1.Size = new System.Drawing.Size(988, 589);
            this.splitContainer1.SplitterDistance = 256;
            this.splitContainer1.TabIndex = 3;
            // 
            // Recieve
            // 
            this.Recieve.Controls.Add(this.listView1);
            this.Recieve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Recieve.Location = new System.Drawing.Point(0, 0);
            this.Recieve.Name = "Recieve";
            this.Recieve.Size = new System.Drawing.Size(988, 256);
            this.Recieve.TabIndex = 0;
            this.Recieve.TabStop = false;
            this.Recieve.Text = "Receive";
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(3, 18);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(982, 235);
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 85;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "DLC";
            this.columnHeader2.Width = 40;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Data";
            this.columnHeader3.Width = 300;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Period";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Count";
            this.columnHeader5.Width = 280;
            // 
            // Transmit
            // 
            this.Transmit.Controls.Add(this.splitContainer2);
            this.Transmit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Transmit.Location = new System.Drawing.Point(0, 0);
            this.Transmit.Name = "Transmit";
            this.Transmit.Size = new System.Drawing.Size(988, 329);
            this.Transmit.TabIndex = 0;
            this.Transmit.TabStop = false;
            this.Transmit.Text = "Transmit";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 18);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.listView2);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.splitContainer2.Panel2.Controls.Add(this.PeriodStop);
            this.splitContainer2.Panel2.Controls.Add(this.PeriodSent);
            this.splitContainer2.Panel2.Controls.Add(this.Statusbutton);
            this.splitContainer2.Panel2.Controls.Add(this.ms);
            this.splitContainer2.Panel2.Controls.Add(this.Data8textBox);
            this.splitContainer2.Panel2.Controls.Add(this.Data7textBox);
            this.splitContainer2.Panel2.Controls.Add(this.Data6textBox);
            this.splitContainer2.Panel2.Controls.Add(this.Data5textBox);
            this.splitContainer2.Panel2.Controls.Add(this.Data4textBox);
            this.splitContainer2.Panel2.Controls.Add(this.Data3textBox);
            this.splitContainer2.Panel2.Controls.Add(this.Data2textBox);
            this.splitContainer2.Panel2.Controls.Add(this.PeriodtextBox);
            this.splitContainer2.Panel2.Controls.Add(this.Data1textBox);
            this.splitContainer2.Panel2.Controls.Add(this.DLCtextBox);
            this.splitContainer2.Panel2.Controls.Add(this.IDtextBox);
            this.splitContainer2.Panel2.Controls.Add(this.Period);
            this.splitContainer2.Panel2.Controls.Add(this.Datalabel);
            this.splitContainer2.Panel2.Controls.Add(this.DLClabel);
            this.splitContainer2.Panel2.Controls.Add(this.IDlabel);
            this.splitContainer2.Panel2.Controls.Add(this.RTR);
            this.splitContainer2.Panel2.Controls.Add(this.Extend);
            this.splitContainer2.Panel2.Controls.Add(this.Delete);
            this.splitContainer2.Panel2.Controls.Add(this.StopAll);
            this.splitContainer2.Panel2.Controls.Add(this.Copy);
            this.splitContainer2.Panel2.Controls.Add(this.Add);
            this.splitContainer2.Panel2.Controls.Add(this.SendAll);
            this.splitContainer2.Panel2.Controls.Add(this.SingleShot);
            this.splitContainer2.Panel2.Enabled = false;
            this.splitContainer2.Size = new System.Drawing.Size(982, 308);
            this.splitContainer2.SplitterDistance = 210;
            this.splitContainer2.TabIndex = 0;
            // 
            // listView2
            // 
            this.listView2.BackColor = System.Drawing.SystemColors.Window;
            this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10});
            this.listView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView2.FullRowSelect = true;
            this.listView2.GridLines = true;
            this.listView2.HideSelection = false;
            this.listView2.Location = new System.Drawing.Point(0, 0);
            this.listView2.MultiSelect = false;
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(982, 210);
            this.listView2.TabIndex = 2;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            this.listView2.SelectedIndexChanged += new System.EventHandler(this.listView2_SelectedIndexChanged);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "ID";
            this.columnHeader6.Width = 85;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "DLC";
            this.columnHeader7.Width = 40;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Data";
            this.columnHeader8.Width = 300;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Period";
            this.columnHeader9.Width = 100;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Count";
            this.columnHeader10.Width = 280;
            // 
            // PeriodStop
            // 
            this.PeriodStop.Location = new System.Drawing.Point(687, 36);
            this.PeriodStop.Name = "PeriodStop";
            this.PeriodStop.Size = new System.Drawing.Size(75, 23);
            this.PeriodStop.TabIndex = 18;
            this.PeriodStop.Text = "PeriodStop";
            this.PeriodStop.UseVisualStyleBackColor = true;
            this.PeriodStop.Click += new System.EventHandler(this.PeriodStop_Click);
            // 
            // PeriodSent
            // 
            this.PeriodSent.Location = new System.Drawing.Point(687, 7);
            this.PeriodSent.Name = "PeriodSent";
            this.PeriodSent.Size = new System.Drawing.Size(75, 23);
            this.PeriodSent.TabIndex = 17;
            this.PeriodSent.Text = "PeriodSend";
            this.PeriodSent.UseVisualStyleBackColor = true;
            this.PeriodSent.Click += new System.EventHandler(this.PeriodSent_Click);
            // 
            // Statusbutton
            // 
            this.Statusbutton.Location = new System.Drawing.Point(687, 65);
            this.Statusbutton.Name = "Statusbutton";
            this.Statusbutton.Size = new System.Drawing.Size(75, 23);
            this.Statusbutton.TabIndex = 16;
            this.Statusbutton.Text = "Status";
            this.Statusbutton.UseVisualStyleBackColor = true;
            this.Statusbutton.Click += new System.EventHandler(this.Statusbutton_Click);
            // 
            // ms
            // 
            this.ms.AutoSize = true;
            this.ms.Location = new System.Drawing.Point(206, 69);
            this.ms.Name = "ms";
            this.ms.Size = new System.Drawing.Size(18, 12);
            this.ms.TabIndex = 15;
            this.ms.Text = "ms";
            // 
            // Data8textBox
            // 
            this.Data8textBox.Location = new System.Drawing.Point(455, 23);
            this.Data8textBox.MaxLength = 2;
            this.Data8textBox.Name = "Data8textBox";
            this.Data8textBox.Size = new System.Drawing.Size(35, 22);
            this.Data8textBox.TabIndex = 14;
            this.Data8textBox.Text = "00";
            this.Data8textBox.TextChanged += new System.EventHandler(this.Data8textBox_TextChanged);
            // 
            // Data7textBox
            // 
            this.Data7textBox.Location = new System.Drawing.Point(414, 23);
            this.Data7textBox.MaxLength = 2;
            this.Data7textBox.Name = "Data7textBox";
            this.Data7textBox.Size = new System.Drawing.Size(35, 22);
            this.Data7textBox.TabIndex = 14;
            this.Data7textBox.Text = "00";
            this.Data7textBox.TextChanged += new System.EventHandler(this.Data7textBox_TextChanged);
            // 
            // Data6textBox
            // 
            this.Data6textBox.Location = new System.Drawing.Point(373, 23);
            this.Data6textBox.MaxLength = 2;
            this.Data6textBox.Name = "Data6textBox";
            this.Data6textBox.Size = new System.Drawing.Size(35, 22);
            this.Data6textBox.TabIndex = 14;
            this.Data6textBox.Text = "00";
            this.Data6textBox.TextChanged += new System.EventHandler(this.Data6textBox_TextChanged);
            // 
            // Data5textBox
            // 
            this.Data5textBox.Location = new System.Drawing.Point(332, 23);
            this.Data5textBox.MaxLength = 2;
            this.Data5textBox.Name = "Data5textBox";
            this.Data5textBox.Size = new System.Drawing.Size(35, 22);
            this.Data5textBox.TabIndex = 14;
            this.Data5textBox.Text = "00";
            this.Data5textBox.TextChanged += new System.EventHandler(this.Data5textBox_TextChanged);
            // 
            // Data4textBox
            // 
            this.Data4textBox.Location = new System.Drawing.Point(291, 23);
            this.Data4textBox.MaxLength = 2;
            this.Data4textBox.Name = "Data4textBox";
            this.Data4textBox.Size = new System.Drawing.Size(35, 22);
            this.Data4textBox.TabIndex = 14;
            this.Data4textBox.Text = "00";
            this.Data4textBox.TextChanged += new System.EventHandler(this.Data4textBox_TextChanged);
            // 
            // Data3textBox
            // 
            this.Data3textBox.Location = new System.Drawing.Point(250, 23);
            this.Data3textBox.MaxLength = 2;
            this.Data3textBox.Name = "Data3textBox";
            this.Data3textBox.Size = new System.Drawing.Size(35, 22);
            this.Data3textBox.TabIndex = 14;
            this.Data3textBox.Text = "00";
            this.Data3textBox.TextChanged += new System.EventHandler(this.Data3textBox_TextChanged);
            // 
            // Data2textBox
            // 
            this.Data2textBox.Location = new System.Drawing.Point(209, 23);
            this.Data2textBox.MaxLength = 2;
            this.Data2textBox.Name = "Data2textBox";
            this.Data2textBox.Size = new System.Drawing.Size(35, 22);
            this.Data2textBox.TabIndex = 14;
            this.Data2textBox.Text = "00";
            this.Data2textBox.TextChanged += new System.EventHandler(this.Data2textBox_TextChanged);
            // 
            // PeriodtextBox
            // 
            this.PeriodtextBox.Location = new System.Drawing.Point(168, 63);
            this.PeriodtextBox.Name = "PeriodtextBox";
            this.PeriodtextBox.Size = new System.Drawing.Size(35, 22);
            this.PeriodtextBox.TabIndex = 14;
            this.PeriodtextBox.Text = "0";
            this.PeriodtextBox.TextChanged += new System.EventHandler(this.PeriodtextBox_TextChanged);
            // 
            // Data1textBox
            // 
            this.Data1textBox.Location = new System.Drawing.Point(168, 23);
            this.Data1textBox.MaxLength = 2;
            this.Data1textBox.Name = "Data1textBox";
            this.Data1textBox.Size = new System.Drawing.Size(35, 22);
            this.Data1textBox.TabIndex = 14;
            this.Data1textBox.Text = "00";
            this.Data1textBox.TextChanged += new System.EventHandler(this.Data1textBox_TextChanged);
            // 
            // DLCtextBox
            // 
            this.DLCtextBox.Location = new System.Drawing.Point(124, 23);
            this.DLCtextBox.MaxLength = 1;
            this.DLCtextBox.Name = "DLCtextBox";
            this.DLCtextBox.Size = new System.Drawing.Size(26, 22);
            this.DLCtextBox.TabIndex = 13;
            this.DLCtextBox.Text = "0";
            this.DLCtextBox.TextChanged += new System.EventHandler(this.DLCtextBox_TextChanged);
            // 
            // IDtextBox
            // 
            this.IDtextBox.Location = new System.Drawing.Point(11, 23);
            this.IDtextBox.MaxLength = 3;
            this.IDtextBox.Name = "IDtextBox";
            this.IDtextBox.Size = new System.Drawing.Size(86, 22);
            this.IDtextBox.TabIndex = 12;
            this.IDtextBox.Text = "000";
            this.IDtextBox.TextChanged += new System.EventHandler(this.IDtextBox_TextChanged);
            // 
            // Period
            // 
            this.Period.AutoSize = true;
            this.Period.Location = new System.Drawing.Point(127, 69);
            this.Period.Name = "Period";
            this.Period.Size = new System.Drawing.Size(35, 12);
            this.Period.TabIndex = 11;
            this.Period.Text = "Period";
            // 
            // Datalabel
            // 
            this.Datalabel.AutoSize = true;
            this.Datalabel.Location = new System.Drawing.Point(166, 8);
            this.Datalabel.Name = "Datalabel";
            this.Datalabel.Size = new System.Drawing.Size(26, 12);
            this.Datalabel.TabIndex = 10;
            this.Datalabel.Text = "Data";
            // 
            // DLClabel
            // 
            this.DLClabel.AutoSize = true;
            this.DLClabel.Location = new System.Drawing.Point(122, 8);
            this.DLClabel.Name = "DLClabel";
            this.DLClabel.Size = new System.Drawing.Size(28, 12);
            this.DLClabel.TabIndex = 9;
            this.DLClabel.Text = "DLC";
            // 
            // IDlabel
            // 
            this.IDlabel.AutoSize = true;
            this.IDlabel.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IDlabel.Location = new System.Drawing.Point(9, 8);
            this.IDlabel.Name = "IDlabel";
            this.IDlabel.Size = new System.Drawing.Size(17, 12);
            this.IDlabel.TabIndex = 8;
            this.IDlabel.Text = "ID";
            // 
            // RTR
            // 
            this.RTR.AutoSize = true;
            this.RTR.Location = new System.Drawing.Point(74, 68);
            this.RTR.Name = "RTR";
            this.RTR.Size = new System.Drawing.Size(47, 16);
            this.RTR.TabIndex = 7;
            this.RTR.Text = "RTR";
            this.RTR.UseVisualStyleBackColor = true;
            this.RTR.CheckedChanged += new System.EventHandler(this.RTR_CheckedChanged);
            // 
            // Extend
            // 
            this.Extend.AutoSize = true;
            this.Extend.Location = new System.Drawing.Point(11, 68);
            this.Extend.Name = "Extend";
            this.Extend.Size = new System.Drawing.Size(57, 16);
            this.Extend.TabIndex = 6;
            this.Extend.Text = "Extend";
            this.Extend.UseVisualStyleBackColor = true;
            this.Extend.CheckedChanged += new System.EventHandler(this.Extend_CheckedChanged);
            // 
            // Delete
            // 
            this.Delete.Location = new System.Drawing.Point(849, 65);
            this.Delete.Name = "Delete";
            this.Delete.Size = new System.Drawing.Size(75, 23);
            this.Delete.TabIndex = 5;
            this.Delete.Text = "Delete";
            this.Delete.UseVisualStyleBackColor = true;
            this.Delete.Click += new System.EventHandler(this.Delete_Click);
            // 
            // StopAll
            // 
            this.StopAll.Location = new System.Drawing.Point(768, 36);
            this.StopAll.Name = "StopAll";
            this.StopAll.Size = new System.Drawing.Size(75, 23);
            this.StopAll.TabIndex = 4;
            this.StopAll.Text = "StopAll";
            this.StopAll.UseVisualStyleBackColor = true;
            this.StopAll.Click += new System.EventHandler(this.StopAll_Click);
            // 
            // Copy
            // 
            this.Copy.Location = new System.Drawing.Point(849, 36);
            this.Copy.Name = "Copy";
            this.Copy.Size = new System.Drawing.Size(75, 23);
            this.Copy.TabIndex = 3;
            this.Copy.Text = "Copy";
            this.Copy.UseVisualStyleBackColor = true;
            this.Copy.Click += new System.EventHandler(this.Copy_Click);
            // 
            // Add
            // 
            this.Add.Location = new System.Drawing.Point(849, 7);
            this.Add.Name = "Add";
            this.Add.Size = new System.Drawing.Size(75, 23);
            this.Add.TabIndex = 2;
            this.Add.Text = "Add";
            this.Add.UseVisualStyleBackColor = true;
            this.Add.Click += new System.EventHandler(this.Add_Click);
            // 
            // SendAll
            // 
            this.SendAll.Location = new System.Drawing.Point(768, 7);
            this.SendAll.Name = "SendAll";
            this.SendAll.Size = new System.Drawing.Size(75, 23);
            this.SendAll.TabIndex = 1;
            this.SendAll.Text = "SendAll";
            this.SendAll.UseVisualStyleBackColor = true;
            this.SendAll.Click += new System.EventHandler(this.SendAll_Click);
            // 
            // SingleShot
            // 
            this.SingleShot.Location = new System.Drawing.Point(768, 65);
            this.SingleShot.Name = "SingleShot";
            this.SingleShot.Size = new System.Drawing.Size(75, 23);
            this.SingleShot.TabIndex = 0;
            this.SingleShot.Text = "SingleShot";
            this.SingleShot.UseVisualStyleBackColor = true;
            this.SingleShot.Click += new System.EventHandler(this.SingleShot_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // SNLabel
            // 
            this.SNLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.SNLabel.Name = "SNLabel";
            this.SNLabel.Size = new System.Drawing.Size(157, 19);
            this.SNLabel.Spring = true;
            this.SNLabel.Text = "SN:";
            this.SNLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(988, 645);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Norvex CAN Test";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.Recieve.ResumeLayout(false);
            this.Transmit.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 開啟OToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 儲存SToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 結束XToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox Recieve;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filterToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel ConnectLabel;
        private System.Windows.Forms.ToolStripStatusLabel VersionLabel;
        private System.Windows.Forms.ToolStripStatusLabel FilterLabel;
        private System.Windows.Forms.ToolStripStatusLabel ModeLabel;
        private System.Windows.Forms.GroupBox Transmit;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button Delete;
        private System.Windows.Forms.Button StopAll;
        private System.Windows.Forms.Button Copy;
        private System.Windows.Forms.Button Add;
        private System.Windows.Forms.Button SendAll;
        private System.Windows.Forms.Button SingleShot;
        private System.Windows.Forms.Label IDlabel;
        private System.Windows.Forms.CheckBox RTR;
        private System.Windows.Forms.CheckBox Extend;
        private System.Windows.Forms.Label Period;
        private System.Windows.Forms.Label Datalabel;
        private System.Windows.Forms.Label DLClabel;
        private System.Windows.Forms.TextBox DLCtextBox;
        private System.Windows.Forms.TextBox IDtextBox;
        private System.Windows.Forms.TextBox Data8textBox;
        private System.Windows.Forms.TextBox Data7textBox;
        private System.Windows.Forms.TextBox Data6textBox;
        private System.Windows.Forms.TextBox Data5textBox;
        private System.Windows.Forms.TextBox Data4textBox;
        private System.Windows.Forms.TextBox Data3textBox;
        private System.Windows.Forms.TextBox Data2textBox;
        private System.Windows.Forms.TextBox Data1textBox;
        private System.Windows.Forms.TextBox PeriodtextBox;
        private System.Windows.Forms.Label ms;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel;
        private System.Windows.Forms.Button Statusbutton;
        public System.Windows.Forms.ToolStripMenuItem File;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem saveRxToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disconnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Button PeriodStop;
        private System.Windows.Forms.Button PeriodSent;
        private System.Windows.Forms.ToolStripStatusLabel SNLabel;
    }
}
