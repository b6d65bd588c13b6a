/*
 * Builds the parameter model of one device from a safety parameter list and later fills it with
 * values from record data. Initialize walks every safetyParameterGroup, keeps each group that has
 * parameters, and sorts each group's safetyParameter children into separate lists: bit strings,
 * meta bitstreams and custom-CRC meta bitstreams. SetValueByRecordData pushes a module's record
 * bits into the groups and meta bitstreams. GetParameterByUniqueId searches groups, then bit
 * strings, then meta bitstreams. A failure during parsing or value setting ends in MyException
 * rather than a false result.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Collections;

using ExecutionManager;

namespace FdcmlParser
{
    public class Device
    {
        // Xml node names.
        private const string XmlNodeSafetyGroupName = "//safetyParameterGroup";
        private const string XmlNodeParameterGroupName = "./safetyParameter";
        private const string XmlNodeBitStringName = "./bitString";
        private const string XmlNodeMetaBitStreamName = "./metaBitStreamSimple";
        private const string XmlNodeMetaBitstreamCustomCrcName = "./metaBitStreamCRC";

        private uint theSlotNo = 0;
        private string theFdcmlFilename = "";

        private ArrayList theGroupList = new ArrayList();
        private ArrayList theBitstreamList = new ArrayList();
        private ArrayList metaBitstreamList = new ArrayList();
        private ArrayList metaBitstreamCustomCrcList = new ArrayList();

        public ArrayList TheGroupList
        {
            get { return (theGroupList); }
        }

        /// <summary>
        /// Counts only the groups Initialize kept, that is, those with at least one parameter.
        /// </summary>
        public int GetNumOfGroups
        {
            get { return (theGroupList.Count); }
        }

        public ArrayList TheBitstreamList
        {
            get { return theBitstreamList; }
        }

        public ArrayList MetaBitstreamList
        {
            get { return metaBitstreamList;  }
        }

        public uint TheSlotNumber
        {
            get { return (theSlotNo); }
            set { theSlotNo = value; }
        }

        public string TheFdcmlFilename
        {
            get { return (theFdcmlFilename); }
        }

        public System.Collections.ArrayList MetaBitStreamCustomCrcList
        {
            get { return (metaBitstreamCustomCrcList); }
        }

        /// <summary>
        /// Returns true or throws. If no safetyParameterGroup exists bRes stays false, and any
        /// failed group or parameter also ends in MyException once the loops stop. theFilename is
        /// stored before parsing, even when parsing later fails.
        /// </summary>
        public bool Initialize(XmlNode theSafeParameterListNode, XmlNamespaceManager nsMgr, string theFilename,
            ReportManager theManager)
        {
            bool bRes = false;

            if (theSafeParameterListNode == null)
            {
                throw new ArgumentNullException(nameof(theSafeParameterListNode));
            }
            if (theManager == null)
            {
                throw new ArgumentNullException(nameof(theManager));
            }

            if (nsMgr == null)
            {
                throw new ArgumentNullException(nameof(nsMgr));
            }

            theFdcmlFilename = theFilename;

            try
            {
                // Group selection passes nsMgr, while the safetyParameter query below is run
                // without it.
                XmlNodeList safetyGroupNodeList = theSafeParameterListNode.SelectNodes(XmlNodeSafetyGroupName, nsMgr);
                // Lists filled before a failure keep their entries, since the loops only break.
                if ((safetyGroupNodeList != null) && (safetyGroupNodeList.Count > 0))
                {
                    foreach (XmlNode safetyParameterGroupNode in safetyGroupNodeList)
                    {
                        if (safetyParameterGroupNode != null)
                        {
                            Group theGroup = new Group();
                            bRes = theGroup.Initialize(safetyParameterGroupNode, nsMgr, theManager);
                            // A group that parsed but has no parameters is not kept, yet its
                            // safetyParameter children are still scanned below for bit strings and
                            // meta bitstreams.
                            if (bRes && (theGroup.ParameterList.Count > 0)) // Add Group only if there are parameters.
                            {
                                theGroupList.Add(theGroup);
                            }

                            if (bRes)
                            {
                                XmlNodeList parameterNodeList = safetyParameterGroupNode.SelectNodes(XmlNodeParameterGroupName);
                                if (parameterNodeList != null)
                                {
                                    foreach (XmlNode parameterNode in parameterNodeList)
                                    {
                                        if (parameterNode != null)
                                        {
                                            // The checks are independent, so a parameter with both
                                            // a bitString and a meta child is added to both lists.
                                            // A parameter with neither leaves bRes at its previous
                                            // value.
                                            if (parameterNode.SelectSingleNode(XmlNodeBitStringName) != null)
                                            {
                                                Bitstream bitStringParam = new Bitstream();
                                                bRes = bitStringParam.Initialize(parameterNode, theManager);
                                                if (bRes)
                                                {
                                                    theBitstreamList.Add(bitStringParam);
                                                }
                                            } // Bitstream

                                            // metaBitStreamSimple takes precedence, so a parameter
                                            // that also has metaBitStreamCRC is parsed only as a
                                            // simple meta bitstream.
                                            if (parameterNode.SelectSingleNode(XmlNodeMetaBitStreamName) != null)
                                            {
                                                MetaBitStream metaBitstreamParam = new MetaBitStream();
                                                bRes = metaBitstreamParam.Initialize(parameterNode, theManager);
                                                if (bRes)
                                                {
                                                    metaBitstreamList.Add(metaBitstreamParam);
                                                }
                                            } // Meta-Bitstream
                                            else if(parameterNode.SelectSingleNode(XmlNodeMetaBitstreamCustomCrcName) != null)
                                            {
                                                MetaBitstreamCustomCrc customCrcParam = new MetaBitstreamCustomCrc();
                                                bRes = customCrcParam.Initialize(parameterNode, theManager);
                                                if(bRes)
                                                {
                                                    metaBitstreamCustomCrcList.Add(customCrcParam);
                                                }
                                            } // Custom-CRC
                                        }// parameterNode != null

                                        // Three breaks carry a failure outward: out of the
                                        // parameter loop, then out of the group's block, then out
                                        // of the group loop.
                                        if (!bRes)
                                        {
                                            break; // Falut occured --> Leave loop!
                                        }
                                    } // foreach
                                } // if (parameterNodeList != null)
                            } // if (bRes)

                            if (!bRes)
                            {
                                break; // Falut occured --> Leave loop!
                            }
                        } // safetyParameterGroupNode != null
                        if (!bRes)
                        {
                            break; // Falut occured --> Leave loop!
                        }
                    } // foreach
                } // if ((safetyGroupNodeList != null) && (safetyGroupNodeList.Count > 0))
            } // try
            catch (XPathException exception)
            {
                bRes = false;
                Exception theInnerException = exception.GetBaseException();
                theManager.SetException(ref theInnerException, AppErrCodes.FdcmlErrParseFile, "CDevice::Initialize ()");
            }
            if (!bRes)
            {
                throw new MyException(AppErrCodes.FdcmlErrParseFile, "CDevice::Initialize ()");
            }

            return (bRes);
        }

        /// <summary>
        /// Groups are updated before meta bitstreams, and bit strings and custom-CRC entries are
        /// not visited. The first false result throws MyException, so any normal return is true,
        /// including when both lists are empty.
        /// </summary>
        public bool SetValueByRecordData(uint theModuleIdx, System.Collections.BitArray theRecordData)
        {
            bool bRes = true;
            if (theGroupList.Count > 0)
            {
                foreach (Group theGroup in theGroupList)
                {
                    if (theGroup != null)
                    {
                        bRes = theGroup.SetValueByRecordData(theModuleIdx, theRecordData);
                        if (!bRes)
                        {
                            throw new MyException(AppErrCodes.FdcmlErrParseFile, "CDevice::SetValueByRecordData ()");
                        }
                    }
                }
            }
            // Each meta bitstream checks the module index itself and keeps its value unchanged for
            // other modules.
            foreach (MetaBitStream metaBitstream in metaBitstreamList)
            {
                bRes = metaBitstream.SetValueByRecordData(theModuleIdx, theRecordData);
                if (!bRes)
                {
                    throw new MyException(AppErrCodes.FdcmlErrParseFile, "CDevice::SetValueByRecordData ()");
                }
            }

            return (bRes);
        }

        /// <summary>
        /// theId is a position in the kept-group list, not in the document, because groups without
        /// parameters are skipped. When groups exist, an id at or past Count gives null, while a
        /// negative id reaches the indexer and throws ArgumentOutOfRangeException.
        /// </summary>
        public Group GetGroupById(int theId)
        {
            if ((theGroupList.Count > 0) && (theId < theGroupList.Count))
            {
                return (theGroupList[theId] as Group);
            }

            return (null);
        }

        /// <summary>
        /// Null or empty names throw ArgumentOutOfRangeException. The first hit in group,
        /// bit-string, meta-bitstream order wins. Bit strings and meta bitstreams match by ordinal,
        /// case-sensitive comparison, and custom-CRC entries are not searched. On a miss the result
        /// is false.
        /// </summary>
        public bool GetParameterByUniqueId(string theName, out BaseObject theParameter)
        {
            theParameter = null;
            if (string.IsNullOrEmpty(theName))
            {
                throw new ArgumentOutOfRangeException(nameof(theName));
            }

            bool bRes = false;

            // Search for a parameter in the group list.
            if ((TheGroupList != null) && (TheGroupList.Count > 0))
            {
                foreach (Group theGroup in TheGroupList)
                {
                    if ((theGroup != null) && theGroup.GetParameterByUniqueId(theName, out theParameter))
                    {
                        bRes = true;
                        break;
                    }
                }
            } // Group List

            if (!bRes && (TheBitstreamList != null) && (TheBitstreamList.Count > 0))
            {
                foreach (Bitstream theBitstream in TheBitstreamList)
                {
                    if ((theBitstream != null) && (!string.IsNullOrEmpty(theBitstream.TheUniqueId)))
                    {
                        if (string.CompareOrdinal(theBitstream.TheUniqueId, theName) == 0)
                        {
                            theParameter = theBitstream;
                            bRes = true;
                            break;
                        }
                    }
                }
            } // Bitstream List

            if (!bRes)
            {
                foreach (MetaBitStream metaBitstream in metaBitstreamList)
                {
                    if ((metaBitstream != null) && (string.CompareOrdinal(metaBitstream.TheUniqueId, theName) == 0))
                    {
                        theParameter = metaBitstream;
                        bRes = true;
                        break;
                    }
                }
            } // MetaBistream List

            return (bRes);
        }
    } // Device
}
