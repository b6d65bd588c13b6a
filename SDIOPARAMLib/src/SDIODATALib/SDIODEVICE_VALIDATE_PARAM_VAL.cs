/*
 * Lists the reasons that ValidateValue returns: ok, error, unknown value, minimum, maximum or step
 * size.
 */
using SDIODATALib;

namespace SDIODATALib
{
    public enum SDIODEVICE_VALIDATE_PARAM_VAL
    {
        SDIO_VV_OK = 0,
        SDIO_VV_ERROR = 1,
        SDIO_VV_UNKNOWN_VAL = 2,
        SDIO_VV_MIN_VAL = 3,
        SDIO_VV_MAX_VAL = 4,
        SDIO_VV_STEP_SIZE = 5
    }
}
