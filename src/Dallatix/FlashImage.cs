/*
 * Loads a flash file through Memory.Image and takes version, firmware numbers, compatibility,
 * description and a 16-byte key from its "flashinfo" segment, plus its "code" segment.
 */
using System;
using System.Text;
using System.IO;

namespace Dallatix
{
	public class FlashImage
	{
		public UInt32 Version;
		public UInt32 SoftMajor;
		public UInt32 SoftMinor;
		public UInt32 Compatibility;
		public string Description;
		public byte[] Key;
		public Memory.Segment Code;

		public FlashImage(string FileName)
		{
			Memory.Image Image = new Memory.Image();
			Image.Load(FileName);
			Memory.Segment FlashInfo = Image.Segments.Find("flashinfo");
			Version = FlashInfo.GetValue(0);
			// Only flashinfo version 2 is accepted. Any other value throws before the remaining
			// fields are read.
			if (Version != 2) {
                throw new ApplicationException("Unable to handle this file version");
            }
			SoftMajor = FlashInfo.GetValue(1);
			SoftMinor = FlashInfo.GetValue(2);
			Compatibility = FlashInfo.GetValue(16);
			Description = FlashInfo.GetString(256);
			Key = new byte[16];
			for (uint i = 0; i < Key.Length; i++) {
				// The key comes from 16 consecutive positions starting at 512, one byte each.
				Key[i] = (byte)FlashInfo.GetValue(512 + i);
			}
			Code = Image.Segments.Find("code");
		}

        private void Dump(StreamWriter sw)
		{
			sw.WriteLine("Flashinfo Version: " + Version);
			// The minor number is padded to two digits, so 1 and 5 print as "1.05".
			sw.WriteLine("Firmware Version: " + SoftMajor + "." + SoftMinor.ToString("D2"));
			sw.WriteLine("Compatibility: " + Compatibility);
			sw.WriteLine("Description: " + Description);
			sw.Write("Key:");
			for (int i = 0; i < 16; i++) {
				sw.Write(" " + Key[i].ToString("X2"));
			}
			sw.WriteLine();
		}
	}
}
