using ExecutionManager;
using TPFFileParser;
using Xunit;

namespace Tests
{
    public class TpfDocumentTests
    {
        [Fact]
        public void LoadFindsTheSelectedModule()
        {
            ReportManager manager = new ReportManager();
            TpfDocument document = new TpfDocument();
            document.SetReportManager(ref manager);

            Assert.True(document.LoadTpfFile("data/selected.tpf"));

            TpfInstancePath path = new TpfInstancePath();
            document.GetSelectedModulePath(ref path);
            string name;
            Assert.True(document.GetInstanceName(path, out name));
            Assert.Equal("F-DO", name);
        }
    }
}
