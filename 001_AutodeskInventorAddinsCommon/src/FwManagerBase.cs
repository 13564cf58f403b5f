/*
 * Base for the add-in's managers. It keeps the owning FwAddinServer and reads the other managers
 * through it on every access, so a manager always sees the server's current instances, including
 * null before creation or after detach.
 */
namespace Autodesk.InventorAddins.Common
{
    public abstract class FwManagerBase
    {
        public FwManagerBase(FwAddinServer server)
        {
            AddinServer = server;
        }

        public FwAddinServer AddinServer { get; protected set; }

        public FwDocumentMgr DocumentManager
        {
            get { return AddinServer.DocumentManager; }
        }

        public FwCommandMgr CommandManager
        {
            get { return AddinServer.CommandManager; }
        }

        public FwRequestMgr RequestManager
        {
            get { return AddinServer.RequestManager; }
        }

        public FwTransactionMgr TransactionManager
        {
            get { return AddinServer.TransactionManager; }
        }
    }
}
