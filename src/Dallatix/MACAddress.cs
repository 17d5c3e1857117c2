/*
 * Holds a MAC address as a byte array and formats it as six hyphen-separated, two-digit uppercase
 * hex pairs; ToString needs at least six bytes and shows only the first six.
 */
namespace Dallatix {

	using System;


	public class MACAddress {


		private byte[] Address;


		public MACAddress(byte[] Address) {
			this.Address = Address;
		}


		public byte[] GetAddressBytes() {
			return Address;
		}


		public override String ToString() {
			return 
				Address[0].ToString("X2") + "-" + 
				Address[1].ToString("X2") + "-" +
				Address[2].ToString("X2") + "-" +
				Address[3].ToString("X2") + "-" +
				Address[4].ToString("X2") + "-" +
				Address[5].ToString("X2");
		}


	}


}
