/*
 * Holds a list of named Segments and moves them to and from a binary file. The file holds a 16-bit
 * signature, a 16-bit format value, a 32-bit segment count, then each segment's own record. Load
 * replaces Segments only after both header values match. Dump1 and Dump2 print the count and hand
 * each segment to its dump method of the same name.
 */
using System;
using System.IO;

namespace Memory
{
	public class Image
	{
		public SegmentList Segments;

		public Image()
		{
			this.Segments = new SegmentList();
		}

		public void Load(string FileName)
		{
			FileStream fs = new FileStream(FileName, FileMode.Open);
			BinReader br = new BinReader(fs);
			try {
				if (br.Read16() != 0xAFFE) throw new ApplicationException("illegal file header");
				if (br.Read16() != 0x0300) throw new ApplicationException("unknown file format");
				int n = (int)br.Read32();
				Segments = new SegmentList();
				for (int i = 0; i < n; i++) {
					Segments.Add(new Segment(br));
				}
			} finally {
				// Closing the reader also closes the file stream, including when a header check
				// throws.
				br.Close();
			}
		}

		public void Save(string FileName)
		{
			FileStream fs = new FileStream(FileName, FileMode.Create);
			BinWriter bw = new BinWriter(fs);
			try {
				bw.Write16(0xAFFE);
				bw.Write16(0x0300);
				bw.Write32((uint)Segments.Count);
				for (int i = 0; i < Segments.Count; i++) {
					Segments[i].Save(bw);
				}
			} finally {
				bw.Close();
			}
		}

		public void Dump1(System.IO.StreamWriter sw)
		{
			sw.WriteLine(String.Format("{0} segments", Segments.Count));
			for (int i = 0; i < Segments.Count; i++) {
				Segments[i].Dump1(sw);
			}
		}

		public void Dump2(System.IO.StreamWriter sw)
		{
			sw.WriteLine(String.Format("{0} segments", Segments.Count));
			for (int i = 0; i < Segments.Count; i++) {
				Segments[i].Dump2(sw);
			}
		}
	}
}
