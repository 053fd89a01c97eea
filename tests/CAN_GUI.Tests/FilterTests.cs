/*
 * Sets the filter dialog through the main menu and checks what OK stores in the main window, which
 * input it refuses, the filter shown in the status bar and which received Ids reach the receive
 * list.
 */
using System.Windows.Forms;
using Xunit;

namespace CAN_GUI.Tests
{
    public class FilterTests
    {
        /// <summary>Opens the Filter dialog from the menu, fills it, clicks OK and tells whether it closed.</summary>
        static bool Filter(Gui gui, bool mask, string code, bool range, string start, string end, string discrete)
        {
            bool open = false;
            Gui.Modal(() => gui.Menu("filterToolStripMenuItem"), d =>
            {
                var f = (Filter)d;
                f.MaskFilter.Checked = mask;
                f.CodetextBox.Text = code;
                f.MasktextBox.Text = "000007FF";
                f.RangeFilter.Checked = range;
                f.StarttextBox.Text = start;
                f.EndtextBox.Text = end;
                f.DiscretetextBox.Text = discrete;
                ((Button)f.Controls["OK"]).PerformClick();
                // Still visible after OK means bad input kept the dialog open; Cancel then closes
                // it so Modal can return.
                open = f.Visible;
                if (open) ((Button)f.Controls["Cancel"]).PerformClick();
            });
            return !open;
        }

        static void Send(Gui gui, string id)
        {
            gui.Type("IDtextBox", id);
            gui.Click("SingleShot");
        }

        [Fact]
        public void RangeFilterKeepsNewIdsOutsideTheRangeOutOfTheReceiveList()
        {
            using (var gui = new Gui())
            {
                // Range 100 to 1FF with discrete Id 150 is set before connecting.
                Assert.True(Filter(gui, false, "00000000", true, "100", "1FF", "150"));
                gui.Connect();
                Assert.Equal("Filter:Range", gui.Status("FilterLabel"));
                foreach (string id in new[] { "123", "456", "0FF", "150", "1FF" })
                    Send(gui, id);
                // Waiting for 1FF, the last Id sent, gives the earlier frames time to arrive
                // before the missing rows are checked.
                Assert.True(Gui.Pump(() => gui.RxRow("1FF") != null));
                Assert.NotNull(gui.RxRow("123"));
                // 456 and 0FF lie outside the range, and 150, though inside it, is kept out as the
                // discrete Id.
                Assert.Equal(new string[][] { null, null, null }, new[] { gui.RxRow("456"), gui.RxRow("0FF"), gui.RxRow("150") });
            }
        }

        [Fact]
        public void FilterOkStoresOnlyValidHexAndMaskOffGivesTheDefaults()
        {
            using (var gui = new Gui())
            {
                var form = gui.Form;
                Assert.True(Filter(gui, true, "123", true, "10", "20", "15"));
                // Short hex input is stored padded to eight digits, so 123 becomes 00000123.
                Assert.Equal((1, "00000123", "000007FF", 1, "00000010", "00000020", "00000015"), (form.filterEnable,
                    form.acceptance_code, form.acceptance_mask, form.rangeEnable, form.startID, form.endID, form.DiscreteID));
                gui.Connect();
                Assert.Equal("Filter:Mask|Range", gui.Status("FilterLabel"));
                gui.Menu("disconnectToolStripMenuItem");

                // An empty start and a non-hex end make OK refuse, so every stored value stays,
                // including the mask enable of 1 although the box was cleared.
                Assert.False(Filter(gui, false, "123", false, "", "XYZ", "15"));
                Assert.Equal((1, "00000123", 1, "00000010", "00000020"), (form.filterEnable, form.acceptance_code,
                    form.rangeEnable, form.startID, form.endID));

                Assert.True(Filter(gui, false, "123", false, "10", "20", "15"));
                // With both filters off, OK stores the zero code and mask and sets both enables to
                // 0.
                Assert.Equal((0, "00000000", "00000000", 0), (form.filterEnable, form.acceptance_code, form.acceptance_mask, form.rangeEnable));
                gui.Connect();
                Assert.Equal("Filter:Off", gui.Status("FilterLabel"));
            }
        }
    }
}
