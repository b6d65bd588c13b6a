/*
 * Describes one device entry shared with native code: a location ID, several CRC values, type,
 * comment and language strings, and length and offset fields.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL struct "SDIODEVICE".
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
	public struct SDIODEVICE
	{
		/// <summary>
		/// Sequential layout with Pack=4 mirrors the native struct, and string fields travel as
		/// pointers to wide strings, so field order and types must not change.
		/// </summary>
		public uint ulLocationID;

		public uint ulCRC;

		public uint ulLabelCRC;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
		public string szType;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
		public string szComment;

		public uint ulDataLen;

		public uint ulStartCRCOffset;

		public uint ulNumOfByteForCRC;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
		public string szSuppLanguages;

		public uint ulDefaultCRC;
	}
}
