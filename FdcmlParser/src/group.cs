/*
 * Parses one safety parameter group node. It reads the group label in the file culture, then walks
 * the direct safetyParameter children and keeps an EnumParameter for each one that has a bitEnum
 * child; the three bitstream kinds only count as success here and are collected by Device. Device
 * calls Initialize once per group node and later calls SetValueByRecordData, which decodes every
 * stored parameter from one record bit array. GetParameterByUniqueId and GetParameterById read the
 * same list. Failures are recorded in the ReportManager and then raised as MyException.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Collections;

using ExecutionManager;

namespace FdcmlParser
{
    /// <summary>
    /// Labelled group of safety parameters. Only bitEnum parameters are stored; bitstream kinds are
    /// accepted and left to Device.
    /// </summary>
    public class Group
    {
        /// <summary>
        /// Relative path evaluated against the group node, so only direct safetyParameter children
        /// are visited, not deeper ones.
        /// </summary>
        private const string XmlNodeSafetyParameterGroupName = "./safetyParameter";
        /// <summary>
        /// These paths are tested against each parameter node in the order below, so a node with
        /// both a bitEnum and a bitstream child is treated as an enum parameter.
        /// </summary>
        private const string XmlNodeBitEnumerationName = "./bitEnum";
        private const string XmlNodeBitStringName = "./bitString";
        private const string XmlNodeMetaBitStreamName = "./metaBitStreamSimple";
        private const string XmlNodeMetaBitstreamCustomCrcName = "./metaBitStreamCRC";

        private string theGroupLabel;
        /// <summary>
        /// Holds only the EnumParameter instances added by Initialize. Initialize only appends, so
        /// a second call on the same instance adds to the entries already there.
        /// </summary>
        private System.Collections.ArrayList theParameterList = new System.Collections.ArrayList();

        public int GetParameterCount
        {
            get { return (theParameterList.Count); }
        }

        /// <summary>
        /// A group without a label in the file culture leaves bRes false and throws. A labelled
        /// group with no parameters also throws.
        /// </summary>
        internal bool Initialize(XmlNode theGroupNode, XmlNamespaceManager nsMgr, ReportManager theManager)
        {
            bool bRes = false;

            if (theGroupNode == null)
            {
                throw new ArgumentNullException(nameof(theGroupNode));
            }
            if (nsMgr == null)
            {
                throw new ArgumentNullException(nameof(nsMgr));
            }
            if (theManager == null)
            {
                throw new ArgumentNullException(nameof(theManager));
            }

            try
            {
                // The label is matched by the lowercased IETF tag of
                // DtdParser.theFdcmlFileCulture. When it is missing, the parameter loop is skipped
                // and bRes stays false.
                XmlNode labelAttributeNode = theGroupNode.SelectSingleNode("./label[@xml:lang='" + DtdParser.theFdcmlFileCulture.IetfLanguageTag.ToLower(System.Globalization.CultureInfo.InvariantCulture) + "']", nsMgr);
                if (labelAttributeNode != null)
                {
                    theGroupLabel = labelAttributeNode.InnerText;
                    // No namespace manager is passed, so the child name is matched without a
                    // prefix.
                    XmlNodeList safetyParameterNodeList = theGroupNode.SelectNodes(XmlNodeSafetyParameterGroupName);
                    if (safetyParameterNodeList != null)
                    {
                        foreach (XmlNode safetyParameterNode in safetyParameterNodeList)
                        {
                            if (safetyParameterNode != null)
                            {
                                // A parameter node of no recognised kind keeps the previous bRes,
                                // so it fails only when it is first in the group.
                                if (safetyParameterNode.SelectSingleNode(XmlNodeBitEnumerationName) != null)
                                {
                                    EnumParameter theEnumParam = new EnumParameter();
                                    // EnumParameter.Initialize throws on its own parse failure; it
                                    // returns false when the manager already holds an error.
                                    bRes = theEnumParam.Initialize(safetyParameterNode, nsMgr, theManager);
                                    if (bRes)
                                    {
                                        theParameterList.Add(theEnumParam);
                                    }
                                } // theEnumParam
                                else if (safetyParameterNode.SelectSingleNode(XmlNodeBitStringName) != null)
                                { 
                                    // Bitstreams are added to the device node.
                                    bRes = true;
                                } // theBitstream
                                else if (safetyParameterNode.SelectSingleNode(XmlNodeMetaBitStreamName) != null)
                                {
                                    // MetaBitstreams are added to the device node.
                                    bRes = true;
                                } // theMetaBitstream CRC
                                else if (safetyParameterNode.SelectSingleNode(XmlNodeMetaBitstreamCustomCrcName) != null)
                                {
                                    // Custom CRCs are added to the device node.
                                    bRes = true;
                                } // theMetaBitstream Custom CRC
                            }
                            // A failure stops the loop at once, and the check after the catch
                            // turns it into MyException.
                            if (!bRes)
                            {
                                break; // Falut occured --> Leave loop!
                            }
                        } // foreach
                    }
                } // labelAttributeNode != null
            }
            catch (XPathException exception)
            {
                // The XPath error is stored in the manager first, so the MyException thrown below
                // follows a recorded cause.
                bRes = false;
                Exception theInnerException = exception.GetBaseException();
                theManager.SetException(ref theInnerException, AppErrCodes.FdcmlErrParseFile, "CGroup::Initialize ()");
            }
            if (!bRes)
            {
                throw new MyException(AppErrCodes.FdcmlErrParseFile, "CGroup::Initialize ()");
            }
            // bRes is true here, so this returns false only when the manager holds an error set
            // elsewhere, and then no exception is raised.
            return (bRes && theManager.IsOk);
        }

        public bool GetParameterByUniqueId(string theName, out BaseObject theParameter)
        {
            theParameter = null;
            // Null and empty names both raise ArgumentNullException here.
            if (string.IsNullOrEmpty(theName))
            {
                    throw new ArgumentNullException(nameof(theName));
            }

            if ((theParameterList != null) && (theParameterList.Count > 0))
            {
                // Entries are cast to Parameter; all stored entries are EnumParameter, so the cast
                // holds.
                foreach (Parameter theParam in theParameterList)
                {
                    // String.Equals is an ordinal, case-sensitive comparison, and the first
                    // matching entry is returned.
                    if ((theParam != null) && theName.Equals(theParam.TheUniqueId))
                    {
                        theParameter = theParam;
                        return (true);
                    }
                }
            }
            return (false);
        }

        public EnumParameter GetParameterById(int theId)
        {
            // theId is a zero-based list index. A value at or above the count returns null; a
            // negative value reaches the ArrayList indexer, which throws
            // ArgumentOutOfRangeException.
            if ((GetParameterCount > 0) && (theId < GetParameterCount))
            {
                return (theParameterList[theId] as EnumParameter);
            }

            return (null);
        }

        /// <summary>
        /// Returns false for an empty group, which makes Device.SetValueByRecordData throw.
        /// </summary>
        public bool SetValueByRecordData(uint theModuleIdx, System.Collections.BitArray theRecordData)
        {
            // Starts false, so a group with no stored parameters returns false.
            bool bRes = false;
            if (theParameterList.Count > 0)
            {
                foreach (Parameter theParam in ParameterList)
                {
                    if (theParam != null)
                    {
                        // Each parameter checks the module index itself; for a record of another
                        // module it leaves its value unchanged and returns true.
                        bRes = theParam.SetValueByRecordData(theModuleIdx, theRecordData);
                        if (!bRes)
                        {
                            // Fehler aufgetreten.
                            throw new MyException(AppErrCodes.TpfErrSetRecordData, "CGroup::SetValueByRecordData ()");
                        }
                    }
                }
            }
            return (bRes);
        }

        public string Label
        {
            get { return (theGroupLabel); }
        }

        public ArrayList ParameterList
        {
            get { return (theParameterList); }
        }
    }// CGroup
}
