/*
 * Tests for the RFA export page and its report helper. The first test builds a zip holding one
 * .rfa entry in a fresh temp folder. It then drives the page's external calls to download, extract
 * and record that file, and checks the extracted text and the history listing. The second test
 * checks that a log without the item's start marker yields an empty report. The third checks that
 * asking for a nonexistent file's location prints False in the shared output.
 */
using System;
using System.IO;
using System.IO.Compression;
using Autodesk.BIMContent.Inventor.Utility;
using Xunit;

namespace Host.Tests
{
    public partial class BimAddInTests
    {
        [Fact]
        public void TheRfaExportPageDownloadsAFamilyUnzipsItAndListsItInTheHistory()
        {
            // The session is started from a flags JSON that turns the RFA export on.
            var s = StartWithFlags("{\"enable-rfa-file-export\": true}");
            // A Guid in "N" format adds 32 hex digits without hyphens, so each run gets its own
            // folder.
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "host-tests-" + Guid.NewGuid().ToString("N"))).FullName;
            // The entry name reuses the unique folder name, for example host-tests-<32 hex>.rfa,
            // so the history check below cannot match another run's file.
            var name = Path.GetFileName(dir) + ".rfa";
            // The writer is disposed before the archive, so "family" is flushed into the entry
            // before the zip is finished on disk.
            using (var zip = ZipFile.Open(Path.Combine(dir, "family.zip"), ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry(name).Open()))
                writer.Write("family");
            s.Services.DownloadsFolder = dir;
            // The download URL is built from the production ind_api value in the
            // CloudConfiguration.json copied beside the test binaries.
            var indApi = (string)Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CloudConfiguration.json")))["production"]["ind_api"];
            s.Run("open bracket.json");
            s.Run("sign in alice");
            // This polls up to 100 times at 100 ms, about ten seconds, until the export button is
            // enabled.
            for (int i = 0; i < 100 && !Button(s, "MIDExportRFACommand").Enabled; i++) s.Run("wait 100");
            var saved = Directory.CreateDirectory(Path.Combine(dir, "saved")).FullName;

            // The steps run in order: record the history item, download into saved, extract there,
            // then list the history.
            s.RunAll(new[] { "click MIDExportRFACommand", $"page external CreateRFAExportHistoryItem {name} 2026",
                $"page external DownloadFileFromUrl \"{indApi}downloads/family.zip?signature=x\" {saved}/family.zip", $"page external ExtractZipFileToFolder {saved}/family.zip {saved}", "page external GetRFAExportHistoryItems" });

            Assert.Equal("family", File.ReadAllText(Path.Combine(saved, name)));
            // The search starts at the first occurrence of the call's name. If that name is
            // absent, IndexOf returns -1 and Substring throws.
            Assert.Contains($"\"RFAFileName\":\"{name}\"", output.ToString().Substring(output.ToString().IndexOf("GetRFAExportHistoryItems")));
            Assert.Equal(0, s.Failures);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void AReportHoldsNoLogLinesWhenTheLogLacksTheItemsStartMarker()
        {
            var log = Path.Combine(Path.GetTempPath(), "host-tests-" + Guid.NewGuid().ToString("N") + ".log");
            // The log has an unrelated line and item1's end marker, but no start marker.
            File.WriteAllLines(log, new[] { "another add-in message", RFAExportReportUtils.GetMessageEndMarker("item1") });

            RFAExportReportUtils.CreateReportFromAddInLog(log, "item1", log + ".txt");

            Assert.Empty(File.ReadAllLines(log + ".txt"));
            File.Delete(log);
            File.Delete(log + ".txt");
        }

        [Fact]
        public void OpenFileLocationOfAMissingFileAnswersFalse()
        {
            var s = StartWithFlags("{\"enable-rfa-file-export\": true}");
            // The parent folder is never created, so the file cannot exist.
            var missing = Path.Combine(Path.GetTempPath(), "host-tests-" + Guid.NewGuid().ToString("N"), "family.rfa");
            s.Run("open bracket.json");
            s.Run("sign in alice");
            for (int i = 0; i < 100 && !Button(s, "MIDExportRFACommand").Enabled; i++) s.Run("wait 100");

            s.RunAll(new[] { "click MIDExportRFACommand", $"page external OpenFileLocation {missing}" });

            Assert.Equal(0, s.Failures);
            // The comparison ignores case, so either "False" or "false" in the output passes.
            Assert.Contains("False", output.ToString().Substring(output.ToString().IndexOf("OpenFileLocation")), StringComparison.OrdinalIgnoreCase);
        }
    }
}
