/*
 * Reads and writes a device's full configuration: device header, IP block, name, then port
 * section. The version is chosen from the total byte count together with the firmware number.
 */
using System;

namespace Dallatix {
    public class TCPConvConfig {
        public int Version;
        public DeviceInfo Device;
        public ConfigIP IP;
        public ConfigName Name;
        public ConfigPorts Ports;

        public TCPConvConfig(BitStreamReader br) {
            this.Device = new DeviceInfo(br);
            // The layout must match the firmware exactly. The byte totals are 13+13+16+57 = 83 for
            // version 1 and 87 for version 2, whose USB block has 4 more bytes. Any other
            // combination throws before further blocks are read.
            if (br.Bits.Length == 83 && Device.Firmware < 260) {
                Version = 1;
            } else if (br.Bits.Length == 87 && Device.Firmware >= 260) {
                Version = 2;
            } else {
                throw new System.ApplicationException("This device contains a type of configuration, which is not supported by this program.");
            }
            IP = new ConfigIP(br);
            Name = new ConfigName(br);
            Ports = new ConfigPorts(Version, br);
        }

        public void Serialize(BitStreamWriter bw) {
            this.Device.Serialize(bw);
            IP.Serialize(bw);
            Name.Serialize(bw);
            Ports.Serialize(bw);
        }
    }
}
