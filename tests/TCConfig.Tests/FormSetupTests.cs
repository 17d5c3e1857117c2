/*
 * Loads Config87 into the setup form and reads it back to check that an unchanged form reproduces
 * every byte. It then edits three controls and checks exactly which bytes change, and expects an
 * invalid gateway field to make reading the data fail.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace TCConfig.Tests
{
    public class FormSetupTests
    {
        /// <summary>
        /// Searches child controls at any depth and takes the first match. A missing name fails on
        /// the index and a wrong control type fails on the cast.
        /// </summary>
        internal static T Find<T>(Control Parent, string Name) where T : Control
        {
            return (T)Parent.Controls.Find(Name, true)[0];
        }

        [Fact]
        public void EditedValuesReachTheSerializedConfiguration()
        {
            FormSetup Setup = new FormSetup();
            Setup.PutData(ConfigTests.Parse(ConfigTests.Config87));
            Assert.Equal(ConfigTests.Config87, ConfigTests.Serialize(Setup.GetData()));

            Find<TextBox>(Setup, "tbName").Text = "Renamed";
            Find<ComboBox>(Setup, "cbLinkV24").SelectedIndex = (int)Dallatix.PortIndex.CLIENT0;
            Find<NumericUpDown>(Setup, "nudClientV24RemoteIPPort").Value = 0x1234;
            byte[] Expected = (byte[])ConfigTests.Config87.Clone();
            // "Renamed" is seven bytes followed by two zeros. Writing nine bytes at offset 26 also
            // clears the last two characters of the longer "Converter".
            Array.Copy(new byte[] { 0x52, 0x65, 0x6E, 0x61, 0x6D, 0x65, 0x64, 0x00, 0x00 }, 0, Expected, 26, 9);
            // The remote port 0x1234 is expected high byte first at offsets 57 and 58.
            Expected[57] = 0x12;
            Expected[58] = 0x34;
            Expected[85] = (byte)Dallatix.PortIndex.CLIENT0;
            Assert.Equal(Expected, ConfigTests.Serialize(Setup.GetData()));

            Find<EditIPAddress>(Setup, "eipGateway").Clear();
            // With the gateway field empty, GetData throws FormatException.
            Assert.Throws<FormatException>(() => Setup.GetData());
        }
    }
}
