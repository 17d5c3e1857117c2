/*
 * Maps each of seven ports to the port it is linked to, read as seven bytes.
 */
namespace Dallatix {
    public class ConfigLink {
        public PortIndex From;
        public PortIndex To;

        public ConfigLink(PortIndex From, PortIndex To) {
            this.From = From;
            this.To = To;
        }

        public override string ToString() {
            return From.ToString() + " -> " + To.ToString();
        }
    }

    public class ConfigLinks {
        private ConfigLink[] Links;

        /// <summary>
        /// The source port is implied by position: byte i is the target for port i, so only the
        /// targets are stored.
        /// </summary>
        public ConfigLinks(BitStreamReader br) {
            Links = new ConfigLink[7];
            for (int i = 0; i < Links.Length; i++) {
                Links[i] = new ConfigLink((PortIndex)i, (PortIndex)br.ReadByte());
            }
        }

        /// <summary>
        /// Writes only the targets, in index order, which keeps the 7-byte layout the constructor
        /// expects.
        /// </summary>
        public void Serialize(BitStreamWriter bw) {
            for (int i = 0; i < Links.Length; i++) {
                bw.WriteByte((byte)Links[i].To);
            }
        }

        /// <summary>
        /// An index outside 0..6 throws.
        /// </summary>
        public PortIndex this[int From] {
            get {
                return Links[From].To;
            }
            set {
                Links[From].To = value;
            }
        }
    }
}
