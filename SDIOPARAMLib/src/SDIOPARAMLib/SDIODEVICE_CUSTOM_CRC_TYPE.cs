/*
 * Numbers the custom CRC kinds explicitly, from 0 to 6.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL enum "SDIODEVICE_CUSTOM_CRC_TYPE".
	public enum SDIODEVICE_CUSTOM_CRC_TYPE
	{
		/// <summary>
		/// Zero is the invalid value, so a default-initialised field of this type reads as
		/// SDIO_CUSTOM_CRC_INVALID.
		/// </summary>
		SDIO_CUSTOM_CRC_INVALID = 0,
		SDIO_PS_F_PAR_CRC_16 = 1,
		SDIO_PS_I_Par_CRC_KW_32 = 2,
		SDIO_PS_F_PAR_CRC_16_BIG_ENDIAN = 3,
		SDIO_PS_I_Par_CRC_KW_32_BIG_ENDIAN = 4,
		SDIO_PS_I_Par_CRC_32 = 5,
		SDIO_PS_I_Par_CRC_32_BIG_ENDIAN = 6
	}
}
