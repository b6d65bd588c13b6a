namespace FdcmlParser
{
    /// <summary>
    /// Custom-CRC meta bitstream (metaBitStreamCRC): only the unique ID, bit address and bit length
    /// that BaseObject reads are kept.
    /// </summary>
    internal class MetaBitstreamCustomCrc : BaseObject
    {
    }
}
