/*
 * Holds the object DeepCopy returns from a connector manager at construction. GetBackup hands back
 * that same stored object each time.
 */
using Autodesk.BIMContent.Inventor.API.InventorInternal;

namespace Autodesk.BIMContent.Inventor.Data
{
    public class CeConnectorsBackup : IBackup
    {
        private readonly CeConnectorManager connectorManagerState;

        public CeConnectorsBackup(CeConnectorManager connectorManager)
        {
            this.connectorManagerState = connectorManager.DeepCopy();
        }

        public object GetBackup()
        {
            return this.connectorManagerState;
        }
    }
}
