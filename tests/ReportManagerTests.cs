/*
 * Tests how ReportManager turns codes and exceptions into text from the ExecutionManager.Strings
 * resources. The text starts with the code's message, then a details part holding the extra info,
 * and for errors ends with the close-app text. Warnings set only the warning state and leave IsOk
 * true. The missing-file test shows the pattern callers use: copying a thrown MyException's code
 * and text into the manager.
 */
using System;
using System.Resources;
using ExecutionManager;
using TPFFileParser;
using Xunit;

namespace Tests
{
    public class ReportManagerTests
    {
        /// <summary>
        /// Expected texts are read from these same resources, so the tests hold whatever the
        /// resource strings say.
        /// </summary>
        internal static readonly ResourceManager Strings = new ResourceManager("ExecutionManager.Strings", typeof(ReportManager).Assembly);

        internal static ReportManager NewManager()
        {
            ReportManager manager = new ReportManager();
            manager.TheResourceManager = Strings;
            return manager;
        }

        [Fact]
        public void ErrorShowsMessageDetailsAndCloseText()
        {
            ReportManager manager = NewManager();
            manager.SetErrorCode(AppErrCodes.TpfInvalidVersion, "0.9");

            Assert.True(manager.IsError);
            Assert.Equal(AppErrCodes.TpfInvalidVersion, manager.ErrorNumber);
            string text = manager.ToString();
            Assert.StartsWith(Strings.GetString("UI_ERR_INVALID_TPF_VERSION"), text);
            // The extra info 0.9 is shown as a Version line under the details heading.
            Assert.Contains(Strings.GetString("UI_DETAILS") + Environment.NewLine + "Version: 0.9" + Environment.NewLine, text);
            Assert.EndsWith(Strings.GetString("UI_TEXT_CLOSE_APP"), text);
        }

        [Fact]
        public void WarningLeavesTheRunOk()
        {
            ReportManager manager = NewManager();
            manager.SetErrorCode(AppErrCodes.TpfWrgHigherTpfVersion, string.Empty);

            Assert.True(manager.TheWarningState);
            Assert.False(manager.TheErrorState);
            Assert.False(manager.TheExceptionState);
            Assert.True(manager.IsOk);
            string text = manager.ToString();
            Assert.StartsWith(Strings.GetString("UI_WRG_HIGHER_TPF_VERSION"), text);
            // Only errors end with the close-app text.
            Assert.DoesNotContain(Strings.GetString("UI_TEXT_CLOSE_APP"), text);
        }

        [Fact]
        public void ExceptionShowsItsMessage()
        {
            ReportManager manager = NewManager();
            Exception exception = new InvalidOperationException("disk gone");
            // The code picks the leading unknown-error message, and the exception's own message
            // follows the exception label.
            manager.SetException(ref exception, AppErrCodes.UnknownError, "Load ()");

            Assert.True(manager.TheExceptionState);
            Assert.True(manager.IsError);
            string text = manager.ToString();
            Assert.StartsWith(Strings.GetString("UI_TEXT_UNKNOWN_ERROR"), text);
            Assert.Contains(Strings.GetString("UI_TEXT_EXCEPTION") + "disk gone", text);
        }

        [Fact]
        public void MissingTpfFileIsReportedWithItsPath()
        {
            ReportManager manager = NewManager();
            TpfDocument document = new TpfDocument();
            document.SetReportManager(ref manager);

            // A missing file throws rather than returning false, so the test records it in the
            // manager the way Program's catch does.
            MyException e = Assert.Throws<MyException>(() => document.LoadTpfFile("data/missing.tpf"));
            Assert.Equal(AppErrCodes.IparErrFileNotFound, e.TheErrorCode);
            manager.SetErrorCode(e.TheErrorCode, e.TheErrorText);

            string text = manager.ToString();
            Assert.StartsWith(Strings.GetString("UI_ERR_FILE_NOT_FOUND"), text);
            Assert.Contains("data/missing.tpf", text);
        }

        [Fact]
        public void EveryCodeHasAMessage()
        {
            foreach (AppErrCodes code in Enum.GetValues(typeof(AppErrCodes)))
            {
                ReportManager manager = NewManager();
                manager.SetErrorCode(code, "info");
                // Splitting on the newline character and trimming also strips the carriage return
                // of a Windows NewLine. Each code must give a non-empty first line, the details
                // heading and the info.
                string firstLine = manager.TheAdditionalInfo.Split('\n')[0].Trim();
                Assert.False(string.IsNullOrEmpty(firstLine), code.ToString());
                Assert.Contains(Strings.GetString("UI_DETAILS") + Environment.NewLine, manager.TheAdditionalInfo);
                Assert.Contains("info", manager.TheAdditionalInfo);
            }
        }
    }
}
