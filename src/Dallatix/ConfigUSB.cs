/*
 * Reads and writes the USB block: serial settings, and from version 2 on a 16-bit VID and PID. It
 * is 2 bytes long in version 1 and 6 bytes in version 2.
 */
using System;

namespace Dallatix {
    public class ConfigUSB {
        public int Version;
        public ConfigV24 V24;
        public UInt16 VID;
        public UInt16 PID;

        public ConfigUSB(int Version, BitStreamReader br) {
            this.Version = Version;
            V24 = new ConfigV24(br);
            if (Version >= 2) {
                VID = br.ReadUInt16();
                PID = br.ReadUInt16();
            } else {
                VID = 0;
                PID = 0;
            }
        }

        /// <summary>
        /// VID and PID are written only for version 2 or later, so a version 1 object keeps its
        /// length, and any VID/PID set on it is dropped.
        /// </summary>
        public void Serialize(BitStreamWriter bw) {
            V24.Serialize(bw);
            if (Version >= 2) {
                bw.WriteUInt16(VID);
                bw.WriteUInt16(PID);
            }
        }
    }
}
