/*
 * Opens the real main window for each test and checks its start state, connecting and
 * disconnecting, the Settings and About dialogs, the status button and Reset. It also checks that
 * closing the window stops its reader thread and leaves the adapter handle closed.
 */
using System.Collections;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CAN_GUI.Tests
{
    public class WindowTests
    {
        [Fact]
        public void OpensWithTheDefaultTransmitRow()
        {
            using (var gui = new Gui())
            {
                // A fresh window has one transmit row, with Id 000, DLC 8 and eight zero bytes.
                var row = gui.Tx.Items[0];
                Assert.Single(gui.Tx.Items);
                Assert.Equal("000", row.Text);
                Assert.Equal("8", row.SubItems[1].Text);
                Assert.Equal("00   00   00   00   00   00   00   00", row.SubItems[2].Text.TrimEnd());
            }
        }

        [Fact]
        public void ClosingStopsTheReaderAndClosesTheAdapter()
        {
            var gui = new Gui();
            gui.Connect();
            // The reader thread is taken from the form's Thread1 field before closing so it can be
            // joined afterwards.
            var reader = Gui.Field<Thread>(gui.Form, "Thread1");
            gui.Form.Close();
            Assert.True(reader.Join(2000));
            // Closing must leave CAN_Status on the handle negative.
            Assert.True(Form1.CAN_Status(gui.Form.handle) < 0);
            gui.Form.Dispose();
        }

        [Fact]
        public void SettingsOkStoresTheValuesAndCancelLeavesThem()
        {
            using (var gui = new Gui())
            {
                Gui.Modal(() => gui.Menu("settingsToolStripMenuItem"), d =>
                {
                    var s = (Setting)d;
                    s.DevicecomboBox.Text = "ttyUSB0";
                    s.CANbaudcomboBox.Text = "500";
                    ((CheckBox)s.Controls["LoopBack"]).Checked = true;
                    s.Timestamp.Checked = false;
                    s.Controls["OK"].Select();
                    ((Button)s.Controls["OK"]).PerformClick();
                });
                // OK stores the device and bitrate text, LoopBack as mode 2, and an unchecked
                // Timestamp as flag 0.
                Assert.Equal(("ttyUSB0", "500", 2u, 0), (gui.Form.ComPort, gui.Form.szBitrate, gui.Form.mode, gui.Form.flag));

                // The checks run inside the dialog and are collected here; the last element shows
                // that the callback reached its end.
                var shown = new bool[4];
                Gui.Modal(() => gui.Menu("settingsToolStripMenuItem"), d =>
                {
                    var s = (Setting)d;
                    var loopBack = (CheckBox)s.Controls["LoopBack"];
                    shown[0] = s.DevicecomboBox.Text == "ttyUSB0" && s.CANbaudcomboBox.Text == "500" && !s.Timestamp.Checked;
                    // LoopBack checked disables ListenOnly, and checking ListenOnly after clearing
                    // LoopBack disables LoopBack, so the two exclude each other.
                    shown[1] = loopBack.Checked && !s.ListenOnly.Enabled;
                    loopBack.Checked = false;
                    s.ListenOnly.Checked = true;
                    shown[2] = !loopBack.Enabled;
                    s.DevicecomboBox.Text = "other";
                    ((Button)s.Controls["Cancel"]).PerformClick();
                    shown[3] = true;
                });
                Assert.Equal(new[] { true, true, true, true }, shown);
                // Cancel keeps the port and mode stored by the first OK.
                Assert.Equal(("ttyUSB0", 2u), (gui.Form.ComPort, gui.Form.mode));
            }
        }

        [Fact]
        public void ConnectShowsTheAdapterInTheStatusBarAndEnablesTheEditor()
        {
            using (var gui = new Gui())
            {
                gui.Connect("COM7");
                // The status bar shows the port with the bitrate, mode 2 as LoopBack, the
                // adapter's firmware text, the port name as serial number, and no filter.
                Assert.Equal("COM7 Connected to 1000Kbit/s", gui.Status("ConnectLabel"));
                Assert.Equal("Mode:LoopBack", gui.Status("ModeLabel"));
                Assert.Equal("Firmware:STUB-1.0", gui.Status("VersionLabel"));
                Assert.Equal("SN:COM7", gui.Status("SNLabel"));
                Assert.Equal("Filter:Off", gui.Status("FilterLabel"));
                Assert.True(gui.Get<TextBox>("IDtextBox").Enabled);
            }
        }

        [Fact]
        public void ConnectWithoutAPortShowsTheMessageAndStaysDisconnected()
        {
            using (var gui = new Gui())
            {
                string message = null;
                Gui.Modal(() => gui.Connect(""), d =>
                {
                    // The message box text is read through its msgbox_text field, and closing the
                    // box lets Connect return.
                    message = Gui.Field<string>(d, "msgbox_text");
                    d.Close();
                });
                Assert.Equal("No such port or port is occupied by other program", message);
                // A failed connect leaves the status as Not Connect and the editor disabled.
                Assert.Equal("Not Connect", gui.Status("ConnectLabel"));
                Assert.False(gui.Get<TextBox>("IDtextBox").Enabled);
            }
        }
        [Fact]
        public void DisconnectResetsTheLabelsAndDisablesTheEditor()
        {
            using (var gui = new Gui())
            {
                gui.Connect();
                gui.Menu("disconnectToolStripMenuItem");
                // Disconnect leaves only the bare label prefixes.
                Assert.Equal("Not Connect|Mode:|Firmware:|SN:|Filter:", string.Join("|", gui.Status("ConnectLabel"),
                    gui.Status("ModeLabel"), gui.Status("VersionLabel"), gui.Status("SNLabel"), gui.Status("FilterLabel")));
                Assert.False(gui.Get<TextBox>("IDtextBox").Enabled);
                // Connect is enabled again, and CAN_Status on the handle is negative.
                Assert.True(gui.Form.MainMenuStrip.Items["connectToolStripMenuItem"].Enabled);
                Assert.True(Form1.CAN_Status(gui.Form.handle) < 0);
            }
        }

        [Fact]
        public void StatusButtonShowsTheAdapterStatus()
        {
            using (var gui = new Gui())
            {
                gui.Connect();
                gui.Click("Statusbutton");
                // Before any frame the adapter reports LEC_NO; after one sent frame it reports
                // Normal.
                Assert.Equal("Status:LEC_NO", gui.Status("StatusLabel"));
                gui.Click("SingleShot");
                gui.Click("Statusbutton");
                Assert.Equal("Status:Normal", gui.Status("StatusLabel"));
            }
        }

        [Fact]
        public void ResetZeroesTheTransmitCountsAndEmptiesTheReceiveList()
        {
            using (var gui = new Gui())
            {
                gui.Connect();
                gui.Click("SingleShot");
                Assert.True(Gui.Pump(() => gui.RxRow("000") != null));
                gui.Menu("resetToolStripMenuItem");
                // Reset zeroes the send count and clears the receive rows.
                Assert.Equal("0", gui.Tx.Items[0].SubItems[4].Text);
                Assert.Empty(gui.Rx.Items);

                // Each new Id reaches the reader, which adds it to the lists and waits for the
                // window to add its row while Reset empties the lists.
                var frame = new[] { new Form1.CAN_MSG { Flags = 0x01, Size = 1, Data = new byte[8] } };
                for (uint id = 1; id <= 100; id++)
                {
                    frame[0].Id = id;
                    Form1.CAN_Write(gui.Form.handle, frame);
                    Thread.Sleep(5);
                    gui.Menu("resetToolStripMenuItem");
                    Application.DoEvents();
                }
                Gui.Wait(300);
                int rows = gui.Rx.Items.Count;
                // However the reads and resets interleave, the three read lists must each hold one
                // entry per shown row.
                Assert.Equal(new[] { rows, rows, rows }, new[] { "ReadMsgsList", "ReadCount", "ReadPeriod" }
                    .Select(list => Gui.Field<ICollection>(gui.Form, list).Count));
            }
        }

        [Fact]
        public void AboutShowsTheTitleAndVersion()
        {
            using (var gui = new Gui())
            {
                string text = null;
                Gui.Modal(() => gui.Menu("aboutToolStripMenuItem"), d =>
                {
                    text = ((information)d).Info.Text;
                    ((Button)d.Controls["OK"]).PerformClick();
                });
                // The dialog shows the window title, then Version with the assembly version
                // 1.0.0.0.
                Assert.Equal(gui.Form.Text + "\r\nVersion 1.0.0.0", text);
            }
        }
    }
}
