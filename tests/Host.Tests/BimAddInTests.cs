using System;
using System.IO;
using System.Linq;
using InventorHost;
using InventorHostRunner;
using Xunit;

namespace Host.Tests
{
    /// <summary>The BIM add-in started in the stand-in host, as `run.sh bim` starts it.</summary>
    public class BimAddInTests : IDisposable
    {
        private const string AddInClass = "Autodesk.BIMContent.Inventor.StandardAddInServer";
        private readonly string flags = Path.Combine(Path.GetTempPath(), "host-tests-flags-" + Guid.NewGuid().ToString("N") + ".json");
        private Session session;
        private readonly StringWriter output = new StringWriter();

        private Session Start(bool withFlags = false)
        {
            // As in the host's program: no synchronization context, so the add-in's blocking waits on its web calls return.
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            var addIn = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Autodesk.BIMContent.Inventor.Addin.dll");
            var examples = Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(examples.FullName, "examples", "bracket.json"))) examples = examples.Parent;
            session = new Session(addIn, AddInClass, withFlags ? flags : null, Path.Combine(examples.FullName, "examples"), output);
            session.Activate();
            Assert.Equal(0, session.Failures);
            return session;
        }

        private static RibbonPanel Panel(Session s, string name) =>
            s.Host.UserInterfaceManager.RibbonList.List.Single(r => r.InternalName == "Part").Tabs.List.Single(t => t.InternalName == "BimContentTab").Panels.List.Single(p => p.InternalName == name);

        private static ControlDefinition Button(Session s, string name) => (ControlDefinition)s.Host.CommandManager.ControlDefinitions[name];

        [Fact]
        public void ActivateBuildsTheRibbonAndAPartEnablesTheDocumentCommands()
        {
            var s = Start();
            Assert.Equal("ZeroDoc", s.Host.UserInterfaceManager.ActiveRibbon.InternalName);
            Assert.Contains(Panel(s, "BimContentMEPPanel").Controls.List, c => c.InternalName == "MIDConnectorPipeCommand");

            s.Run("open bracket.json");

            Assert.Equal("Part", s.Host.UserInterfaceManager.ActiveRibbon.InternalName);
            Assert.True(Button(s, "MIDConnectorPipeCommand").Enabled);
            Assert.True(Button(s, "MIDWorkPointCmd").Enabled);
            var pane = ((BrowserPanes)s.Host.Documents.Active.BrowserPanes).List.Single(p => p.InternalName == "MIDBIMContentManage");
            Assert.Contains(pane.Top.Subtree, n => n.FullPath.EndsWith("Pipe:Inlet"));
            s.Deactivate();
            Assert.Empty(s.Host.UserInterfaceManager.RibbonList.List.SelectMany(r => r.Tabs.List));
            Assert.Equal(0, s.Failures);
        }

        [Fact]
        public void DeleteConnectorRemovesItFromTheBrowserAndTheDocumentData()
        {
            var s = Start();
            s.Run("open bracket.json");
            s.Run("pick node Inlet");
            s.Run("click MIDDeleteConnectorCmd");

            var doc = s.Host.Documents.Active;
            Assert.True(!((BrowserPanes)doc.BrowserPanes).AllNodes.Any(n => n.Definition.Label == "Inlet"), output.ToString());
            var data = (string)doc.AttributeSets["MIDBIMDocumentAttributeSet"]["MIDBIMDocumentAttribute"].Value;
            Assert.DoesNotContain("Inlet", data);
            Assert.Contains(((TransactionManager)s.Host.TransactionManager).Committed, t => t.DisplayName == "Delete Connector Request Display");
            Assert.Equal(0, s.Failures);
        }

        [Fact]
        public void UndoOfAConnectorDeleteBringsTheConnectorBack()
        {
            var s = Start();
            s.Run("open bracket.json");
            s.Run("pick node Inlet");
            s.Run("click MIDDeleteConnectorCmd");
            s.Run("undo");

            var doc = s.Host.Documents.Active;
            Assert.Contains(((BrowserPanes)doc.BrowserPanes).AllNodes, n => n.FullPath.EndsWith("Pipe:Inlet"));
            Assert.False(doc.AttributeSets.NameIsUsed["MIDBIMDocumentAttributeSet"]);
            Assert.Equal(0, s.Failures);
        }

        [Fact]
        public void SelectingTheBimContentTabShowsTheBimDefinitionPane()
        {
            var s = Start();
            s.Run("open bracket.json");
            s.Run("select tab BimContentTab");

            var pane = (BrowserPane)s.Host.Documents.Active.BrowserPanes.ActivePane;
            Assert.Equal("MIDBIMContentManage", pane.InternalName);
            Assert.True(pane.Visible);
            Assert.Equal(0, s.Failures);
        }

        [Fact]
        public void FinishKeepsThePickedPlacementPlane()
        {
            var s = Start();
            s.Run("open bracket.json");
            s.Run("click MIDPlacementPlaneCmd");
            s.Run("pick workplane XY Plane");
            s.Run("click AppContextual_DoneCmd");

            var doc = s.Host.Documents.Active;
            Assert.Equal("PMxPartEnvironment", s.Host.UserInterfaceManager.ActiveEnvironment.InternalName);
            Assert.Contains(((BrowserPanes)doc.BrowserPanes).AllNodes, n => n.FullPath.EndsWith(":BIM Placement Plane"));
            Assert.Contains("XY Plane", (string)doc.AttributeSets["MIDBIMDocumentAttributeSet"]["MIDBIMDocumentAttribute"].Value);
            Assert.Equal(0, s.Failures);
        }

        [Fact]
        public void ANewInsertionPointIsRecordedAndItsDeleteLeavesTheBimData()
        {
            var s = Start();
            s.Run("open bracket.json");
            s.Run("click MIDWorkPointCmd");
            s.Run("pick point Center Point");

            var doc = s.Host.Documents.Active;
            string Data() => (string)doc.AttributeSets["MIDBIMDocumentAttributeSet"]["MIDBIMDocumentAttribute"].Value;
            var name = ((BrowserPanes)doc.BrowserPanes).List.Single(p => p.InternalName == "MIDBIMContentManage").Top.Children.Last().Definition.Label;
            Assert.Contains(doc.ModelDefinition.Points.List, p => p.Name == name);
            Assert.Contains(name, Data());

            s.Run("delete point " + name);
            Assert.DoesNotContain(((BrowserPanes)doc.BrowserPanes).AllNodes, n => n.Definition.Label == name);
            Assert.DoesNotContain(name, Data());
            Assert.Equal(0, s.Failures);
        }

        [Fact]
        public void AFlagServedAfterSignInShowsTheBcdExport()
        {
            File.WriteAllText(flags, "{\"enable-bcd-file-export\": true}");
            // The add-in's cloud configuration beside it names the local services; here on a free port.
            var config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CloudConfiguration.json");
            var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            free.Start();
            var port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            File.WriteAllText(config, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(config), @"127\.0\.0\.1:\d+", "127.0.0.1:" + port));
            var s = Start(withFlags: true);
            s.Run("open bracket.json");
            Assert.False(Panel(s, "BimContentDevPanel").Visible);

            s.Run("sign in alice");
            for (int i = 0; i < 100 && !Panel(s, "BimContentDevPanel").Visible; i++) s.Run("wait 100");

            Assert.True(Panel(s, "BimContentDevPanel").Visible, output.ToString());
            Assert.True(Button(s, "MIDExportBCDCommand").Enabled);
            Assert.Contains(s.Services.Requests, r => r.StartsWith("GET /meval/"));
            Assert.Equal(0, s.Failures);
        }

        [Fact]
        public void TheBcdExportWritesThePackageToTheFileNamedInItsDialog()
        {
            File.WriteAllText(flags, "{\"enable-bcd-file-export\": true}");
            var s = Start(withFlags: true);
            s.Run("open bracket.json");
            s.Run("sign in alice");
            for (int i = 0; i < 100 && !Panel(s, "BimContentDevPanel").Visible; i++) s.Run("wait 100");
            var bcd = Path.ChangeExtension(flags, ".bcd");

            s.RunAll(new[] { "click MIDExportBCDCommand", "enter " + bcd, "answer OK" });

            using (var zip = System.IO.Compression.ZipFile.OpenRead(bcd))
            using (var reader = new StreamReader(zip.GetEntry("bcd.json").Open()))
            {
                var json = Newtonsoft.Json.Linq.JObject.Parse(reader.ReadToEnd());
                Assert.Equal("Inlet", (string)json["connectors"][0]["connectorName"]);
                Assert.Equal("Standard", (string)json["family"]["familyTypeName"]);
            }
            File.Delete(bcd);
            Assert.Equal(0, s.Failures);
        }

        public void Dispose()
        {
            AddinNETFramework.A360LoginManager.GetInstance().SignOut();
            if (session?.AddIn != null) session.Deactivate();
            session?.Dispose();
            File.Delete(flags);
        }
    }
}
