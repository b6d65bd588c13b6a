/*
 * Numbers parameter and bitstream kinds implicitly, from 0 for SDIO_PARAM_TYPE_UNDEF to 8 for
 * SDIO_BITSTREAM_TYPE_CRC, so inserting a member renumbers every later one.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL enum "SDIODEVICE_PARAM_TYPE".
	public enum SDIODEVICE_PARAM_TYPE
	{
		SDIO_PARAM_TYPE_UNDEF,
		SDIO_PARAM_TYPE_URANGE,
		SDIO_PARAM_TYPE_ENUM,
		SDIO_PARAM_TYPE_SRANGE,
		SDIO_PARAM_TYPE_FLOAT,
		SDIO_PARAM_TYPE_DOUBLE,
		SDIO_BITSTREAM_TYPE_SIMPLE,
		SDIO_BITSTREAM_TYPE_META,
		SDIO_BITSTREAM_TYPE_CRC
	}
}
