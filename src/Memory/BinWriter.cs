/*
 * Mirrors BinReader: writes 32-bit values, the low 16 bits for Write16, and strings as the low
 * byte of each character plus a zero terminator.
 */
using System;
using System.IO;

namespace Memory
{
	public class BinWriter : BinaryWriter
	{
		public BinWriter(Stream stream) : base(stream)
		{
		}


		public void Write32(uint Value)
		{
			Write(Value);
		}

		public void Write16(uint Value)
		{
			Write((ushort)Value);
		}

		public void WriteString(string String)
		{
			for (int i = 0; i < String.Length; i++) Write((byte)String[i]);
			Write((byte)0);
		}
	}
}
