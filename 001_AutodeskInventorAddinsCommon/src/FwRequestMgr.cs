using System;
using System.Collections.Generic;
using Inventor;

namespace Autodesk.InventorAddins.Common
{
    /// <summary>
    /// One change to the model that a transacted command requests. Its id is its type name.
    /// </summary>
    public abstract class FwRequest
    {
        public string Id => GetType().Name;

        /// <summary>
        /// The name of the request's transaction, as the host's undo list shows it.
        /// </summary>
        public virtual string DisplayName => Id;

        /// <summary>
        /// Does the change; throwing aborts the request's transaction.
        /// </summary>
        protected internal abstract void OnExecute(Document document, NameValueMap args);
    }

    /// <summary>
    /// Holds one instance of each request type of the add-in and runs a request on the active
    /// document inside one transaction, which is aborted when the request throws.
    /// </summary>
    public class FwRequestMgr : FwManagerBase
    {
        private readonly Dictionary<string, FwRequest> m_requests = new Dictionary<string, FwRequest>();

        public FwRequestMgr(FwAddinServer server) : base(server)
        {
        }

        public void AddRequest(Type requestType)
        {
            var request = (FwRequest)Activator.CreateInstance(requestType, true);
            m_requests.Add(request.Id, request);
        }

        public void Execute(string requestId, NameValueMap args, bool mergeWithPrevious)
        {
            if (requestId == null || !m_requests.TryGetValue(requestId, out var request))
            {
                throw new FwCmdAbortedException("unknown request " + requestId);
            }

            _Document document = FwGlobalUtils.InventorApplication.ActiveDocument;
            using (var txn = new FwRequestTxn(document, request.DisplayName, mergeWithPrevious))
            {
                try
                {
                    request.OnExecute(document, args);
                }
                catch (Exception)
                {
                    txn.Abort();
                    throw;
                }
            }

            // The change was transacted, so the document's graphics are rebuilt.
            TransactionManager.RefreshDocument(document);
        }

        public void Detach()
        {
            m_requests.Clear();
        }

        private class FwRequestTxn : FwDocumentTxn
        {
            public FwRequestTxn(_Document document, string txnName, bool mergeWithPrevious)
                : base(document, txnName)
            {
                if (mergeWithPrevious)
                    m_transaction.MergeWithPrevious = true;
            }
        }
    }
}
