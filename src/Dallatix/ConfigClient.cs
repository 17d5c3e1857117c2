/*
 * Holds the settings of one outgoing connection and reads them from, or writes them to, a bit
 * stream in the same field order. The block is 13 bytes: one byte with five flags and three pad
 * bits, two single-byte characters, two 16-bit timeouts, a 4-byte IPv4 address and a 16-bit port.
 */
using System;
using System.Net;

namespace Dallatix {
    public class ConfigClient {
        public bool AutoConnect;
        public bool UseConnectChar;
        public bool SendConnectChar;
        public bool UseDisconnectChar;
        public bool SendDisconnectChar;
        public byte ConnectChar;
        public byte DisconnectChar;
        public UInt16 DisconnectTimeout;
        public UInt16 KeepAliveTimeout;
        public IPAddress RemoteIPAddress;
        public UInt16 RemoteIPPort;

        public ConfigClient(BitStreamReader br) {
            AutoConnect = br.ReadFlag();
            UseConnectChar = br.ReadFlag();
            SendConnectChar = br.ReadFlag();
            UseDisconnectChar = br.ReadFlag();
            SendDisconnectChar = br.ReadFlag();
            // These three pad bits fill out the flags byte, so ConnectChar starts on a byte
            // boundary. Serialize must write them too.
            br.SkipBits(3);
            ConnectChar = br.ReadByte();
            DisconnectChar = br.ReadByte();
            DisconnectTimeout = br.ReadUInt16();
            KeepAliveTimeout = br.ReadUInt16();
            RemoteIPAddress = br.ReadIPAddress();
            RemoteIPPort = br.ReadUInt16();
        }

        /// <summary>
        /// Must mirror the constructor field by field. Any change in order or width shifts every
        /// block that follows in the configuration.
        /// </summary>
        public void Serialize(BitStreamWriter bw) {
            bw.WriteFlag(AutoConnect);
            bw.WriteFlag(UseConnectChar);
            bw.WriteFlag(SendConnectChar);
            bw.WriteFlag(UseDisconnectChar);
            bw.WriteFlag(SendDisconnectChar);
            bw.SkipBits(3);
            bw.WriteByte(ConnectChar);
            bw.WriteByte(DisconnectChar);
            bw.WriteUInt16(DisconnectTimeout);
            bw.WriteUInt16(KeepAliveTimeout);
            bw.WriteIPAddress(RemoteIPAddress);
            bw.WriteUInt16(RemoteIPPort);
        }
    }
}
