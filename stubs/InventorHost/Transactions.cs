// Part of the stand-in host (stands in for the host program): transactions that group the changes
// made to a document; the manager keeps the ones that ended (committed) and were aborted.
using System;
using System.Collections.Generic;

namespace InventorHost
{
    public class TransactionManager : Inventor.TransactionManager
    {
        public List<Transaction> Committed { get; } = new List<Transaction>();

        public List<Transaction> Aborted { get; } = new List<Transaction>();

        public Inventor.Transaction StartTransaction(Inventor.Document Document, string DisplayName)
        {
            return new Transaction(this, Document, DisplayName);
        }

        public Inventor.Transaction StartTransactionForDocumentOpen(string DisplayName) => new Transaction(this, null, DisplayName);

        public Inventor.Transaction _StartUnidentifiedTransaction() => new Transaction(this, null, null);

        public Inventor.TransactionEvents TransactionEvents => throw Server.NotInHost(nameof(TransactionEvents));
    }

    public class Transaction : Inventor.Transaction
    {
        private readonly TransactionManager manager;

        public Transaction(TransactionManager manager, Inventor.Document document, string displayName)
        {
            this.manager = manager;
            Document = document;
            DisplayName = displayName;
        }

        public Inventor.Document Document { get; private set; }

        public string DisplayName { get; }

        public bool IsOpen { get; private set; } = true;

        public bool MergeWithPrevious { get; set; }

        public Inventor.TransactionStateEnum State => IsOpen ? Inventor.TransactionStateEnum.kOpenState
            : manager.Aborted.Contains(this) ? Inventor.TransactionStateEnum.kAbortedState : Inventor.TransactionStateEnum.kCommittedState;

        public void IdentifyForDocumentOpen(Inventor.Document Document) => this.Document = Document;

        public void End()
        {
            Close();
            manager.Committed.Add(this);
        }

        public void Abort()
        {
            Close();
            manager.Aborted.Add(this);
        }

        private void Close()
        {
            if (!IsOpen)
            {
                throw new InvalidOperationException($"Transaction '{DisplayName}' has already ended");
            }
            IsOpen = false;
        }
    }
}
