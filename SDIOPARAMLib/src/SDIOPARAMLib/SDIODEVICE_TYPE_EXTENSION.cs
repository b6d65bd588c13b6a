namespace SDIOPARAMLib
{
	// Generated from IDL enum "SDIODEVICE_TYPE_EXTENSION".
	public enum SDIODEVICE_TYPE_EXTENSION
	{
		/// <summary>
		/// Explicit values must match the native enum, and there is no value 2.
		/// </summary>
		SDIO_STANDARD_OBJECT = 0,
		SDIO_ADVANCED_OBJECT = 1,
		SDIO_COMMISSIONING_OBJECT = 3,
		SDIO_BITSTREAM_OBJECT = 4
	}
}
