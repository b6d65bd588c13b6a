/*
 * Reads one ModuleItem element into a name, a selected flag and a required parameter list. It also
 * holds packed and compact settings that other code sets through the properties, since Initialize
 * does not read them from the XML. ModuleList creates one of these for each tpf:ModuleItem child,
 * and its sort and slot checks look up the Slot parameter held here.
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
    public class ModuleItem
    {
        private readonly ParameterList theParameterList = new ParameterList();
        /// <summary>
        /// Defaults to 1 and changes only through ThePackedSize.
        /// </summary>
        private uint thePackedSize = 1;
        private string theName = string.Empty;
        private bool isSelected = false;
        /// <summary>
        /// Both flags start false and change only through their property setters.
        /// </summary>
        private bool isCompactModule = false;
        private bool isPackedModule = false;
        
        #region Publics
        public bool IsSelected
        {
            get
            {
                return isSelected;                
            }
        }

        public string TheName
        {
            get
            {
                return theName;
            }
        }

        public bool IsCompactModule
        {
            get
            {
                return isCompactModule;
            }

            set
            {
                isCompactModule = value;
            }
        }

        public bool IsPackedModule
        {
            get
            {
                return isPackedModule;
            }

            set
            {
                isPackedModule = value;
            }
        }

        public uint ThePackedSize
        {
            get
            {
                return thePackedSize;
            }

            set
            {
                thePackedSize = value;
            }
        }

        /// <summary>
        /// Read by SortModulesClass and ModuleList to find the Slot parameter.
        /// </summary>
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
        /// <param name="theNameSpaceMng">
        /// Name space manager 
        /// </param>
        /// <param name="theModuleNode">
        /// Node in the XML File
        /// </param>
        public bool Initialize(XmlNamespaceManager theNameSpaceMng, XmlNode theModuleNode, ReportManager theManager)
        {
            // Unlike the list and device parsers, this method does not check the element name, so
            // any node with the required attributes and children parses.
            bool bStatus = false;

            if (theModuleNode == null)
            {
                throw new ArgumentNullException("theModuleNode");
            }

            if (theManager == null)
            {
                throw new ArgumentNullException("theManager");
            }

            // Once an error is already recorded, this returns at once with the manager's IsOk
            // value.
            if (theManager.IsError)
            {
                return theManager.IsOk;
            }

            try
            {  
                // traverse the xml structure
                XmlNode modNameAtt = theModuleNode.SelectSingleNode("@Name", theNameSpaceMng);
                 
                if (modNameAtt != null)
                {
                    // get the module name from here
                    theName = modNameAtt.Value;

                    // get the selected state
                    XmlNode selectedAttribute = theModuleNode.SelectSingleNode("@IsSelected", theNameSpaceMng);

                    if (selectedAttribute != null)
                    {
                        // Text other than "true", "false", "1" or "0", ignoring case, throws
                        // FormatException here, which escapes this method.
                        isSelected = XmlConvert.ToBoolean(selectedAttribute.Value.ToLowerInvariant());

                        // get the parameter list of this module
                        XmlNode parameterList = theModuleNode.SelectSingleNode("tpf:ParameterList", theNameSpaceMng);

                        // ParameterList is required here, unlike in DeviceItem, and its absence
                        // records TpfAttributeNotFound. An empty list also fails, because
                        // ParameterList.Initialize returns false when it finds no ParameterItem.
                        if (parameterList != null)
                        {
                            bStatus = theParameterList.Initialize(theNameSpaceMng, parameterList, theManager);
                        }
                        else
                        {
                            theManager.SetErrorCode(AppErrCodes.TpfAttributeNotFound, "ModuleItem::ParameterList");
                        }
                    }
                    else
                    {
                        theManager.SetErrorCode(AppErrCodes.TpfAttributeNotFound, "ModuleItem::@IsSelected");
                    }
                }
                else
                {
                    theManager.SetErrorCode(AppErrCodes.TpfAttributeNotFound, "ModuleItem::@Name");
                }
            }
            catch(XPathException ex)
            {
                bStatus = false;
                Exception myEx = ex.GetBaseException();

                // Save the error and get out
                theManager.SetException (ref myEx, AppErrCodes.TpfErrParseFile, "ModuleItem::bInitialize ()");
            }

            // A missing Name, IsSelected or ParameterList records an error and leaves bStatus
            // false, so each of those paths returns false.
            return (bStatus && theManager.IsOk);
        }
        #endregion
    }
}
