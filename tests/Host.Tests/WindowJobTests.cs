using System;
using System.Linq;
using Autodesk.BIMContent.Inventor;
using Autodesk.BIMContent.Inventor.Commands;
using Autodesk.BIMContent.Inventor.Dialog.Model;
using InventorHost;
using InventorHostRunner;
using Xunit;

namespace Host.Tests
{
    /// <summary>The BIM add-in's jobs that cross a WPF window, which doesn't open here: each is clicked up to its
    /// window, then run on from what the window's OK or save runs, as the program joins it.</summary>
    public class WindowJobTests : IDisposable
    {
        private readonly BimAddInTests host = new BimAddInTests();
        private readonly Session s;

        // Started before a test's body is compiled, which names the window classes: the host then loads WPF's stand-in for them.
        public WindowJobTests()
        {
            s = host.Start();
            s.Run("open bracket.json");
        }

        private void ClickUpToItsWindow(string button)
        {
            s.Run("click " + button);
            // The click's one failure is the window, which WPF would show.
            Assert.Equal(1, s.Failures);
            Assert.Contains("error: NotSupportedException: WPF does not run in the stand-in host", host.output.ToString());
        }

        private string Attribute(string set, string name) => (string)s.Host.Documents.Active.AttributeSets[set][name].Value;

        [Fact]
        public void TheConnectorDialogsOkAddsTheConnectorToTheDocumentAndTheBrowser()
        {
            ClickUpToItsWindow("MIDConnectorPipeCommand");
            var doc = s.Host.Documents.Active;
            var command = (CeConnectorCommand)CeAddInGlobals.CeCommandsManager.GetCommand("MIDConnectorPipeCommand");
            var connector = command.CreateDefaultConnector();
            // The dialog's pick of the part's top face.
            connector.RefreshGeometry(doc, doc.FindEntity("face", "Solid1/Top"));

            new CePipeDialogViewModel(command, connector, false).OkCommand.Execute(null);

            Assert.Contains(connector.ConnectorId, Attribute("MIDBIMDocumentAttributeSet", "MIDBIMDocumentAttribute"));
            Assert.True(doc.AttributeSets.NameIsUsed[connector.ConnectorId]);
            Assert.Contains(((BrowserPanes)doc.BrowserPanes).AllNodes, n => n.FullPath.EndsWith("Pipe:" + connector.ConnectorName));
            Assert.False(command.CommandIsRunning);
        }

        [Fact]
        public void ConfirmedRemoveParametersClearsTheBimDefinition()
        {
            ClickUpToItsWindow("MIDRemoveParametersCmd");
            var doc = s.Host.Documents.Active;
            var data = BimAddInTests.Data(s);
            var requests = CeAddInGlobals.CeTransactionManager;

            // What the command runs once its message box is answered OK.
            data.ConnectorManager.DeleteAttributes(doc);
            var delete = requests.GetRequest("ConnectorDelete");
            delete.RequestContext = data.ConnectorManager.Connectors.Keys.ToList();
            foreach (var request in new[] { delete, requests.GetRequest("PlacementPlaneRemove"), requests.GetRequest("RemoveAllVoidBodies") })
                request.Execute(doc, executeInTransaction: false, syncBrowserState: false);
            data.ConnectorManager.DeleteAttributes(doc);
            data.TransformationManager.DeleteAttributes(doc);
            data.VoidGeometryManager.DeleteAttributes(doc);
            data.ParametersManager.DeleteAttributes(doc);
            data.DeleteAttributes(doc);
            CeDocumentManager.Instance.RefreshDocument(doc);

            Assert.DoesNotContain(((BrowserPanes)doc.BrowserPanes).AllNodes, n => n.Definition.Label == "Inlet");
            Assert.Empty(BimAddInTests.Data(s).ConnectorManager.Connectors);
            Assert.False(doc.AttributeSets.NameIsUsed["MIDConnectorAttributeSet"]);
            Assert.False(doc.AttributeSets.NameIsUsed["ConnectionPoint1"]);
        }

        [Fact]
        public void ThePropertiesPanelsSaveWritesItsFamilyNameToTheAttributes()
        {
            ClickUpToItsWindow("MIDBimPropertiesCommand");
            var doc = s.Host.Documents.Active;
            // The panel's view model as its window makes it.
            var panel = new CeBimPropertiesViewModel(doc, (IPropertiesDialogEventsHandler)CeAddInGlobals.CeCommandsManager.GetCommand("MIDBimPropertiesCommand"));
            panel.Initialize();

            panel.RevitFamilyName = "Bracket Family";
            panel.CommitAndSavePendingChanges();

            Assert.Contains("Bracket Family", Attribute("MIDBIMDocumentAttributeSet", "MIDBIMDocumentAttribute"));
            panel.Stop();
        }

        public void Dispose() => host.Dispose();
    }
}
