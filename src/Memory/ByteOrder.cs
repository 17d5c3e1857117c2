using System;

namespace Memory
{
	// little or big endian
	public enum ByteOrder 
	{
		/// <summary>
		/// Explicit values keep the numbers fixed even if members are reordered.
		/// </summary>
		BIGENDIAN    = 0,
		LITTLEENDIAN = 1
	};
}
