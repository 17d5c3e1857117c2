using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace TCConfig.Tests
{
    public class TerminalTests
    {
        static TerminalTests()
        {
            // Without a sound card each of FormTerminal's beeps holds a pool thread for seconds,
            // which delays every socket callback; ALSA's null device takes them at once.
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "alsa-null.conf"));
        }

        // Socket callbacks reach the list box through Invoke, so the test thread pumps messages
        // until the terminal has written what the test waits for.
        static string[] Pump(ListBox Box, Func<bool> Done)
        {
            DateTime Until = DateTime.Now.AddSeconds(20);
            while (DateTime.Now < Until && !Done())
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return Box.Items.Cast<string>().ToArray();
        }

        static ListBox Show(FormTerminal Terminal)
        {
            Terminal.Show();
            return (ListBox)Terminal.Controls.Find("lbTerminal", true)[0];
        }

        [Fact]
        public void ServerShowsTheLinesAClientSendsAndClearEmptiesThem()
        {
            TcpListener Free = new TcpListener(IPAddress.Loopback, 0);
            Free.Start();
            int Port = ((IPEndPoint)Free.LocalEndpoint).Port;
            Free.Stop();
            FormTerminal Terminal = new FormTerminal(Port, null, "RS232 Server");
            ListBox Box = Show(Terminal);
            using (TcpClient Client = new TcpClient("127.0.0.1", Port))
            {
                Client.GetStream().Write(Encoding.ASCII.GetBytes("first\r\nsecond\r\n"), 0, 15);
                string[] Lines = Pump(Box, () => Box.Items.Contains("second"));
                Assert.Equal("Listening at port " + Port, Lines[0]);
                Assert.StartsWith("Connect by client 127.0.0.1:", Lines[1]);
                Assert.Equal(new[] { "first", "second" }, Lines.Skip(2));

                ((Button)Terminal.Controls.Find("btClear", true)[0]).PerformClick();
                Assert.Empty(Box.Items);
            }
            // The terminal logs the closed connection before the window goes.
            Pump(Box, () => Box.Items.Count > 0);
            Terminal.Close();
        }

        [Fact]
        public void ClientShowsWhatTheListeningSocketSends()
        {
            TcpListener Listener = new TcpListener(IPAddress.Loopback, 0);
            Listener.Start();
            int Port = ((IPEndPoint)Listener.LocalEndpoint).Port;
            FormTerminal Terminal = new FormTerminal(Port, IPAddress.Loopback, "USB Client");
            ListBox Box = Show(Terminal);
            using (Socket Peer = Listener.AcceptSocket())
            {
                Peer.Send(Encoding.ASCII.GetBytes("hello\r\n"));
                Assert.Equal(new[] { "Connecting to 127.0.0.1:" + Port + ": OK", "hello" }, Pump(Box, () => Box.Items.Contains("hello")));
            }
            Pump(Box, () => Box.Items.Count > 2);
            Terminal.Close();
            Listener.Stop();
        }
    }
}
