/*
 * Holds a sparse, word-addressed memory range as a list of Blocks of consecutive words, kept
 * sorted by start address, with touching blocks merged. Values enter through SetValue, AddValue or
 * Load from S-record text and are masked to BitsPerWord. GetValue and its wrappers read them back
 * and rely on the sort order to stop early. Save and Load(BinReader) give the binary form that
 * Image uses, and the Dump methods print hex listings whose widths come from PreInit.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Memory
{
	public class Segment
	{
		public string Name;
		public uint StartAddress;
		public uint EndAddress;
		public int BitsPerWord;
		public int AddressDigits;
		public int DataDigits;
		public List<Block> Blocks;

		/// <summary>
		/// Derives the hex widths used by the dumps and must run after BitsPerWord and EndAddress
		/// are set. DataDigits rounds bits up to whole nibbles, so 12 bits gives 3. AddressDigits
		/// counts the significant bits of EndAddress, so 0x3FF has 10 bits and gives 3 digits.
		/// </summary>
		private void PreInit()
		{
			DataDigits = (BitsPerWord + 3) / 4;
			uint n = EndAddress;
			int bits = 0;
			while (n > 0) {
				n >>= 1;
				bits++;
			}	
			AddressDigits = (bits + 3) / 4;
		}

		public Segment(string Name, uint StartAddress, uint EndAddress, int BitsPerWord)
		{
			this.Name = Name;
			this.StartAddress = StartAddress;
			this.EndAddress = EndAddress;
			// The 1..32 range keeps the mask uint.MaxValue >> (32 - BitsPerWord) meaningful: 32
			// bits shifts by 0 and keeps every bit, while 8 bits gives 0xFF.
			if (BitsPerWord < 1 || BitsPerWord > 32) throw new MemoryException(String.Format("word size must be between 1 and 32 bits"));
			this.BitsPerWord = BitsPerWord;
			PreInit();
			this.Blocks = new List<Block>();
		}

		public Segment(BinReader br)
		{
			Load(br);
		}

		public void Load(BinReader br)
		{
			this.Name = br.ReadString();
			this.StartAddress = br.Read32();
			this.EndAddress = br.Read32();
			this.BitsPerWord = (int)br.Read32();
			// PreInit reads EndAddress and BitsPerWord, so it has to follow their reads.
			PreInit();
			int count = (int)br.Read32();
			this.Blocks = new List<Block>();
			for (int i = 0; i < count; i++) 
				this.Blocks.Add(new Block(br));
		}

		public void Save(BinWriter bw)
		{
			bw.WriteString(Name);
			bw.Write32(StartAddress);
			bw.Write32(EndAddress);
			bw.Write32((uint)BitsPerWord);
			bw.Write32((uint)Blocks.Count);
			for (int i = 0; i < Blocks.Count; i++) 
				Blocks[i].Save(bw);
		}

		/// <summary>
		/// Overwrites the word if a block already holds Address. Otherwise the word is appended to
		/// a block ending just before Address, or a new one-word block is inserted. Stored values
		/// are masked, so with 12 bits 0x1234 becomes 0x234.
		/// </summary>
		public void SetValue(uint Address, uint Value)
		{
			if (Address < StartAddress || Address > EndAddress)
				throw new MemoryException(String.Format("address 0x{0} exeeds range 0x{1}-0x{2}", Address.ToString("X"), StartAddress.ToString("X"), EndAddress.ToString("X")));
			int index;
			for (index = 0; index < Blocks.Count; index++) {
				if (Address >= Blocks[index].StartAddress && Address < Blocks[index].StartAddress + Blocks[index].Data.Count) {
					Blocks[index].Data[(int)(Address - Blocks[index].StartAddress)] = Value & (uint.MaxValue >> (32 - BitsPerWord));
					return;
				}
				// Address is one past this block's last word, so the new word extends this block
				// instead of starting another.
				if (Address == Blocks[index].StartAddress + Blocks[index].Data.Count) break;
			}
			// No block holds or adjoins Address, so a new block goes before the first block that
			// starts above it, keeping the list sorted.
			if (index == Blocks.Count) {
				index = 0;
				for (; index < Blocks.Count; index++) {
					if (Blocks[index].StartAddress > Address) break;
				}
				Blocks.Insert(index, new Block(Address));
			}
			Blocks[index].Data.Add(Value & (uint.MaxValue >> (32 - BitsPerWord)));
			// Merges with the next block when the new word closes the gap. Example: with blocks at
			// 0x10 (3 words) and 0x14, writing 0x13 appends to the first block. That block then
			// takes all of the second block's words, and the second block is removed.
			if (index < Blocks.Count - 1 && Blocks[index + 1].StartAddress == Address + 1) {
				Blocks[index].Data.AddRange(Blocks[index + 1].Data);
				Blocks.RemoveAt(index + 1);
			}
		}

		/// <summary>
		/// Uses the same placement and merging as SetValue, but an address that already holds a
		/// word throws instead of being overwritten.
		/// </summary>
		public void AddValue(uint Address, uint Value)
		{
			if (Address < StartAddress || Address > EndAddress)
				throw new MemoryException(String.Format("address 0x{0} exeeds range 0x{1}-0x{2}", Address.ToString("X"), StartAddress.ToString("X"), EndAddress.ToString("X")));
			int index;
			for (index = 0; index < Blocks.Count; index++) {
				if (Address == Blocks[index].StartAddress + Blocks[index].Data.Count) break;
				if (Address >= Blocks[index].StartAddress && Address < Blocks[index].StartAddress + Blocks[index].Data.Count) 
					throw new MemoryException("address intersection occured");
			}
			if (index == Blocks.Count) {
				index = 0;
				for (; index < Blocks.Count; index++) {
					if (Blocks[index].StartAddress > Address) break;
				}
				Blocks.Insert(index, new Block(Address));
			}
			Blocks[index].Data.Add(Value & (uint.MaxValue >> (32 - BitsPerWord)));
			if (index < Blocks.Count - 1 && Blocks[index + 1].StartAddress == Address + 1) {
				Blocks[index].Data.AddRange(Blocks[index + 1].Data);
				Blocks.RemoveAt(index + 1);
			}
		}

		/// <summary>
		/// Copies every word of Seg one at a time through AddValue. An address already present
		/// throws, and the words copied before it stay in this segment.
		/// </summary>
		public void Add(Segment Seg)
		{
			for (int i = 0; i < Seg.Blocks.Count; i++) {
				uint p = Seg.Blocks[i].StartAddress;
				for (int j = 0; j < Seg.Blocks[i].Data.Count; j++) {
					AddValue(p++, Seg.Blocks[i].Data[j]);
				}
			}
		}

		/// <summary>
		/// Because blocks are sorted, the search returns false at the first block that starts above
		/// Address. Value is 0 whenever false is returned, and an address outside the segment range
		/// throws rather than returning false.
		/// </summary>
		public bool GetValue(uint Address, out uint Value)
		{
			if (Address < StartAddress || Address > EndAddress)
				throw new MemoryException(String.Format("address 0x{0} exeeds range 0x{1}-0x{2}", Address.ToString("X"), StartAddress.ToString("X"), EndAddress.ToString("X")));
			Value = 0;
			for (int i = 0; i < Blocks.Count; i++) {
				Block blk = Blocks[i];
				if (Address < blk.StartAddress) return false;
				if (Address < blk.StartAddress + blk.Data.Count) {
					Value = blk.Data[(int)(Address - blk.StartAddress)];
					return true;
				}
			}
			return false;
		}

		public bool TestValue(uint Address)
		{
			uint temp=0;
			return GetValue(Address, out temp);
		}

		public uint GetValueDefault(uint Address, uint DefaultValue)
		{
			uint data;
			if (!GetValue(Address, out data)) return DefaultValue;
			return data;
		}

		/// <summary>
		/// Unlike the bool overload, a missing word throws here, naming the segment.
		/// </summary>
		public uint GetValue(uint Address)
		{
			uint data;
			if (!GetValue(Address, out data))
				throw new MemoryException("value does not exist in segment " + Name);
			return data;
		}

		/// <summary>
		/// Fills Data[Offset] through Data[Offset + Count - 1] from consecutive addresses, with
		/// DefaultValue for missing words. A Count of zero or less writes nothing, and each address
		/// is still range-checked.
		/// </summary>
		public void GetValuesDefault(uint Address, int Count, uint DefaultValue, uint []Data, int Offset)
		{
			while (Count-- > 0) {
				Data[Offset++] = GetValueDefault(Address++, DefaultValue);
			}
		}

		/// <summary>
		/// True if any stored word in the Count addresses from Address differs from DefaultValue.
		/// Missing words and stored words equal to DefaultValue both count as unused.
		/// </summary>
		public bool RangeUsed(uint Address, int Count, uint DefaultValue)
		{
			for (; Count > 0; Count--) {
				uint x;
				if (GetValue(Address, out x) && x != DefaultValue) return true;
				Address++;
			}
			return false;
		}

		/// <summary>
		/// Reads one character per word until a zero word. A missing word before the terminator
		/// throws, and the cast to char keeps only the low 16 bits of each word.
		/// </summary>
		public string GetString(uint Address)
		{
			string s = "";
			while (true) {
				uint x;
				if (!GetValue(Address, out x)) throw new MemoryException(String.Format("error while reading string from address 0x{0} in segment {1}", Address.ToString("X"), Name));
				if (x == 0) break;
				s += (char)x;
				Address++;
			}
			return s;
		}

		/// <summary>
		/// Stores the low byte of each character in its own word, then a zero terminator, through
		/// AddValue, so any address that already holds a word throws.
		/// </summary>
		public void SetString(uint Address, string String)
		{
			for (int i = 0; i < String.Length; i++) {
				AddValue(Address + (uint)i, (byte)String[i]);
			}
			AddValue(Address + (uint)String.Length, 0);
		}

		public int CountWords()
		{
			int n = 0;
			foreach (Block b in Blocks) n += b.Data.Count;
			return n;
		}

		/// <summary>
		/// Bytes per word round up, so with 12-bit words, 5 words count as 10 bytes.
		/// </summary>
		public int CountBytes()
		{
			return CountWords() * ((this.BitsPerWord + 7) / 8);
		}

		/// <summary>
		/// Lists each block's words 16 per line, starting a fresh line for every block and
		/// prefixing each line with the address of its first word.
		/// </summary>
		public void Dump3(System.IO.StreamWriter sw)
		{
			sw.WriteLine(String.Format("segment \"{0}\"; start=0x{1}; end=0x{2}; {3} blocks", Name,	StartAddress.ToString("X" + AddressDigits), EndAddress.ToString("X" + AddressDigits), Blocks.Count));
			for (int b = 0; b < Blocks.Count; b++) {
				Block blk = Blocks[b];
				sw.WriteLine(String.Format("block {0}; start=0x{1}; length={2}" , b, blk.StartAddress.ToString("X" + AddressDigits), blk.Data.Count));
				int n = 0;
				for (int i = 0; i < blk.Data.Count; i++) {
					if (n == 0) sw.Write(String.Format("{0}:", (blk.StartAddress + i).ToString("X" + AddressDigits)));
					sw.Write(String.Format(" {0}", blk.Data[i].ToString("X" + DataDigits)));
					n++;
					if (n == 16 || i == blk.Data.Count - 1) {
						n = 0;
						sw.WriteLine("");
					}
				}
				if (n > 0) sw.WriteLine("");
			}
		}

		/// <summary>
		/// Prints each block in rows aligned to 16-word boundaries, using dashes for addresses
		/// outside the block, followed by a text column.
		/// </summary>
		public void Dump1(System.IO.StreamWriter sw)
		{
			sw.WriteLine("");
			sw.WriteLine(String.Format("segment \"{0}\"; start=0x{1}; end=0x{2}; {3} blocks", Name, StartAddress.ToString("X" + AddressDigits), 
				EndAddress.ToString("X" + AddressDigits), Blocks.Count));
			for (int b = 0; b < Blocks.Count; b++) {
				Block blk = Blocks[b];
				sw.WriteLine(String.Format("block {0}; start=0x{1}; length={2}" , b, blk.StartAddress.ToString("X" + AddressDigits), blk.Data.Count));
				// Clearing the low four bits starts the dump at the row that holds the block's
				// first word. A block at 0x13 with 3 words prints one row at 0x10: three dash
				// cells, three values, then ten more dashes.
				for (uint j = blk.StartAddress & 0xFFFFFFF0; 
					j < blk.StartAddress + blk.Data.Count; 
					j += 0x10) {
					// The capacity covers the address, the colon, 16 cells, the two-space gap and
					// 16 text characters.
					System.Text.StringBuilder sb = new System.Text.StringBuilder(AddressDigits + 1 + 16 * (1 + DataDigits) + 2 + 16);
					sb.AppendFormat("{0}:", j.ToString("X" + AddressDigits));
					uint k = j;
					for (int x = 0; x < 16; x++) {
						if (k >= blk.StartAddress && k < blk.StartAddress + blk.Data.Count)
							sb.AppendFormat(" {0}", blk.Data[(int)(k - blk.StartAddress)].ToString("X" + DataDigits));
						else
							sb.Append(" " + new string('-', DataDigits));
						k++;
					}
					sb.Append("  ");
					k = j;
					for (int x = 0; x < 16; x++) {
						if (k >= blk.StartAddress && k < blk.StartAddress + blk.Data.Count) {
							uint c = blk.Data[(int)(k - blk.StartAddress)];
							// Only the low byte of each word is shown. Codes 32 to 127 print as
							// characters, other codes as a dot, and addresses outside the block as
							// a space.
							c &= 0xFF;
							if (c >= 32 && c <= 127) sb.Append((char)c);
							else sb.Append(".");
						} else
							sb.Append(" ");
						k++;
					}
					sw.WriteLine(sb);
				}
			}
		}

		/// <summary>
		/// Walks every address from StartAddress through EndAddress inclusive, 16 per line, with
		/// dashes where no word is stored. The output length follows the segment range, not the
		/// stored data.
		/// </summary>
		public void Dump2(System.IO.StreamWriter sw)
		{
			sw.WriteLine(String.Format("segment \"{0}\"; start=0x{1}; end=0x{2}; {3} blocks", Name, StartAddress.ToString("X" + AddressDigits), 
				EndAddress.ToString("X" + AddressDigits), Blocks.Count));
			int n = 0;
			for (uint i = StartAddress; i != EndAddress + 1; i++) {
				if (n == 0) sw.Write(String.Format("{0}:", i.ToString("X" + AddressDigits)));
				uint x;
				if (GetValue(i, out x))
					sw.Write(String.Format(" {0}", x.ToString("X" + DataDigits)));
				else
					sw.Write(" " + new string('-', DataDigits));
				n++;
				if (n == 16) {
					n = 0;
					sw.WriteLine("");
				}
			}
			if (n > 0) sw.WriteLine("");
		}

		/// <summary>
		/// Parses Cnt hex digits starting at Pos. Only digits and uppercase A-F are accepted, so
		/// lowercase input throws.
		/// </summary>
		private byte ScanHex(string Line, int Pos, int Cnt)
		{
			byte result = 0;
			for (int i = 0; i < Cnt; i++) {
				result <<= 4;
				char c = Line[Pos];
				if (c >= '0' && c <= '9') result += (byte)(c - '0');
				else if (c >= 'A' && c <= 'F') result += (byte)(c - 'A' + 10);
				else throw new ApplicationException("invalid hexadecimal digit");
				Pos++;
			}
			return result;
		}

		/// <summary>
		/// Parses one S-record line: 'S', a type digit, a byte count n that covers everything after
		/// it, then n bytes, the last of which is the checksum. Data receives the n - 1 bytes
		/// before the checksum, address bytes included.
		/// </summary>
		private void ScanLine(string Line, out int Type, out byte []Data)
		{
			if (Line.Length >= 6 && Line[0] == 'S') {
				Type = Line[1] - '0';
				int n = ScanHex(Line, 2, 2);
				if (Line.Length < 4 + 2 * n) throw new ApplicationException("invalid data");
				Data = new byte[n - 1];
				byte sum = (byte)(n);
				for (int i = 0; i < Data.Length; i++) {
					Data[i] = ScanHex(Line, 4 + 2 * i, 2);
					sum += Data[i];
				}
				sum += ScanHex(Line, 4 + 2 * Data.Length, 2);
				// The count, the data bytes and the checksum must sum to 0xFF modulo 256, so
				// adding 1 gives 0. Example: count 0x03 with bytes 0x00 0x00 needs checksum 0xFC,
				// since 0x03 + 0xFC = 0xFF.
				sum++;
				if (sum != 0) throw new ApplicationException("invalid checksum");
			} else throw new ApplicationException("invalid data");
		}

		/// <summary>
		/// Combines Cnt bytes most significant first, so {0x12, 0x34} gives 0x1234.
		/// </summary>
		private uint ScanValueBigEndian(byte[] Data, int Pos, int Cnt)
		{
			uint result = 0;
			for (int i = Pos; i < Pos + Cnt; i++) {
				result <<= 8;
				result += Data[i];
			}
			return result;
		}

		/// <summary>
		/// Combines bytes least significant first, so {0x12, 0x34} gives 0x3412.
		/// </summary>
		private uint ScanValueLittleEndian(byte[] Data, int Pos, int Cnt)
		{
			uint result = 0;
			for (int i = Pos + Cnt - 1; i >= Pos; i--) {
				result <<= 8;
				result += Data[i];
			}
			return result;
		}

		private uint ScanValue(byte[] Data, int Pos, int Cnt, ByteOrder bo)
		{
			switch (bo) {
				case ByteOrder.BIGENDIAN: return ScanValueBigEndian(Data, Pos, Cnt);
				case ByteOrder.LITTLEENDIAN: return ScanValueLittleEndian(Data, Pos, Cnt);
				default: throw new ApplicationException("invalid byte order");
			}
		}

		/// <summary>
		/// Reads an S-record file whose first line must be an S0 record; its contents are ignored.
		/// S1, S2 and S3 records carry 2-, 3- and 4-byte addresses before their data, and any other
		/// record type ends the data. Every len bytes become one word in the given byte order,
		/// added through AddValue, so overlapping records throw.
		/// </summary>
		public void Load(string FileName, ByteOrder bo)
		{
			int len = (BitsPerWord + 7) / 8;
			System.IO.StreamReader sr = new System.IO.StreamReader(FileName);
			try {
				string line = sr.ReadLine();
				if (line == null) throw new ApplicationException("unexpected end of file");
				int linenr = 1;
				int type;
				byte[] data;
				ScanLine(line, out type, out data);
				if (type != 0) throw new ApplicationException("S0-record expected at the beginning");
				int addrcount = 0;
				do {
					line = sr.ReadLine();
					if (line == null) break;
					linenr++;
					int addrlen;
					ScanLine(line, out type, out data);
					if (type == 1) addrlen = 2;
					else if (type == 2) addrlen = 3;
					else if (type == 3) addrlen = 4;
					else break;
					if (data.Length < addrlen) throw new ApplicationException("invalid data");
					addrcount++;
					// Record addresses count bytes and are divided by the bytes per word. With
					// 16-bit words, byte address 0x0100 becomes word 0x80.
					uint addr = ScanValueBigEndian(data, 0, addrlen) / (uint)len;
					int index = addrlen;
					while (index + len <= data.Length) {
						AddValue(addr, ScanValue(data, index, len, bo));
						addr++;
						index += len;
					}
					// Data that does not split into whole words throws.
					if (index != data.Length) throw new ApplicationException("invalid alignment data records");
				} while (true);
				// Reaching end of file before a terminating record throws. An S5 record must hold
				// exactly two bytes equal to the number of data records read, and other
				// terminating types are not checked further.
				if (line == null) throw new ApplicationException("unexpected end of file");
				if (type == 5) {
					if (data.Length != 2) throw new ApplicationException("invalid S5-record");
					if (addrcount != ScanValueBigEndian(data, 0, 2)) throw new ApplicationException("S5-record contains wrong count");
				}
			} finally {
				sr.Close();
			}
		}
	}
}
