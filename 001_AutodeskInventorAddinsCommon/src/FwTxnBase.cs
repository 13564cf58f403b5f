using System;

namespace Autodesk.InventorAddins.Common
{
    interface IFwTxnBase
    {
        void Commit();
        void Abort();
    }

    /// <summary>
    /// Disposing commits any transaction still open, so the edits inside a using block end as one
    /// undoable step.
    /// </summary>
    abstract public class FwTxnBase : IDisposable, IFwTxnBase
    {
        protected Inventor.Transaction m_transaction { get; set; }

        public void Commit()
        {
            m_transaction.End();
            // Cleared so that a later Dispose or the finalizer does not end the transaction a
            // second time.
            m_transaction = null;
        }

        public void Abort()
        {
            m_transaction.Abort();
        }

        // IDisposable
        public void Dispose()
        {
            DisposeImpl();
            // After an explicit Dispose the finalizer must not run DisposeImpl again.
            GC.SuppressFinalize(this);
        }
        protected virtual void DisposeImpl()
        {
            if (m_transaction != null)
                Commit();
        }
        ~FwTxnBase()
        {
            DisposeImpl();
        }
    }

    public class FwDocumentTxn : FwTxnBase
    {
        public FwDocumentTxn(Inventor._Document invDoc, string txnName):base()
        {
            m_transaction = FwGlobalUtils.InventorServer.TransactionManager.StartTransaction(invDoc, txnName);
        }
    }

    public class FwFileOpenTxn : FwTxnBase
    {
        public FwFileOpenTxn(string txnName):base()
        {
            m_transaction = FwGlobalUtils.InventorServer.TransactionManager.StartTransactionForDocumentOpen(txnName);
        }

        protected override void DisposeImpl()
        {
            if (m_transaction != null)
            {
                // The transaction is tied to whichever document is active at dispose time, before
                // the base commit ends it.
                m_transaction.IdentifyForDocumentOpen(FwDocumentUtils.ActiveDocument);
            }
            base.DisposeImpl();
        }
    }

    public class FwUnidentifiedTxn : FwTxnBase
    {
        public FwUnidentifiedTxn():base()
        {
            m_transaction = FwGlobalUtils.InventorServer.TransactionManager._StartUnidentifiedTransaction();
        }
    }
}
