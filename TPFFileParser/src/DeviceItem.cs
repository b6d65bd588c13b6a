/*
 * Reads one DeviceItem element into a name, a selected flag, an optional parameter list and an
 * optional module list, then serves the parsed modules by index. Initialize hands the child
 * elements to ParameterList and ModuleList with the same namespace manager, which must map the tpf
 * prefix. It also passes the same ReportManager, so an error recorded at any depth makes later
 * Initialize calls return early. A failed parse can leave the module list partly filled, so read
 * TheModuleCount and GetModuleByIndex only after Initialize returned true.
 */
#region

using System;
using System.Xml;
using System.Globalization;
using System.Xml.XPath;
using ExecutionManager;

#endregion

namespace TPFFileParser
{
    public class DeviceItem
    {
        /// <summary>
        /// Filled from the optional tpf:ParameterList child; stays empty when that child is absent.
        /// </summary>
        private readonly ParameterList theParameterList = new ParameterList();
        /// <summary>
        /// Filled from the optional tpf:ModuleList child, which sorts its modules by slot number
        /// while parsing.
        /// </summary>
        private readonly ModuleList theModuleList = new ModuleList();
        private string theName = string.Empty;
        private bool isSelected = false;

        #region Publics
        public string TheName
        {
            get
            {
                return theName;
            }
        }

        public bool IsSelected
        {
            get 
            {
                return isSelected; 
            }
        }

        /// <summary>
        /// It is 0 before Initialize or when the device has no ModuleList child.
        /// </summary>
        public int TheModuleCount
        {
            get
            {
                return theModuleList.TheModuleCount;
            }
        }

        internal ModuleList TheModuleList
        {
            get
            {
                return theModuleList;
            }
        }

        internal ParameterList TheParameterList
        {
            get
            {
                return theParameterList;
            }
        }

        /// <summary>
        /// The method Initializes an Instance
        /// of this class.
        /// </summary>
        public bool Initialize(XmlNamespaceManager namespaceManager, XmlNode theDeviceNode, ReportManager theManager)
        {
            // If the element name does not contain DeviceItem, nothing is parsed and false is
            // returned without any error recorded in the manager.
            bool bStatus = false;

            if (theDeviceNode == null)
            {
                throw new ArgumentNullException("theDeviceNode");
            }

            if (theManager == null)
            {
                throw new ArgumentNullException("theManager");
            }

            // An error recorded by an earlier element stops parsing here, and the manager's IsOk
            // is returned so the chain of Initialize calls unwinds.
            if (theManager.IsError)
            {
                return theManager.IsOk;
            }

            try
            {
                // traverse the xml structure
                if (theDeviceNode.Name.Contains("DeviceItem"))
                {
                    XmlNode devNameAttribute = theDeviceNode.SelectSingleNode("@Name", namespaceManager);

                    if (devNameAttribute != null)
                    {
                        theName = devNameAttribute.Value;

                        XmlNode selectedAttribute = theDeviceNode.SelectSingleNode("@IsSelected", namespaceManager);

                        if (selectedAttribute != null)
                        {
                            // "true", "false", "1" or "0", ignoring case; any other text throws
                            // FormatException, which the XPathException handler below does not catch.
                            isSelected = XmlConvert.ToBoolean(selectedAttribute.Value.ToLowerInvariant());

                            // A ParameterList child with no ParameterItem elements makes its
                            // Initialize return false, which fails this device as well.
                            XmlNode paramList = theDeviceNode.SelectSingleNode("tpf:ParameterList", namespaceManager);

                            if (paramList != null)
                            {
                                bStatus = theParameterList.Initialize(namespaceManager, paramList, theManager);
                            }
                            else
                            {
                                // A missing ParameterList counts as success so that the module
                                // list is still read.
                                bStatus = true;
                            }

                            // Modules are parsed only after the parameters succeeded; a missing
                            // ModuleList leaves bStatus as the parameter step set it.
                            if (bStatus)
                            {
                                // get the module tree
                                XmlNode modList = theDeviceNode.SelectSingleNode("tpf:ModuleList", namespaceManager);

                                if (modList != null)
                                {
                                    bStatus = TheModuleList.Initialize(namespaceManager, modList, theManager);
                                }
                            }
                        }
                        else
                        {
                            theManager.SetErrorCode(AppErrCodes.TpfAttributeNotFound, "DeviceItem::@IsSelected");
                        }
                    }
                    else
                    {
                        theManager.SetErrorCode(AppErrCodes.TpfAttributeNotFound, "DeviceItem::@Name");
                    }
                }
            }
            catch (XPathException ex)
            {
                bStatus = false;
                Exception myEx = ex.GetBaseException();

                // Save the error and get out
                theManager.SetException(ref myEx, AppErrCodes.TpfErrParseFile, "ModuleItem::bInitialize ()");
            }
            // An error recorded by any child call fails this call too, even when bStatus is true.
            return (bStatus && theManager.IsOk);
        }

        /// <summary>
        /// Returns the module object at a specified index
        /// </summary>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        public bool GetModuleByIndex(int theIndex, out ModuleItem theModule)
        {
            bool bStatus = false;

            theModule = null;

            if (theModuleList != null)
            {
                // Indexes at or above TheModuleCount throw here; a negative index passes this test
                // and reaches the ArrayList indexer in ModuleList, which also throws
                // ArgumentOutOfRangeException.
                if (theIndex < TheModuleCount)
                {
                    bStatus = theModuleList.GetModuleByIndex(theIndex, out theModule);
                }
                else
                {
                    throw new ArgumentOutOfRangeException("theIndex");
                }
            }

            return bStatus;
        }

        #endregion
    }
}
