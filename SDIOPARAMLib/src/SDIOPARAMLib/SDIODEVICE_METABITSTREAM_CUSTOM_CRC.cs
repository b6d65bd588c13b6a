/*
 * Holds a CRC type, start and stop positions, a start value, an int bZeroToOne flag, a bit offset,
 * a unique ID, a sequence control value and two reserved words.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL struct "SDIODEVICE_METABITSTREAM_CUSTOM_CRC".
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
	public struct SDIODEVICE_METABITSTREAM_CUSTOM_CRC
	{
		/// <summary>
		/// Left at its default, zCRCType is 0, which is SDIO_CUSTOM_CRC_INVALID.
		/// </summary>
		[System.Runtime.InteropServices.ComAliasName("SDIOPARAMLib.SDIODEVICE_CUSTOM_CRC_TYPE")]
		public SDIODEVICE_CUSTOM_CRC_TYPE zCRCType;

		public uint ulCRCStartPosition;

		public uint ulCRCStopPosition;

		public uint ulCRCStartValue;

		public int bZeroToOne;

		public uint ulBitOffset;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
		public string szUniqueID;

		public uint uSequenceControl;

		public uint ulReserve1;

		public uint ulReserve2;
	}
}
