/*
 * Reads and writes serial line settings as a 2-byte block. The first byte packs baud rate (4
 * bits), data bits (1), parity (2) and stop bits (1), and the second byte is padding.
 */
using System;

namespace Dallatix {
    public class ConfigV24 {
        public Int32 Baudrate;
        public Int32 Stopbits;
        public Int32 Parity;
        public Int32 Databits;

        public ConfigV24(BitStreamReader br) {
            Baudrate = br.ReadInt(4);
            Databits = br.ReadInt(1);
            Parity = br.ReadInt(2);
            Stopbits = br.ReadInt(1);
            // The read order Databits, Parity, Stopbits differs from the field declaration order.
            // Serialize has to follow this read order.
            br.SkipBytes(1);
        }

        public void Serialize(BitStreamWriter bw) {
            bw.WriteInt(Baudrate, 4);
            bw.WriteInt(Databits, 1);
            bw.WriteInt(Parity, 2);
            bw.WriteInt(Stopbits, 1);
            bw.SkipBytes(1);
        }
    }
}
