/*
 * Shares its first four fields with SDIODEVICE_BITSTREAM, then adds an int bCalcCRC flag before
 * the unique ID and a meta type after it.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL struct "SDIODEVICE_METABITSTREAM".
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
	[System.Runtime.InteropServices.ComConversionLoss]
	public struct SDIODEVICE_METABITSTREAM
	{
		/// <summary>
		/// Only the address is copied across; the data behind it is not marshalled.
		/// </summary>
		[System.Runtime.InteropServices.ComConversionLoss]
		public System.IntPtr pData;

		public uint ulDataLen;

		public uint ulBitLen;

		public uint ulBitOffset;

		public int bCalcCRC;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
		public string szUniqueID;

		[System.Runtime.InteropServices.ComAliasName("SDIOPARAMLib.SDIODEVICE_METABITSTREAM_TYPE")]
		public SDIODEVICE_METABITSTREAM_TYPE zMetaType;
	}
}
