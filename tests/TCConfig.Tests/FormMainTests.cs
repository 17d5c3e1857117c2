/*
 * Drives the main window with packets sent to the program's setup port and with a setup address
 * that cannot be used. Each test sets TCCONFIG_SETUP_ADDRESS before it constructs FormMain, shows
 * the form, pumps or clicks, checks a control found by name, and closes the form.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TCConfig.Tests
{
    public class FormMainTests
    {
        // An identify answer as a device sends it to the program's setup port.
        static void Answer(UdpClient Device, byte[] Data)
        {
            // The packet is the message magic header, fifteen fixed bytes, then the identify data.
            // It goes to the setup port on loopback.
            byte[] Packet = Dallatix.Message.MagicHeader.Concat(new byte[] { 2, 0, 0, 0, 0, 9, 0, 0, 0, 0, 0, 0, 0, 1, 0 }).Concat(Data).ToArray();
            Device.Send(Packet, Packet.Length, "127.0.0.1", Dallatix.UDPPort.UDP_SETUP_PORT);
        }

        [Fact]
        public void AnswerTooShortToParseGetsNoRow()
        {
            Environment.SetEnvironmentVariable("TCCONFIG_SETUP_ADDRESS", "127.0.0.2");
            FormMain Main = new FormMain();
            Main.Show();
            ListView Devices = FormSetupTests.Find<ListView>(Main, "lvDevices");
            // The program's port is the last one bound to the setup port, so the answers reach it.
            using (UdpClient Device = new UdpClient())
            {
                // The four-byte answer is too short to parse, and the full Config87 answer that
                // follows must still be listed.
                Answer(Device, new byte[] { 3, 1, 4, 2 });
                Answer(Device, ConfigTests.Config87);
            }
            // Pumps window messages for at most 10 seconds, stopping as soon as a row appears,
            // because the answers arrive asynchronously.
            for (DateTime Until = DateTime.Now.AddSeconds(10); DateTime.Now < Until && Devices.Items.Count == 0; Thread.Sleep(10)) Application.DoEvents();
            // There must be exactly one row, and its third column holds the MAC from Config87, so
            // the short answer added nothing.
            Assert.Equal("02-00-00-00-00-01", Assert.Single(Devices.Items.Cast<ListViewItem>()).SubItems[2].Text);
            Main.Close();
        }

        [Fact]
        public void SearchSendsNothingWhenTheSetupPortFailed()
        {
            // The unusable address only affects this form's port. It is reset straight after
            // construction so the rest of the test and later tests see 127.0.0.2.
            Environment.SetEnvironmentVariable("TCCONFIG_SETUP_ADDRESS", "no address");
            FormMain Main = new FormMain();
            Environment.SetEnvironmentVariable("TCCONFIG_SETUP_ADDRESS", "127.0.0.2");
            Main.Show();
            FormSetupTests.Find<Button>(Main, "btSearch").PerformClick();
            Assert.Single(FormSetupTests.Find<ListBox>(Main, "lbLog").Items);
            Main.Close();
        }
    }
}
