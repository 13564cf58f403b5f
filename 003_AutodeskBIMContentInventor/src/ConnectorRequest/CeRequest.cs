/*
 * Base for document edits that run through Inventor's ChangeDefinition and ChangeProcessor
 * objects. Register stores a ChangeDefinition; Execute builds a fresh ChangeProcessor from it,
 * sets its merge, global and transaction options and runs it. Inventor then calls OnExecute, which
 * runs the subclass's OnCommit with browser change events held, and OnTerminate, which detaches
 * the processor. On replay the ChangeDefinition asks OnReplay for a processor instead. Register
 * has to come before Execute or OnReplay, since both build the processor from the stored
 * ChangeDefinition.
 */
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;
using System;

namespace Autodesk.BIMContent.Inventor.ConnectorRequest
{
    public abstract class CeRequest : IDisposable
    {
        /// <summary>
        /// Returns the internal name of this action
        /// </summary>
        public abstract string GetInternalName();

        /// <summary>
        /// Returns the display name of this action
        /// </summary>
        public abstract string GetCommandName();

        /// <summary>
        /// These delegate fields are readonly and set once by the constructor, so the += and -= below
        /// pass the same delegates.
        /// </summary>
        private readonly ChangeDefinitionSink_OnReplayEventHandler onReplayDelegate;
        private readonly ChangeProcessorSink_OnExecuteEventHandler onExecuteDelegate;
        private readonly ChangeProcessorSink_OnTerminateEventHandler onTerminateDelegate;
        /// <summary>
        /// Set by Register and released by UnRegister, which also deletes it.
        /// </summary>
        private ChangeDefinition changeDef;
        /// <summary>
        /// Holds only the processor of the current run; it is replaced by each Execute or OnReplay
        /// and cleared by DeinitChangeProcessor.
        /// </summary>
        private ChangeProcessor changeProcessor;
        /// <summary>
        /// Marks a run started by OnReplay so that OnTerminate clears RequestContext afterwards.
        /// </summary>
        private bool isReplay;
        /// <summary>
        /// Copied to ChangeProcessor.Transact on each Execute; true unless changed.
        /// </summary>
        private bool isTransact = true;
        public bool IsTransact
        {
            get { return isTransact; }
            set { isTransact = value; }
        }
        /// <summary>
        /// Does the request's actual work; its result becomes the processor's succeeded value in
        /// OnExecute.
        /// </summary>
        protected abstract bool OnCommit(Document document, bool secondCall = false);
        /// <summary>
        /// Input for OnCommit, which subclasses cast to the type they expect; it is set to null
        /// after a replayed run terminates.
        /// </summary>
        public object RequestContext { get; set; }

        protected CeRequest()
        {
            onReplayDelegate = OnReplay;
            onExecuteDelegate = OnExecute;
            onTerminateDelegate = OnTerminate;
        }

        public void Dispose()
        {
            UnRegister();
        }

        public void Register(ChangeDefinition changeDef)
        {
            this.changeDef = changeDef;
            this.changeDef.OnReplay += onReplayDelegate;
        }

        public void UnRegister()
        {
            // A second call does nothing more, because changeDef and changeProcessor are null
            // after the first.
            if (changeDef != null)
            {
                changeDef.OnReplay -= onReplayDelegate;
                changeDef.Delete();
                changeDef = null;
            }

            DeinitChangeProcessor();
        }

        /// <summary>
        /// Returns false if any step throws, for example when Register was never called and
        /// changeDef is null.
        /// </summary>
        public bool Execute(Document document, bool bGlobalChangeProc = false, bool bMergeWithPrevious = false)
        {
            bool res = true;
            try
            {
                // For commands that CeUtils reports as traced, a backup of the document is saved
                // before the change runs.
                if (CeUtils.IsCommandTraced(GetCommandName()))
                {
                    CeDocumentManager.Instance.SaveBackup(document);
                }
                InitChangeProcessor();

                if (bGlobalChangeProc)
                {
                    changeProcessor.GlobalChangeProcess = true;
                }

                if (bMergeWithPrevious)
                {
                    TransactionManager transMgr = CeAddInGlobals.Application.TransactionManager;
                    // Merging is requested only when there is a committed transaction to merge
                    // into.
                    if (transMgr.CommittedTransactions.Count > 0)
                    {
                        changeProcessor.MergeWithPrevious = true;
                    }
                }

                changeProcessor.Transact = isTransact;
                // Running the processor raises OnExecute and OnTerminate through the handlers
                // attached in InitChangeProcessor.
                changeProcessor.Execute((_Document)document);
            }
            catch (Exception)
            {
                res = false;
            }

            return res;
        }

        /// <summary>
        /// Runs the request in a transaction of its own only when executeInTransaction is set (else in
        /// the caller's), and holds the browser's change events while it runs unless syncBrowserState
        /// is set, for a caller that refreshes the browser once at the end.
        /// </summary>
        public bool Execute(Document document, bool executeInTransaction, bool syncBrowserState, bool bGlobalChangeProc = false)
        {
            // The earlier IsTransact value is put back in finally, even if Execute throws.
            var transact = isTransact;
            isTransact = executeInTransaction;
            try
            {
                // A null using resource is allowed and skips disposal, so no suspender is created
                // when syncBrowserState is true.
                using (syncBrowserState ? null : new CeBrowserOnChangeSuspender(document))
                    return Execute(document, bGlobalChangeProc);
            }
            finally
            {
                isTransact = transact;
            }
        }

        /// <summary>
        /// Gives Inventor a new processor for replaying the change and flags the run as a replay.
        /// </summary>
        protected virtual void OnReplay(NameValueMap context, out ChangeProcessor resultProcessor)
        {
            InitChangeProcessor();
            resultProcessor = changeProcessor;
            isReplay = true;
        }
        protected virtual void OnExecute(_Document document, NameValueMap context, ref bool succeeded)
        {
            CeBrowserOnChangeSuspender browserSuspender = new CeBrowserOnChangeSuspender(document);
            // OnCommit is called with secondCall false on this path.
            succeeded = OnCommit((Document)document);
            browserSuspender.Dispose();
        }

        protected virtual void OnTerminate()
        {
            DeinitChangeProcessor();
            if (isReplay)
            {
                RequestContext = null;
                isReplay = false;
            }
        }

        private void InitChangeProcessor()
        {
            // A new processor is created from changeDef on each call, and the execute and
            // terminate handlers are attached to it.
            changeProcessor = changeDef.CreateChangeProcessor();
            changeProcessor.OnExecute += onExecuteDelegate;
            changeProcessor.OnTerminate += onTerminateDelegate;
        }

        private void DeinitChangeProcessor()
        {
            if (changeProcessor != null)
            {
                changeProcessor.OnExecute -= onExecuteDelegate;
                changeProcessor.OnTerminate -= onTerminateDelegate;
                changeProcessor = null;
            }
        }
    }
}
