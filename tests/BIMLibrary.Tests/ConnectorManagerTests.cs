/*
 * Round-trips connector and transformation data through a part document's attribute sets. Each
 * test first replaces the static APIGlobals.Server. That is why the class joins the APIGlobals
 * collection: xUnit runs the classes of one collection one after another, so these tests cannot
 * overlap with others that set it. Data is written by a manager's serialize call and read back by
 * building a fresh manager over the same part. One test also checks that when the whole-document
 * attribute holds unparsable JSON, the managers are still read from their own sets.
 */
using Autodesk.BIMContent.Inventor.API;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.InventorInternal.GeometryData;
using Xunit;
using ConnectorType = Autodesk.BIMContent.Inventor.API.Revit.ConnectorType;

namespace BIMLibrary.Tests
{
    [Collection("APIGlobals")]
    public class ConnectorManagerTests
    {
        [Fact]
        public void ConnectorsAreWrittenToTheAttributeSetsAndReadBack()
        {
            var server = new InventorHost.Server();
            APIGlobals.Server = server;
            var part = new InventorHost.PartDocument("/models/valve.ipt");

            // A manager over a part with no connector set starts empty. GetNextConnectorId
            // supplies the key used in the Connectors dictionary.
            var manager = new CeConnectorManager(part);
            Assert.Empty(manager.Connectors);
            // The direction has length 2, yet the read-back expects a Z of 1, so the direction
            // must come back with unit length.
            var connector = new CeConnector(manager.GetNextConnectorId())
            {
                ConnectorName = "Inlet",
                ConnectorType = CeConnectorType.PipeConnector,
                CenterPoint = new Point3d(1, 2, 3),
                Direction = new Vector3d(0, 0, 2),
            };
            manager.Connectors.Add(connector.ConnectorId, connector);
            manager.SerializeConnectorManager(part);

            Assert.True(part.AttributeSets.get_NameIsUsed("MIDConnectorAttributeSet"));
            // Serialization is expected to run inside exactly one committed host transaction named
            // Serialize Data.
            var committed = Assert.Single(((InventorHost.TransactionManager)server.TransactionManager).Committed);
            Assert.Equal("Serialize Data", committed.DisplayName);

            // A second manager on the same part reads the stored set, so nothing can come from the
            // first manager's dictionary.
            var readBack = Assert.Single(new CeConnectorManager(part).Connectors.Values);
            Assert.Equal("Inlet", readBack.ConnectorName);
            // The stored PipeConnector kind is reported through Type as the Pipe connector type.
            Assert.Equal(ConnectorType.Pipe, readBack.Type);
            Assert.Equal(3, readBack.CenterPoint.Z);
            Assert.Equal(1, readBack.Direction.Z, 9);
            // No reference keys were saved for its geometry, so the connector comes back disabled.
            Assert.Equal(Inventor.BrowserNodeDisplayStateEnum.kDisplayStateDisabled, readBack.DisplayState);
        }

        [Fact]
        public void ADocumentWhoseStoredDataIsUnreadableComesUpWithTheManagersReadFromTheirOwnSets()
        {
            APIGlobals.Server = new InventorHost.Server();
            var part = new InventorHost.PartDocument("/models/valve.ipt");
            var manager = new CeConnectorManager(part);
            var connector = new CeConnector(manager.GetNextConnectorId()) { ConnectorName = "Inlet", CenterPoint = new Point3d(1, 2, 3), Direction = new Vector3d(0, 0, 1) };
            manager.Connectors.Add(connector.ConnectorId, connector);
            manager.SerializeConnectorManager(part);
            // Writes a document attribute whose JSON stops right after the ConnectorManager key,
            // so it cannot be parsed.
            part.AttributeSets.Add("MIDBIMDocumentAttributeSet").Add("MIDBIMDocumentAttribute", Inventor.ValueTypeEnum.kStringType, "{\"Version\":\"0.0.1\",\"ConnectorManager\":");

            var document = new CeDocument(part);

            Assert.Equal("Inlet", Assert.Single(document.ConnectorManager.Connectors.Values).ConnectorName);
            Assert.NotNull(document.ParametersManager);
            // After loading, the unreadable document set is expected to be removed, while the
            // connector still comes from the set written above.
            Assert.False(part.AttributeSets.get_NameIsUsed("MIDBIMDocumentAttributeSet"));
        }

        [Fact]
        public void TransformationElementsAreWrittenToTheAttributeSetsAndReadBack()
        {
            APIGlobals.Server = new InventorHost.Server();
            var part = new InventorHost.PartDocument("/models/valve.ipt");
            // The element wraps a fixed work point, and the name read back must be that work
            // point's name.
            var point = part.ComponentDefinition.WorkPoints.AddFixed(APIGlobals.Server.TransientGeometry.CreatePoint(1, 2, 3));

            var manager = new CeTransformationManager(part);
            var element = new CeTransformationElement(point);
            manager[element.ElementId] = element;
            manager.SerializeElementManager(part);

            Assert.Equal(point.Name, Assert.Single(new CeTransformationManager(part).Elements.Values).Name);
        }
    }
}
