/*
 * Builds a byte array bit by bit, most significant bit first, matching BitStreamReader exactly, so
 * each config class can write its fields back in the order it read them. Bits is a growing buffer,
 * and Pos is the number of bits written so far. All typed writes end in WriteBit. GetData copies
 * out only the bytes that hold written bits.
 */
using System;
using System.Net;
using System.Text;

namespace Dallatix {
    public class BitStreamWriter {
        private byte[] Bits = null;
        private int Pos = 0;

        public BitStreamWriter() {
            Bits = new byte[0];
            Pos = 0;
        }

        /// <summary>
        /// Rounds the bit count up to whole bytes. For example, 13 bits gives 2 bytes, and the last
        /// 3 bits stay zero.
        /// </summary>
        public byte[] GetData() {
            return Tools.CopyBytesFromArray(Bits, 0, (Pos + 7) >> 3);
        }

        /// <summary>
        /// Grows the buffer by 20 bytes whenever the next bit needs a byte that does not exist yet.
        /// Because bits are only ever OR-ed in, writing false just relies on the new bytes being
        /// zero.
        /// </summary>
        public void WriteBit(bool Bit) {
            if (((Pos + 1 + 7) >> 3) > Bits.Length) {
                byte[] Expanded = new byte[Bits.Length + 20];
                Bits.CopyTo(Expanded, 0);
                for (int i = Bits.Length; i < Expanded.Length; i++) {
                    Expanded[i] = 0;
                }
                Bits = Expanded;
            }
            if (Bit) Bits[Pos >> 3] |= (byte)(0x80 >> (Pos & 7));
            Pos++;
        }

        /// <summary>
        /// Writes the low BitCnt bits of Data, highest first, so WriteBits(5, 3) writes 1, 0, 1.
        /// </summary>
        public void WriteBits(UInt32 Data, int BitCnt) {
            UInt32 Bit = (UInt32)1 << (BitCnt - 1);
            while (BitCnt > 0) {
                WriteBit((Data & Bit) != 0);
                Bit >>= 1;
                BitCnt--;
            }
        }

        public void SkipBits(int BitCnt) {
            while (BitCnt > 0) {
                WriteBit(false);
                BitCnt--;
            }
        }

        public void SkipBytes(int ByteCnt) {
            SkipBits(ByteCnt << 3);
        }

        public void WriteBytes(byte[] Bytes) {
            for (int i = 0; i < Bytes.Length; i++) {
                WriteByte(Bytes[i]);
            }
        }

        /// <summary>
        /// Removes characters from the end until the UTF-8 form fits in ByteCnt bytes, then pads
        /// with zero bytes, so the field is always exactly ByteCnt bytes long. For example, "Grüß"
        /// with ByteCnt 4 has 6 bytes, is cut to "Grü" (4 bytes) and needs no padding.
        /// </summary>
        public void WriteString(string String, int ByteCnt) {
            UTF8Encoding utf = new UTF8Encoding();
            byte[] bytes;
            // Limit string to ByteCnt.
            while (true) {
                bytes = utf.GetBytes(String);
                if (bytes.Length <= ByteCnt) {
                    break;
                }
                String = String.Substring(0, String.Length - 1);
            }
            // Write string padded with 0.
            WriteBytes(bytes);
            if (bytes.Length < ByteCnt) {
                SkipBytes(ByteCnt - bytes.Length);
            }
        }

        public void WriteFlag(bool Flag) {
            WriteBit(Flag);
        }

        public void WriteByte(byte Byte) {
            WriteBits(Byte, 8);
        }

        public void WriteUInt16(UInt16 UInt) {
            WriteBits(UInt, 16);
        }

        public void WriteUInt32(UInt32 UInt) {
            WriteBits(UInt, 32);
        }

        /// <summary>
        /// Negative values are written as their low bits in two's complement, so -1 with BitCnt 4
        /// writes 1111.
        /// </summary>
        public void WriteInt(Int32 Int, int BitCnt) {
            WriteBits((UInt32)Int, BitCnt);
        }

        public void WriteIPAddress(IPAddress Address) {
            WriteBytes(Address.GetAddressBytes());
        }

        public void WriteMACAddress(MACAddress Address) {
            WriteBytes(Address.GetAddressBytes());
        }
    }
}
