// Part of the stand-in host (stands in for the host program): transactions that group the changes
// made to a document; the manager keeps the ones that ended (committed) and were aborted, raises the
// transaction events, and the change manager runs an add-in's change requests (a change processor
// raises OnExecute, then OnTerminate) inside a transaction.
using System;
using System.Collections.Generic;
using System.Linq;

namespace InventorHost
{
    public partial class TransactionManager : Inventor.TransactionManager
    {
        public List<Transaction> Committed { get; } = new List<Transaction>();

        public List<Transaction> Aborted { get; } = new List<Transaction>();

        /// <summary>The transactions undone, the last one first to redo; a new commit empties it.</summary>
        public List<Transaction> Undone { get; } = new List<Transaction>();

        internal Application Host { get; set; }

        internal Stack<Transaction> Open { get; } = new Stack<Transaction>();

        public TransactionEvents Events { get; } = new TransactionEvents();

        public Inventor.TransactionEvents TransactionEvents => Events;

        public Inventor.Transaction StartTransaction(Inventor.Document Document, string DisplayName)
        {
            var t = new Transaction(this, Document, DisplayName) { HasParentTransaction = Open.Count > 0, Before = (Document as HostDocument)?.Snapshot() };
            Open.Push(t);
            return t;
        }

        public Inventor.Transaction StartGlobalTransaction(Inventor.Document Document, string DisplayName) => StartTransaction(Document, DisplayName);

        public Inventor.Transaction StartTransactionForDocumentOpen(string DisplayName) => StartTransaction(null, DisplayName);

        public Inventor.Transaction _StartUnidentifiedTransaction() => StartTransaction(Host?.ActiveDocument, "Unidentified");

        public Inventor.Transactions CommittedTransactions => new Transactions(Committed);

        public Inventor.CheckPoint SetCheckPoint() => new CheckPoint(Committed.Count);

        /// <summary>Undoes the transactions committed after the check point: the document goes back to its state before them.</summary>
        public void GoToCheckPoint(Inventor.CheckPoint CheckPoint)
        {
            var at = ((CheckPoint)CheckPoint).Count;
            if (at > Committed.Count) throw new ArgumentException("The check point is past the last transaction");
            if (at < Committed.Count && Committed[at].Before.HasValue) (Committed[at].Document as HostDocument)?.Restore(Committed[at].Before.Value);
            Committed.RemoveRange(at, Committed.Count - at);
        }

        /// <summary>The user's Undo: the last committed transaction's document goes back to its state before it.</summary>
        public void Undo() => Step(Committed, Undone, t => t.Before, Events.RaiseUndo);

        /// <summary>The user's Redo: the last undone transaction's changes are made again.</summary>
        public void Redo() => Step(Undone, Committed, t => t.After, Events.RaiseRedo);

        private void Step(List<Transaction> from, List<Transaction> to, Func<Transaction, (string, Action)?> state, Action<Transaction, Inventor.EventTimingEnum> raise)
        {
            var t = from.LastOrDefault() ?? throw new InvalidOperationException("Nothing to " + (from == Committed ? "undo" : "redo"));
            raise(t, Inventor.EventTimingEnum.kBefore);
            from.Remove(t);
            to.Add(t);
            if (state(t).HasValue) (t.Document as HostDocument)?.Restore(state(t).Value);
            raise(t, Inventor.EventTimingEnum.kAfter);
        }

        internal void Ended(Transaction t, bool committed)
        {
            if (Open.Count > 0 && Open.Peek() == t) Open.Pop();
            Host?.Note($"transaction '{t.DisplayName}' {(committed ? "committed" : "aborted")}");
            if (committed)
            {
                Events.RaiseCommit(t, Inventor.EventTimingEnum.kBefore);
                t.After = (t.Document as HostDocument)?.Snapshot();
                if (!t.MergeWithPrevious || Committed.Count == 0) Committed.Add(t);
                else Committed[Committed.Count - 1].After = t.After;
                Undone.Clear();
                if (t.Document is HostDocument d)
                {
                    d.Dirty = true;
                    ((DocumentEvents)d.DocumentEvents).RaiseChange(Inventor.CommandTypesEnum.kNonShapeEditCmdType, Inventor.EventTimingEnum.kAfter, t.Commands);
                }
                Events.RaiseCommit(t, Inventor.EventTimingEnum.kAfter);
            }
            else
            {
                Aborted.Add(t);
                Events.RaiseAbort(t, Inventor.EventTimingEnum.kAfter);
            }
        }
    }

    public partial class Transactions : Items<Transaction, Inventor.Transaction>, Inventor.Transactions
    {
        public Transactions(IEnumerable<Transaction> items) : base(items) { }
    }

    public partial class CheckPoint : Inventor.CheckPoint
    {
        public CheckPoint(int count) => Count = count;

        public int Count { get; }
    }

    public partial class Transaction : Inventor.Transaction
    {
        private readonly TransactionManager manager;

        public Transaction(TransactionManager manager, Inventor.Document document, string displayName)
        {
            this.manager = manager;
            Document = document as Inventor._Document;
            DisplayName = displayName;
        }

        public Inventor._Document Document { get; private set; }

        public string DisplayName { get; }

        public bool IsOpen { get; private set; } = true;

        public bool MergeWithPrevious { get; set; }

        public bool HasParentTransaction { get; internal set; }

        /// <summary>The document's state (a snapshot) before the transaction and after it ended.</summary>
        internal (string Model, Action Tree)? Before { get; set; }

        internal (string Model, Action Tree)? After { get; set; }

        /// <summary>The commands whose change this is (a change the host makes for the running command), else none.</summary>
        internal string[] Commands { get; set; } = new string[0];

        public Inventor.TransactionStateEnum State { get; private set; } = Inventor.TransactionStateEnum.kOpenState;

        public void IdentifyForDocumentOpen(Inventor.Document Document) => this.Document = Document as Inventor._Document;

        public void End()
        {
            Close();
            State = Inventor.TransactionStateEnum.kCommittedState;
            manager.Ended(this, true);
        }

        public void Abort()
        {
            Close();
            State = Inventor.TransactionStateEnum.kAbortedState;
            manager.Ended(this, false);
        }

        private void Close()
        {
            if (!IsOpen)
            {
                throw new InvalidOperationException($"Transaction '{DisplayName}' has already ended");
            }
            IsOpen = false;
        }

        public override string ToString() => DisplayName;
    }

    public partial class ChangeManager : Items<ChangeDefinitions>, Inventor.ChangeManager
    {
        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public ChangeDefinitions this[object Index] => Index is int i ? list[i - 1] : list.First(c => c.ClientId == (string)Index);

        public Inventor.ChangeDefinitions Add(string ClientId)
        {
            if (list.Any(c => c.ClientId == ClientId)) throw new ArgumentException("Change definitions for " + ClientId + " exist");
            var c = new ChangeDefinitions(ClientId);
            list.Add(c);
            return c;
        }
    }

    public partial class ChangeDefinitions : Items<ChangeDefinition>, Inventor.ChangeDefinitions
    {
        public ChangeDefinitions(string clientId) => ClientId = clientId;

        public string ClientId { get; }

        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public ChangeDefinition this[object Index] => Index is int i ? list[i - 1] : list.First(c => c.InternalName == (string)Index);

        public Inventor.ChangeDefinition Add(string InternalName, string DisplayName)
        {
            if (list.Any(c => c.InternalName == InternalName)) throw new ArgumentException("Change definition " + InternalName + " exists");
            var c = new ChangeDefinition(this, InternalName, DisplayName);
            list.Add(c);
            return c;
        }

        internal void Remove(ChangeDefinition c) => list.Remove(c);
    }

    public partial class ChangeDefinition : EventSource, Inventor.ChangeDefinition
    {
        private readonly ChangeDefinitions parent;

        public ChangeDefinition(ChangeDefinitions parent, string internalName, string displayName)
        {
            this.parent = parent;
            InternalName = internalName;
            DisplayName = displayName;
        }

        public string InternalName { get; }

        public string DisplayName { get; }

        public event Inventor.ChangeDefinitionSink_OnReplayEventHandler OnReplay;

        public Inventor.ChangeProcessor CreateChangeProcessor() => new ChangeProcessor(this);

        public void Delete() => parent.Remove(this);
    }

    public partial class ChangeProcessor : EventSource, Inventor.ChangeProcessor
    {
        private readonly ChangeDefinition definition;

        public ChangeProcessor(ChangeDefinition definition) => this.definition = definition;

        public bool Transact { get; set; } = true;

        public bool MergeWithPrevious { get; set; }

        public bool GlobalChangeProcess { get; set; }

        public event Inventor.ChangeProcessorSink_OnExecuteEventHandler OnExecute;
        public event Inventor.ChangeProcessorSink_OnTerminateEventHandler OnTerminate;

        /// <summary>
        /// Runs the change: OnExecute synchronously (inside a transaction named after the definition
        /// when Transact is set; aborted when the add-in reports failure), then OnTerminate.
        /// </summary>
        public void Execute(Inventor.Document Document)
        {
            var host = (Document as HostDocument)?.Host;
            var transaction = Transact && host != null ? (Transaction)host.TransactionManager.StartTransaction(Document, definition.DisplayName) : null;
            if (transaction != null) transaction.MergeWithPrevious = MergeWithPrevious;
            bool ok = true;
            try
            {
                Log("change " + definition.InternalName);
                OnExecute?.Invoke(Document as Inventor._Document, new NameValueMap(), ref ok);
            }
            catch (Exception ex)
            {
                Log($"  change {definition.InternalName} failed: {ex.GetBaseException().GetType().Name}: {ex.GetBaseException().Message}");
                if (System.Environment.GetEnvironmentVariable("HOST_TRACE") == "1") Log(ex.ToString());
                transaction?.Abort();
                throw;
            }
            if (transaction != null)
            {
                if (ok) transaction.End();
                else transaction.Abort();
            }
            Raise<ChangeProcessor>("change OnTerminate " + definition.InternalName, null, p => p.OnTerminate?.Invoke());
        }
    }
}
