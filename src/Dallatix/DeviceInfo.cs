/*
 * Reads and writes the 13-byte device header: type (1 byte), firmware number (2), MAC address (6)
 * and IPv4 address (4). Both configuration formats start with it.
 */
using System.Net;

namespace Dallatix {
    public class DeviceInfo {
        public const byte DEVICETYPE_AVRNETIO = 1;
        public const byte DEVICETYPE_ITCHTS = 2;
        public const byte DEVICETYPE_TCPCONV = 3;
        public const byte DEVICETYPE_TCPCONVBOOT = 4;

        public int DeviceType;
        public int Firmware;
        public MACAddress MACAddress;
        public IPAddress IPAddress;

        public DeviceInfo(BitStreamReader br) {
            // The values are read unsigned, so Firmware is in the range 0..65535. TCPConvConfig
            // compares it against 260.
            DeviceType = br.ReadInt(8);
            Firmware = br.ReadInt(16);
            this.MACAddress = br.ReadMACAddress();
            IPAddress = br.ReadIPAddress();
        }

        public void Serialize(BitStreamWriter bw) {
            bw.WriteInt(DeviceType, 8);
            bw.WriteInt(Firmware, 16);
            bw.WriteMACAddress(MACAddress);
            bw.WriteIPAddress(IPAddress);
        }
    }
}
