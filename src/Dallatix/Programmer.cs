/*
 * Sends device commands as Telegrams over a UDPConnector and turns the replies into return values
 * or exceptions. Each method builds a request code with a payload, such as a big-endian address
 * followed by a count or data, and waits in TXRX for the reply. Read methods pass the expected
 * reply length, so a wrong length throws there. Connect must have succeeded before any call, or
 * TXRX throws "Not connected".
 */
namespace Dallatix {

	using System;
	using System.Text;
	using System.Security.Cryptography;


	public class Programmer {


		public UDPConnector Conn;


		public Programmer(UDPConnector Conn) {
			this.Conn = Conn;
		}


		/// <summary>
		/// Like InitCrypto and the write methods, this ignores the reply's result code, but TXRX
		/// still throws on a timeout or on a reply that is not empty.
		/// </summary>
		public void Restart() {
			Telegram Req = new Telegram(Message.RequestCodes.RESTART);
			Conn.TXRX(Req);
		}


		/// <summary>
		/// MD5 of the first six MAC bytes, the UTF-8 name, one zero byte and the UTF-8 password,
		/// giving 16 bytes. For name "ab" and password "c" the buffer is 6+2+1+1 = 10 bytes, and
		/// the zero byte keeps that pair apart from "a" and "bc". The name is written from offset
		/// 6, so the MAC array should hold exactly six bytes.
		/// </summary>
		public byte[] CalculatePasswordHash(MACAddress MACAddress, string Name, string Password) {
			UTF8Encoding utf8 = new UTF8Encoding();
			byte[] NameBin = utf8.GetBytes(Name);
			byte[] PassBin = utf8.GetBytes(Password);
			byte[] Buff = new byte[6 + NameBin.Length + 1 + PassBin.Length];
			MACAddress.GetAddressBytes().CopyTo(Buff, 0);
			NameBin.CopyTo(Buff, 6);
			Buff[6 + NameBin.Length] = 0;
			PassBin.CopyTo(Buff, 6 + NameBin.Length + 1);
			MD5 md5 = new MD5CryptoServiceProvider();
			return md5.ComputeHash(Buff);
		}


		public void Login(MACAddress MACAddress, string Name, string Password) {
			Telegram Req = new Telegram(Message.RequestCodes.LOGIN, CalculatePasswordHash(MACAddress, Name, Password));
			Telegram Resp = Conn.TXRX(Req);
			// Any result code other than NOERROR is reported as a wrong name or password.
			if (Resp.ResultCode != Message.ResultCodes.NOERROR) {
				throw new ApplicationException("Login failed due to wrong name or password.");
			}
		}


		public void SetConfig(byte[] Bits) {
			Telegram Req = new Telegram(Message.RequestCodes.SET_CONFIG, Bits);
			Telegram Resp = Conn.TXRX(Req);
			if (Resp.ResultCode != Message.ResultCodes.NOERROR) {
				throw new ApplicationException("Failed to write configuration.");
			}
		}


		public void SetPassword(MACAddress MACAddress, string Name, string Password) {
			Telegram Req = new Telegram(Message.RequestCodes.SET_PASSWORD, CalculatePasswordHash(MACAddress, Name, Password));
			Telegram Resp = Conn.TXRX(Req);
			if (Resp.ResultCode != Message.ResultCodes.NOERROR) {
				throw new ApplicationException("Failed to change the password.");
			}
		}


		/// <summary>
		/// Only a NOERROR result gives true; a timeout throws from TXRX instead of returning false.
		/// </summary>
		public Boolean TestLoggedOn() {
			Telegram ReqTelegram = new Telegram(Message.RequestCodes.TESTLOGGEDON);
			Telegram RespTelegram = Conn.TXRX(ReqTelegram);
			return (RespTelegram.ResultCode == Message.ResultCodes.NOERROR);
		}


		public void InitCrypto(byte[] Key) {
			Telegram ReqTelegram = new Telegram(Message.RequestCodes.INIT_CRYPTO, Key);
			Conn.TXRX(ReqTelegram);
		}


		public byte ReadEEPROM(UInt32 Address) {
			Telegram ReqTelegram = new Telegram(Message.RequestCodes.READ_EEPROM, Address, 0x00, 0x01);
			Telegram RespTelegram = Conn.TXRX(ReqTelegram, 1);
			return RespTelegram.Data[0];
		}


		public byte[] ReadEEPROM(UInt32 Address, int Count) {
			// Count is sent as 16 bits, high byte first, so only values up to 65535 go out as
			// given; the reply must carry exactly Count bytes or TXRX throws.
			Telegram ReqTelegram = new Telegram(Message.RequestCodes.READ_EEPROM, Address, (byte)(Count >> 8), (byte)Count);
			Telegram RespTelegram = Conn.TXRX(ReqTelegram, Count);
			return RespTelegram.CopyFrom(0, Count);
		}


		public void WriteEEPROM(UInt32 Address, byte Byte) {
			Telegram ReqTelegram = new Telegram(Message.RequestCodes.WRITE_EEPROM, Address, Byte);
			Conn.TXRX(ReqTelegram);
		}


		/// <summary>
		/// The payload is the address followed by every byte of Data, with no length field.
		/// </summary>
		public void WriteEEPROM(UInt32 Address, byte[] Data) {
			Telegram ReqTelegram = new Telegram(Message.RequestCodes.WRITE_EEPROM, Address, Data);
			Conn.TXRX(ReqTelegram);
		}


		public byte[] ReadFlash(UInt32 Address, int Count) {
			Telegram ReqTelegram = new Telegram(Message.RequestCodes.READ_FLASH, Address, (byte)(Count >> 8), (byte)Count);
			Telegram RespTelegram = Conn.TXRX(ReqTelegram, Count);
			return RespTelegram.CopyFrom(0, Count);
		}


		public void WriteFlash(UInt32 Address, byte[] Data) {
			Telegram ReqTelegram = new Telegram(Message.RequestCodes.WRITE_FLASH, Address, Data);
			Conn.TXRX(ReqTelegram);
		}


	}


}
