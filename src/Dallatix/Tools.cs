/*
 * Provides byte-array helpers and WriteFirmware, which runs a full firmware update through a
 * Programmer and reports each step to a Logger. WriteFirmware connects, then checks that the
 * EEPROM byte at address 120 matches the image. It then sets up encryption with the image key and
 * writes the code in 512-byte blocks, between writes of 0x00 and 0xFF to EEPROM address 126. A
 * failure surfaces as an exception and stops the update at that step.
 */
namespace Dallatix {

	using System;
	using System.Net;


	public class Tools {


		/// <summary>
		/// Two nulls count as equal and one null as unequal; otherwise the lengths and then every
		/// byte must match.
		/// </summary>
		public static Boolean CompareBytes(byte[] Array1, byte[] Array2) {
			if (Array1 == null && Array2 == null) {
				return true;
			}
			if (Array1 == null || Array2 == null) {
				return false;
			}
			if(Array1.Length != Array2.Length) {
				return false;
			}
			for (int i = 0; i < Array1.Length; i++) {
				if (Array1[i] != Array2[i]) {
					return false;
				}
			}
			return true;
		}


		/// <summary>
		/// There are no bounds or null checks, so a range past either array's end throws
		/// IndexOutOfRangeException; a Count of 0 gives true.
		/// </summary>
		public static Boolean CompareBytes(byte[] Array1, int Index1, byte[] Array2, int Index2, int Count) {
			for (int i = 0; i < Count; i++) {
				if (Array1[Index1++] != Array2[Index2++]) {
					return false;
				}
			}
			return true;
		}


		public static byte[] CopyBytesFromArray(byte[] Source, int Offset, int Count) {
			byte[] Dest = new byte[Count];
			Array.Copy(Source, Offset, Dest, 0, Count);
			return Dest;
		}


		/// <summary>
		/// Checks every byte, so it works for IPv4 and IPv6 alike.
		/// </summary>
		public static Boolean IPAddressIsZero(IPAddress Address) {
			foreach (byte Byte in Address.GetAddressBytes()) {
				if (Byte != 0) {
					return false;
				}
			}
			return true;
		}


		public static void WriteFirmware(FlashImage Image, Logger Log, Programmer Prog) {
			
			Log.Write("Connecting bootloader: ");
			Prog.Conn.Connect();
			Log.WriteLine("OK");
			
			Log.Write("Checking compatibility: ");
			byte Compatibility = Prog.ReadEEPROM(120);
			if(Compatibility != Image.Compatibility) {
				throw new ApplicationException("The selected image is not compatible to the device.");
			}
			Log.WriteLine("OK");
			
			Log.Write("Programming: ");
			Prog.InitCrypto(Image.Key);
			// This is written before any flash write, and 0xFF only after the last block, so if a
			// step throws, address 126 keeps 0x00.
			Prog.WriteEEPROM(126, 0x00);
			int WriteCnt = 0;
			// The first pass counts the blocks that hold at least one image value, which is the
			// denominator for the progress figure.
			for (uint Addr = Image.Code.StartAddress; Addr <= Image.Code.EndAddress; Addr += 512) {
				for (uint i = 0; i < 512; i++) {
					if (Image.Code.TestValue(Addr + i)) {
						WriteCnt++;
						break;
					}
				}
			}
			int Cnt = 0;
			Log.Write("  0%");
			byte[] BlockData = new byte[512];
			// Blocks start at StartAddress and step by 512, so they align to the image start;
			// missing values are filled with 0xFF, and a block with no value is skipped.
			for (uint Addr = Image.Code.StartAddress; Addr <= Image.Code.EndAddress; Addr += 512) {
				Boolean BlockFound = false;
				for (uint i = 0; i < 512; i++) {
					uint Byte;
					if (Image.Code.GetValue(Addr + i, out Byte)) {
						BlockFound = true;
					} else {
						Byte = 0xFF;
					}
					BlockData[i] = (byte)Byte;
				}
				if (BlockFound) {
					Prog.WriteFlash(Addr, BlockData);
					Cnt++;
					// Appends to the open "Programming: " line; with three blocks it shows "  0%",
					// " 33%", " 66%" and then "100%" by integer division.
					Log.Write("" + ((Cnt * 100) / WriteCnt).ToString().PadLeft(3) + "%");
				}
			}
			Log.WriteLine("");
			Prog.WriteEEPROM(126, 0xFF);
		}


		public Tools() {
		}


	}


}
