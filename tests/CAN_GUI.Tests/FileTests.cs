/*
 * Saves the transmit and receive lists to text files through the main menu's file dialogs and
 * checks what comes back, either by loading the file again or by reading its lines.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CAN_GUI.Tests
{
    public class FileTests
    {
        static string NewPath() => Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");

        /// <summary>
        /// Opens the file dialog of the named menu item and answers it with the path.
        /// </summary>
        static void Through(Gui gui, string menu, string path) => Gui.Modal(() => gui.Menu(menu), d => Gui.Choose(d, path));

        /// <summary>
        /// Each transmit row as its first four columns, Id, DLC, Data and Period, trimmed and
        /// comma-joined, with rows joined by a bar.
        /// </summary>
        static string Rows(Gui gui) => string.Join("|", gui.Tx.Items.Cast<ListViewItem>().Select(i =>
            string.Join(",", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(s => s.Text.TrimEnd()))));

        [Fact]
        public void SaveTxThenLoadTxBringsTheRowsBack()
        {
            using (var gui = new Gui())
            {
                gui.Connect();
                gui.Type("IDtextBox", "123");
                gui.Type("DLCtextBox", "2");
                gui.Type("Data1textBox", "AB");
                gui.Type("Data2textBox", "CD");
                gui.Type("PeriodtextBox", "100");
                gui.Click("Add");
                gui.Get<CheckBox>("Extend").Checked = true;
                gui.Type("IDtextBox", "1ABCDEF0");
                gui.Get<CheckBox>("RTR").Checked = true;
                gui.Type("PeriodtextBox", "250");
                gui.Click("Add");
                gui.Type("IDtextBox", "7FF");
                gui.Type("DLCtextBox", "0");
                string saved = Rows(gui);
                // Three rows: the first two as edited, and the third, added last, with only Id and
                // DLC set, so empty data and Period 0.
                Assert.Equal("123,2,AB   CD,100|1ABCDEF0,0,RTR,250|7FF,0,,0", saved);

                string lf = NewPath(), crlf = NewPath();
                Through(gui, "儲存SToolStripMenuItem", lf);
                // A CRLF copy of the saved file checks that loading reads both line endings alike.
                File.WriteAllText(crlf, File.ReadAllText(lf).Replace("\n", "\r\n"));
                foreach (string path in new[] { lf, crlf })
                {
                    // An extra row before each load shows that loading replaces the list rather
                    // than adding to it.
                    gui.Click("Add");
                    Through(gui, "開啟OToolStripMenuItem", path);
                    Assert.Equal(saved, Rows(gui));
                    // The form's per-row lists must also hold exactly one entry per loaded row.
                    foreach (string list in new[] { "WriteMsgsList", "WriteCount", "WritePeriod", "Timer" })
                        Assert.Equal(3, Gui.Field<ICollection>(gui.Form, list).Count);
                }
            }
        }

        [Fact]
        public void SaveRxWritesCountsAndPeriodsAlsoAfterReset()
        {
            using (var gui = new Gui())
            {
                gui.Connect();
                gui.Type("IDtextBox", "123");
                gui.Click("SingleShot");
                Gui.Wait(100);
                gui.Click("SingleShot");
                // In the default loopback mode each sent frame is read back, so both shots land on
                // one receive row with count 2.
                Assert.True(Gui.Pump(() => gui.Received("123") == 2));
                string first = NewPath(), second = NewPath();
                Through(gui, "saveRxToolStripMenuItem", first);
                var lines = File.ReadAllLines(first);
                Assert.Equal(new[] { "[RxList]", "Message0Id=123", "Message0DLC=8" }, lines.Take(3));
                // The sixth and seventh lines hold the shown Period column and the count 2, and
                // the eighth gives Message1 the Id -1.
                Assert.Equal(("Message0Period=" + gui.RxRow("123")[2], "Message0Count=2", "Message1Id=-1"), (lines[5], lines[6], lines[7]));

                gui.Menu("resetToolStripMenuItem");
                gui.Type("IDtextBox", "456");
                gui.Click("SingleShot");
                Assert.True(Gui.Pump(() => gui.RxRow("456") != null));
                Through(gui, "saveRxToolStripMenuItem", second);
                lines = File.ReadAllLines(second);
                // After Reset the file lists only the new Id, with period 0 and count 1 for its
                // single frame.
                Assert.Equal(("Message0Id=456", "Message0Period=0", "Message0Count=1"), (lines[1], lines[5], lines[6]));
            }
        }
    }
}
