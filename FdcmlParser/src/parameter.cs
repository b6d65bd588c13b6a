/*
 * Numeric safety parameter. Initialize builds on the ID, address and bit length read by BaseObject
 * and adds a localised label and an endianness setting. SetValueByRecordData later decodes the
 * value from a record bit array, but only once the record byte and bit offsets have been assigned
 * from outside. EnumParameter and MetaBitStream derive from it; MetaBitStream overrides
 * SetValueByRecordData and calls this version first. Values of up to 32 bits are gathered
 * LSB-first, and 16- and 32-bit values are byte-swapped afterwards.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Collections;


using ExecutionManager;

namespace FdcmlParser
{
    /// <summary>
    /// Numeric parameter decoded from record data, with a localised label and a declared
    /// endianness.
    /// </summary>
    public class Parameter : BaseObject
    {
        /// <summary>
        /// The attribute name is spelled "endianess", as in the markup; matching it is what picks
        /// up the value.
        /// </summary>
        private const string XmlAttributeEndiannessName = "./@endianess";
        /// <summary>
        /// Set by EnumParameter from its default bitEnum entry; decoding does not touch it.
        /// </summary>
        private uint theDefaultValue;
        /// <summary>
        /// Written only by SetValueByRecordData for the matching module; it stays 0 until then.
        /// </summary>
        private uint theValue;
        private string theLabel;
        private ParameterEndianness endianness;

        public uint TheDefaultValue
        {
            get { return theDefaultValue; }
            set { theDefaultValue = value; }
        }

        public uint TheValue
        {
            get { return theValue; }
            set { theValue = value; }
        }

        public string TheLabel
        {
            get { return theLabel; }
        }

        public ParameterEndianness Endianness
        {
            get { return endianness; }
        }

        /// <summary>
        /// Returns false when the label for the file culture is missing (an error is also recorded)
        /// or when the manager already holds an error.
        /// </summary>
        public bool Initialize(XmlNode theParameterNode, XmlNamespaceManager nsMgr, ReportManager theManager)
        {
            if (theParameterNode == null)
            {
                throw new ArgumentNullException(nameof(theParameterNode));
            }
            if (nsMgr == null)
            {
                throw new ArgumentNullException(nameof(nsMgr));
            }

            if (theManager == null)
            {
                throw new ArgumentNullException(nameof(theManager));
            }

            // Returning at once keeps the first recorded error as the one reported.
            if (theManager.IsError)
            {
                return (theManager.IsOk);
            }

            bool bRes = false;

            try
            {
                // Calls the two-argument BaseObject.Initialize, not this overload.
                bRes = Initialize(theParameterNode, theManager);
                if (bRes)
                {
                    XmlNode labelAttributeNode = theParameterNode.SelectSingleNode("./label[@xml:lang='" + DtdParser.theFdcmlFileCulture.IetfLanguageTag.ToLower(System.Globalization.CultureInfo.InvariantCulture) + "']", nsMgr);
                    if (labelAttributeNode != null)
                    {
                        theLabel = labelAttributeNode.InnerText;
                    }
                    else
                    {
                        // Endianness is still read below after a missing label, but the method
                        // returns false because the manager is no longer OK.
                        theManager.SetErrorCode(AppErrCodes.FdcmlErrParseFile, "CParameter::Initialize ()");
                        bRes = false;
                    }

                    // Assume standard little-endian
                    endianness = ParameterEndianness.SDIO_PARAMETER_LITTLE_ENDIAN;
                    // No namespace manager is passed, so the attribute is matched by its plain
                    // name.
                    XmlNode endiannessAttributeNode = theParameterNode.SelectSingleNode(XmlAttributeEndiannessName);
                    // Enum.TryParse is case-sensitive here and overwrites endianness on failure,
                    // so the fallback is reassigned.
                    if((endiannessAttributeNode != null) && (!Enum.TryParse(endiannessAttributeNode.Value, out endianness)))
                    {
                        // Fall-back to standard little-endian
                        endianness = ParameterEndianness.SDIO_PARAMETER_LITTLE_ENDIAN;
                    }
                }
            }
            catch (XPathException exception)
            {
                bRes = false;
                Exception theInnerException = exception.GetBaseException();
                theManager.SetException(ref theInnerException, AppErrCodes.FdcmlErrParseFile, "CParameter::Initialize ()");
            }

            return (bRes && theManager.IsOk);
        }

        /// <summary>
        /// Reads TheBitLength bits LSB-first from the record at byteOffset*8+bitOffset. Records of
        /// another module are ignored and still return true.
        /// </summary>
        public virtual bool SetValueByRecordData(uint theModuleIdx, System.Collections.BitArray theRecordData)
        {
            if (theRecordData == null)
            {
                throw new ArgumentNullException(nameof(theRecordData));
            }

            bool bRes;
            if (theModuleIdx == TheModuleIndex)
            {
                // Both offsets start at -1 in BaseObject and must be assigned before decoding,
                // otherwise the map error below is thrown.
                if ((TheRecordDataByteOffset != -1) && (TheRecordDataBitOffset != -1))
                {
                    // For example, byte offset 3 and bit offset 2 give bit index 26.
                    int iBitOffset = (this.TheRecordDataByteOffset * 8) + TheRecordDataBitOffset;
                    UInt32 tmpValue = 0;
                    // The upper limit of 32 matches the UInt32 accumulator; a length of 0 has
                    // nothing to read.
                    if ((TheBitLength == 0) || (TheBitLength > 32))
                    {
                        throw new MyException(AppErrCodes.FdcmlErrParameterSize, TheUniqueId);
                    }
                    else if (TheBitLength == 1)
                    {
                        // Single bit: index 26 needs Count of at least 27.
                        if (iBitOffset < theRecordData.Count)
                        {
                            bool tmpBitValue = theRecordData.Get(iBitOffset);
                            tmpValue = Convert.ToUInt32(tmpBitValue);
                        }
                        else
                        {
                            throw new MyException(AppErrCodes.TpfErrReadRecordData, TheUniqueId);
                        }
                    }
                    else if (TheBitLength > 1)
                    {
                        // The last bit needed must lie inside the record: offset 26 with 16 bits
                        // needs Count ≥ 42.
                        if ((iBitOffset + TheBitLength - 1) < theRecordData.Count)
                        {
                            // Bit i of the record at iBitOffset+i becomes bit i of the value. For
                            // example, bits true, false, true give 1 + 4 = 5.
                            for (int i = 0; i < TheBitLength; ++i)
                            {
                                // For i = 31 this yields int.MinValue, and the uint cast below
                                // turns it into 0x80000000, so the top bit is still added
                                // correctly.
                                int powerOfTwo = 1 << i;
                                bool tmpBitValue = theRecordData.Get(iBitOffset + i);
                                if (tmpBitValue)
                                    tmpValue += (uint)powerOfTwo;
                            }
                        }
                        else
                        {
                            throw new MyException(AppErrCodes.TpfErrReadRecordData, TheUniqueId);
                        }
                    }

                    // The Endianness property is not consulted. Lengths other than 16 and 32 keep
                    // the bits as read.
                    if ((TheBitLength != 16) && (TheBitLength != 32))
                    {
                        TheValue = tmpValue;
                    }
                    else if (TheBitLength == 16)
                    {
                        // Swaps the two bytes, e.g. 0x1234 becomes 0x3412.
                        byte LowByte = (byte)((tmpValue >> 8) & 0xFF);
                        // LowByte holds the upper byte of the read value and HighByte the lower
                        // one, so recombining them swaps the two bytes.
                        byte HighByte = (byte)((tmpValue) & 0xFF);
                        TheValue = (uint)(LowByte | (HighByte << 8));
                    }
                    else if (TheBitLength == 32)
                    {
                            // Reverses all four bytes, e.g. 0x11223344 becomes 0x44332211.
                            ushort lowWord = (ushort) ((tmpValue) & (0xFFFF));
                            ushort highWord = (ushort) ((tmpValue >> 16) & (0xFFFF));

                            byte  byte0 = (byte)((lowWord) & (0xFF));
                            byte byte1 = (byte)((lowWord >> 8) & (0xFF));
                            ushort swappedLowWord = (ushort)(((byte1) | (byte0 << 8)) & 0xFFFF);

                            byte byte3 = (byte)((highWord >> 8) & (0xFF));
                            byte byte2 = (byte)((highWord) & (0xFF));
                            ushort swappedHighWord = (ushort)(((byte3) | (byte2 << 8)) & 0xFFFF);

                            // Traced for 0x11223344: lowWord 0x3344 becomes 0x4433, highWord
                            // 0x1122 becomes 0x2211, and 0x2211 | (0x4433 << 16) gives 0x44332211.
                            // The field is written directly, which has the same effect as the
                            // TheValue setter.
                            theValue = swappedHighWord | ((uint)swappedLowWord << 16);
                    }

                    bRes = true;
                }
                else // TheRecordDataByteOffset == -1 || TheRecordDataBitOffset == -1
                {
                    // A parameter of this module that was never placed in the record data cannot
                    // be decoded, so this is raised rather than returning false.
                    throw new MyException(AppErrCodes.FdcmlErrParameterMap, TheUniqueId);
                }
            }
            else
            {
                // Records of other modules leave TheValue unchanged.
                bRes = true;
            }
            return (bRes);
        }
    }
}
