/*
 * Reads a fixed bit-string parameter. After the base attributes, the value attribute of the
 * bitString child is split on commas, and each 0x-prefixed hex entry fills the next byte of a
 * buffer sized from TheBitLength. TheValue exposes that buffer, and bytes not given in the string
 * stay zero.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Globalization;

using ExecutionManager;

namespace FdcmlParser
{
    internal class Bitstream : BaseObject
    {
        byte[] theByteArrayValue = null;
        public byte[] TheValue
        {
            get { return (theByteArrayValue); }
        }

        public Bitstream()
        {
        }

        public bool Initialize(XmlNode theParameterNode, ReportManager theManager)
        {
            bool bRes = false;

            if (theParameterNode == null)
            {
                throw new ArgumentNullException(nameof(theParameterNode));
            }
            if (theManager == null)
            {
                throw new ArgumentNullException(nameof(theManager));
            }

            try
            {
                // If the base returns false, the buffer is never allocated and TheValue stays
                // null.
                bRes = base.Initialize(theParameterNode, theManager);
                if (bRes)
                {
                    uint bitArrayLength;
                    // Ceiling of bits over 8, e.g. 20 bits gives 2 + 1 = 3 bytes.
                    if ((TheBitLength % 8) != 0)
                    {
                        bitArrayLength = (TheBitLength / 8) + 1;
                    }
                    else
                    {
                        bitArrayLength = TheBitLength / 8;
                    }

                    theByteArrayValue = new byte[bitArrayLength];
                    XmlNode bitStringNode = theParameterNode.SelectSingleNode("bitString");
                    if (bitStringNode != null)
                    {
                        XmlNode aBitStringAttributeNode = bitStringNode.SelectSingleNode("./@value");
                        if (aBitStringAttributeNode != null)
                        {
                            string bitStringValueStr = aBitStringAttributeNode.Value;
                            bitStringValueStr = bitStringValueStr.Trim();

                            int index = 0;
                            // An empty or whitespace-only value leaves the whole buffer at zero.
                            if (bitStringValueStr.Length > 0)
                            {
                                string[] bitEntries = bitStringValueStr.Split(new char[] { ',' });
                                // index advances only for entries that yield hex digits, so "0x01,
                                // junk, 0x0A" fills bytes 0 and 1 with 0x01 and 0x0A and skips the
                                // middle entry. More hex entries than the buffer holds raise
                                // IndexOutOfRangeException.
                                foreach (string bitStringEntry in bitEntries)
                                {
                                    string entryStr = bitStringEntry.Trim();
                                    string searchingIdentifierStr = "0x";
                                    int searchingIdentifierStrIdx = entryStr.IndexOf(searchingIdentifierStr);
                                    if (searchingIdentifierStrIdx != -1)
                                    {
                                        string theResultStr = string.Empty;
                                        if (bitStringEntry.Length >= 2)
                                        {
                                            // Takes everything after "0x", e.g. the trimmed entry
                                            // "0xFF" gives "FF"; an entry of just "0x" yields an
                                            // empty string and writes nothing.
                                            theResultStr = entryStr.Substring(searchingIdentifierStrIdx + searchingIdentifierStr.Length);
                                        }
                                        else if (bitStringEntry.Length == 1)
                                        {
                                            theResultStr = entryStr.Substring(searchingIdentifierStrIdx + searchingIdentifierStr.Length, 1);
                                        }

                                        if (theResultStr.Length > 0)
                                        {
                                            // Digits that exceed a byte, e.g. "1FF", raise
                                            // OverflowException, and non-hex digits raise
                                            // FormatException; this method catches neither.
                                            theByteArrayValue[index] = byte.Parse(theResultStr, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
                                            ++index;
                                        }
                                    }
                                } // foreach
                            }
                        }
                        else
                        {
                            throw new MyException(AppErrCodes.FdcmlErrReadNode, "./@value");
                        }
                    }
                    else
                    {
                        throw new MyException(AppErrCodes.FdcmlErrReadNode, "bitString");
                    }
                }
            }
            catch (XPathException exception)
            {
                // XPath errors are reported to theManager, and bRes keeps its earlier value, so
                // the result then rests on theManager.IsOk.
                Exception theInnerException = exception.GetBaseException();
                theManager.SetException(ref theInnerException, AppErrCodes.FdcmlErrParseFile, "BitStream::Initialize ()");
            }
            return (bRes && theManager.IsOk);
        }
    } // Bitstream

} // Namespace FdcmlParser
