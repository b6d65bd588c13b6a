/*
 * Describes one labelled enum entry with a uint value, an int bDefault flag, and two raw pointers,
 * ppszDisableParams and ppszForceEnableParams, each followed by a uint field named as its count.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL struct "SDIODEVICE_PARAM_ENUM".
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
	[System.Runtime.InteropServices.ComConversionLoss]
	public struct SDIODEVICE_PARAM_ENUM
	{
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
		public string szLabel;

		public uint ulValue;

		public int bDefault;

		/// <summary>
		/// Only the address is copied; whatever it points to must be read by hand.
		/// </summary>
		[System.Runtime.InteropServices.ComConversionLoss]
		public System.IntPtr ppszDisableParams;

		public uint ulDisableParamNum;

		[System.Runtime.InteropServices.ComConversionLoss]
		public System.IntPtr ppszForceEnableParams;

		public uint ulForceEnableParamNum;
	}
}
