/*
 * Loads the BIM add-in assembly from the test output directory into a `Session`. The session
 * combines a host, the add-in class named by `AddInClass`, the examples folder found by walking up
 * from the output directory, an optional feature-flag file and a writer that collects its output.
 * Each test scripts user steps as text lines through `Session.Run`, such as open, pick, click,
 * undo and save. It then checks the host's ribbon, browser panes, transactions and the JSON string
 * the add-in keeps in a document attribute, and asserts that the session recorded no failures.
 * Flag tests write the flag JSON, point the add-in's cloud configuration at a free loopback port,
 * sign in, and poll until the served flag changes the ribbon. `Dispose` signs out of the shared
 * login instance and deactivates only a session whose add-in was activated.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.BIMContent.Inventor;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using InventorHost;
using InventorHostRunner;
using Xunit;

namespace Host.Tests
{
    /// <summary>The BIM add-in started in the stand-in host, as `run.sh bim` starts it.</summary>
    public partial class BimAddInTests : IDisposable
    {
        /// <summary>
        /// Full type name of the add-in server class that `Session` creates from the loaded
        /// assembly.
        /// </summary>
        private const string AddInClass = "Autodesk.BIMContent.Inventor.StandardAddInServer";
        /// <summary>
        /// A per-test flag file with a unique name. `Dispose` deletes it, and the BCD export test
        /// derives its output path from it.
        /// </summary>
        private readonly string flags = Path.Combine(Path.GetTempPath(), "host-tests-flags-" + Guid.NewGuid().ToString("N") + ".json");
        /// <summary>
        /// Set by `Start`. `Dispose` uses it, and it stays null in a test that never starts a
        /// session.
        /// </summary>
        private Session session;
        /// <summary>
        /// Collects everything the session writes. Several assertions pass it as their message so a
        /// failing check shows the steps that ran.
        /// </summary>
        internal readonly StringWriter output = new StringWriter();

        /// <summary>
        /// With `withFlags`, the session receives the flag file path. Otherwise it receives null
        /// and no flags are served.
        /// </summary>
        internal Session Start(bool withFlags = false)
        {
            // As in the host's program: no synchronization context, so the add-in's blocking waits on its web calls return.
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            // The add-in assembly is expected beside the test binaries.
            var addIn = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Autodesk.BIMContent.Inventor.Addin.dll");
            var examples = Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(examples.FullName, "examples", "bracket.json"))) examples = examples.Parent;
            session = new Session(addIn, AddInClass, withFlags ? flags : null, Path.Combine(examples.FullName, "examples"), output);
            // Activation must finish with no recorded failures before any scripted step runs.
            session.Activate();
            Assert.Equal(0, session.Failures);
            return session;
        }

        /// <summary>
        /// Looks up the panel on the BimContentTab tab of the Part ribbon. `Single` throws unless
        /// exactly one of each exists.
        /// </summary>
        private static RibbonPanel Panel(Session s, string name) =>
            s.Host.UserInterfaceManager.RibbonList.List.Single(r => r.InternalName == "Part").Tabs.List.Single(t => t.InternalName == "BimContentTab").Panels.List.Single(p => p.InternalName == name);

        /// <summary>
        /// Control definitions are looked up by internal name in the host's command manager.
        /// </summary>
        private static ControlDefinition Button(Session s, string name) => (ControlDefinition)s.Host.CommandManager.ControlDefinitions[name];

        [Fact]
        public void ActivateBuildsTheRibbonAndAPartEnablesTheDocumentCommands()
        {
            var s = Start();
            // With no document open the host shows its ZeroDoc ribbon, but the add-in's panel
            // already exists on the Part ribbon.
            Assert.Equal("ZeroDoc", s.Host.UserInterfaceManager.ActiveRibbon.InternalName);
            Assert.Contains(Panel(s, "BimContentMEPPanel").Controls.List, c => c.InternalName == "MIDConnectorPipeCommand");

            s.Run("open bracket.json");

            // Opening the part switches to the Part ribbon and enables the add-in's document
            // commands.
            Assert.Equal("Part", s.Host.UserInterfaceManager.ActiveRibbon.InternalName);
            Assert.True(Button(s, "MIDConnectorPipeCommand").Enabled);
            Assert.True(Button(s, "MIDWorkPointCmd").Enabled);
            // The add-in's own browser pane lists the Inlet connector under a Pipe node.
            var pane = ((BrowserPanes)s.Host.Documents.Active.BrowserPanes).List.Single(p => p.InternalName == "MIDBIMContentManage");
            Assert.Contains(pane.Top.Subtree, n => n.FullPath.EndsWith("Pipe:Inlet"));
            // Deactivation removes every tab the add-in added, leaving no tabs on any ribbon.
            s.Deactivate();
            Assert.Empty(s.Host.UserInterfaceManager.RibbonList.List.SelectMany(r => r.Tabs.List));
            Assert.Equal(0, s.Failures);
        }

        [Fact]
        public void DeleteConnectorRemovesItFromTheBrowserAndTheDocumentData()
        {
            var s = Start();
            s.Run("open bracket.json");
            // Selects the Inlet connector's browser node so the delete command acts on it.
            s.Run("pick node Inlet");
            s.Run("click MIDDeleteConnectorCmd");

            var doc = s.Host.Documents.Active;
            Assert.True(!((BrowserPanes)doc.BrowserPanes).AllNodes.Any(n => n.Definition.Label == "Inlet"), output.ToString());
            // The add-in keeps all its document data as one string in this attribute, so checking
            // for a name searches that serialized text.
            var data = (string)doc.AttributeSets["MIDBIMDocumentAttributeSet"]["MIDBIMDocumentAttribute"].Value;
            Assert.DoesNotContain("Inlet", data);
            // The delete is committed under this transaction name.
            Assert.Contains(((TransactionManager)s.Host.TransactionManager).Committed, t => t.DisplayName == "Delete Connector Request Display");
            Assert.Equal(0, s.Failures);
        }

        /// <summary>
        /// Reads the add-in's data for the active document from its shared document manager
        /// instance, keyed by the host document.
        /// </summary>
        internal static CeDocument Data(Session s) => CeDocumentManager.Instance[s.Host.Documents.Active];

        [Fact]
        public void SuppressSuppressesAConnectorAndASecondSuppressRestoresIt()
        {
            var s = Start();
            s.Run("open bracket.json");
            s.Run("pick node Inlet");

            // The first suppress marks the connector suppressed, and the second sets it back to
            // the browser's colored display state.
            s.Run("click MIDSuppressConnectorCmd");
            Assert.Equal(ConnectorDisplayState.Suppressed, Data(s).ConnectorManager["ConnectionPoint1"].DisplayState);
            s.Run("click MIDSuppressConnectorCmd");
            Assert.Equal(Inventor.BrowserNodeDisplayStateEnum.kBrowserNodeColoredState, Data(s).ConnectorManager["ConnectionPoint1"].DisplayState);
            Assert.Equal(0, s.Failures);
        }

        [Fact]
        public void TheFamilyTypeNameFollowsTheParameterItIsMappedTo()
        {
            var s = Start();
            s.Run("open bracket.json");
            var typeName = Data(s).ParametersManager.FamilyTypeNameParameter;
            // Maps the family type name to the part's Length parameter. Setting that parameter to
            // 55 mm updates the type name to "55", with no unit in the text.
            typeName.CADParameter = new CeInventorParameter { ParameterType = Autodesk.BIMContent.Inventor.API.ParameterType.Parameter, Name = "Length" };

            s.Run("set parameter Length 55 mm");

            Assert.Equal("55", typeName.Value.Value);
            Assert.Equal(0, s.Failures);
        }

        [Fact]
        public void ThePlacementPlaneNodeShowsItsPlane()
        {
            var s = Start();
            s.Run("open bracket.json");
            var doc = s.Host.Documents.Active;

            // Adds the placement plane nodes directly through the document's browser manager
            // rather than through a command.
            CeDocumentManager.Instance.GetDocumentUIManager(doc).Browser.AddPlacementPlaneNodes((Inventor.WorkPlane)doc.FindEntity("workplane", "XY Plane"), false, 0);

            // The node path runs from the document through the "BIM Placement Plane" node and ends
            // with the plane's name.
            Assert.Contains(((BrowserPanes)doc.BrowserPanes).AllNodes, n => n.FullPath.StartsWith("bracket:BIM Placement Plane:") && n.FullPath.EndsWith(":XY Plane"));
            Assert.Equal(0, s.Failures);
        }

        [Fact]
        public void UndoOfAConnectorDeleteBringsTheConnectorBack()
        {
            var s = Start();
            s.Run("open bracket.json");
            s.Run("pick node Inlet");
            s.Run("click MIDDeleteConnectorCmd");
            // Undo rolls back the delete. The connector's node returns and the document is left
            // with no BIM attribute set.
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
            // Selecting the add-in's tab makes its browser pane the active, visible pane.
            s.Run("select tab BimContentTab");

            var pane = (BrowserPane)s.Host.Documents.Active.BrowserPanes.ActivePane;
            Assert.Equal("MIDBIMContentManage", pane.InternalName);
            Assert.True(pane.Visible);
            Assert.Equal(0, s.Failures);
        }

        [Fact]
        public void FinishKeepsThePickedPlacementPlaneAndRemoveDropsIt()
        {
            var s = Start();
            s.Run("open bracket.json");
            // Starts placement plane mode, picks a plane, and finishes with Done, which returns
            // the host to the part environment.
            s.Run("click MIDPlacementPlaneCmd");
            s.Run("pick workplane XY Plane");
            s.Run("click AppContextual_DoneCmd");

            var doc = s.Host.Documents.Active;
            Assert.Equal("PMxPartEnvironment", s.Host.UserInterfaceManager.ActiveEnvironment.InternalName);
            Assert.Contains(((BrowserPanes)doc.BrowserPanes).AllNodes, n => n.FullPath.EndsWith(":BIM Placement Plane"));
            // Finishing records the picked plane's name in the document data.
            Assert.Contains("XY Plane", (string)doc.AttributeSets["MIDBIMDocumentAttributeSet"]["MIDBIMDocumentAttribute"].Value);

            // Removed from the node's context menu: the node and the document's data no longer hold it.
            s.Run("pick node BIM Placement Plane");
            // Removing the plane connector drops both its node and its name from the data.
            s.Run("click MIDRemovePlacementPlaneConnectorCmd");
            Assert.DoesNotContain(((BrowserPanes)doc.BrowserPanes).AllNodes, n => n.FullPath.EndsWith(":BIM Placement Plane"));
            Assert.DoesNotContain("XY Plane", (string)doc.AttributeSets["MIDBIMDocumentAttributeSet"]["MIDBIMDocumentAttribute"].Value);
            Assert.Equal(0, s.Failures);
        }

        [Fact]
        public void ANewInsertionPointIsRecordedAndItsDeleteLeavesTheBimData()
        {
            var s = Start();
            s.Run("open bracket.json");
            // A point picked in work point mode gives a new insertion point. Its browser node
            // becomes the last child of the pane's top node.
            s.Run("click MIDWorkPointCmd");
            s.Run("pick point Center Point");

            var doc = s.Host.Documents.Active;
            string Data() => (string)doc.AttributeSets["MIDBIMDocumentAttributeSet"]["MIDBIMDocumentAttribute"].Value;
            var name = ((BrowserPanes)doc.BrowserPanes).List.Single(p => p.InternalName == "MIDBIMContentManage").Top.Children.Last().Definition.Label;
            Assert.Contains(doc.ModelDefinition.Points.List, p => p.Name == name);
            Assert.Contains(name, Data());

            // Deleting that point through the host removes its node and its entry in the document
            // data.
            s.Run("delete point " + name);
            Assert.DoesNotContain(((BrowserPanes)doc.BrowserPanes).AllNodes, n => n.Definition.Label == name);
            Assert.DoesNotContain(name, Data());
            Assert.Equal(0, s.Failures);
        }

        [Fact]
        public void AnInsertionPointPickedOnAVertexIsMadeByTheHostsWorkPointCommand()
        {
            var s = Start();
            s.Run("open bracket.json");
            s.Run("click MIDWorkPointCmd");
            // Picking a vertex lets the host's own work point command create the point at the
            // vertex's coordinates, which are (4, 2, 1) for this vertex.
            s.Run("pick vertex Solid1/T2/end");

            var doc = s.Host.Documents.Active;
            var name = ((BrowserPanes)doc.BrowserPanes).List.Single(p => p.InternalName == "MIDBIMContentManage").Top.Children.Last().Definition.Label;
            Assert.Equal("(4, 2, 1)", doc.ModelDefinition.Points.List.Single(p => p.Name == name).Point.ToString());
            Assert.Contains(name, (string)doc.AttributeSets["MIDBIMDocumentAttributeSet"]["MIDBIMDocumentAttribute"].Value);
            Assert.Equal(0, s.Failures);
        }

        [Fact]
        public void RedefineReplacesThePlacementPlane()
        {
            var s = Start();
            s.Run("open bracket.json");
            // Places a plane on XY, then redefines it on XZ. After the second Done, only XZ
            // remains in the data.
            s.Run("click MIDPlacementPlaneCmd");
            s.Run("pick workplane XY Plane");
            s.Run("click AppContextual_DoneCmd");
            s.Run("pick node BIM Placement Plane");
            s.Run("click MIDRedefinePlacementPlaneConnectorCmd");
            s.Run("pick workplane XZ Plane");
            s.Run("click AppContextual_DoneCmd");

            var data = (string)s.Host.Documents.Active.AttributeSets["MIDBIMDocumentAttributeSet"]["MIDBIMDocumentAttribute"].Value;
            Assert.Contains("XZ Plane", data);
            Assert.DoesNotContain("XY Plane", data);
            Assert.Equal(0, s.Failures);
        }

        [Fact]
        public void EscapeEndsThePlacementPlaneModeWithoutItsPlaneOrGraphics()
        {
            var s = Start();
            s.Run("open bracket.json");
            s.Run("click MIDPlacementPlaneCmd");
            s.Run("pick workplane XY Plane");
            // Escape ends the mode, so the second pick does nothing. No client graphics and no
            // placement plane node are left.
            s.Run("escape");
            s.Run("pick workplane XY Plane");

            var doc = s.Host.Documents.Active;
            Assert.Empty(((ClientGraphicsCollection)doc.ModelDefinition.ClientGraphicsCollection).List.SelectMany(g => g.List));
            Assert.DoesNotContain(((BrowserPanes)doc.BrowserPanes).AllNodes, n => n.FullPath.EndsWith(":BIM Placement Plane"));
            Assert.Equal(0, s.Failures);
        }

        [Fact]
        public void AnInsertionPointBehindThePlacementPlaneIsMovedOntoIt()
        {
            var s = Start();
            s.Run("open bracket.json");
            s.Run("click MIDWorkPointCmd");
            s.Run("pick vertex Solid1/T2/end");
            s.Run("click MIDPlacementPlaneCmd");
            s.Run("pick workplane XZ Plane");
            s.Run("click AppContextual_DoneCmd");
            // Switches the family to a floor-based behavior. `SerializeDocument` then writes the
            // data so the new document wrapper reads the plane and point.
            Data(s).ParametersManager.BehaviorType = RevitBuiltInUtils.GetRevitBehavior("Metric Generic Model floor based.rft");
            Data(s).SerializeDocument(s.Host.Documents.Active);

            // The XZ plane's normal is -Y, so the point (4, 2, 1) lies behind it and projects onto (4, 0, 1).
            var matrix = Autodesk.BIMContent.Inventor.API.Utility.TransformationUtils.CalculateMatrixTransformation(new Autodesk.BIMContent.Inventor.API.BIMDocument(s.Host.Documents.Active));
            // Per the comment above, the point projected onto the XZ plane is (4, 0, 1). The
            // transformation should carry it to the origin, which is checked to 9 decimal places.
            var origin = s.Host.TransientGeometry.CreatePoint(4, 0, 1);
            origin.TransformBy(matrix);

            Assert.Equal(0, origin.DistanceTo(s.Host.TransientGeometry.CreatePoint(0, 0, 0)), 9);
            Assert.Equal(0, s.Failures);
        }

        [Fact]
        public void SavedBimDataReadsBackOnReopen()
        {
            var s = Start();
            var saved = Path.Combine(Path.GetTempPath(), "host-tests-" + Guid.NewGuid().ToString("N") + ".json");
            s.Run("open bracket.json");
            s.Run("pick node Inlet");
            s.Run("click MIDSuppressConnectorCmd");
            // Serializing writes the suppressed state into the document attribute before the save,
            // so the reopened file carries it.
            Data(s).SerializeDocument(s.Host.Documents.Active);
            s.Run("save " + saved);
            s.Run("close");

            // Reopening reads the attribute back, and the connector returns with its node and its
            // suppressed state.
            s.Run("open " + saved);

            Assert.Contains(((BrowserPanes)s.Host.Documents.Active.BrowserPanes).AllNodes, n => n.FullPath.EndsWith("Pipe:Inlet"));
            Assert.Equal(ConnectorDisplayState.Suppressed, Data(s).ConnectorManager["ConnectionPoint1"].DisplayState);
            Assert.Equal(0, s.Failures);
            File.Delete(saved);
        }

        [Fact]
        public void AContextCommandWithNothingSelectedChangesNothing()
        {
            var s = Start();
            s.Run("open bracket.json");

            // With nothing picked, the delete command leaves the connector in place and commits no
            // delete transaction.
            s.Run("click MIDDeleteConnectorCmd");

            Assert.NotNull(Data(s).ConnectorManager["ConnectionPoint1"]);
            Assert.DoesNotContain(((TransactionManager)s.Host.TransactionManager).Committed, t => t.DisplayName == "Delete Connector Request Display");
            Assert.Equal(0, s.Failures);
        }

        [Fact]
        public void TheUcsCommandMakesAUcsThatTheAddInRecords()
        {
            var s = Start();
            s.Run("open bracket.json");
            // The UCS command with a picked point creates exactly one UCS. The add-in shows it as
            // a browser node bound to that object and records its name in the data.
            s.Run("click MIDUCSCmd");
            s.Run("pick point Center Point");

            var doc = s.Host.Documents.Active;
            var ucs = Assert.Single(doc.ModelDefinition.Ucs.List);
            Assert.Contains(((BrowserPanes)doc.BrowserPanes).AllNodes, n => n.FullPath.EndsWith("bracket:" + ucs.Name) && n.NativeObject == ucs);
            Assert.Contains(ucs.Name, (string)doc.AttributeSets["MIDBIMDocumentAttributeSet"]["MIDBIMDocumentAttribute"].Value);
            Assert.Equal(0, s.Failures);
        }

        [Fact]
        public void DataOfATypeTheBinderDoesNotKnowIsRefused()
        {
            // The binder refuses a type outside those it knows, throwing instead of resolving it.
            Assert.Throws<Newtonsoft.Json.JsonSerializationException>(() => new CeConnectorManagerSerializationBinder().BindToType("mscorlib", "System.IO.FileInfo"));
        }

        private Session StartWithFlags(string served)
        {
            // The served flags are written before the session starts, so the session reads them at
            // start-up.
            File.WriteAllText(flags, served);
            // The add-in's cloud configuration beside it names the local services; here on a free port.
            var config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CloudConfiguration.json");
            // Binding to port 0 lets the system pick an unused port, and stopping the listener
            // frees it for the services.
            var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            free.Start();
            var port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            File.WriteAllText(config, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(config), @"127\.0\.0\.1:\d+", "127.0.0.1:" + port));
            return Start(withFlags: true);
        }

        [Fact]
        public void AFlagServedAfterSignInShowsTheBcdExport()
        {
            var s = StartWithFlags("{\"enable-bcd-file-export\": true}");
            s.Run("open bracket.json");
            // Before sign-in the flag is not served, so the developer panel stays hidden.
            Assert.False(Panel(s, "BimContentDevPanel").Visible);

            s.Run("sign in alice");
            // Flags arrive after sign-in, so the loop runs up to 100 "wait 100" steps and stops as
            // soon as the panel appears.
            for (int i = 0; i < 100 && !Panel(s, "BimContentDevPanel").Visible; i++) s.Run("wait 100");

            Assert.True(Panel(s, "BimContentDevPanel").Visible, output.ToString());
            Assert.True(Button(s, "MIDExportBCDCommand").Enabled);
            // The flag request went to the local services under this path prefix.
            Assert.Contains(s.Services.Requests, r => r.StartsWith("GET /meval/"));
            Assert.Equal(0, s.Failures);
        }

        [Fact]
        public void AFullFlagSetWithAFlagNamedAfterKeysIsReadWhole()
        {
            // The served set has a second flag with a false value. The export flag must still be
            // read from the full set.
            var s = StartWithFlags("{\"enable-bcd-file-export\": true, \"enable-keyboard-shortcuts\": false}");
            s.Run("open bracket.json");
            s.Run("sign in alice");
            for (int i = 0; i < 100 && !Panel(s, "BimContentDevPanel").Visible; i++) s.Run("wait 100");

            Assert.True(Panel(s, "BimContentDevPanel").Visible, output.ToString());
            Assert.Equal(0, s.Failures);
        }

        [Fact]
        public void SignOutHidesTheBcdExportAgain()
        {
            var s = StartWithFlags("{\"enable-bcd-file-export\": true}");
            s.Run("open bracket.json");
            s.Run("sign in alice");
            for (int i = 0; i < 100 && !Panel(s, "BimContentDevPanel").Visible; i++) s.Run("wait 100");

            // Signing out hides the panel that the flag had shown.
            s.Run("sign out");

            Assert.False(Panel(s, "BimContentDevPanel").Visible, output.ToString());
            Assert.Equal(0, s.Failures);
        }

        [Fact]
        public void CuttersMarkedVoidAreRemovedOneThenAll()
        {
            var s = StartWithFlags("{\"enableVoidBodies\": true}");
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "host-tests-" + Guid.NewGuid().ToString("N"))).FullName;
            // A part with one planar face, used as the file for all three occurrences of the
            // assembly below.
            File.WriteAllText(Path.Combine(dir, "cutter.json"), "{\"type\": \"part\", \"units\": \"mm\", \"bodies\": [{\"name\": \"Solid1\", \"faces\": [{\"name\": \"Top\", \"surface\": \"plane\", \"origin\": [0, 0, 1], \"normal\": [0, 0, 1]}]}]}");
            // An assembly of three occurrences of the same part, named Housing:1, CutterA:1 and
            // CutterB:1.
            File.WriteAllText(Path.Combine(dir, "box.json"), "{\"type\": \"assembly\", \"units\": \"mm\", \"occurrences\": [" + string.Join(", ", new[] { "Housing:1", "CutterA:1", "CutterB:1" }.Select(n => "{\"name\": \"" + n + "\", \"file\": \"cutter.json\"}")) + "]}");
            s.Run("open " + Path.Combine(dir, "box.json"));
            s.Run("sign in alice");
            // The void body command is enabled only once the served flag arrives after sign-in, so
            // the test polls until it is enabled.
            for (int i = 0; i < 100 && !Button(s, "MIDVoidBodyCmd").Enabled; i++) s.Run("wait 100");
            s.Run("click MIDVoidBodyCmd");
            s.Run("pick occurrence CutterA:1");
            // The leading "+" adds the second occurrence to the selection, so Done records two
            // void bodies.
            s.Run("pick +occurrence CutterB:1");
            s.Run("click AppContextual_DoneCmd");
            Assert.Equal(2, Data(s).VoidGeometryManager.VoidBodies.Count);

            s.Run("pick node Void Body 1");
            s.Run("right-click");
            // Removing from the first void body's node leaves only CutterB:1 and drops that node.
            s.Run("click MIDRemoveOneVoidBodyCmd");
            Assert.Equal(new[] { "CutterB:1" }, Data(s).VoidGeometryManager.VoidBodies.Values.Select(v => v.GeometryReferenceName));
            Assert.DoesNotContain(((BrowserPanes)s.Host.Documents.Active.BrowserPanes).AllNodes, n => n.Definition.Label == "Void Body 1");

            s.Run("pick node Void Bodies");
            s.Run("right-click");
            // Removing from the parent node empties the void bodies.
            s.Run("click MIDRemoveAllVoidBodiesCmd");
            Assert.Empty(Data(s).VoidGeometryManager.VoidBodies);
            Assert.Equal(0, s.Failures);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void TheBcdExportWritesThePackageToTheFileNamedInItsDialog()
        {
            var s = StartWithFlags("{\"enable-bcd-file-export\": true}");
            s.Run("open bracket.json");
            s.Run("sign in alice");
            for (int i = 0; i < 100 && !Panel(s, "BimContentDevPanel").Visible; i++) s.Run("wait 100");
            // Writes the package beside the flag file, with the .bcd extension.
            var bcd = Path.ChangeExtension(flags, ".bcd");

            // The three steps are run together, so the file name and the OK answer reach the
            // dialogs the click opens.
            s.RunAll(new[] { "click MIDExportBCDCommand", "enter " + bcd, "answer OK" });

            // The package is a zip archive whose bcd.json entry holds the connectors and family
            // data.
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
            // Signs out of the shared login instance so the next test starts signed out.
            AddinNETFramework.A360LoginManager.GetInstance().SignOut();
            // Deactivates only when a session exists and its add-in was loaded.
            if (session?.AddIn != null) session.Deactivate();
            session?.Dispose();
            File.Delete(flags);
        }
    }
}
