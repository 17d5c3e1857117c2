/*
 * Holds one request or reply: a request code, a result code and a payload buffer whose first Count
 * bytes are valid. The address constructors fill the payload with AddByte, which grows the buffer
 * in steps of 20 bytes and writes multi-byte values high byte first. CopyFrom and CopyTo read out
 * only the valid part. A Telegram built here starts with result code NOERROR.
 */
namespace Dallatix {

	using System;


	public class Telegram {


		public byte RequestCode;
		public byte ResultCode;
		/// <summary>
		/// The number of valid bytes in Data; Data may be longer, and its spare capacity is never
		/// copied out.
		/// </summary>
		public int Count;
		public byte[] Data;


		public byte[] CopyFrom(int Offset, int Count) {
			return Tools.CopyBytesFromArray(Data, Offset, Count);
		}


		public void CopyTo(byte[] Dest, int Index) {
			CopyFrom(0, Count).CopyTo(Dest, Index);
		}


		public void AddByte(byte Byte) {

			// The address constructors leave Data null, so the first added byte allocates it.
			if (Data == null) {
				Data = new byte[20];
			}

			// When the buffer is full it grows by 20 and keeps its bytes; the one-argument
			// constructor's empty array grows from 0 to 20 on the first add.
			if (Count == Data.Length) {
				byte[] NewData = new byte[Data.Length + 20];
				Data.CopyTo(NewData, 0);
				Data = NewData;
			}

			Data[Count++] = Byte;

		}


		/// <summary>
		/// Takes a UInt32 but writes only its low 16 bits, high byte first.
		/// </summary>
		public void AddUInt16(UInt32 UInt16) {
			AddByte((byte)(UInt16 >> 8));
			AddByte((byte)UInt16);
		}


		/// <summary>
		/// For example, address 0x00001000 is added as 00 00 10 00.
		/// </summary>
		public void AddUInt32(UInt32 UInt32) {
			AddByte((byte)(UInt32 >> 24));
			AddByte((byte)(UInt32 >> 16));
			AddByte((byte)(UInt32 >> 8));
			AddByte((byte)UInt32);
		}

		public void AddBytes(byte[] Bytes) {
			foreach (byte Byte in Bytes) {
				AddByte(Byte);
			}
		}


		public Telegram(byte Command) {
			RequestCode = Command;
			ResultCode = Message.ResultCodes.NOERROR;
			Data = new byte[0];
		}

		/// <summary>
		/// Uses the given array itself as the buffer, with Count set to its full length.
		/// </summary>
		public Telegram(byte Command, byte[] Data) {
			RequestCode = Command;
			ResultCode = Message.ResultCodes.NOERROR;
			this.Data = Data;
			Count = Data.Length;
		}

		public Telegram(byte Command, UInt32 Address) {
			RequestCode = Command;
			ResultCode = Message.ResultCodes.NOERROR;
			AddUInt32(Address);
		}

		public Telegram(byte Command, UInt32 Address, byte Value) {
			RequestCode = Command;
			ResultCode = Message.ResultCodes.NOERROR;
			AddUInt32(Address);
			AddByte(Value);
		}

		public Telegram(byte Command, UInt32 Address, byte Value1, byte Value2) {
			RequestCode = Command;
			ResultCode = Message.ResultCodes.NOERROR;
			AddUInt32(Address);
			AddByte(Value1);
			AddByte(Value2);
		}

		public Telegram(byte Command, UInt32 Address, byte[] Payload) {
			RequestCode = Command;
			ResultCode = Message.ResultCodes.NOERROR;
			AddUInt32(Address);
			AddBytes(Payload);
		}


	}


}
