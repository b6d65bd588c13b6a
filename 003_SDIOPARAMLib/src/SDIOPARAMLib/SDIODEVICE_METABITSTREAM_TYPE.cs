namespace SDIOPARAMLib
{
	// Generated from IDL enum "SDIODEVICE_METABITSTREAM_TYPE".
	public enum SDIODEVICE_METABITSTREAM_TYPE
	{
		/// <summary>
		/// Values are implicit from zero upward, so inserting a member shifts every later value.
		/// </summary>
		SDIO_META_INVALID,
		SDIO_META_GENERIC,
		SDIO_META_GENERIC_UINT32_LE,
		SDIO_META_GENERIC_UINT32_BE,
		SDIO_META_GENERIC_UINT16_LE,
		SDIO_META_GENERIC_UINT16_BE,
		SDIO_META_DEVICE_PARAM_CRC
	}
}
