/*
 * Holds the device name as a fixed 16-byte, zero-padded UTF-8 field. Longer names are cut when
 * written.
 */
using System;

namespace Dallatix {
    public class ConfigName {
        public String Name;

        public ConfigName(BitStreamReader br) {
            Name = br.ReadString(16);
        }

        public void Serialize(BitStreamWriter bw) {
            bw.WriteString(Name, 16);
        }
    }
}
