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
    /// Transaction base class
    /// Declare transaction in using block to automatically handle abort vs end case
    /// </summary>
    abstract public class FwTxnBase : IDisposable, IFwTxnBase
    {
        // disposed flag
        private bool _bDisposed;

        /// <summary>
        /// Holds the master pointer to the transaction
        /// </summary>
        protected Inventor.Transaction m_transaction { get; set; }

        public void Commit()
        {
            m_transaction.End();
            // Cleared so that a later Dispose or the finalizer does not end the transaction a
            // second time.
            m_transaction = null;
        }

        /// <summary>
        /// Abort transaction and clear master pointer
        /// </summary>
        public void Abort()
        {
            if (m_transaction != null)
            {
                m_transaction.Abort();
                // Clearing the reference makes DisposeImpl skip this transaction, so an aborted
                // transaction is never ended, and a second Abort call does nothing.
                m_transaction = null;
            }
        }

        // IDisposable
        /// <summary>
        /// Disposes the resources of the class
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose the finalizer must not run DisposeImpl again.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose this object. Called by Dispose()
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(Boolean disposing)
        {
            // don't do anything if we already are disposed
            if (!_bDisposed)
            {
                DisposeImpl();
                // Later Dispose calls do nothing.
                _bDisposed = true;
            }
        }

        /// <summary>
        /// Dispose method implementation
        /// Overridden by derived classes
        /// </summary>
        protected virtual void DisposeImpl()
        {
            // if transaction hasn't been aborted, end it
            if (m_transaction != null)
            {
                // Every state other than aborted is ended, so leaving a using block without
                // calling Abort commits the edits.
                if (m_transaction.State == Inventor.TransactionStateEnum.kAbortedState)
                {
                    // if it is in the aborted state, abort it
                    m_transaction.Abort();
                }
                else
                {
                    // if it wasn't ended, end it
                    Commit();
                }
            }
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~FwTxnBase()
        {
            // Runs only if Dispose was never called.
            Dispose(false);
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
