/*
 * Checks that ListBoxLogger keeps one open line that each Write extends and that WriteLine or
 * NewLine closes. Clear drops both the listed lines and the open one.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TCConfig.Tests
{
    public class ListBoxLoggerTests
    {
        [Fact]
        public void WritesExtendTheOpenLineUntilItEnds()
        {
            ListBox Box = new ListBox();
            Dallatix.ListBoxLogger Log = new Dallatix.ListBoxLogger(Box);
            Log.Write("Writing new configuration: ");
            Log.WriteLine("OK");
            Log.Write("  0%");
            Log.Write(" 50%");
            Log.NewLine();
            // The first NewLine ends the "  0% 50%" line and the second adds an empty one.
            // SelectedIndex 3 shows the last line ends up selected.
            Log.NewLine();
            Log.WriteLine("done");
            Assert.Equal(new[] { "Writing new configuration: OK", "  0% 50%", "", "done" }, Box.Items.Cast<string>());
            Assert.Equal(3, Box.SelectedIndex);

            Log.Write("open");
            Log.Clear();
            Assert.Empty(Box.Items);
            // After Clear the earlier "open" text is gone, so this Write starts a new line.
            Log.Write("new");
            Assert.Equal(new[] { "new" }, Box.Items.Cast<string>());
        }
    }
}
