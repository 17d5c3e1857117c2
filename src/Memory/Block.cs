/*
 * Stores a run of consecutive words beginning at StartAddress. Its binary form is the start
 * address, the word count, then each word as 32 bits; Save writes these fields and Load reads them
 * back in that order.
 */
using System;
using System.Collections.Generic;

namespace Memory
{
	public class Block
	{
		public uint StartAddress;
		public List<uint> Data;

		public Block(uint StartAddress)
		{
			this.StartAddress = StartAddress;
			this.Data = new List<uint>();
		}

		public Block(BinReader br)
		{
			Load(br);
		}

		public void Load(BinReader br)
		{
			this.StartAddress = br.Read32();
			int length = (int)br.Read32();
			this.Data = new List<uint>();
			for (int i = 0; i < length; i++) 
				this.Data.Add(br.Read32());
		}

		public void Save(BinWriter bw)
		{
			bw.Write32(StartAddress);
			bw.Write32((uint)this.Data.Count);
			for (int i = 0; i < this.Data.Count; i++) 
				bw.Write32(this.Data[i]);
		}
	}
}
