namespace FdcmlParser
{
    /// <summary>
    /// Byte order of a parameter, as named by the endianess attribute of its markup node.
    /// </summary>
    public enum ParameterEndianness
    {
        SDIO_PARAMETER_LITTLE_ENDIAN,
        SDIO_PARAMETER_BIG_ENDIAN
    }
}
