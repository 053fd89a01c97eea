/*
 * Sends frames in loopback and checks how the receive list folds repeats of an Id into one row.
 */
using System.Windows.Forms;
using Xunit;

namespace CAN_GUI.Tests
{
    public class ReceiveTests
    {
        [Fact]
        public void RepeatsFoldIntoOneRowWithCountAndPeriodPerIdAndType()
        {
            using (var gui = new Gui())
            {
                gui.Connect();
                gui.Type("IDtextBox", "123");
                gui.Type("Data1textBox", "5A");
                gui.Click("SingleShot");
                Gui.Wait(100);
                gui.Click("SingleShot");
                Assert.True(Gui.Pump(() => gui.Received("123") == 2));
                var row = gui.RxRow("123");
                Assert.Equal(("8", "5A   00   00   00   00   00   00   00"), (row[0], row[1].TrimEnd()));
                // The Period column is the gap between the two frames, sent about 100 ms apart, so
                // 80 to 400 allows for timing.
                Assert.InRange(int.Parse(row[2]), 80, 400);

                gui.Get<CheckBox>("Extend").Checked = true;
                gui.Click("SingleShot");
                // The same Id as an extended frame gets its own row, 00000123, with period 0 and
                // count 1, and the standard row stays at 2.
                Assert.True(Gui.Pump(() => gui.RxRow("00000123") != null));
                Assert.Equal(("0", "1"), (gui.RxRow("00000123")[2], gui.RxRow("00000123")[3]));
                Assert.Equal("2", gui.RxRow("123")[3]);
            }
        }
    }
}
