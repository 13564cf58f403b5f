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

        public Inventor.Document Document { get; }

        public string DisplayName { get; }

        public bool IsOpen { get; private set; } = true;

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
