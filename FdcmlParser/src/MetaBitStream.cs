/*
 * Models a parameter whose content is a meta bitstream. Initialize reads the base Parameter
 * attributes, sizes a byte buffer from TheBitLength, and reads the metaBitStreamSimple child for
 * its type and whether it counts toward the CRC. SetValueByRecordData then lets the base Parameter
 * extract the value for a matching module index and re-encodes it as bytes. For the two SIL meta
 * types it reverses the byte order when the value is wider than 8 bits. Value exposes the current
 * bytes.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using SDIOPARAMLib;

using ExecutionManager;
using System.Collections;

namespace FdcmlParser
{
    internal class MetaBitStream : Parameter
    {
        // Xml node names.
        private const string XmlNodeMetaBitstreamName = "metaBitStreamSimple";
        private const string XmlAttributeTypeName = "./@type";
        private const string XmlAttributeCheckMinName = "./@checkMin";
        private const string XmlAttributeCheckMaxName = "./@checkMax";
        private const string XmlAttributeCheckDefaultName = "./@checkDefault";
        /// <summary>
        /// Reads the "calcCrc" attribute to decide AddToCrc; any value that is not a bool string
        /// falls back to true.
        /// </summary>
        private const string XmlAttributeCalcCrcName = "./@calcCrc";

        /// <summary>
        /// Null until Initialize sizes it; after SetValueByRecordData it holds the converted value
        /// instead.
        /// </summary>
        private byte[] byteArrayValue = null;

        /// <summary>Indicates whether this Meta-Bitstream has a special semantic or not.</summary>
        SDIOPARAMLib.SDIODEVICE_METABITSTREAM_TYPE metaType;
        public SDIOPARAMLib.SDIODEVICE_METABITSTREAM_TYPE MetaType
        {
            get { return (metaType); }
        }

        bool addToCrc;
        public bool AddToCrc
        {
            get { return (addToCrc); }
        }

        public byte[] Value
        {
            get { return (byteArrayValue); }
        }

        public bool Initialize(XmlNode parameterNode, ReportManager reportManager)
        {
            bool bRes = false;

            if (parameterNode == null)
            {
                throw new ArgumentNullException(nameof(parameterNode));
            }
            if (reportManager == null)
            {
                throw new ArgumentNullException(nameof(reportManager));
            }

            try
            {
                bRes = base.Initialize(parameterNode, reportManager);
                if (bRes)
                {
                    uint bitArrayLength;
                    // Rounds the bit length up to whole bytes, e.g. 12 bits gives 12/8 + 1 = 2
                    // bytes and 16 bits gives exactly 2.
                    if ((TheBitLength % 8) != 0)
                    {
                        bitArrayLength = (TheBitLength / 8) + 1;
                    }
                    else
                    {
                        bitArrayLength = TheBitLength / 8;
                    }

                    byteArrayValue = new byte[bitArrayLength];
                    // The child element is required, and without it MyException is thrown. The
                    // type and calcCrc attributes are read from this child, not from
                    // parameterNode.
                    XmlNode metaBitstreamAttributeNode = parameterNode.SelectSingleNode(XmlNodeMetaBitstreamName);
                    if(metaBitstreamAttributeNode != null)
                    {
                        // Assume standard Bitstream
                        metaType = SDIOPARAMLib.SDIODEVICE_METABITSTREAM_TYPE.SDIO_METABITSTREAM_NONE;
                        XmlNode metaTypeNode = metaBitstreamAttributeNode.SelectSingleNode(XmlAttributeTypeName);
                        // Enum.TryParse matches member names case-sensitively and also accepts
                        // numeric strings; a missing type attribute keeps NONE.
                        if((metaTypeNode != null) && (!Enum.TryParse(metaTypeNode.Value, out metaType)))
                        {
                            // Fall-back to standard bitstream
                            metaType = SDIOPARAMLib.SDIODEVICE_METABITSTREAM_TYPE.SDIO_METABITSTREAM_NONE;
                        } // metaTypeNode != null

                        // By default, all Meta-Bitstreams are added to the CRC
                        addToCrc = true;
                        XmlNode calcCrcNode = metaBitstreamAttributeNode.SelectSingleNode(XmlAttributeCalcCrcName);
                        // bool.TryParse ignores case, so "False" or "false" both exclude this
                        // bitstream from the CRC.
                        if ((calcCrcNode != null) && (!bool.TryParse(calcCrcNode.Value, out addToCrc)))
                        {
                            // Fall-back to adding it to the CRC
                            addToCrc = true;
                        } // calcCrcNode != null

                    } // metaBitstreamAttributeNode != null
                    else
                    {
                        throw new MyException(AppErrCodes.FdcmlErrReadNode, "metaBitStream");
                    }

                    bRes = true;
                }
            }
            catch (XPathException exception)
            {
                Exception theInnerException = exception.GetBaseException();
                reportManager.SetException(ref theInnerException, AppErrCodes.FdcmlErrParseFile, "MetaBitStream::Initialize ()");
            }
            return (bRes && reportManager.IsOk);
        }

        /// <summary>
        /// Returns true without touching Value when theModuleIdx belongs to another module.
        /// Otherwise it returns false only if the base extraction fails, and throws on an
        /// unsupported bit length.
        /// </summary>
        public override bool SetValueByRecordData(uint theModuleIdx, System.Collections.BitArray theRecordData)
        {
            bool bRes = false;
            if (theRecordData == null)
            {
                throw new ArgumentNullException(nameof(theRecordData));
            }

            if (theModuleIdx == this.TheModuleIndex)
            {
                if(base.SetValueByRecordData(theModuleIdx, theRecordData))
                {
                    // The bit length selects the conversion. 1 bit gives one byte from a bool, 0
                    // or 2 to 8 bits give two bytes because the byte is widened to short, and 16
                    // and 32 bits give 2 and 4 bytes. Any other length, such as 12 or 24, throws
                    // MyException. The new array replaces the buffer sized in Initialize, so its
                    // length can differ, e.g. 8 bits gives 2 bytes here against 1 there.
                    if (TheBitLength == 1)
                    {
                        byteArrayValue = BitConverter.GetBytes(Convert.ToBoolean(TheValue));

                    }
                    else if (TheBitLength <= 8) // Byte
                    {
                        byteArrayValue = BitConverter.GetBytes((short)Convert.ToByte(TheValue));
                    }
                    else if (TheBitLength == 16) // UInt16
                    {
                        byteArrayValue = BitConverter.GetBytes(Convert.ToUInt16(TheValue));
                    }
                    else if (TheBitLength == 32) // UInt32
                    {
                        byteArrayValue = BitConverter.GetBytes(Convert.ToUInt32(TheValue));
                    }
                    else // Error
                    {
                        throw new MyException(AppErrCodes.FdcmlErrParameterSize, "Bit length of metaBitStream");
                    }

                    // BitConverter writes in the machine's byte order, so on a little-endian
                    // machine 0x1234 as 16 bits is {0x34, 0x12}, and the reversal makes it {0x12,
                    // 0x34} for the SIL types. Values of 8 bits or fewer are never reversed.
                    if(TheBitLength > 8)
                    {
                        if((metaType == SDIODEVICE_METABITSTREAM_TYPE.SDIO_METABITSTREAM_SIL_COMP) || (metaType == SDIODEVICE_METABITSTREAM_TYPE.SDIO_METABITSTREAM_SIL_CODING))
                        {
                            // Apply special Endianness
                            Array.Reverse(byteArrayValue);
                        } // if metaType
                    } // TheBitLength > 8

                    bRes = true;
                }
            }
            else
            {
                bRes = true; // Nothing changed...
            }
            return (bRes);
        }
    } // metaBitstream
}
