/*
 * Copies the main window's filter settings into two check boxes and five hex text boxes when the
 * dialog loads. On OK it parses all five boxes as 32-bit hex, rewrites each as eight upper-case
 * digits and stores them back before closing. One bad box rejects the whole set, and Cancel closes
 * without storing anything. The controls are built in code, and AddBox lays out each caption and
 * box pair.
 */
namespace CAN_GUI
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog that edits the main window's mask filter (handed to CAN_Open) and range filter (used
    /// by the receive thread). form1 must be set before the dialog is shown, since Load and OK
    /// read and write through it.
    /// </summary>
    public class Filter : Form
    {
        /// <summary>
        /// Read by Filter_Load and written by OK_Click; nothing in this class assigns it.
        /// </summary>
        public Form1 form1;

        private System.Windows.Forms.Button Cancel;

        private System.Windows.Forms.Button OK;

        public System.Windows.Forms.CheckBox MaskFilter;

        public System.Windows.Forms.CheckBox RangeFilter;

        public System.Windows.Forms.TextBox CodetextBox;

        public System.Windows.Forms.TextBox MasktextBox;

        public System.Windows.Forms.TextBox StarttextBox;

        public System.Windows.Forms.TextBox EndtextBox;

        public System.Windows.Forms.TextBox DiscretetextBox;

        public Filter()
        {
            this.InitializeComponent();
        }

        private void OK_Click(object sender, EventArgs e)
        {
            string code, mask, start, end, discrete;
            // Parsing with base 16 and formatting with X8 normalises the text, so "7ff" is stored
            // as "000007FF"; empty text, a non-hex digit or a value beyond 32 bits throws.
            try
            {
                // Every box must hold hex text. The receive thread parses the range Ids without a
                // catch, so on a slip the dialog stays open and form1 keeps its values.
                code = Convert.ToUInt32(CodetextBox.Text, 16).ToString("X8");
                mask = Convert.ToUInt32(MasktextBox.Text, 16).ToString("X8");
                start = Convert.ToUInt32(StarttextBox.Text, 16).ToString("X8");
                end = Convert.ToUInt32(EndtextBox.Text, 16).ToString("X8");
                discrete = Convert.ToUInt32(DiscretetextBox.Text, 16).ToString("X8");
            }
            catch
            {
                return;
            }

            // With the mask filter off, CAN_Open gets the all-zero code and mask that receive
            // every frame.
            form1.filterEnable = MaskFilter.Checked ? 1 : 0;
            form1.acceptance_code = MaskFilter.Checked ? code : "00000000";
            form1.acceptance_mask = MaskFilter.Checked ? mask : "00000000";
            form1.rangeEnable = RangeFilter.Checked ? 1 : 0;
            // The range Ids are stored whether or not the range filter is checked, so Load shows
            // them again next time.
            form1.startID = start;
            form1.endID = end;
            form1.DiscreteID = discrete;
            this.Close();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Filter_Load(object sender, EventArgs e)
        {
            // Only the value 1 checks a box; the stored strings go into the text boxes unchanged.
            MaskFilter.Checked = form1.filterEnable == 1;
            CodetextBox.Text = form1.acceptance_code;
            MasktextBox.Text = form1.acceptance_mask;
            RangeFilter.Checked = form1.rangeEnable == 1;
            StarttextBox.Text = form1.startID;
            EndtextBox.Text = form1.endID;
            DiscretetextBox.Text = form1.DiscreteID;
        }

        /// <summary>
        /// Puts the caption at x 24, three pixels below the row's top so it lines up with the box
        /// at x 110, and returns the box for a field; MaxLength 8 matches the eight hex digits OK
        /// writes.
        /// </summary>
        private TextBox AddBox(string name, string label, int y)
        {
            Label caption = new Label();
            caption.AutoSize = true;
            caption.Location = new System.Drawing.Point(24, y + 3);
            caption.Text = label;
            TextBox box = new TextBox();
            box.Location = new System.Drawing.Point(110, y);
            box.Name = name;
            box.MaxLength = 8;
            box.Size = new System.Drawing.Size(80, 21);
            this.Controls.Add(caption);
            this.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// Rows sit 26 pixels apart within each group; hooking Load here makes Filter_Load run when
        /// the dialog is first shown, after the caller has set form1.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.MaskFilter = new System.Windows.Forms.CheckBox();
            this.MaskFilter.AutoSize = true;
            this.MaskFilter.Location = new System.Drawing.Point(12, 12);
            this.MaskFilter.Name = "MaskFilter";
            this.MaskFilter.Text = "Mask filter";
            this.Controls.Add(this.MaskFilter);
            this.CodetextBox = this.AddBox("CodetextBox", "Code", 36);
            this.MasktextBox = this.AddBox("MasktextBox", "Mask", 62);
            this.RangeFilter = new System.Windows.Forms.CheckBox();
            this.RangeFilter.AutoSize = true;
            this.RangeFilter.Location = new System.Drawing.Point(12, 94);
            this.RangeFilter.Name = "RangeFilter";
            this.RangeFilter.Text = "Range filter";
            this.Controls.Add(this.RangeFilter);
            this.StarttextBox = this.AddBox("StarttextBox", "Start ID", 118);
            this.EndtextBox = this.AddBox("EndtextBox", "End ID", 144);
            this.DiscretetextBox = this.AddBox("DiscretetextBox", "Discrete ID", 170);
            this.Cancel = new System.Windows.Forms.Button();
            this.Cancel.Location = new System.Drawing.Point(12, 204);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.Text = "Cancel";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            this.Controls.Add(this.Cancel);
            this.OK = new System.Windows.Forms.Button();
            this.OK.Location = new System.Drawing.Point(132, 204);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.Text = "OK";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            this.Controls.Add(this.OK);
            this.ClientSize = new System.Drawing.Size(219, 240);
            this.Name = "Filter";
            this.Text = "Filter";
            this.Load += new System.EventHandler(this.Filter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
