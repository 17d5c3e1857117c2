/*
 * Reads and writes the IP settings block: a DHCP flag padded to one byte, then address, netmask
 * and gateway, 13 bytes in all.
 */
using System.Net;

namespace Dallatix {
    public class ConfigIP {
        public bool UseDHCP;
        public IPAddress Address;
        public IPAddress Netmask;
        public IPAddress Gateway;

        public ConfigIP(BitStreamReader br) {
            UseDHCP = br.ReadFlag();
            // The seven pad bits complete the byte that holds UseDHCP.
            br.SkipBits(7);
            Address = br.ReadIPAddress();
            Netmask = br.ReadIPAddress();
            Gateway = br.ReadIPAddress();
        }

        public void Serialize(BitStreamWriter bw) {
            bw.WriteFlag(UseDHCP);
            bw.SkipBits(7);
            bw.WriteIPAddress(Address);
            bw.WriteIPAddress(Netmask);
            bw.WriteIPAddress(Gateway);
        }
    }
}
