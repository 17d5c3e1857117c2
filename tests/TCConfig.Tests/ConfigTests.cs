/*
 * Checks that TCPConvConfig parses two hand-built configuration blocks and writes each back to
 * exactly the same bytes, and that a header whose firmware word does not fit the block length is
 * refused. Hex builds the input arrays, and Parse and Serialize wrap the bit-stream reader and
 * writer so the device and form tests reuse them.
 */
using System;
using System.Linq;
using Xunit;

namespace TCConfig.Tests
{
    public class ConfigTests
    {
        internal static byte[] Hex(string Text)
        {
            // Tokens must be separated by exactly one space, so each concatenated piece of a table
            // ends in a space and the last one does not.
            return Text.Split(' ').Select(b => Convert.ToByte(b, 16)).ToArray();
        }

        // Header (type 3, firmware 0x0104, MAC, IP), IP with DHCP, name, server ports, two clients,
        // V24 codes, USB codes with VID and PID, then the seven link targets.
        internal static readonly byte[] Config87 = Hex(
            "03 01 04 02 00 00 00 00 01 C0 A8 00 05 " +
            "80 C0 A8 00 05 FF FF FF 00 C0 A8 00 01 " +
            "43 6F 6E 76 65 72 74 65 72 00 00 00 00 00 00 00 " +
            "13 88 13 89 " +
            "A8 02 03 00 0A 00 3C 7F 00 00 01 17 70 " +
            "50 04 05 00 14 00 1E 0A 00 00 02 17 71 " +
            "9D 00 5A 00 12 34 AB CD " +
            "07 05 06 07 07 01 02");

        // Firmware 0x0103: the USB record has no VID and PID.
        internal static readonly byte[] Config83 = Config87.Take(1).Concat(new byte[] { 0x01, 0x03 }).Concat(Config87.Skip(3).Take(73)).Concat(Config87.Skip(80)).ToArray();

        internal static Dallatix.TCPConvConfig Parse(byte[] Data)
        {
            return new Dallatix.TCPConvConfig(new Dallatix.BitStreamReader(Data));
        }

        internal static byte[] Serialize(Dallatix.TCPConvConfig Config)
        {
            Dallatix.BitStreamWriter Writer = new Dallatix.BitStreamWriter();
            Config.Serialize(Writer);
            return Writer.GetData();
        }

        [Fact]
        public void ConfigurationSerializesBackByteForByteAndFitsTheFirmware()
        {
            Dallatix.TCPConvConfig Config = Parse(Config87);
            Assert.Equal(2, Config.Version);
            Assert.Equal("Converter", Config.Name.Name);
            Assert.Equal(Dallatix.PortIndex.SERVER0, Config.Ports.Links[(int)Dallatix.PortIndex.V24]);
            Assert.Equal(0x1771, Config.Ports.ClientUSB.RemoteIPPort);
            Assert.Equal(new[] { 9, 1, 2, 1 }, new[] { Config.Ports.V24.Baudrate, Config.Ports.V24.Databits, Config.Ports.V24.Parity, Config.Ports.V24.Stopbits });
            Assert.Equal(0xABCD, Config.Ports.USB.PID);
            Assert.Equal(Config87, Serialize(Config));

            Dallatix.TCPConvConfig Older = Parse(Config83);
            Assert.Equal(1, Older.Version);
            Assert.Equal(Config83, Serialize(Older));

            byte[] Mismatch = (byte[])Config87.Clone();
            // The header now reads firmware 0x0103 while the block keeps its 87-byte layout, and
            // parsing is expected to throw.
            Mismatch[2] = 0x03;
            Assert.Throws<ApplicationException>(() => Parse(Mismatch));
        }
    }
}
