/*
 * Runs a numbered request and reply exchange with one remote device over a UDPPort. Connect sends
 * four random bytes and waits for their echo, then sets the sequence number to 1. Each TXRX sends
 * with flags 0xC0 plus that number and accepts only a reply with bit 0x40 set and the same low
 * nibble. On a match it advances the number. Both methods poll the port's receive queue and drop
 * messages that do not match.
 */
namespace Dallatix {
	using System;
	using System.Threading;


	public class UDPConnector {


		private UDPPort Port;
		private MACAddress RemoteMACAddress;
		/// <summary>
		/// 0 means not connected; after Connect the number cycles from 1 to 15, so 0 stays reserved
		/// for the connect exchange.
		/// </summary>
		private int NextMessage;


		public UDPConnector(UDPPort Port, MACAddress RemoteMACAddress) {
			this.Port = Port;
			this.RemoteMACAddress = RemoteMACAddress;
			NextMessage = 0;
		}


		public Telegram TXRX(Telegram TXTele, int RXLength) {

			if (NextMessage == 0) {
				throw new ApplicationException("Not connected");
			}

			// Up to three sends, each followed by up to 200 polls 10 ms apart, so the call gives
			// up after about six seconds; a resend reuses the same sequence number.
			for (int tries = 0; tries < 3; tries++) {
				Port.TX(RemoteMACAddress, (byte)(0xC0 + NextMessage), TXTele.RequestCode, TXTele.CopyFrom(0, TXTele.Count));
				for (int wait = 200; wait > 0; wait--) {
					Thread.Sleep(10);
					Message msg;
					if (!Port.RXQueue.TryDequeue(out msg)) {
						continue;
					}
					// Messages without bit 0x40, or with another number such as a late reply to an
					// earlier request, are dequeued and discarded.
					if ((msg.Flags & 0x40) == 0) {
						continue;
					}
					if ((msg.Flags & 0x0F) != NextMessage) {
						continue;
					}
					Telegram RXTele = new Telegram(msg.RequestCode, msg.Data);
					RXTele.ResultCode = msg.ResultCode;
					// The length check throws before the number advances, so the next call reuses
					// it.
					if(RXTele.Count != RXLength) {
						throw new ApplicationException("Unexpected length");
					}
					if (NextMessage < 15) {
						NextMessage++;
					}
					else {
						NextMessage = 1;
					}
					return RXTele;
				}
			}

			throw new ApplicationException("Communication timed out");
		}


		public Telegram TXRX(Telegram TXTele) {
			return TXRX(TXTele, 0);
		}

		public void Connect() {
			// Clearing the number first means a failed Connect leaves TXRX throwing "Not
			// connected".
			NextMessage = 0;
			Random rand = new Random();
			byte[] RNDNumber = new byte[4];
			for (int tries = 0; tries < 3; tries++) {
				rand.NextBytes(RNDNumber);
				// The connect request uses sequence 0 and request code 0; the reply must echo all
				// four bytes.
				Port.TX(RemoteMACAddress, 0xC0, 0x00, RNDNumber);
				for (int wait = 200; wait > 0; wait--) {
					Thread.Sleep(10);
					Message msg;
					if (!Port.RXQueue.TryDequeue(out msg)) {
						continue;
					}
					if ((msg.Flags & 0x40) == 0) {
						continue;
					}
					if ((msg.Flags & 0x0F) != 0) {
						continue;
					}
					if (msg.Data.Length != 4) {
						continue;
					}
					if (!Tools.CompareBytes(msg.Data, RNDNumber)) {
						continue;
					}
					NextMessage = 1;
					return;
				}
			}
			throw new ApplicationException("Connect timed out");
		}


	}


}
