/*
 * Reads and writes the port section of the configuration as seven sub-blocks in a fixed order,
 * with the same order used for reading and writing. With Version 1 the section is 57 bytes
 * (2+2+13+13+2+2+7), and with Version 2 it is 61 bytes.
 */
using System;

namespace Dallatix {
    public class ConfigPorts {
        public int Version;
        public ConfigServer ServerV24;
        public ConfigServer ServerUSB;
        public ConfigClient ClientV24;
        public ConfigClient ClientUSB;
        public ConfigV24 V24;
        public ConfigUSB USB;
        public ConfigLinks Links;

        public ConfigPorts(int Version, BitStreamReader br) {
            this.Version = Version;
            ServerV24 = new ConfigServer(br);
            ServerUSB = new ConfigServer(br);
            ClientV24 = new ConfigClient(br);
            ClientUSB = new ConfigClient(br);
            V24 = new ConfigV24(br);
            // Only the USB block depends on Version, because it adds VID and PID from version 2
            // on.
            USB = new ConfigUSB(Version, br);
            Links = new ConfigLinks(br);
        }

        public void Serialize(BitStreamWriter bw) {
            ServerV24.Serialize(bw);
            ServerUSB.Serialize(bw);
            ClientV24.Serialize(bw);
            ClientUSB.Serialize(bw);
            V24.Serialize(bw);
            USB.Serialize(bw);
            Links.Serialize(bw);
        }
    }
}
