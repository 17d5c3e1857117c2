/*
 * Reads and writes one 16-bit listening port as a 2-byte block.
 */
using System;

namespace Dallatix {
    public class ConfigServer {
        public UInt16 Port;

        public ConfigServer(BitStreamReader br) {
            Port = br.ReadUInt16();
        }

        public void Serialize(BitStreamWriter bw) {
            bw.WriteUInt16(Port);
        }
    }
}
