/*
 * Describes a group: label and picture path strings, a picture CRC, a type extension and two
 * reserved words, in native sequential order.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL struct "SDIODEVICE_GROUP".
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
	public struct SDIODEVICE_GROUP
	{
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
		public string szLabel;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
		public string szPictureFilePath;

		public uint ulPictureCRC;

		/// <summary>
		/// An uninitialised struct holds 0 here, which is SDIO_STANDARD_OBJECT.
		/// </summary>
		[System.Runtime.InteropServices.ComAliasName("SDIOPARAMLib.SDIODEVICE_TYPE_EXTENSION")]
		public SDIODEVICE_TYPE_EXTENSION zTypeExtension;

		public uint ulReserve1;

		public uint ulReserve2;
	}
}
