/*
 * Adds 32- and 16-bit unsigned reads and a zero-terminated string read, one char per byte, on top
 * of BinaryReader.
 */
using System;
using System.IO;

namespace Memory
{
	public class BinReader : BinaryReader
	{
		public BinReader(Stream stream) : base(stream)
		{
		}

		public uint Read32()
		{
			return ReadUInt32();
		}

		public uint Read16()
		{
			return ReadUInt16();
		}

		public string ReadString()
		{
			string s = "";
			while (true) {
				byte b = ReadByte();
				if (b == 0) break;
				s += (char)b;
			}
			return s;
		}
	}
}
