/*
 * Runs a text terminal over TCP. It either listens for incoming connections or connects to one
 * address, and it shows the received ASCII text in a list box through a logger. Each Connection
 * owns a socket and a receive loop. Typed keys go as UTF-8 to every open connection. The
 * Connections list is shared by the UI thread and the socket callbacks, and every access to it
 * locks the list. EditIPAddress, in the same file, turns four text boxes into a 4-byte address and
 * back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Media;

using Dallatix;


namespace TCConfig {
    public partial class FormTerminal : Form {
        private ListBoxLogger Log;
        /// <summary>
        /// Set only in listen mode. It stays null for an outgoing connection, and FormClosing
        /// checks for that.
        /// </summary>
        private Socket ListenSocket;
        /// <summary>
        /// Holds every open connection for key sending and closing. Every access locks the list
        /// itself.
        /// </summary>
        List<Connection> Connections;

        // Server
        public FormTerminal(int Port, IPAddress IPAddress, string Text) {
            InitializeComponent();
            this.Log = new ListBoxLogger(lbTerminal);

            this.Connections = new List<Connection>();

            this.Text = Text;

            // A null address selects listen mode, and any other address selects connecting to it.
            if (IPAddress == null) {
                IPEndPoint EndPoint = new IPEndPoint(IPAddress.Any, Port);
                ListenSocket = new Socket(EndPoint.Address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                ListenSocket.Bind(EndPoint);
                // Up to 100 connections can wait to be accepted.
                ListenSocket.Listen(100);
                ListenSocket.BeginAccept(new AsyncCallback(OnConnectByClient), ListenSocket);
                Log.WriteLine("Listening at port " + Port);
            } else {
                // Client
                Socket Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                Log.Write("Connecting to " + IPAddress + ":" + Port + ": ");
                // The result shows up in OnConnectToClient, which completes the "Connecting to
                // ..." line.
                Socket.BeginConnect(IPAddress, Port, new AsyncCallback(OnConnectToClient), Socket);
            }
        }

        /// <summary>
        /// EndConnect throws when the connection fails. The exception is swallowed, so the log line
        /// stays without "OK" and no connection is added.
        /// </summary>
        public void OnConnectToClient(IAsyncResult ar) {
            try {
                ((Socket)ar.AsyncState).EndConnect(ar);
                SystemSounds.Beep.Play();
                Log.WriteLine("OK");
                // The connection starts receiving before the list is locked, since its log lines
                // wait for the UI thread.
                Connection Client = new Connection((Socket)ar.AsyncState, this);
                lock (Connections) {
                    Connections.Add(Client);
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Each accept re-arms BeginAccept, so accepting goes on indefinitely. Any exception before
        /// that line, such as EndAccept on a ListenSocket that FormClosing has closed, ends the
        /// accept loop.
        /// </summary>
        public void OnConnectByClient(IAsyncResult ar) {
            try {
                SystemSounds.Beep.Play();
                Socket Socket = ListenSocket.EndAccept(ar);
                Log.WriteLine("Connect by client " + Socket.RemoteEndPoint.ToString());
                Connection Client = new Connection(Socket, this);
                lock (Connections) {
                    Connections.Add(Client);
                }
                ListenSocket.BeginAccept(new AsyncCallback(OnConnectByClient), ListenSocket);
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Stops accepting first, then closes and removes connections from index 0 until the list
        /// is empty, all under the lock so that no callback adds one in between.
        /// </summary>
        private void FormTerminal_FormClosing(object sender, FormClosingEventArgs e) {
            if (ListenSocket != null) {
                ListenSocket.Close();
            }
            lock (Connections) {
                while (Connections.Count > 0) {
                    Connections[0].Close();
                    Connections.RemoveAt(0);
                }
            }
        }

        private void btClear_Click(object sender, EventArgs e) {
            Log.Clear();
        }

        /// <summary>
        /// Encodes each typed character as UTF-8, so 'ä' is sent as 2 bytes, and sends it to every
        /// connected socket. e.Handled keeps the list box from processing the key itself.
        /// </summary>
        private void lbTerminal_KeyPress(object sender, KeyPressEventArgs e) {
            UTF8Encoding Encoding = new UTF8Encoding();
            byte[] EncodedKey = Encoding.GetBytes(e.KeyChar.ToString());
            lock (Connections) {
                foreach (Connection c in Connections) {
                    // The receive thread may close the connection at any time, so its socket is
                    // read once, and a send that fails is logged.
                    Socket Socket = (c != null) ? c.Socket : null;
                    if ((Socket != null) && (Socket.Connected)) {
                        try {
                            Socket.Send(EncodedKey);
                        } catch (Exception ex) {
                            Log.WriteLine("Error: " + ex.Message);
                        }
                    }
                }
            }
            e.Handled = true;
        }

        /// <summary>
        /// Wraps one TCP socket with its receive loop and writes what it receives into the owner's
        /// log.
        /// </summary>
        private class Connection {
            public Socket Socket;
            FormTerminal Terminal;
            byte[] RXBuffer;

            public Connection(Socket Socket, FormTerminal Terminal) {
                this.Socket = Socket;
                this.Terminal = Terminal;

                RXBuffer = new byte[1024];

                // Starts receiving immediately, so data can arrive before the connection has been
                // added to Connections.
                Socket.BeginReceive(RXBuffer, 0, RXBuffer.Length, SocketFlags.None, new AsyncCallback(OnReceive), null);
            }

            /// <summary>
            /// Setting Socket to null makes a second call do nothing and tells OnReceive to stop.
            /// Shutdown and Disconnect run only while the socket is still connected. Errors are
            /// logged, never thrown.
            /// </summary>
            public void Close() {
                try {
                    if (Socket != null) {
                        if (Socket.Connected) {
                            Socket.Shutdown(SocketShutdown.Both);
                            Socket.Disconnect(false);
                        }
                        Socket.Close();
                        Socket = null;
                        Terminal.Log.WriteLine("Connection closed.");
                    }
                } catch (Exception ex) {
                    Terminal.Log.WriteLine("Error: " + ex.Message);
                }
            }

            /// <summary>
            /// Encoding.ASCII turns characters outside ASCII into '?'. The line ends with CR LF.
            /// </summary>
            public void TXLine(string Line) {
                Terminal.Log.WriteLine(Line);
                Socket.Send(Encoding.ASCII.GetBytes(Line + "\r\n"));
            }

            /// <summary>
            /// Receiving 0 bytes means the peer has closed the connection, so it is closed here
            /// too. CR starts a new log line and LF is ignored, so "ab\r\n" shows "ab" followed by
            /// a line break. Any exception is logged and closes the connection.
            /// </summary>
            public void OnReceive(IAsyncResult ar) {
                try {
                    if (Socket != null) {      // Because Socket may be closed in the foreground thread.
                        if (Socket.Connected) {
                            int Len = Socket.EndReceive(ar);
                            if (Len == 0) {
                                Close();
                            } else {
                                char[] Text = Encoding.ASCII.GetChars(RXBuffer, 0, Len);
                                // The next receive is started before the characters are written,
                                // so receiving continues while the log is being updated.
                                if (Socket.Connected) {
                                    Socket.BeginReceive(RXBuffer, 0, RXBuffer.Length, SocketFlags.None, new AsyncCallback(OnReceive), this);
                                }
                                for (int i = 0; i < Text.Length; i++) {
                                    switch (Text[i]) {
                                        case '\n':
                                            break;
                                        case '\r':
                                            Terminal.Log.NewLine();
                                            break;
                                        default:
                                            Terminal.Log.Write(Text[i].ToString());
                                            break;
                                    }
                                }
                            }
                        }
                    }
                } catch (Exception ex) {
                    Terminal.Log.WriteLine("Error: " + ex.Message);
                    Close();
                }
            }
        }
    }




    public partial class EditIPAddress : UserControl {
        public EditIPAddress() {
            InitializeComponent();
        }

        /// <summary>
        /// Each box is converted with Convert.ToByte, so an empty box or a value above 255 throws.
        /// For example, "192", "168", "0", "1" gives {192, 168, 0, 1}. The setter reads value[0..3]
        /// and needs at least four bytes.
        /// </summary>
        public byte[] Address {
            get {
                byte[] a = new byte[4];
                a[0] = System.Convert.ToByte(tbAddress1.Text);
                a[1] = System.Convert.ToByte(tbAddress2.Text);
                a[2] = System.Convert.ToByte(tbAddress3.Text);
                a[3] = System.Convert.ToByte(tbAddress4.Text);
                return a;
            }
            set {
                tbAddress1.Text = value[0].ToString();
                tbAddress2.Text = value[1].ToString();
                tbAddress3.Text = value[2].ToString();
                tbAddress4.Text = value[3].ToString();
            }
        }

        /// <summary>
        /// Leaves all four boxes empty, so reading Address throws until every box holds a number
        /// again.
        /// </summary>
        public void Clear() {
            tbAddress1.Text = "";
            tbAddress2.Text = "";
            tbAddress3.Text = "";
            tbAddress4.Text = "";
        }
    }
}
