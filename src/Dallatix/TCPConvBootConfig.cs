/*
 * Reads and writes the boot configuration: the 13-byte device header, a product type byte and a
 * 32-bit flash size, 18 bytes in all.
 */
namespace Dallatix {
    public class TCPConvBootConfig {
        public DeviceInfo Device;
        public byte ProductType;
        public uint FlashSize;

        public TCPConvBootConfig(BitStreamReader br) {
            Device = new DeviceInfo(br);
            ProductType = br.ReadByte();
            FlashSize = br.ReadUInt32();
        }

        public void Serialize(BitStreamWriter bw) {
            Device.Serialize(bw);
            bw.WriteByte(ProductType);
            bw.WriteUInt32(FlashSize);
        }
    }
}
