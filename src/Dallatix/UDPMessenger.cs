/*
 * Sends and polls unnumbered messages for one remote device, or for any device when the remote
 * address is all 0xFF. TX uses flags 128 with no sequence number. RX takes only messages without
 * bit 0x40, the bit UDPConnector requires.
 */
namespace Dallatix {
	using System;


	public class UDPMessenger {


		public static byte[] BroadcastMAC = new byte[] {0xFF,0xFF,0xFF,0xFF,0xFF,0xFF};


		private UDPPort Port;
		private MACAddress RemoteMACAddress;


		public UDPMessenger(UDPPort Port, MACAddress RemoteMACAddress) {
			this.Port = Port;
			this.RemoteMACAddress = RemoteMACAddress;
		}


		public void TX(Telegram TXTele) {
			Port.TX(RemoteMACAddress, 128, TXTele.RequestCode, TXTele.CopyFrom(0, TXTele.Count));
		}


		public Telegram RX() {
			Message msg;
			// Returns the first matching message as a Telegram, or null once the queue is empty;
			// non-matching messages dequeued before it are discarded.
			while(Port.RXQueue.TryDequeue(out msg)) {
				if ((msg.Flags & 0x40) != 0) {
					continue;
				}
				// An all-0xFF remote address accepts messages from any source.
				if (
					Tools.CompareBytes(RemoteMACAddress.GetAddressBytes(), BroadcastMAC) ||
					Tools.CompareBytes(msg.SourceAddress.GetAddressBytes(), RemoteMACAddress.GetAddressBytes())
					) {
					Telegram tele = new Telegram(msg.RequestCode, msg.Data);
					tele.ResultCode = msg.ResultCode;
					return tele;
				}
			}
			return null;
		}


	}


}
