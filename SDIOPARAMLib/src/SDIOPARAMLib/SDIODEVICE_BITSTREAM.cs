/*
 * Holds a raw data pointer with data length, bit length and bit offset fields, plus a unique ID
 * string.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL struct "SDIODEVICE_BITSTREAM".
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
	[System.Runtime.InteropServices.ComConversionLoss]
	public struct SDIODEVICE_BITSTREAM
	{
		/// <summary>
		/// pData is a bare native pointer that the marshaller copies as an address only; its
		/// contents must be read or written by hand.
		/// </summary>
		[System.Runtime.InteropServices.ComConversionLoss]
		public System.IntPtr pData;

		public uint ulDataLen;

		public uint ulBitLen;

		public uint ulBitOffset;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
		public string szUniqueID;
	}
}
