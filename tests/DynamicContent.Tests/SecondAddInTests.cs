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
        private const string Publish = "Autodesk:MID:Ribbon:ButtonDef:Publish";
        private readonly string folder = Path.Combine(Path.GetTempPath(), "second-addin-" + Guid.NewGuid().ToString("N"));
        private readonly StringWriter output = new StringWriter();
        private readonly Session session;

        public SecondAddInTests()
        {
            // As in the host's program: no synchronization context, so the add-in's blocking waits return.
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "frame.json"), "{ \"type\": \"assembly\" }");
            var addIn = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MIDAddIn.dll");
            session = new Session(addIn, "DynamicContentAddIn.StandardAddInServer", null, folder, output);
            session.Activate();
        }

        private Inventor.Application Host => session.Host;

        private Inventor.ControlDefinition Button(string name) => Host.CommandManager.ControlDefinitions[name];

        [Fact]
        public void OpeningAnAssemblyEnablesTheProductDefinitionButton()
        {
            var ribbon = Host.UserInterfaceManager.Ribbons.Cast<Inventor.Ribbon>().Single(r => r.InternalName == "Assembly");
            var panel = ribbon.RibbonTabs["Autodesk:MID:Ribbon"].RibbonPanels.Cast<Inventor.RibbonPanel>().Single();
            Assert.False(Button(Publish).Enabled);

            session.Run("open frame.json");

            Assert.True(Button(Publish).Enabled);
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

            Assert.Contains($"page hostApi.GetActiveDocumentInfo() -> {{\"Content\":{{\"Location\":\"{folder}\",\"Name\":\"frame.json\"}},\"ErrorMessage\":null}}", output.ToString());
            Assert.Equal(0, session.Failures);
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
            Assert.Contains(@"{\""name\"":\""Width\"",\""parameterType\"":\""User\"",\""unitType\"":\""mm\"",\""value\"":\""6\""", text);
            Assert.Contains(@"\""displayName\"":\""Part Number\"",\""value\"":\""FR-1\""", text);
            Assert.Contains("-> {\"Content\":[\"[Primary]\",\"Large\"],\"ErrorMessage\":null}", text);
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
            Assert.True(dark > light);
            session.Run("set theme Dark");
            Assert.Equal(dark, publish.IconsSet);
            Assert.Equal(0, session.Failures);
        }

        public void Dispose()
        {
            session.Deactivate();
            session.Dispose();
            Directory.Delete(folder, true);
        }
    }
}
