/*
 * Sends and receives setup messages over UDP on port 4915. The socket receives asynchronously into
 * one buffer, and each valid datagram becomes a Message in RXQueue. TX builds the same header
 * layout that CallBackOnRX parses.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.Concurrent;

namespace Dallatix {
    public class UDPPort {
        public const int UDP_SETUP_PORT = 4915;

        // UDP Brodcast
        private Socket UDPSocket;
        private IPEndPoint TXEndPoint;
        private AsyncCallback RXCallback;

        private byte[] RXBuffer;
        public ConcurrentQueue<Message> RXQueue;

        public UDPPort() {
            // Sends go to the broadcast address on the setup port, so the destination MAC in the
            // header selects the device. TCCONFIG_SETUP_ADDRESS, when set, replaces the broadcast
            // address.
            UDPSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            UDPSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
            // Bound to all local addresses on the setup port, so both replies and broadcasts on
            // that port arrive here.
            UDPSocket.Bind(new IPEndPoint(IPAddress.Any, UDP_SETUP_PORT));

            string SetupAddress = Environment.GetEnvironmentVariable("TCCONFIG_SETUP_ADDRESS");
            TXEndPoint = new IPEndPoint(SetupAddress == null ? IPAddress.Broadcast : IPAddress.Parse(SetupAddress), UDP_SETUP_PORT);

            RXQueue = new ConcurrentQueue<Message>();

            // Datagrams are received into this one 550-byte buffer, which is reused on every
            // receive.
            RXBuffer = new byte[550];
            RXCallback = new AsyncCallback(CallBackOnRX);
            UDPSocket.BeginReceive(RXBuffer, 0, RXBuffer.Length, SocketFlags.None, RXCallback, null);
        }

        /// <summary>
        /// Runs on a socket callback thread, which is why RXQueue is a ConcurrentQueue. Datagrams
        /// that are too short, that lack the magic header, or that have the top bit of the flags
        /// byte set are dropped without notice.
        /// </summary>
        public void CallBackOnRX(IAsyncResult ar) {
            int Length = UDPSocket.EndReceive(ar);
            byte[] Data = Tools.CopyBytesFromArray(RXBuffer, 0, Length);
            // Check length and header of received pakcet.
            if ((Data.Length >= Message.HeaderSize) && 
                (Tools.CompareBytes(Data, 0, Message.MagicHeader, 0, Message.MagicHeader.Length)) 
                && ((Data[16] & 128) == 0)) {
                // Field offsets follow the Message layout: source MAC 4..9, destination MAC
                // 10..15, flags 16, request 17, result 18, and the payload is the rest.
                RXQueue.Enqueue(new Message(new MACAddress(Tools.CopyBytesFromArray(Data, 4, 6)), new MACAddress(Tools.CopyBytesFromArray(Data, 10, 6)), Data[16], Data[17], Data[18], Tools.CopyBytesFromArray(Data, Message.HeaderSize, Data.Length - Message.HeaderSize)));
            }
            // Re-arms the receive after every datagram, whether it was accepted or dropped, and
            // keeps the loop running.
            UDPSocket.BeginReceive(RXBuffer, 0, RXBuffer.Length, SocketFlags.None, RXCallback, null);
        }

        /// <summary>
        /// A null payload is sent as empty, so the datagram is at least 19 bytes. A 3-byte payload
        /// gives 22 bytes.
        /// </summary>
        public void TX(MACAddress DestAddress, byte Flags, byte RequestCode, byte[] Data) {
            if (Data == null) {
                Data = new byte[0];
            }
            byte[] TXBuffer = new byte[Message.HeaderSize + Data.Length];
            Message.MagicHeader.CopyTo(TXBuffer, 0);
            // Only the destination MAC is filled in. Bytes 4..9 keep the zeros of the new array.
            DestAddress.GetAddressBytes().CopyTo(TXBuffer, 10);
            TXBuffer[16] = Flags;
            TXBuffer[17] = RequestCode;
            TXBuffer[18] = 0;
            Data.CopyTo(TXBuffer, Message.HeaderSize);
            UDPSocket.SendTo(TXBuffer, TXEndPoint);
        }
    }
}
