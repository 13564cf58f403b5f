using System.Collections.Generic;
using Inventor;

namespace Autodesk.InventorAddins.Common
{
    /// <summary>
    /// The add-in's side of the host's transactions: it keeps the committed transactions that
    /// can still be undone, and after an undo or a redo refreshes the active document, whose
    /// graphics the host may have changed.
    /// </summary>
    public class FwTransactionMgr : FwManagerBase
    {
        private readonly List<Transaction> m_committed = new List<Transaction>();

        public FwTransactionMgr(FwAddinServer server) : base(server)
        {
        }

        public IReadOnlyList<Transaction> CommittedTransactions => m_committed;

        public void Push(Transaction transaction)
        {
            m_committed.Add(transaction);
        }

        public void Delete(Transaction transaction)
        {
            m_committed.RemoveAll(t => InteropUtil.COMObjectsEqual(t, transaction));
        }

        public void Undo(bool before)
        {
            if (!before)
                RefreshDocument(FwDocumentUtils.ActiveDocument);
        }

        public void Redo(bool before)
        {
            if (!before)
                RefreshDocument(FwDocumentUtils.ActiveDocument);
        }

        /// <summary>
        /// Marks the document transacted and refreshes its UI, which rebuilds its graphics.
        /// </summary>
        internal void RefreshDocument(Document document)
        {
            var fwDocument = DocumentManager.GetDocument(document, false);
            if (fwDocument != null)
            {
                fwDocument.Status = FwDocumentStatus.kTransacted;
                fwDocument.RefreshUI();
            }
        }
    }

    /// <summary>
    /// How far a document has changed since its UI was last refreshed; it only rises until
    /// RefreshUI resets it.
    /// </summary>
    public enum FwDocumentStatus
    {
        kNormal,
        kTransacted,
    }
}
