/*
 * Reads values from a byte array as a stream of bits, most significant bit of each byte first,
 * through one cursor `Pos` counted in bits. Every typed read goes through ReadBits, so single
 * flags, 4-bit fields, bytes and multi-byte numbers can follow each other without byte alignment.
 * The config classes call these reads in a fixed order, and that order is the wire layout. Rewind
 * and the constructor put the cursor back to bit 0.
 */
using System;
using System.Net;
using System.Text;

namespace Dallatix {
    public class BitStreamReader {
        public byte[] Bits = null;
        /// <summary>
        /// Bit offset from the start of Bits. It is not bounds-checked by the skip methods, so an
        /// overrun shows up only at the next read.
        /// </summary>
        private int Pos = 0;

        public BitStreamReader(byte[] Bits) {
            this.Bits = Bits;
            Rewind();
        }

        public void Rewind() {
            Pos = 0;
        }

        public void SkipBits(int BitCnt) {
            Pos += BitCnt;
        }

        public void SkipBytes(int ByteCnt) {
            Pos += ByteCnt * 8;
        }

        /// <summary>
        /// Builds the value big-endian, bit by bit. For example, over the byte 0xA5, ReadBits(4)
        /// gives 0xA and the next ReadBits(4) gives 0x5. Running past the last byte throws
        /// ApplicationException.
        /// </summary>
        public UInt32 ReadBits(int BitCnt) {
            UInt32 Value = 0;
            UInt32 BM = (UInt32)1 << (BitCnt - 1);
            for (int i = 0; i < BitCnt; i++) {
                int n = Pos >> 3;
                if (n >= Bits.Length) {
                    throw new System.ApplicationException("Index exceeds range.");
                }
                // `Pos & 7` is the bit within the current byte and `Pos >> 3` is the byte index.
                if ((Bits[n] & (0x80 >> (Pos & 7))) != 0) Value |= BM;
                BM >>= 1;
                Pos++;
            }
            return Value;
        }

        public byte[] ReadBytes(int ByteCnt) {
            byte[] Data = new byte[ByteCnt];
            for (int i = 0; i < ByteCnt; i++) {
                Data[i] = ReadByte();
            }
            return Data;
        }

        /// <summary>
        /// Always consumes ByteCnt bytes and then drops trailing zero bytes before UTF-8 decoding,
        /// so "AB\0\0" gives "AB". Zeros in the middle are kept, and an all-zero field gives "".
        /// </summary>
        public string ReadString(int ByteCnt) {
            byte[] Data = ReadBytes(ByteCnt);
            for (int i = Data.Length - 1; i >= 0; i--) {
                if (Data[i] != 0) {
                    UTF8Encoding utf = new UTF8Encoding();
                    Data = Tools.CopyBytesFromArray(Data, 0, i + 1);
                    return utf.GetString(Data);
                }
            }
            return "";
        }

        public bool ReadFlag() {
            return ReadBits(1) != 0;
        }

        public byte ReadByte() {
            return (byte)ReadBits(8);
        }

        public UInt16 ReadUInt16() {
            return (UInt16)ReadBits(16);
        }

        public UInt32 ReadUInt32() {
            return ReadBits(32);
        }

        /// <summary>
        /// No sign extension is done, so a 4-bit field holding 1111 reads back as 15, not -1.
        /// </summary>
        public Int32 ReadInt(int BitCnt) {
            return (Int32)ReadBits(BitCnt);
        }

        public IPAddress ReadIPAddress() {
            return new IPAddress(ReadBytes(4));
        }

        public MACAddress ReadMACAddress() {
            return new MACAddress(ReadBytes(6));
        }
    }
}
