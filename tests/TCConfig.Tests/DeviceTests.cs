/*
 * Runs the configuration protocol against a Python device stub. DeviceFixture starts the stub with
 * two devices, opens the single UDP port and waits until the first device answers. Its helpers
 * identify a device, log in, and restart a device through an EEPROM cell. Every test in
 * DeviceTests shares that fixture and runs in sequence, so a test that changes a password or
 * enters the boot loader restores that state before it ends.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

// Some tests set environment variables, which is not safe while other threads read them.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TCConfig.Tests
{
    /// <summary>
    /// Starts the device stand-in with two devices and opens the one UDPPort that all device tests
    /// share, since each UDPPort binds the setup port.
    /// </summary>
    public class DeviceFixture : IDisposable
    {
        /// <summary>
        /// These two addresses match the mac= arguments passed to the stub, which lets each test
        /// address one device.
        /// </summary>
        public readonly Dallatix.MACAddress Current = new Dallatix.MACAddress(new byte[] { 2, 0, 0, 0, 0, 1 });
        public readonly Dallatix.MACAddress Older = new Dallatix.MACAddress(new byte[] { 2, 0, 0, 0, 0, 2 });
        public readonly Dallatix.UDPPort Port;
        readonly Process Device;

        public DeviceFixture()
        {
            string Root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(Root, "stubs", "device.py"))) Root = Path.GetDirectoryName(Root);
            // The firmware numbers 260 and 259 are 0x0104 and 0x0103, the same firmware words as
            // Config87 and Config83. Only Current gets a login and password, and "secret" is the
            // default password in LoggedIn. Both devices get compat=7, and the firmware test
            // accepts image compatibility 7 and refuses 8.
            Device = Process.Start(new ProcessStartInfo("python3", "stubs/device.py" +
                " --device mac=02-00-00-00-00-01,firmware=260,name=Current,login=admin,password=secret,compat=7" +
                " --device mac=02-00-00-00-00-02,firmware=259,name=Older,compat=7") { WorkingDirectory = Root, UseShellExecute = false });

            Environment.SetEnvironmentVariable("TCCONFIG_SETUP_ADDRESS", "127.0.0.2");
            Port = new Dallatix.UDPPort();
            // The constructor blocks until the stub answers, so no test starts before the device
            // is reachable. A stub that never answers makes the fixture throw TimeoutException.
            Identify(Current);
        }

        public void Dispose()
        {
            Device.Kill();
            Device.WaitForExit();
        }

        /// <summary>
        /// Polls up to 250 times with a 20 ms sleep each time and resends identify (request code 1)
        /// on tries 0, 25, 50 and so on, which is ten sends about half a second apart. Replies with
        /// any other request code are skipped. The method returns the data of the first identify
        /// reply.
        /// </summary>
        public byte[] Identify(Dallatix.MACAddress MAC)
        {
            Dallatix.UDPMessenger Messenger = new Dallatix.UDPMessenger(Port, MAC);
            for (int Tries = 0; Tries < 250; Tries++)
            {
                if (Tries % 25 == 0) Messenger.TX(new Dallatix.Telegram(1));
                Thread.Sleep(20);
                Dallatix.Telegram Reply = Messenger.RX();
                if (Reply != null && Reply.RequestCode == 1) return Reply.Data;
            }
            throw new TimeoutException("No identify reply from " + MAC);
        }

        /// <summary>
        /// Each call builds a new Programmer over a new UDPConnector on the shared port. Login
        /// throws ApplicationException when the password is wrong, and ChangedPasswordLogsIn relies
        /// on that.
        /// </summary>
        public Dallatix.Programmer LoggedIn(Dallatix.MACAddress MAC, string Password = "secret")
        {
            Dallatix.Programmer Programmer = new Dallatix.Programmer(new Dallatix.UDPConnector(Port, MAC));
            Programmer.Conn.Connect();
            Programmer.Login(MAC, "admin", Password);
            return Programmer;
        }

        // As FormMain switches a device: EEPROM cell 127 at 0x00 starts the boot loader.
        public Dallatix.DeviceInfo RestartInto(Dallatix.Programmer Programmer, Dallatix.MACAddress MAC, byte Cell127)
        {
            Programmer.WriteEEPROM(127, Cell127);
            Programmer.Restart();
            // Identify keeps retrying until the restarted device answers, so the returned
            // DeviceInfo describes the device after the restart.
            return new Dallatix.DeviceInfo(new Dallatix.BitStreamReader(Identify(MAC)));
        }
    }

    /// <summary>
    /// The tests depend on each other's device state through the shared fixture. The assembly
    /// attribute keeps them from running at the same time.
    /// </summary>
    public class DeviceTests : IClassFixture<DeviceFixture>
    {
        readonly DeviceFixture Fixture;

        public DeviceTests(DeviceFixture Fixture)
        {
            this.Fixture = Fixture;
        }

        [Fact]
        public void OneIdentifyFindsBothDevices()
        {
            // Sending to the broadcast MAC lets one identify reach both stub devices.
            Dallatix.UDPMessenger Broadcast = new Dallatix.UDPMessenger(Fixture.Port, new Dallatix.MACAddress(Dallatix.UDPMessenger.BroadcastMAC));
            Broadcast.TX(new Dallatix.Telegram(1));
            Dictionary<string, Dallatix.TCPConvConfig> Found = new Dictionary<string, Dallatix.TCPConvConfig>();
            // Waits at most 100 × 20 ms and stops early once two distinct MACs have answered. A
            // repeated answer from the same MAC overwrites its dictionary entry and does not raise
            // the count.
            for (int Wait = 0; Wait < 100 && Found.Count < 2; Wait++)
            {
                Thread.Sleep(20);
                Dallatix.Telegram Reply = Broadcast.RX();
                if (Reply != null && Reply.RequestCode == 1)
                {
                    Dallatix.TCPConvConfig Config = ConfigTests.Parse(Reply.Data);
                    Found[Config.Device.MACAddress.ToString()] = Config;
                }
            }
            // Version follows firmware: the 0x0104 device reports 2 and the 0x0103 device reports
            // 1, as in ConfigTests.
            Assert.Equal(2, Config(Found, Fixture.Current).Version);
            Assert.Equal(1, Config(Found, Fixture.Older).Version);
            Assert.Equal("127.0.0.2", Config(Found, Fixture.Older).Device.IPAddress.ToString());
        }

        static Dallatix.TCPConvConfig Config(Dictionary<string, Dallatix.TCPConvConfig> Found, Dallatix.MACAddress MAC)
        {
            // The lookup is checked first, so a device that never answered fails with its MAC in
            // the message rather than with KeyNotFoundException.
            Assert.True(Found.ContainsKey(MAC.ToString()), MAC + " did not answer");
            return Found[MAC.ToString()];
        }

        [Fact]
        public void LoginTakesTheRightPasswordOnlyAndLastsUntilRestart()
        {
            // Telegram 0 is sent without a login and Identify then waits for an answer. The test
            // expects a fresh Programmer to be logged off afterwards, even if an earlier test
            // logged in.
            new Dallatix.UDPMessenger(Fixture.Port, Fixture.Current).TX(new Dallatix.Telegram(0));
            Fixture.Identify(Fixture.Current);

            Dallatix.Programmer Programmer = new Dallatix.Programmer(new Dallatix.UDPConnector(Fixture.Port, Fixture.Current));
            Programmer.Conn.Connect();
            Assert.False(Programmer.TestLoggedOn());
            Assert.Throws<ApplicationException>(() => Programmer.Login(Fixture.Current, "admin", "wrong"));
            // A refused login must not leave a half-open session behind.
            Assert.False(Programmer.TestLoggedOn());
            Programmer.Login(Fixture.Current, "admin", "secret");
            Assert.True(Programmer.TestLoggedOn());
        }

        [Fact]
        public void WrittenConfigurationIsIdentifiedAfter()
        {
            Dallatix.Programmer Programmer = Fixture.LoggedIn(Fixture.Current);
            Dallatix.TCPConvConfig Config = ConfigTests.Parse(Fixture.Identify(Fixture.Current));
            Config.Name.Name = "Renamed";
            Config.Ports.ClientUSB.RemoteIPPort = 7001;
            // The serialized bytes are both sent and compared, so the identify reply has to match
            // byte for byte what SetConfig wrote.
            byte[] Data = ConfigTests.Serialize(Config);
            Programmer.SetConfig(Data);
            Assert.Equal(Data, Fixture.Identify(Fixture.Current));
        }

        [Fact]
        public void ChangedPasswordLogsIn()
        {
            Dallatix.Programmer Programmer = Fixture.LoggedIn(Fixture.Current);
            Programmer.SetPassword(Fixture.Current, "admin", "changed");
            try
            {
                Fixture.LoggedIn(Fixture.Current, "changed");
                Assert.Throws<ApplicationException>(() => Fixture.LoggedIn(Fixture.Current));
            }
            finally
            {
                // The password goes back to "secret" even when an assertion fails, because every
                // later LoggedIn call uses that default.
                Programmer.SetPassword(Fixture.Current, "admin", "secret");
            }
        }

        [Fact]
        public void RestartGoesIntoTheBootLoaderAndBack()
        {
            Dallatix.Programmer Programmer = Fixture.LoggedIn(Fixture.Current);
            // Cell 127 at 0x00 makes the device come back as the boot loader type.
            Dallatix.DeviceInfo Boot = Fixture.RestartInto(Programmer, Fixture.Current, 0x00);
            Assert.Equal(Dallatix.DeviceInfo.DEVICETYPE_TCPCONVBOOT, Boot.DeviceType);

            // The connection is opened again after the restart before the programmer is used for
            // the second one. Restarting with 0xFF returns the device to normal firmware for the
            // tests that follow.
            Programmer.Conn.Connect();
            Assert.Equal(Dallatix.DeviceInfo.DEVICETYPE_TCPCONV, Fixture.RestartInto(Programmer, Fixture.Current, 0xFF).DeviceType);
        }

        /// <summary>
        /// Builds a two-segment image file. The first is a 32-bit flashinfo segment with words at
        /// 0, 1 and 2, the compatibility number at word 16, a name at 256 and the sixteen values
        /// 0xA0 to 0xAF at 512. The second is an 8-bit code segment that holds Code from byte
        /// address 0x400 on. The file gets a unique temp name so repeated calls do not collide.
        /// </summary>
        static Dallatix.FlashImage MakeImage(uint Compatibility, byte[] Code)
        {
            Memory.Segment Info = new Memory.Segment("flashinfo", 0, 1023, 32);
            Info.SetValue(0, 2);
            Info.SetValue(1, 1);
            Info.SetValue(2, 5);
            Info.SetValue(16, Compatibility);
            Info.SetString(256, "Test firmware");
            for (uint i = 0; i < 16; i++) Info.SetValue(512 + i, 0xA0 + i);
            Memory.Segment CodeSegment = new Memory.Segment("code", 0, 0x1FFFF, 8);
            for (uint i = 0; i < Code.Length; i++) CodeSegment.SetValue(0x400 + i, Code[i]);

            Memory.Image Image = new Memory.Image();
            Image.Segments.Add(Info);
            Image.Segments.Add(CodeSegment);
            string FileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bix");
            Image.Save(FileName);
            return new Dallatix.FlashImage(FileName);
        }

        [Fact]
        public void FirmwareIsWrittenThroughTheBootLoaderWhenCompatible()
        {
            byte[] Code = new byte[1000];
            // A fixed seed gives the same 1000 bytes on every run.
            new Random(1).NextBytes(Code);
            Dallatix.ListBoxLogger Log = new Dallatix.ListBoxLogger(new System.Windows.Forms.ListBox());
            Dallatix.Programmer Programmer = Fixture.LoggedIn(Fixture.Current);
            Fixture.RestartInto(Programmer, Fixture.Current, 0x00);

            // Image compatibility 8 does not match the stub's 7. The flash at 0x400 still reads
            // erased 0xFF afterwards, so the check runs before anything is written.
            Exception Refused = Assert.Throws<ApplicationException>(() => Dallatix.Tools.WriteFirmware(MakeImage(8, Code), Log, Programmer));
            Assert.Equal("The selected image is not compatible to the device.", Refused.Message);
            Assert.Equal(new byte[] { 0xFF, 0xFF }, Programmer.ReadFlash(0x400, 2));

            Dallatix.Tools.WriteFirmware(MakeImage(7, Code), Log, Programmer);
            // Two 512-byte reads cover 0x400 to 0x7FF. The first 1000 bytes must equal Code and
            // the remaining 24 must still be erased.
            byte[] Flash = new byte[1024];
            Programmer.ReadFlash(0x400, 512).CopyTo(Flash, 0);
            Programmer.ReadFlash(0x600, 512).CopyTo(Flash, 512);
            Assert.Equal(Code, Flash.Take(Code.Length));
            Assert.All(Flash.Skip(Code.Length), Byte => Assert.Equal(0xFF, Byte));
            Assert.Equal(0xFF, Programmer.ReadEEPROM(126));

            Programmer.Conn.Connect();
            // Leaves the device running normal firmware again.
            Fixture.RestartInto(Programmer, Fixture.Current, 0xFF);
        }
    }
}
