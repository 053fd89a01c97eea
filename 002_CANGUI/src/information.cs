/*
 * Shows an About dialog whose label holds the main window's title and this assembly's version, and
 * closes it with OK.
 */
namespace CAN_GUI
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The About box: the main window's title and the program's version. form1 must be set before
    /// the dialog is shown, since Load reads the title from it.
    /// </summary>
    public class information : Form
    {
        public Form1 form1;

        public System.Windows.Forms.Label Info;

        private System.Windows.Forms.Button OK;

        public information()
        {
            this.InitializeComponent();
        }

        private void OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void information_Load(object sender, EventArgs e)
        {
            // CR LF puts the version on a second line below the title, for example Version
            // 1.0.0.0.
            Info.Text = form1.Text + "\r\nVersion " + typeof(information).Assembly.GetName().Version;
        }

        private void InitializeComponent()
        {
            this.Info = new System.Windows.Forms.Label();
            this.OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.Info.Location = new System.Drawing.Point(12, 12);
            this.Info.Name = "Info";
            this.Info.Size = new System.Drawing.Size(195, 40);
            this.OK.Location = new System.Drawing.Point(72, 60);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.Text = "OK";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            this.ClientSize = new System.Drawing.Size(219, 95);
            this.Controls.Add(this.Info);
            this.Controls.Add(this.OK);
            this.Name = "information";
            this.Text = "About";
            this.Load += new System.EventHandler(this.information_Load);
            this.ResumeLayout(false);
        }
    }
}
