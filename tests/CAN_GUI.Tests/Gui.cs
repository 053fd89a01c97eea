using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace CAN_GUI.Tests
{
    /// <summary>
    /// The real main window as Program starts it, shown under Xvfb and driven through its controls.
    /// </summary>
    sealed class Gui : IDisposable
    {
        public readonly Form1 Form = new Form1();

        public Gui()
        {
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name) where T : Control => (T)Form.Controls.Find(name, true)[0];

        public ListView Rx => Get<ListView>("listView1");

        public ListView Tx => Get<ListView>("listView2");

        public void Click(string button) => Get<Button>(button).PerformClick();

        public void Menu(string item) => Find(Form.MainMenuStrip.Items, item).PerformClick();

        static ToolStripItem Find(ToolStripItemCollection items, string name) => items.Cast<ToolStripItem>()
            .Select(i => i.Name == name ? i : (i as ToolStripMenuItem)?.DropDownItems.Count > 0 ? Find(((ToolStripMenuItem)i).DropDownItems, name) : null)
            .FirstOrDefault(i => i != null);

        public string Status(string label) => Get<StatusStrip>("statusStrip1").Items[label].Text;

        public void Type(string box, string text) => Get<TextBox>(box).Text = text;

        public void Connect(string port = "COM1", uint mode = 2)
        {
            Form.ComPort = port;
            Form.mode = mode;
            Menu("connectToolStripMenuItem");
        }

        /// <summary>The Receive row of an Id as shown: DLC, Data, Period, Count; null while none.</summary>
        public string[] RxRow(string id)
        {
            Application.DoEvents();
            var item = Rx.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == id);
            return item?.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text).ToArray();
        }

        /// <summary>How many frames of an Id the Receive list counts; 0 while it has no row.</summary>
        public int Received(string id) => int.Parse(RxRow(id)?[3] ?? "0");

        /// <summary>A field of the object or of a base class, where the code leaves no other way in.</summary>
        public static T Field<T>(object o, string name)
        {
            for (var type = o.GetType(); ; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null) return (T)field.GetValue(o);
            }
        }

        /// <summary>Pumps the window's messages until the condition holds or the time is up.</summary>
        public static bool Pump(Func<bool> until, int ms = 3000)
        {
            var clock = Stopwatch.StartNew();
            while (!until() && clock.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return until();
        }

        public static void Wait(int ms) => Pump(() => false, ms);

        /// <summary>
        /// Runs open, which shows a modal dialog, and act on that dialog from a timer inside its loop.
        /// </summary>
        public static void Modal(Action open, Action<Form> act)
        {
            Exception failure = null;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => !(f is Form1) && f.Visible);
                if (dialog == null) return;
                timer.Stop();
                try { act(dialog); }
                catch (Exception ex) { failure = ex; dialog.Close(); }
            };
            timer.Start();
            open();
            timer.Dispose();
            if (failure != null) throw new InvalidOperationException("in the dialog", failure);
        }

        /// <summary>Answers a file dialog with a path, as a user typing it and pressing its button.</summary>
        public static void Choose(Form dialog, string path)
        {
            var fields = dialog.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            var fileDialog = fields.Select(f => f.GetValue(dialog)).OfType<CommonDialog>().First();
            Field<ComboBox>(fileDialog, "fileNameComboBox").Text = path;
            Field<Button>(fileDialog, "openSaveButton").PerformClick();
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }
    }
}
