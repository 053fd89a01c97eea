/*
 * Drives the transmit editor and send buttons and checks the transmit list's columns and send
 * counts, with the loopback receive list confirming what went out. Edits in the Id, DLC, Data and
 * Period boxes go straight into the selected row.
 */
using System.Windows.Forms;
using Xunit;

namespace CAN_GUI.Tests
{
    public class TransmitTests
    {
        /// <summary>
        /// Column 4 of a transmit row is its send count.
        /// </summary>
        static int Count(Gui gui, int row) => int.Parse(gui.Tx.Items[row].SubItems[4].Text);

        /// <summary>Fills the selected row's Id and Period as a user types them.</summary>
        static void Row(Gui gui, string id, string period)
        {
            gui.Type("IDtextBox", id);
            gui.Type("PeriodtextBox", period);
        }

        [Fact]
        public void EditingTheSelectedRowUpdatesItsColumns()
        {
            using (var gui = new Gui())
            {
                gui.Connect();
                gui.Type("IDtextBox", "123");
                gui.Type("DLCtextBox", "9");
                gui.Type("Data1textBox", "AB");
                var row = gui.Tx.Items[0];
                // A DLC of 9 is shown back as 8 in the box and in the row.
                Assert.Equal("8", gui.Get<TextBox>("DLCtextBox").Text);
                Assert.Equal(("123", "8", "AB   00   00   00   00   00   00   00"), (row.Text, row.SubItems[1].Text, row.SubItems[2].Text.TrimEnd()));

                gui.Get<CheckBox>("Extend").Checked = true;
                // Extend pads the shown Id to eight digits; clearing it keeps the last three, so
                // 1ABCDEF0 becomes EF0.
                Assert.Equal("00000123", row.Text);
                gui.Type("IDtextBox", "1ABCDEF0");
                Assert.Equal("1ABCDEF0", row.Text);
                gui.Get<CheckBox>("Extend").Checked = false;
                Assert.Equal("EF0", row.Text);

                gui.Get<CheckBox>("RTR").Checked = true;
                // RTR shows DLC 0 and puts RTR in the data column.
                Assert.Equal(("0", "RTR"), (row.SubItems[1].Text, row.SubItems[2].Text));
            }
        }

        [Fact]
        public void CopyGetsItsOwnDataAndDeleteRemovesTheSelectedRow()
        {
            using (var gui = new Gui())
            {
                gui.Connect();
                gui.Type("Data1textBox", "11");
                gui.Click("Copy");
                gui.Type("Data1textBox", "22");
                gui.Click("Add");
                // Copy and Add each add a row; the 22 edit went to the selected copy, and Add's
                // row starts at Id 000.
                Assert.Equal(3, gui.Tx.Items.Count);
                Assert.Equal("000", gui.Tx.Items[2].Text);

                gui.Tx.Items[0].Selected = true;
                // Selecting a row loads its values back into the boxes; row 0 still holds 11, so
                // the copy's data is its own.
                Assert.Equal("11", gui.Get<TextBox>("Data1textBox").Text);
                gui.Click("Delete");
                Assert.Equal(2, gui.Tx.Items.Count);
                Assert.StartsWith("22 ", gui.Tx.Items[0].SubItems[2].Text);
            }
        }

        [Fact]
        public void SingleShotSendsOnceAndPeriodSendUntilStopped()
        {
            using (var gui = new Gui())
            {
                gui.Connect();
                Row(gui, "123", "50");
                gui.Click("SingleShot");
                // The count rises to 1 as soon as SingleShot returns, and Period shows the typed
                // 50.
                Assert.Equal(1, Count(gui, 0));
                Assert.Equal("50", gui.Tx.Items[0].SubItems[3].Text);

                gui.Click("PeriodSent");
                Assert.True(Gui.Pump(() => Count(gui, 0) >= 4));
                gui.Click("PeriodStop");
                int stopped = Count(gui, 0);
                Gui.Wait(200);
                // No frame is counted after PeriodStop, and every counted frame was read back.
                Assert.Equal(stopped, Count(gui, 0));
                Assert.True(Gui.Pump(() => gui.Received("123") == stopped));
            }
        }

        [Fact]
        public void SendAllSendsTheRowsWithAPeriodUntilStopAll()
        {
            using (var gui = new Gui())
            {
                gui.Connect();
                Row(gui, "123", "50");
                gui.Click("Add");
                // The second row has Period 0, so SendAll leaves it unsent and its count stays 0.
                Row(gui, "124", "0");
                gui.Click("SendAll");
                Assert.True(Gui.Pump(() => Count(gui, 0) >= 3));
                gui.Click("StopAll");
                int stopped = Count(gui, 0);
                Gui.Wait(200);
                Assert.Equal((stopped, 0), (Count(gui, 0), Count(gui, 1)));
            }
        }

        [Fact]
        public void DeletingARowWhileSendingKeepsTheOthersOnTheirOwnPeriods()
        {
            using (var gui = new Gui())
            {
                gui.Connect();
                Row(gui, "123", "100");
                gui.Click("Add");
                Row(gui, "456", "200");
                gui.Click("Add");
                Row(gui, "125", "300");
                gui.Click("SendAll");
                Assert.True(Gui.Pump(() => gui.Received("125") >= 2));

                // Deleting 123 shifts 456 to row 0 and 125 to row 1.
                gui.Tx.Items[0].Selected = true;
                gui.Click("Delete");
                int gone = gui.Received("123"), before456 = gui.Received("456"), before125 = gui.Received("125");
                int sent456 = Count(gui, 0), sent125 = Count(gui, 1);
                Gui.Wait(1300);
                // Over 1300 ms at most one 123 frame still arrives; 456 every 200 ms gives about 6
                // frames and 125 every 300 ms about 4, with room for timing.
                Assert.InRange(gui.Received("123") - gone, 0, 1);
                Assert.InRange(gui.Received("456") - before456, 5, 8);
                Assert.InRange(gui.Received("125") - before125, 3, 5);
                // Each Period column stays near its own period, 200 and 300 ms, so the deleted row
                // did not disturb the others' timers.
                Assert.InRange(int.Parse(gui.RxRow("456")[2]), 150, 285);
                Assert.InRange(int.Parse(gui.RxRow("125")[2]), 255, 390);
                // Both remaining rows are still counting sends.
                Assert.True(Count(gui, 0) > sent456 && Count(gui, 1) > sent125);
            }
        }
    }
}
