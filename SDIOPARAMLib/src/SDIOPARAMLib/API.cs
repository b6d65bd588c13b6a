/*
 * Declares the managed mirror of a native parameter library's interface: enums for error codes,
 * properties, user groups, parameter and bitstream kinds, validation results and notification
 * events, and structs that cross the interop boundary by value or by pointer. Every struct uses
 * sequential layout with 4-byte packing, except the double range, which uses 8, so field order and
 * types must match the native side exactly. Adding, removing or reordering a field shifts every
 * later offset. LPWStr strings cross as pointers to null-terminated UTF-16 text, and IntPtr fields
 * carry buffers that must be read by hand. No type here has methods; all are plain data.
 */
namespace SDIOPARAMLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// Codes fall into ranges: 1 to 8, then hex constants equal to 1000, 2001 to 2006, 2100 and
    /// 2101, 2200 to 2203, 2300 to 2307, 3000 and 3001, 4000, 5001 to 5009, and 6001. The enum is
    /// int-backed, so a native code outside these arrives as an unnamed numeric value rather than
    /// failing.
    /// </summary>
    public enum SDIO_ERROR_CODES
    {
        SDIO_IMPORTFILE_NOTEXIST = 1,
        SDIO_IMPORTFILE_WRONG_FILETYPE = 2,
        SDIO_IMPORTFILE_WRONG_VERSION = 3,
        SDIO_IMPORTFILE_WRONG_EXPORTTYPE = 4,
        SDIO_IMPORTFILE_CORRUPT = 5,
        SDIO_IMPORTFILE_PARAMTYPE = 6,
        SDIO_OPEN_WORKSHEET_FAILED = 7,
        SDIO_WORKSHEET_NOT_FOUND = 8,
        SDIO_ERR_UNKNOWN = 0x3e8,
        SDIO_ERR_WS_CRC = 0x7d1,
        SDIO_ERR_PARAM_TYPES_CRC = 0x7d2,
        SDIO_ERR_PARAM_LABELS_CRC = 0x7d3,
        SDIO_ERR_UNDO_CRC = 0x7d4,
        SDIO_ERR_REDO_CRC = 0x7d5,
        SDIO_ERR_DEFAULT_PARAM_CRC = 0x7d6,
        SDIO_ERR_ADD_DEVICE_TO_WS = 0x834,
        SDIO_ERR_REMOVE_DEVICE_FROM_WS = 0x835,
        SDIO_ERR_CREATE_BUSNAVIGATOR = 0x898,
        SDIO_ERR_READING_LOCID_RANGE = 0x899,
        SDIO_ERR_READING_BUSNAV_PROJECT = 0x89a,
        SDIO_ERR_INIT_DEVICEDESCRIPTION = 0x89b,
        SDIO_ERR_CREATE_CONFIG_INIT_1 = 0x8fc,
        SDIO_ERR_CREATE_CONFIG_INIT_2 = 0x8fd,
        SDIO_ERR_CREATE_CONFIG_DIFF_LEN = 0x8fe,
        SDIO_ERR_CREATE_CONFIG_FILLBUF_1 = 0x8ff,
        SDIO_ERR_CREATE_CONFIG_FILLBUF_2 = 0x900,
        SDIO_ERR_CREATE_CONFIG_CRCS_DIFF = 0x901,
        SDIO_ERR_CREATE_CONFIGFILE1 = 0x902,
        SDIO_ERR_CREATE_CONFIGFILE2 = 0x903,
        SDIO_SYNC_NOT_POSSIBLE = 0xbb8,
        SDIO_SYNC_CANCELED = 0xbb9,
        SDIO_LOC_IDS_INVALID = 0xfa0,
        SDIO_PARAMS_AMBIGOUOS = 0x1389,
        SDIO_PARAMS_HAS_GAPS = 0x138a,
        SDIO_PARAMS_MAX_VALUE = 0x138b,
        SDIO_PARAMS_MAX_LEN = 0x138c,
        SDIO_PARAMLIST_LEN = 0x138d,
        SDIO_UNSUPPORTED_PARAM_COUNT = 0x138e,
        SDIO_UNSUPPORTED_PARAMLIST_SIZE = 0x138f,
        SDIO_DEVICE_INVALID_CRC_RANGE = 0x1390,
        SDIO_DEVICE_INVALID_CRC_PARAM = 0x1391,
        SDIO_PLAUSIBILITY_CHECK_FAILED = 0x1771
    }

    /// <summary>
    /// Zero is reserved as invalid, so a default-initialised value reads as SDIO_PROP_INVALID.
    /// </summary>
    public enum SDIO_PROPERTY
    {
        SDIO_PROP_INVALID = 0,
        SDIO_PROP_UL_PS_CRC0 = 1,
        SDIO_PROP_UL_PS_F_DEST_ADD_MIN = 2,
        SDIO_PROP_UL_PS_F_DEST_ADD_MAX = 3,
        SDIO_PROP_UL_PS_F_SOURCE_ADD_MIN = 4,
        SDIO_PROP_UL_PS_F_SOURCE_ADD_MAX = 5,
        SDIO_PROP_UL_PS_F_DEST_ADD_DEFAULT = 6,
        SDIO_PROP_UL_PS_F_SOURCE_ADD_DEFAULT = 7
    }

    /// <summary>
    /// Members and values match T_SDIO_USER_GROUPS one for one, so casting between the two through
    /// int keeps the meaning. There is no zero member, so default(SDIO_USER_GROUPS) has no name.
    /// </summary>
    public enum SDIO_USER_GROUPS
    {
        SDIO_MAINTENANCE = 1,
        SDIO_COMMISSIONING = 2,
        SDIO_DEVELOPMENT = 3,
        SDIO_ADMINISTRATION = 4
    }

    /// <summary>
    /// CharSet=Ansi has no effect on the string fields, because each carries an explicit LPWStr
    /// MarshalAs that overrides it; they cross as UTF-16.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4)]
    public struct T_SDIODEVICE
    {
        public uint ulLocationID;
        public uint ulCRC;
        public uint ulLabelCRC;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string szType;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string szComment;
        public uint ulDataLen;
        public uint ulStartCRCOffset;
        public uint ulNumOfByteForCRC;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string szSuppLanguages;
        public uint ulDefaultCRC;
    }

    /// <summary>
    /// The marshaller neither copies nor sizes what pData points to; only this struct's own fields
    /// describe it, so reading the buffer needs Marshal.Copy or similar, with a length taken from
    /// them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4)]
    [ComConversionLoss]
    public struct T_SDIODEVICE_BITSTREAM
    {
        [ComConversionLoss]
        public IntPtr pData;
        public uint ulDataLen;
        public uint ulBitLen;
        public uint ulBitOffset;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string szUniqueID;
    }

    /// <summary>
    /// Zero marks an invalid type, and values 3 and 4 are the big-endian counterparts of 1 and 2.
    /// </summary>
    public enum T_SDIODEVICE_CUSTOM_CRC_TYPE
    {
        SDIO_CUSTOM_CRC_INVALID = 0,
        SDIO_PS_F_PAR_CRC_16 = 1,
        SDIO_PS_I_Par_CRC_KW_32 = 2,
        SDIO_PS_F_PAR_CRC_16_BIG_ENDIAN = 3,
        SDIO_PS_I_Par_CRC_KW_32_BIG_ENDIAN = 4
    }


    /// <summary>
    /// The two reserved fields still take space in the native layout and must stay, or the struct
    /// size and every later offset change.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4)]
    public struct T_SDIODEVICE_GROUP
    {
        // (char*) group label
        [MarshalAs(UnmanagedType.LPWStr)]
        public string szLabel;
        // (char*) picture file path
        [MarshalAs(UnmanagedType.LPWStr)]
        public string szPictureFilePath;            
        // (uint32_t) CRC of the group picture 
        public uint ulPictureCRC;
        // (T_SDIODEVICE_TYPE_EXTENSION) group extension type
        [ComAliasName("SDIOPARAMLib.SDIODEVICE_TYPE_EXTENSION")]
        public SDIODEVICE_TYPE_EXTENSION zTypeExtension;
        // (uint32_t) Reserved value
        public uint ulReserve1;
        // (uint32_t) Reserved value
        public uint ulReserve2;
    }


    /// <summary>
    /// Zero is invalid; the 32-bit and 16-bit generic kinds each come as a little-endian and a
    /// big-endian pair.
    /// </summary>
    public enum T_SDIODEVICE_METABITSTREAM_TYPE
    {
        SDIO_META_INVALID = 0,
        SDIO_META_GENERIC = 1,
        SDIO_META_GENERIC_UINT32_LE = 2,
        SDIO_META_GENERIC_UINT32_BE = 3,
        SDIO_META_GENERIC_UINT16_LE = 4,
        SDIO_META_GENERIC_UINT16_BE = 5,
        SDIO_META_DEVICE_PARAM_CRC = 6
    }

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4)]
    [ComConversionLoss]
    public struct T_SDIODEVICE_METABITSTREAM
    {
        [ComConversionLoss]
        public IntPtr pData;
        public uint ulDataLen;
        public uint ulBitLen;
        public uint ulBitOffset;
        /// <summary>
        /// bCalcCRC is a 4-byte integer rather than bool, so its width matches the native field;
        /// test it against zero rather than against 1.
        /// </summary>
        public int bCalcCRC;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string szUniqueID;
        /// <summary>
        /// ComAliasName only records the COM type name; the field itself marshals as the enum's
        /// underlying integer.
        /// </summary>
        [ComAliasName("SDIOPARAMLib.SDIODEVICE_METABITSTREAM_TYPE")]
        public SDIODEVICE_METABITSTREAM_TYPE zMetaType;
    }

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4)]
    public struct T_SDIODEVICE_METABITSTREAM_CUSTOM_CRC
    {
        // custom crc type
        [ComAliasName("SDIOPARAMLib.SDIODEVICE_CUSTOM_CRC_TYPE")]
        public SDIODEVICE_CUSTOM_CRC_TYPE zCRCType;
        public uint ulCRCStartPosition;
        public uint ulCRCStopPosition;
        public uint ulCRCStartValue;
        public int bZeroToOne;
        public uint ulBitOffset;
        // uniqueID for this bit stream
        [MarshalAs(UnmanagedType.LPWStr)]
        public string szUniqueID;
        public uint uSequenceControl;
        public uint ulReserve1;
        public uint ulReserve2;
    }

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4)]
    public struct T_SDIODEVICE_PARAM
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string szLabel;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string szDescription;
        [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_TYPE")]
        public SDIODEVICE_PARAM_TYPE zType;
        public uint ulBitLen;
        public uint ulBitOffset;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string szUniqueID;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string szUnit;
        [ComAliasName("SDIOPARAMLib.SDIODEVICE_TYPE_EXTENSION")]
        public SDIODEVICE_TYPE_EXTENSION zTypeExtension;
        public uint ulReserve1;
        public uint ulReserve2;
    }

    /// <summary>
    /// Pack=8 keeps the three doubles on 8-byte boundaries, giving a 24-byte struct with no
    /// padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=8)]
    public struct T_SDIODEVICE_PARAM_DOUBLE
    {
        public double dMinVal;
        public double dMaxVal;
        public double dDefault;
    }

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4)]
    [ComConversionLoss]
    public struct T_SDIODEVICE_PARAM_ENUM
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string szLabel;
        public uint ulValue;
        /// <summary>
        /// bDefault is a 4-byte integer flag, like bCalcCRC, so compare it against zero.
        /// </summary>
        public int bDefault;
        /// <summary>
        /// Each IntPtr is paired with the count field after it. The marshaller copies nothing
        /// behind these pointers, so that data must be read manually.
        /// </summary>
        [ComConversionLoss]
        public IntPtr ppszDisableParams;
        public uint ulDisableParamNum;
        [ComConversionLoss]
        public IntPtr ppszForceEnableParams;
        public uint ulForceEnableParamNum;
    }

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4)]
    public struct T_SDIODEVICE_PARAM_FLOAT
    {
        public float fMinVal;
        public float fMaxVal;
        public float fDefault;
    }

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4)]
    public struct T_SDIODEVICE_PARAM_PTR
    {
        public uint ulGroupNum;
        public uint ulParaNum;
    }

    /// <summary>
    /// Same four fields, in the same order, as T_SDIODEVICE_PARAM_URANGE, but signed, so a minimum
    /// such as -10 can be represented.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4)]
    public struct T_SDIODEVICE_PARAM_SRANGE
    {
        public int lMinVal;
        public int lMaxVal;
        public int lStepVal;
        public int lDefault;
    }

    /// <summary>
    /// Values 1 to 5 share names with the URANGE, ENUM, SRANGE, FLOAT and DOUBLE structs declared
    /// here, while 6 to 8 are bitstream kinds.
    /// </summary>
    public enum T_SDIODEVICE_PARAM_TYPE
    {
        SDIO_PARAM_TYPE_UNDEF = 0,
        SDIO_PARAM_TYPE_URANGE = 1,
        SDIO_PARAM_TYPE_ENUM = 2,
        SDIO_PARAM_TYPE_SRANGE = 3,
        SDIO_PARAM_TYPE_FLOAT = 4,
        SDIO_PARAM_TYPE_DOUBLE = 5,
        SDIO_BITSTREAM_TYPE_SIMPLE = 6,
        SDIO_BITSTREAM_TYPE_META = 7,
        SDIO_BITSTREAM_TYPE_CRC = 8
    }

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4)]
    public struct T_SDIODEVICE_PARAM_URANGE
    {
        public uint ulMinVal;
        public uint ulMaxVal;
        public uint ulStepVal;
        public uint ulDefault;
    }

    /// <summary>
    /// No member has value 2, so a native value of 2 arrives as an unnamed value that no switch
    /// over the named members will match.
    /// </summary>
    public enum T_SDIODEVICE_TYPE_EXTENSION
    {
        SDIO_STANDARD_OBJECT = 0,
        SDIO_ADVANCED_OBJECT = 1,
        SDIO_COMMISSIONING_OBJECT = 3,
        SDIO_BITSTREAM_OBJECT = 4
    }

    /// <summary>
    /// SDIO_VV_OK is zero, so a default-initialised result reads as success even if no validation
    /// ran.
    /// </summary>
    public enum T_SDIODEVICE_VALIDATE_PARAM_VAL
    {
        SDIO_VV_OK = 0,
        SDIO_VV_ERROR = 1,
        SDIO_VV_UNKNOWN_VAL = 2,
        SDIO_VV_MIN_VAL = 3,
        SDIO_VV_MAX_VAL = 4,
        SDIO_VV_STEP_SIZE = 5
    }

    /// <summary>
    /// Apart from zero, the values are distinct single bits and could be combined without overlap;
    /// for example, 3 would carry both SAVE and UPDATE_UI.
    /// </summary>
    public enum T_SDIONOTIFY_EVENT
    {
        SDIO_NOTIFY_INVALID = 0,
        SDIO_NOTIFY_SAVE = 1,
        SDIO_NOTIFY_UPDATE_UI = 2,
        SDIO_NOTIFY_ACCESS = 4,
        SDIO_NOTIFY_RELOAD_WS = 8
    }

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4)]
    public struct T_SDIO_ERROR_INFO
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pszErrorText;
        /// <summary>
        /// Marshalled as a 4-byte signed integer, so codes outside the enum arrive unchanged as
        /// unnamed values.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public SDIO_ERROR_CODES zErrorType;
        public int lAddInfo;
    }

    /// <summary>
    /// Identical in members and values to SDIO_USER_GROUPS, with no zero member.
    /// </summary>
    public enum T_SDIO_USER_GROUPS
    {
        SDIO_MAINTENANCE = 1,
        SDIO_COMMISSIONING = 2,
        SDIO_DEVELOPMENT = 3,
        SDIO_ADMINISTRATION = 4
    }

    /// <summary>
    /// Four 32-bit ints in left, top, right, bottom order, the same layout as the Win32 RECT; width
    /// is right minus left, so left 10 and right 110 give 100.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4)]
    public struct tagRECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }
}
