namespace Autodesk.InventorAddins.Common
{
    using Inventor;
    using System;

    /// <summary>
    /// Transaction base class
    /// Declare transaction in using block to automatically handle abort vs end case
    /// </summary>
    public abstract class FwTxnBase : IDisposable
    {
        // disposed flag
        private bool _bDisposed;

        /// <summary>
        /// Destructor
        /// </summary>
        ~FwTxnBase()
        {
            // Runs only if Dispose was never called.
            Dispose(false);
        }

        /// <summary>
        /// Disposes the resources of the class
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Explicit disposal already ran DisposeImpl, so the finalizer must not run it again.
            GC.SuppressFinalize(this);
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
                if (m_transaction.State == TransactionStateEnum.kAbortedState)
                {
                    // if it is in the aborted state, abort it
                    m_transaction.Abort();
                }
                else
                {
                    // if it wasn't ended, end it
                    m_transaction.End();
                }
            }
        }

        /// <summary>
        /// Holds the master pointer to the transaction
        /// </summary>
        protected Transaction m_transaction;
    }
}
