/*
 * Classifies a row as parameter, group, device, stream or undefined.
 */
using SDIODATALib;

namespace SDIODATALib
{
    public enum ROW_TYPE
    {
        RT_UNDEF = 0,
        RT_PARAM = 1,
        RT_GROUP = 2,
        RT_DEVICE = 3,
        RT_STREAM = 4
    }
}
