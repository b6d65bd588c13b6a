/*
 * Tests TpfDocument on a sample TPF file and on copies written to temporary files with one text
 * replaced. They cover version and bus category, finding the selected module, naming instances by
 * path, hex ident numbers, parameter lookup, language, per-module data and removal. Load failures
 * come in two kinds: some throw MyException with a code and text, while others return false and
 * leave the code, and whether an exception was caught, in the report manager.
 */
using System.IO;
using ExecutionManager;
using TPFFileParser;
using Xunit;

namespace Tests
{
    public class TpfDocumentTests
    {
        private const string SampleFile = "data/selected.tpf";
        /// <summary>
        /// The test swaps the sample's bus GUID for this one and expects a PROFIBUS category.
        /// </summary>
        private const string ProfiBusGuid = "036D1499-387B-11D4-86E1-00E0987270B9";

        private ReportManager manager = new ReportManager();
        private TpfDocument document = new TpfDocument();

        /// <summary>
        /// xUnit creates a new instance per test, so each test has its own document and manager.
        /// </summary>
        public TpfDocumentTests()
        {
            document.SetReportManager(ref manager);
        }

        /// <summary>Writes the sample file with one text replaced and returns its path.</summary>
        private static string Variant(string from, string to)
        {
            // The Contains check makes the test fail here if the sample no longer holds from,
            // rather than loading unchanged text.
            string text = File.ReadAllText(SampleFile);
            Assert.Contains(from, text);
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text.Replace(from, to));
            return path;
        }

        private TpfInstancePath SelectedModule()
        {
            TpfInstancePath path = new TpfInstancePath();
            document.GetSelectedModulePath(ref path);
            return path;
        }

        private static TpfInstancePath Path3(int subSystem, int device, int module)
        {
            TpfInstancePath path = new TpfInstancePath();
            // A level of -1 stops the path above it: (0, 0, -1) names the device and (0, -1, -1)
            // the subsystem, as SelectedModuleIsFoundInSlotOrder checks.
            path.SetModule(subSystem, device, module);
            return path;
        }

        private string NameOf(TpfInstancePath path)
        {
            string name;
            Assert.True(document.GetInstanceName(path, out name));
            return name;
        }

        [Fact]
        public void LoadReadsVersionAndBusCategory()
        {
            Assert.True(document.LoadTpfFile(SampleFile));
            int major, minor;
            Assert.True(document.GetTpfVersion(out major, out minor));
            Assert.Equal(1, major);
            Assert.Equal(1, minor);
            Assert.True(document.IsBusCategoryProfiNet);
            Assert.False(document.IsBusCategoryProfiBus);

            TpfDocument oldDocument = new TpfDocument();
            ReportManager oldManager = new ReportManager();
            oldDocument.SetReportManager(ref oldManager);
            // Version 1.0 with the PROFIBUS GUID loads without a warning, unlike the higher
            // version in the next test.
            string oldFile = Variant("Version=\"1.1\"", "Version=\"1.0\"");
            File.WriteAllText(oldFile, File.ReadAllText(oldFile).Replace("DFC98364-DAB8-493B-BB92-23B3F92FEBCD", ProfiBusGuid));
            Assert.True(oldDocument.LoadTpfFile(oldFile));
            Assert.True(oldDocument.IsBusCategoryProfiBus);
            Assert.False(oldManager.TheWarningState);
        }

        [Fact]
        public void HigherVersionLoadsWithAWarning()
        {
            // A higher version still loads and returns true, with the warning code as ErrorNumber.
            Assert.True(document.LoadTpfFile(Variant("Version=\"1.1\"", "Version=\"2.0\"")));
            Assert.True(manager.TheWarningState);
            Assert.False(manager.TheErrorState);
            Assert.False(manager.TheExceptionState);
            Assert.Equal(AppErrCodes.TpfWrgHigherTpfVersion, manager.ErrorNumber);
        }

        [Fact]
        public void SelectedModuleIsFoundInSlotOrder()
        {
            Assert.True(document.LoadTpfFile(SampleFile));
            TpfInstancePath path = SelectedModule();

            // Modules are indexed in slot order: F-AI, F-DO, F-DI, with the selected F-DO at index
            // 1. The second device has no modules.
            Assert.Equal(Path3(0, 0, 1), path);
            Assert.Equal("F-DO", NameOf(path));
            Assert.Equal("F-AI", NameOf(Path3(0, 0, 0)));
            Assert.Equal("F-DI", NameOf(Path3(0, 0, 2)));
            Assert.Equal("Station", NameOf(Path3(0, 0, -1)));
            Assert.Equal("Net", NameOf(Path3(0, -1, -1)));
            Assert.Equal(2, document.GetNumOfDevices(0));
            Assert.Equal(3, document.GetNumOfModules(0, 0));
            Assert.Equal(0, document.GetNumOfModules(0, 1));
        }

        [Fact]
        public void IdentNumbersAreReadAsHex()
        {
            Assert.True(document.LoadTpfFile(SampleFile));
            TpfInstancePath path = SelectedModule();

            // The device and module numbers are read as hex; module 0 carries the same number as
            // the device.
            Assert.Equal(0x0A0Bu, document.GetDeviceId(path));
            Assert.Equal(0xFFu, document.GetModuleId(path));
            Assert.Equal(0x0A0Bu, document.GetModuleId(Path3(0, 0, 0)));
        }

        [Fact]
        public void ParametersAreFoundAtModuleThenDeviceLevel()
        {
            Assert.True(document.LoadTpfFile(SampleFile));
            TpfInstancePath path = SelectedModule();
            TpfInstancePath devicePath = Path3(0, 0, -1);
            string value;
            uint count;

            // Names can repeat. Mode has two entries at the module, read by index from 0 as A and
            // B, and the device has two Addr entries, the second being 11. Calls by name alone
            // return the first match.
            Assert.True(document.GetParameterValueByName(path, "Mode", out value));
            Assert.Equal("A", value);
            Assert.True(document.GetParameterValueByName(path, "Addr", out value));
            Assert.Equal("10", value);
            Assert.False(document.GetParameterValueByName(path, "Unknown", out value));

            Assert.True(document.GetParameterCountByName(path, "Mode", out count));
            Assert.Equal(2u, count);
            Assert.True(document.GetParameterValueByNameAndIndex(path, "Mode", 1, out value));
            Assert.Equal("B", value);

            Assert.True(document.GetParameterCountByName(devicePath, "Addr", out count));
            Assert.Equal(2u, count);
            Assert.True(document.GetParameterValueByNameAndIndex(devicePath, "Addr", 1, out value));
            Assert.Equal("11", value);
        }

        [Fact]
        public void SelectedLanguageIsTheFilesCurrentLanguage()
        {
            // The language comes back as written in the file, lower case included.
            Assert.True(document.LoadTpfFile(Variant("CurrentLanguage=\"en-us\"", "CurrentLanguage=\"de-de\"")));
            Assert.Equal("de-de", document.GetSelectedLanguage());
        }

        [Fact]
        public void ModuleDataIsKeptAndRemovingShiftsModules()
        {
            Assert.True(document.LoadTpfFile(SampleFile));
            TpfInstancePath path = SelectedModule();

            // Both flags and the packed count 4 are stored for the module and read back unchanged.
            Assert.True(document.SetModuleGsdData(path, true, true, 4));
            Assert.True(document.IsCompactModule(path));
            Assert.True(document.IsPackedModule(path));
            Assert.Equal(4u, document.GetPackedModuleCount(path));

            // Removing module 0 of device 0 moves the later modules down one index.
            Assert.True(document.RemoveModule(0, 0, 0));
            Assert.Equal(2, document.GetNumOfModules(0, 0));
            Assert.Equal("F-DO", NameOf(Path3(0, 0, 0)));
            Assert.Equal("F-DI", NameOf(Path3(0, 0, 1)));
        }

        /// <summary>
        /// Each variant throws MyException; where a text is given, it carries the offending version
        /// or GUID. Selecting no module, selecting two, or changing a slot so it collides with
        /// another are each rejected with their own code.
        /// </summary>
        [Theory]
        [InlineData("Version=\"1.1\"", "Version=\"0.9\"", AppErrCodes.TpfInvalidVersion, "0.9")]
        [InlineData("DFC98364-DAB8-493B-BB92-23B3F92FEBCD", "00000000-0000-0000-0000-000000000000", AppErrCodes.TpfUnknownBuscategory, "00000000-0000-0000-0000-000000000000")]
        [InlineData("Name=\"F-DO\" IsSelected=\"true\"", "Name=\"F-DO\" IsSelected=\"false\"", AppErrCodes.TpfNoModuleSelected, null)]
        [InlineData("Name=\"F-DI\" IsSelected=\"false\"", "Name=\"F-DI\" IsSelected=\"true\"", AppErrCodes.TpfToMuchActiveModules, null)]
        [InlineData("Value=\"0x0A\"", "Value=\"0x02\"", AppErrCodes.TpfErrSlotsNotUnique, null)]
        public void LoadThrowsForAFileItCannotUse(string from, string to, AppErrCodes code, string text)
        {
            MyException e = Assert.Throws<MyException>(() => document.LoadTpfFile(Variant(from, to)));
            Assert.Equal(code, e.TheErrorCode);
            if (text != null)
            {
                Assert.Equal(text, e.TheErrorText);
            }
        }

        [Fact]
        public void LoadThrowsForAnEmptyFileName()
        {
            // An empty name is rejected by a throw with IparNoTpfFile, not by a false return.
            MyException e = Assert.Throws<MyException>(() => document.LoadTpfFile(string.Empty));
            Assert.Equal(AppErrCodes.IparNoTpfFile, e.TheErrorCode);
        }

        /// <summary>
        /// These load failures return false with the code left in the manager: a missing closing
        /// tag, a device without a Name attribute, a non-numeric Slot, and an added module whose
        /// Slot 99999999999 is past the 32-bit range. The last flag says whether the manager
        /// records a caught exception; only the missing attribute case has none.
        /// </summary>
        [Theory]
        [InlineData("</tpf:Tpf>", "", AppErrCodes.TpfErrLoadFile, true)]
        [InlineData("<tpf:DeviceItem Name=\"Station\"", "<tpf:DeviceItem", AppErrCodes.TpfAttributeNotFound, false)]
        [InlineData("Value=\"2\"", "Value=\"x\"", AppErrCodes.TpfErrSortModules, true)]
        [InlineData("Name=\"Coupler\" IsSelected=\"false\" />", "Name=\"Coupler\" IsSelected=\"false\"><tpf:ModuleList><tpf:ModuleItem Name=\"F-AO\" IsSelected=\"false\"><tpf:ParameterList><tpf:ParameterItem Name=\"Slot\" Value=\"99999999999\" /></tpf:ParameterList></tpf:ModuleItem></tpf:ModuleList></tpf:DeviceItem>", AppErrCodes.TpfErrSortModules, true)]
        public void LoadReportsAFileItCannotRead(string from, string to, AppErrCodes code, bool exception)
        {
            Assert.False(document.LoadTpfFile(Variant(from, to)));
            Assert.Equal(code, manager.ErrorNumber);
            Assert.Equal(exception, manager.TheExceptionState);
        }
    }
}
