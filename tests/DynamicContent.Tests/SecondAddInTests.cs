/*
 * Loads the dynamic-content add-in from MIDAddIn.dll into a Session and drives it with text
 * commands: open, sign in, page hostApi calls, click, save, set theme and wait. The tests then
 * check ribbon state, the answers the page receives and the files the add-in writes. xUnit builds
 * a new instance for each test, so every test gets its own temp folder, output log and activated
 * session, all torn down in Dispose. PageCalls opens a model, signs in, issues page calls, clicks
 * Publish, and reads the answered calls back from the log in order. Most tests end by requiring a
 * failure count of zero.
 */
using System;
using System.IO;
using System.Linq;
using InventorHostRunner;
using Xunit;

namespace DynamicContent.Tests
{
    /// <summary>The second add-in started in the stand-in host, as `run.sh dynamic` starts it.</summary>
    public class SecondAddInTests : IDisposable
    {
        /// <summary>
        /// Command ids of the two ribbon buttons, used both to look up their controls and in click
        /// commands.
        /// </summary>
        private const string Publish = "Autodesk:MID:Ribbon:ButtonDef:Publish";
        private const string SendReport = "Autodesk:MID:Ribbon:ButtonDef:SendReport";
        /// <summary>
        /// A unique name per instance, so no two tests share models, flag files or installer lists.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "second-addin-" + Guid.NewGuid().ToString("N"));
        private readonly StringWriter output = new StringWriter();
        private readonly Session session;

        public SecondAddInTests()
        {
            // As in the host's program: no synchronization context, so the add-in's blocking waits return.
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            Directory.CreateDirectory(folder);
            // frame.json is the default model that several tests open; its type field makes it an
            // assembly.
            File.WriteAllText(Path.Combine(folder, "frame.json"), "{ \"type\": \"assembly\" }");
            var addIn = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MIDAddIn.dll");
            // The session reads flags, installers and models from the test folder. A test can
            // therefore rewrite flags.json or installers.json before the sign-in or call that
            // reads them.
            session = new Session(addIn, "DynamicContentAddIn.StandardAddInServer", Path.Combine(folder, "flags.json"), folder, output, Path.Combine(folder, "installers.json"));
            session.Activate();
        }

        private Inventor.Application Host => session.Host;

        private Inventor.ControlDefinition Button(string name) => Host.CommandManager.ControlDefinitions[name];

        [Fact]
        public void OpeningAnAssemblyEnablesTheProductDefinitionButton()
        {
            // The add-in's tab is looked up on the assembly ribbon; Single throws if the ribbon or
            // the tab's only panel is missing or duplicated.
            var ribbon = Host.UserInterfaceManager.Ribbons.Cast<Inventor.Ribbon>().Single(r => r.InternalName == "Assembly");
            var panel = ribbon.RibbonTabs["Autodesk:MID:Ribbon"].RibbonPanels.Cast<Inventor.RibbonPanel>().Single();
            // Publish stays disabled until an assembly is open.
            Assert.False(Button(Publish).Enabled);

            session.Run("open frame.json");

            Assert.True(Button(Publish).Enabled);
            // With no flags file written, only the first of the three panel controls is visible.
            Assert.Equal(new[] { true, false, false }, panel.CommandControls.Cast<Inventor.CommandControl>().Select(c => c.Visible));
            Assert.Equal(0, session.Failures);
        }

        [Fact]
        public void ThePageGetsTheOpenDocumentsNameAndFolder()
        {
            session.Run("open frame.json");
            session.Run("sign in designer");
            session.Run("page hostApi GetActiveDocumentInfo");
            session.Run("click " + Publish);

            // The page receives the active document's folder and file name inside a
            // Content/ErrorMessage envelope.
            Assert.Contains($"page hostApi.GetActiveDocumentInfo() -> {{\"Content\":{{\"Location\":\"{folder}\",\"Name\":\"frame.json\"}},\"ErrorMessage\":null}}", output.ToString());
            Assert.Equal(0, session.Failures);
        }

        /// <summary>An assembly with a user iProperty, under a name of its own (the add-in copies a model's folder to the temp folder by name).</summary>
        private string Assembly()
        {
            // Each call writes a new file and returns only its name, which is then resolved
            // against the folder the session opens from.
            var name = "gate" + Guid.NewGuid().ToString("N") + ".json";
            File.WriteAllText(Path.Combine(folder, name), "{ \"type\": \"assembly\", \"propertySets\": { \"Design Tracking Properties\": { \"Creation Time\": \"2026-12-01\" }, \"Inventor User Defined Properties\": { \"Customer\": \"ACME\" } } }");
            return name;
        }

        private string[] PageCalls(string model, params string[] calls)
        {
            session.Run("open " + model);
            session.Run("sign in designer");
            foreach (var call in calls) session.Run("page hostApi " + call);
            session.Run("click " + Publish);
            // The whole log is filtered, but each instance has its own log, so the indexes of the
            // result follow the order of the calls.
            return output.ToString().Split('\n').Where(l => l.Contains("page hostApi.")).ToArray();
        }

        [Fact]
        public void ThePageReadsTheOpenAssemblyAndLeavesItOpen()
        {
            var model = Assembly();
            var path = Path.Combine(folder, model);

            var answers = PageCalls(model, "IsDocumentOpenInTheEditor " + path, "GetModelStates " + path, "GetPartOrAssemblyProperties " + path, "GetActiveDocumentInfo");

            Assert.Contains("-> {\"Content\":true,", answers[0]);
            // A model that lists no model states still reports the [Primary] one.
            Assert.Contains("-> {\"Content\":[\"[Primary]\"],", answers[1]);
            Assert.Contains("ACME", answers[2]);
            Assert.Contains($"\"Name\":\"{model}\"", answers[3]);
            Assert.Equal(0, session.Failures);
        }

        [Fact]
        public void OutputsAreGeneratedAgainAfterAWrongInputName()
        {
            var model = Assembly();
            var path = Path.Combine(folder, model);
            var generate = $"GenerateOutputs {folder} {path} ";

            // The first run names an input the model lacks; the second repeats it with no inputs.
            // Together they show that a failed run does not block the next.
            var answers = PageCalls(model, generate + "[{\"Name\":\"Nope\",\"Value\":\"1\"}] [{\"Type\":\"BOM\"}]", generate + "[] [{\"Type\":\"BOM\"}]");

            Assert.EndsWith("\"Report\":\"Parameter Nope does not exist.\"}", answers[0].TrimEnd());
            Assert.Contains("-> {\"Success\":true,", answers[1]);
            // The copy made in the temp folder under the model's name is expected to be gone after
            // both runs.
            Assert.False(Directory.Exists(Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(model))));
        }

        [Fact]
        public void OpeningAProductDefinitionSetsEachOfItsInputs()
        {
            var path = Path.Combine(folder, "gate.json");
            // Two user parameters in mm; the page then sets Height in cm and Span in mm.
            File.WriteAllText(path, "{ \"type\": \"assembly\", \"parameters\": [ { \"name\": \"Height\", \"expression\": \"300 mm\", \"units\": \"mm\", \"kind\": \"user\" }, { \"name\": \"Span\", \"expression\": \"800 mm\", \"units\": \"mm\", \"kind\": \"user\" } ] }");

            var answers = PageCalls("gate.json", $"OpenProductDefinitionDocument {path} [{{\"Name\":\"Height\",\"Value\":\"35\",\"UnitType\":\"cm\"}},{{\"Name\":\"Span\",\"Value\":\"900\",\"UnitType\":\"mm\"}}]");

            Assert.Contains("-> {\"Content\":true,\"ErrorMessage\":null}", answers[0]);
            var parameters = ((Inventor.AssemblyDocument)Host.ActiveDocument).ComponentDefinition.Parameters.Cast<Inventor.Parameter>();
            // 35 cm becomes 350 in the parameter's mm, and Span keeps 900.
            Assert.Equal(new[] { "350", "900" }, parameters.Select(p => p.Expression));
            Assert.Equal(0, session.Failures);
        }

        [Fact]
        public void SavingACopyWritesTheModelsDefinitionsBesideIt()
        {
            File.WriteAllText(Path.Combine(folder, "gate.iam"), "{ \"type\": \"assembly\" }");
            // Three definitions: two point at gate.iam and one at other.iam.
            File.WriteAllText(Path.Combine(folder, "mid-product-definitions.mpd"), "[{\"id\":\"d1\",\"topLevelFolder\":\"\",\"assembly\":\"\\\\gate.iam\"},{\"id\":\"d2\",\"topLevelFolder\":\"\",\"assembly\":\"\\\\gate.iam\"},{\"id\":\"d3\",\"topLevelFolder\":\"\",\"assembly\":\"\\\\other.iam\"}]");
            Directory.CreateDirectory(Path.Combine(folder, "copy"));

            session.Run("open gate.iam");
            session.Run("answer Yes");
            session.Run("save copy as copy/gate2.iam");

            var copied = Newtonsoft.Json.Linq.JArray.Parse(File.ReadAllText(Path.Combine(folder, "copy", "mid-product-definitions.mpd")));
            // Only the two definitions of gate.iam are written beside the copy, with their
            // assembly path renamed to gate2.iam; the one for other.iam is left out.
            Assert.Equal(new[] { "\\gate2.iam", "\\gate2.iam" }, copied.Select(d => (string)d["assembly"]));
            Assert.Equal(0, session.Failures);
        }

        [Fact]
        public void PublishChecksAnswerOnAModelWithoutBimData()
        {
            var answers = PageCalls(Assembly(), "RunPublishChecks", "UpdateRevitParameters");

            // A model without BIM data is reported as neither dirty nor holding dirty Revit
            // parameters.
            Assert.Contains("-> {\"Content\":{\"IsDocumentDirty\":false,\"AreRevitParametersDirty\":false},\"ErrorMessage\":null}", answers[0]);
            Assert.Equal(0, session.Failures);
        }

        [Fact]
        public void ErrorReportCanBeSentAgain()
        {
            // Turns on the crash-report flag before signing in, which reads the flags.
            File.WriteAllText(Path.Combine(folder, "flags.json"), "{ \"enableCER\": true }");
            session.Run("sign in designer");

            foreach (var _ in new[] { 1, 2 })
            {
                session.Run("click " + SendReport);
                // The wait after each click gives the send time to finish. The button must then be
                // enabled again, so the report can go twice.
                session.Run("wait 1500");
            }

            Assert.True(Button(SendReport).Enabled);
            Assert.Equal(0, session.Failures);
        }

        [Fact]
        public void FlagsWhoseNameHoldsKeyAreAllRead()
        {
            // One flag name starts with a capital letter, unlike the others. All three controls
            // showing proves that every flag was read.
            File.WriteAllText(Path.Combine(folder, "flags.json"), "{ \"EnableMIDForm\": true, \"enableCER\": true, \"hotkeys\": true }");
            session.Run("sign in designer");

            var ribbon = Host.UserInterfaceManager.Ribbons.Cast<Inventor.Ribbon>().Single(r => r.InternalName == "Assembly");
            var panel = ribbon.RibbonTabs["Autodesk:MID:Ribbon"].RibbonPanels.Cast<Inventor.RibbonPanel>().Single();
            Assert.Equal(new[] { true, true, true }, panel.CommandControls.Cast<Inventor.CommandControl>().Select(c => c.Visible));
            Assert.Equal(0, session.Failures);
        }

        [Fact]
        public void SigningInAfterTheAddInIsLoadedAgainReadsTheFlags()
        {
            // The add-in is reloaded before sign-in, so the flags must be read again after a
            // reload, not only on first load.
            session.Deactivate();
            session.Activate();
            File.WriteAllText(Path.Combine(folder, "flags.json"), "{ \"enableCER\": true }");
            session.Run("sign in designer");

            var ribbon = Host.UserInterfaceManager.Ribbons.Cast<Inventor.Ribbon>().Single(r => r.InternalName == "Assembly");
            var panel = ribbon.RibbonTabs["Autodesk:MID:Ribbon"].RibbonPanels.Cast<Inventor.RibbonPanel>().Single();
            // enableCER alone makes the first and third controls visible.
            Assert.Equal(new[] { true, false, true }, panel.CommandControls.Cast<Inventor.CommandControl>().Select(c => c.Visible));
            Assert.Equal(0, session.Failures);
        }

        [Fact]
        public void AnOlderAddInGetsTheIncompatiblePage()
        {
            // Two installers for the same host version; the newer one, 1.1.0, is expected as the
            // latest.
            File.WriteAllText(Path.Combine(folder, "installers.json"), "[{\"Name\":\"a-1.1.0.exe\",\"Version\":\"1.1.0\",\"AddinType\":\"Inventor\",\"HostApplicationVersion\":\"2027\"},{\"Name\":\"a-0.9.0.exe\",\"Version\":\"0.9.0\",\"AddinType\":\"Inventor\",\"HostApplicationVersion\":\"2027\"}]");

            var answers = PageCalls(Assembly(), "GetLatestInstallerUrl");

            Assert.EndsWith("/artifacts/a-1.1.0.exe\",\"ErrorMessage\":null}", answers[0].TrimEnd());
            // The log shows the incompatible page loaded with the hostApi object.
            Assert.Contains("/Html/incompatible.html, host objects hostApi", output.ToString());
        }

        [Fact]
        public void TheUploadOfAModelEndsWithItsObjectKey()
        {
            var model = Assembly();

            var answers = PageCalls(model, $"UploadFile ACC hub1 product1 {Path.Combine(folder, model)} application/json");

            // Content holds the uploaded object's key, which names the file in the session's
            // upload folder. Its bytes must match the model.
            var uploaded = Path.Combine(session.Services.UploadFolder, System.Text.RegularExpressions.Regex.Match(answers[0], "\"Content\":\"([^\"]+)\"").Groups[1].Value);
            Assert.Equal(File.ReadAllBytes(Path.Combine(folder, model)), File.ReadAllBytes(uploaded));
            File.Delete(uploaded);
        }

        [Fact]
        public void ThePageGetsTheAssemblysParametersPropertiesModelStatesAndThumbnail()
        {
            var path = Path.Combine(folder, "frame.json");
            File.WriteAllText(path, "{ \"type\": \"assembly\", \"parameters\": [ { \"name\": \"Width\", \"expression\": \"6 mm\", \"units\": \"mm\", \"kind\": \"user\" } ], " +
                "\"modelStates\": [ \"Large\" ], \"propertySets\": { \"Design Tracking Properties\": { \"Part Number\": \"FR-1\" } } }");
            session.Run("open frame.json");
            session.Run("sign in designer");
            session.Run("page hostApi GetPartOrAssemblyProperties " + path);
            session.Run("page hostApi GetModelStates " + path);
            session.Run("page hostApi GetThumbnailImage " + path);
            session.Run("click " + Publish);

            var text = output.ToString();
            // Parameters and properties come back as JSON text inside the answer, hence the
            // escaped quotes. The value 6 is given without a unit, which is carried separately in
            // unitType.
            Assert.Contains(@"{\""name\"":\""Width\"",\""parameterType\"":\""User\"",\""unitType\"":\""mm\"",\""value\"":\""6\""", text);
            Assert.Contains(@"\""displayName\"":\""Part Number\"",\""value\"":\""FR-1\""", text);
            Assert.Contains("-> {\"Content\":[\"[Primary]\",\"Large\"],\"ErrorMessage\":null}", text);
            // The thumbnail is written to the temp folder under the model's name with a .bmp
            // extension.
            var thumbnail = Path.Combine(Path.GetTempPath(), "frame.bmp");
            Assert.Contains($"-> {{\"Content\":\"{thumbnail}\",\"ErrorMessage\":null}}", text);
            Assert.True(new FileInfo(thumbnail).Length > 0);
            Assert.Equal(0, session.Failures);
        }

        [Fact]
        public void SwitchingTheThemeReplacesTheIconsOnlyWhenItChanges()
        {
            session.Run("open frame.json");
            // Under Mono the icons convert to null pictures: the host's count of when they were last set tells.
            var publish = (InventorHost.ControlDefinition)Button(Publish);
            var light = publish.IconsSet;

            session.Run("set theme Dark");
            var dark = publish.IconsSet;
            // Switching to Dark must raise IconsSet, and asking for Dark again must leave it
            // unchanged.
            Assert.True(dark > light);
            session.Run("set theme Dark");
            Assert.Equal(dark, publish.IconsSet);
            Assert.Equal(0, session.Failures);
        }

        public void Dispose()
        {
            // Deactivates before disposing, then deletes the folder together with every model and
            // flag file the test wrote.
            session.Deactivate();
            session.Dispose();
            Directory.Delete(folder, true);
        }
    }
}
