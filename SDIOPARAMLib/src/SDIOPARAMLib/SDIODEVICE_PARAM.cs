/*
 * Describes one parameter: label, description, unit and unique ID strings, a parameter type, bit
 * length and offset, a type extension and two reserved words.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL struct "SDIODEVICE_PARAM".
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
	public struct SDIODEVICE_PARAM
	{
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
		public string szLabel;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
		public string szDescription;

		/// <summary>
		/// zType holds an SDIODEVICE_PARAM_TYPE value naming a range, enum, float, double or
		/// bitstream kind. A default struct holds 0, which is SDIO_PARAM_TYPE_UNDEF.
		/// </summary>
		[System.Runtime.InteropServices.ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_TYPE")]
		public SDIODEVICE_PARAM_TYPE zType;

		public uint ulBitLen;

		public uint ulBitOffset;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
		public string szUniqueID;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
		public string szUnit;

		/// <summary>
		/// A default of 0 maps to SDIO_STANDARD_OBJECT.
		/// </summary>
		[System.Runtime.InteropServices.ComAliasName("SDIOPARAMLib.SDIODEVICE_TYPE_EXTENSION")]
		public SDIODEVICE_TYPE_EXTENSION zTypeExtension;

		public uint ulReserve1;

		public uint ulReserve2;
	}
}
