/*
 * Tests Device against a sample description file: parsing of groups, parameters, bitstreams and
 * labels, lookup by unique ID, decoding of record bytes into values, and the errors for a bad
 * node, a short record or unplaced parameters. LoadSample parses a fresh device each time,
 * optionally after swapping one text of the file. PlaceAtBitAddress repeats the placement a caller
 * must do before decoding. The culture test changes the static label culture and restores it
 * afterwards.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Xml;
using ExecutionManager;
using FdcmlParser;
using SDIOPARAMLib;
using Xunit;

namespace Tests
{
    public class DeviceTests
    {
        private const string SampleFile = "data/device.fdcml";

        /// <summary>
        /// xUnit builds a new class instance for each test, so every test reports into its own
        /// manager.
        /// </summary>
        private ReportManager manager = new ReportManager();

        /// <summary>
        /// Replace changes every occurrence of from; the Contains check makes the test fail here if
        /// the sample no longer holds that text. Exceptions from Initialize pass out of here, which
        /// the throwing tests rely on.
        /// </summary>
        private Device LoadSample(string from = null, string to = null)
        {
            string text = System.IO.File.ReadAllText(SampleFile);
            if (from != null)
            {
                Assert.Contains(from, text);
                text = text.Replace(from, to);
            }
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(text);
            Device device = new Device();
            Assert.True(device.Initialize(xml.DocumentElement, new XmlNamespaceManager(xml.NameTable), SampleFile, manager));
            return device;
        }

        private static BaseObject Find(Device device, string uniqueId)
        {
            BaseObject parameter;
            Assert.True(device.GetParameterByUniqueId(uniqueId, out parameter));
            return parameter;
        }

        /// <summary>Places every group parameter and meta bitstream at its bit address, as a caller does.</summary>
        private static void PlaceAtBitAddress(Device device)
        {
            ArrayList parameters = new ArrayList(device.MetaBitstreamList);
            foreach (Group group in device.TheGroupList)
            {
                parameters.AddRange(group.ParameterList);
            }
            foreach (BaseObject parameter in parameters)
            {
                parameter.TheRecordDataByteOffset = (int)(parameter.TheBitOffset / 8);
                parameter.TheRecordDataBitOffset = (int)(parameter.TheBitOffset % 8);
            }
        }

        /// <summary>
        /// By the decode test's expectations, byte 1 gives P_Mode its 2, bytes 12 34 feed P_Time,
        /// 11 22 33 44 feed P_Code, AB CD feed M_Sil and 56 78 feed M_Plain.
        /// </summary>
        private static readonly byte[] Record = { 0x01, 0x02, 0x12, 0x34, 0x11, 0x22, 0x33, 0x44, 0xAB, 0xCD, 0x56, 0x78 };

        [Fact]
        public void ParseReadsGroupsParametersAndBitstreams()
        {
            Device device = LoadSample();

            Assert.Equal(SampleFile, device.TheFdcmlFilename);
            Assert.Equal(1, device.GetNumOfGroups);
            Group group = device.GetGroupById(0);
            Assert.Equal("Inputs", group.Label);
            Assert.Equal(4, group.GetParameterCount);

            EnumParameter mode = group.GetParameterById(1);
            Assert.Equal("P_Mode", mode.TheUniqueId);
            Assert.Equal("Mode", mode.TheLabel);
            Assert.Equal(8u, mode.TheBitOffset);
            Assert.Equal(8u, mode.TheBitLength);
            Assert.Equal(2, mode.EnumEntryList.Count);
            Assert.Equal(2u, mode.TheDefaultValue);
            Assert.Equal(ParameterEndianness.SDIO_PARAMETER_LITTLE_ENDIAN, mode.Endianness);
            Assert.Equal(ParameterEndianness.SDIO_PARAMETER_BIG_ENDIAN, group.GetParameterById(2).Endianness);

            // The bitstream's value is read from the file at parse time, before any record data is
            // decoded.
            Bitstream key = Assert.IsType<Bitstream>(Assert.Single(device.TheBitstreamList));
            Assert.Equal(new byte[] { 0x12, 0x34 }, key.TheValue);
            Assert.Equal(2, device.MetaBitstreamList.Count);
            // Meta bitstreams keep file order; only the first is typed SIL_COMP and marked for the
            // CRC.
            Assert.Equal(SDIODEVICE_METABITSTREAM_TYPE.SDIO_METABITSTREAM_SIL_COMP, ((MetaBitStream)device.MetaBitstreamList[0]).MetaType);
            Assert.Equal(SDIODEVICE_METABITSTREAM_TYPE.SDIO_METABITSTREAM_NONE, ((MetaBitStream)device.MetaBitstreamList[1]).MetaType);
            Assert.True(((MetaBitStream)device.MetaBitstreamList[0]).AddToCrc);
            Assert.False(((MetaBitStream)device.MetaBitstreamList[1]).AddToCrc);
            Assert.Equal("C_Crc", Assert.IsAssignableFrom<BaseObject>(Assert.Single(device.MetaBitStreamCustomCrcList)).TheUniqueId);
            Assert.True(manager.IsOk);
        }

        [Fact]
        public void LabelsFollowTheFileCulture()
        {
            CultureInfo before = DtdParser.theFdcmlFileCulture;
            // The culture is a process-wide static, so the finally block restores it for the tests
            // that expect English labels.
            DtdParser.theFdcmlFileCulture = new CultureInfo("de-DE");
            try
            {
                Group group = LoadSample().GetGroupById(0);
                string text;
                Assert.Equal("Eingänge", group.Label);
                Assert.Equal("Modus", group.GetParameterById(1).TheLabel);
                Assert.True(group.GetParameterById(1).GetEnumEntryByValue(2, out text));
                Assert.Equal("Zwei", text);
            }
            finally
            {
                DtdParser.theFdcmlFileCulture = before;
            }
        }

        [Fact]
        public void ParametersAreFoundByIdAndEntriesByValue()
        {
            Device device = LoadSample();
            BaseObject parameter;
            string text;

            // One lookup serves enum parameters, bitstreams and meta bitstreams alike. An unknown
            // ID gives false and a null result, and group index 1 is past the single group.
            Assert.IsType<EnumParameter>(Find(device, "P_Mode"));
            Assert.IsType<Bitstream>(Find(device, "B_Key"));
            Assert.IsType<MetaBitStream>(Find(device, "M_Sil"));
            Assert.False(device.GetParameterByUniqueId("P_Unknown", out parameter));
            Assert.Null(parameter);
            Assert.Null(device.GetGroupById(1));

            EnumParameter mode = device.GetGroupById(0).GetParameterById(1);
            Assert.True(mode.GetEnumEntryByValue(1, out text));
            Assert.Equal("One", text);
            // An unmatched value returns false and sets the text to an empty string rather than
            // null.
            Assert.False(mode.GetEnumEntryByValue(7, out text));
            Assert.Equal(string.Empty, text);
        }

        [Fact]
        public void RecordDataIsDecodedIntoValues()
        {
            Device device = LoadSample();
            PlaceAtBitAddress(device);

            // With 1 as the first argument the call succeeds but P_Mode keeps 0; only the call
            // with 0 below decodes it to 2.
            Assert.True(device.SetValueByRecordData(1, new BitArray(Record)));
            Assert.Equal(0u, ((Parameter)Find(device, "P_Mode")).TheValue);

            Assert.True(device.SetValueByRecordData(0, new BitArray(Record)));
            Assert.Equal(1u, ((Parameter)Find(device, "P_Enable")).TheValue);
            Assert.Equal(2u, ((Parameter)Find(device, "P_Mode")).TheValue);
            // Read LSB first, bytes 12 34 are 0x3412; the 16-bit value swaps them.
            Assert.Equal(0x1234u, ((Parameter)Find(device, "P_Time")).TheValue);
            Assert.Equal(0x11223344u, ((Parameter)Find(device, "P_Code")).TheValue);
            // M_Sil keeps its bytes in record order, while M_Plain's 56 78 come back reversed.
            Assert.Equal(new byte[] { 0xAB, 0xCD }, ((MetaBitStream)Find(device, "M_Sil")).Value);
            Assert.Equal(new byte[] { 0x78, 0x56 }, ((MetaBitStream)Find(device, "M_Plain")).Value);

            // This shortens P_Time to 12 bits. Read LSB first, its bits give 0x3412, and the
            // lowest 12 of them are 0x412, with no byte swap.
            device = LoadSample("bitLength=\"16\" endianess", "bitLength=\"12\" endianess");
            PlaceAtBitAddress(device);
            Assert.True(device.SetValueByRecordData(0, new BitArray(Record)));
            Assert.Equal(0x412u, ((Parameter)Find(device, "P_Time")).TheValue);
        }

        /// <summary>
        /// Dropping P_Mode's address gives FdcmlErrReadNode; dropping its en-us label, the one the
        /// default culture selects, gives FdcmlErrParseFile.
        /// </summary>
        [Theory]
        [InlineData("uniqueID=\"P_Mode\" address=\"8\"", "uniqueID=\"P_Mode\"", AppErrCodes.FdcmlErrReadNode)]
        [InlineData("<label xml:lang=\"en-us\">Mode</label>", "", AppErrCodes.FdcmlErrParseFile)]
        public void ParseThrowsForANodeItCannotRead(string from, string to, AppErrCodes code)
        {
            MyException e = Assert.Throws<MyException>(() => LoadSample(from, to));
            Assert.Equal(code, e.TheErrorCode);
        }

        [Fact]
        public void DecodeThrowsForAShortRecordOrUnplacedParameters()
        {
            Device device = LoadSample();
            // Before PlaceAtBitAddress, decoding throws FdcmlErrParameterMap. After it, three
            // bytes are too few for parameters placed up to byte 11, and it throws
            // TpfErrReadRecordData.
            MyException e = Assert.Throws<MyException>(() => device.SetValueByRecordData(0, new BitArray(Record)));
            Assert.Equal(AppErrCodes.FdcmlErrParameterMap, e.TheErrorCode);

            PlaceAtBitAddress(device);
            e = Assert.Throws<MyException>(() => device.SetValueByRecordData(0, new BitArray(new byte[] { 0x01, 0x02, 0x12 })));
            Assert.Equal(AppErrCodes.TpfErrReadRecordData, e.TheErrorCode);
        }

        [Fact]
        public void EmptyIdIsRejected()
        {
            BaseObject parameter;
            // An empty ID throws, instead of returning false like an unknown one.
            Assert.Throws<ArgumentOutOfRangeException>(() => LoadSample().GetParameterByUniqueId(string.Empty, out parameter));
        }
    }
}
