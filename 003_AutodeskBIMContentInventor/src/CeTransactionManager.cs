/*
 * Wraps the host application's transaction manager in a lazily created singleton. It keeps its own
 * stack of the transactions it has begun, and EndTransaction and AbortTransaction act on the top
 * of that stack, so every BeginTransaction needs exactly one of them. On creation it registers a
 * fixed set of connector and sub-category requests as change definitions under the add-in's client
 * id. After undo and redo it asks CeDocumentManager to restore traced commands and refresh the
 * document. Dispose unhooks the events, disposes the requests and clears the singleton, so the
 * next Instance access builds and registers everything again.
 */
using Autodesk.BIMContent.Inventor.ConnectorRequest;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.BIMContent.Inventor
{
    public partial class CeTransactionManager : IDisposable
    {
        /// <summary>
        /// Lock target that serialises creation of the singleton.
        /// </summary>
        private static object obj = new object();
        /// <summary>
        /// Null before the first Instance access and again after Dispose.
        /// </summary>
        private static CeTransactionManager instance = null;
        public static CeTransactionManager Instance
        {
            get 
            { 
                // The outer check skips the lock on every later access. The inner check stops two
                // threads that both saw null from each creating an instance.
                if(instance == null)
                {
                    lock(obj)
                    {
                        if (instance == null)
                        {
                            // Create the only instance of this type
                            instance = new CeTransactionManager();
                            // Registration runs once, right after construction, and its combined
                            // success flag is not checked here.
                            instance.RegisterAllRequests();
                        }
                    }
                }
                return instance; 
            }
        }

        /// <summary>
        /// Hooks undo and redo of the host's transactions, so tracked edits restore their backups.
        /// </summary>
        private CeTransactionManager()
        {
            // CeAddInGlobals.Application must already be set before the first Instance access,
            // because the constructor reads it.
            transactionManager = CeAddInGlobals.Application.TransactionManager;
            transactionEvents = transactionManager.TransactionEvents;
            transactionEvents.OnUndo += OnUndo;
            transactionEvents.OnRedo += OnRedo;
        }

        public void Dispose()
        {
            // The null check lets Dispose run twice without unhooking twice.
            if (transactionEvents != null)
            {
                transactionEvents.OnUndo -= OnUndo;
                transactionEvents.OnRedo -= OnRedo;
                transactionEvents = null;
            }
            UnregisterAllRequests();
            // Clearing the static field makes the next Instance call construct a fresh manager and
            // register the requests again.
            instance = null;
        }

        /// <summary>
        /// A null document falls back to the active document, and an empty name falls back to a
        /// fixed default. The new transaction is pushed so the matching End or Abort can find it.
        /// </summary>
        public Transaction BeginTransaction(Document document = null, string strName = null, CeTransactionType type = CeTransactionType.TransactionNormal)
        {
            // Use the provided document or get the active document
            if (document == null)
                document = CeAddInGlobals.Application.ActiveDocument;

            // Set up command name
            if(string.IsNullOrEmpty(strName))
            {
                strName = "BIMContentMIDOperation";
            }

            // Create the transaction based on the option
            global::Inventor.Transaction transaction = null;
            switch (type)
            {
                case CeTransactionType.TransactionNormal:
                    transaction = this.transactionManager.StartTransaction(document as _Document, strName);
                    break;
                case CeTransactionType.TransactionGlobal:
                    transaction = this.transactionManager.StartGlobalTransaction(document as _Document, strName);
                    break;
                case CeTransactionType.TransactionUnidentified:
                    // The unidentified variant takes neither the document nor the name.
                    transaction = this.transactionManager._StartUnidentifiedTransaction();
                    break;
            }

            // Push it onto the stack
            stackTransactions.Push(transaction);

            return transaction;
        }
        
        public CheckPoint SetCheckPoint()
        {
            var checkpoint = this.transactionManager.SetCheckPoint();

            return checkpoint;
        }

        /// <summary>
        /// A null checkpoint is a no-op. Any exception thrown by the host while rolling back is
        /// swallowed, so the caller gets no sign that the rollback failed.
        /// </summary>
        public void GoToCheckPoint(CheckPoint checkPoint = null)
        {
            //don't do rollback if we have nothing to rollback
            if (checkPoint != null)
            {
                try
                {
                    //do rollback
                    this.transactionManager.GoToCheckPoint(checkPoint);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Compares against the most recently begun transaction that is still open, ignoring case.
        /// Returns false when none is open.
        /// </summary>
        public bool IsNameOfLastTransaction(string name)
        {
            if (stackTransactions.Count > 0)
            {
                var transaction = stackTransactions.Peek();
                return string.Equals(name, transaction.DisplayName, StringComparison.OrdinalIgnoreCase);
            }
            return false;
        }
        /// <summary>
        /// Ends the top transaction. Merging into the previous undo entry is tried only when the
        /// transaction has no parent, and any failure of that setter is swallowed.
        /// </summary>
        public void EndTransaction(bool bMergeWithPrevious = true)
        {
            if (stackTransactions.Count > 0)
            {
                var transaction = stackTransactions.Peek();

                transaction.End();

                if (bMergeWithPrevious && !transaction.HasParentTransaction)
                {
                    try
                    {
                        transaction.MergeWithPrevious = true;
                    }
                    catch (Exception)
                    {
                    }
                }
                // The pop comes after End, so if End throws, the transaction stays on the stack.
                stackTransactions.Pop();
            }
        }

        /// <summary>
        /// Aborts the top transaction and pops it. With an empty stack nothing happens.
        /// </summary>
        public void AbortTransaction()
        {
            if (stackTransactions.Count > 0)
            {
                var transaction = stackTransactions.Peek();

                transaction.Abort();

                stackTransactions.Pop();
            }
        }

        /// <summary>
        /// Registers thirteen requests. The non-short-circuit &amp; means every request is still
        /// attempted after an earlier one fails, and the result is true only if all thirteen
        /// succeeded.
        /// </summary>
        public bool RegisterAllRequests()
        {
            bool res = true;

            // Register add connector request
            CeAddConnectorRequest addConnectorRequest = new CeAddConnectorRequest();
            res &= RegisterRequest(addConnectorRequest);

            // Register delete connector request
            CeDeleteConnectorRequest deleteConnectorRequest = new CeDeleteConnectorRequest();
            res &= RegisterRequest(deleteConnectorRequest);

            // Register suppression connector request
            CeSuppressConnectorRequest suppressConnectorRequest = new CeSuppressConnectorRequest();
            res &= RegisterRequest(suppressConnectorRequest);

            // Register edition connector request
            CeEditConnectorRequest editConnectorRequest = new CeEditConnectorRequest();
            res &= RegisterRequest(editConnectorRequest);

            // Register redefinition placement plane request
            CeRedefinePlacementPlaneRequest redefinePlacementPlaneRequest = new CeRedefinePlacementPlaneRequest();
            res &= RegisterRequest(redefinePlacementPlaneRequest);

            // Register remove placement plane request
            CeRemovePlacementPlaneRequest removePLacementPlaneRequest = new CeRemovePlacementPlaneRequest();
            res &= RegisterRequest(removePLacementPlaneRequest);

            // Register remove all void body request
            CeRemoveAllVoidBodiesRequest addRemoveAllVoidBodiesRequest = new CeRemoveAllVoidBodiesRequest();
            res &= RegisterRequest(addRemoveAllVoidBodiesRequest);

            // Register remove void body request
            CeRemoveVoidBodyRequest addRemoveVoidBodyRequest = new CeRemoveVoidBodyRequest();
            res &= RegisterRequest(addRemoveVoidBodyRequest);

            // Register redefine void body request
            CeRedefineVoidBodyRequest addRedefineVoidBodyRequest = new CeRedefineVoidBodyRequest();
            res &= RegisterRequest(addRedefineVoidBodyRequest);

            // Register delete sub category request
            CeDeleteSubCategoryRequest deleteSubCategoryRequest = new CeDeleteSubCategoryRequest();
            res &= RegisterRequest(deleteSubCategoryRequest);

            // Register selection of sub category elements request
            CeSelectSubCategoryElements selectSubCategoryElementsRequest = new CeSelectSubCategoryElements();
            res &= RegisterRequest(selectSubCategoryElementsRequest);

            // Register assignment of elements to sub category request
            CeAssignElementsToSubCategory assignSubCategoryElementsRequest = new CeAssignElementsToSubCategory();
            res &= RegisterRequest(assignSubCategoryElementsRequest);

            // Register creation of new sub category request
            CeCreateNewSubCategoryRequest createSubCategoryRequest = new CeCreateNewSubCategoryRequest();
            res &= RegisterRequest(createSubCategoryRequest);

            return res;
        }

        /// <summary>
        /// Only requests that reached the dictionary in RegisterRequest are disposed here.
        /// </summary>
        public void UnregisterAllRequests()
        {
            foreach (KeyValuePair<string, CeRequest> pair in dicRequests)
            {
                CeRequest request = pair.Value;
                request.Dispose();
            }
            dicRequests.Clear();
        }

        /// <summary>
        /// Returns null for an unknown internal name. Lookup uses the dictionary's default
        /// case-sensitive comparer.
        /// </summary>
        public CeRequest GetRequest(string strInternalName)
        {
            if (dicRequests.ContainsKey(strInternalName) == false)
            {
                return null;
            }

            return dicRequests[strInternalName];
        }

        /// <summary>
        /// Finds or creates the host's change-definition group for the client id, then finds or
        /// creates the definition for the request's internal name. This lets a re-created manager
        /// reuse the host entries left by an earlier one.
        /// </summary>
        private bool RegisterRequest(CeRequest request)
        {
            bool res = true;

            try
            {
                string sName = CeAddInGlobals.ClientID;

                // Register custom command
                ChangeManager changeMgr = CeAddInGlobals.Application.ChangeManager;

                ChangeDefinitions cdCEApp = null;
                // The loop has no break, so if several groups share the client id, the last one
                // wins.
                foreach (ChangeDefinitions cd in changeMgr)
                {
                    if (string.Equals(cd.ClientId, sName, StringComparison.Ordinal))
                    {
                        cdCEApp = cd;
                    }
                }

                if (cdCEApp == null)
                {
                    cdCEApp = changeMgr.Add(sName);
                }

                string sInternalName = request.GetInternalName();

                ChangeDefinition cdCustCmd = null;
                // The same last-match rule applies when looking up the definition by internal
                // name.
                foreach (global::Inventor.ChangeDefinition cd in cdCEApp)
                {
                    if (string.Equals(cd.InternalName, sInternalName, StringComparison.Ordinal))
                    {
                        cdCustCmd = cd;
                    }
                }

                if (cdCustCmd == null)
                {
                    cdCustCmd = cdCEApp.Add(sInternalName, request.GetCommandName());
                }

                // Set up the command interface and add it to the Inventor
                request.Register(cdCustCmd);
                // Runs only after Register succeeds. A second request with the same internal name
                // replaces the first in the dictionary.
                dicRequests[sInternalName] = request;
            }
            catch (Exception)
            {
                // Any exception from the lookup, creation or Register makes this request count as
                // failed, and it is not stored.
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Acts only after the undo has happened. Traced command names get their backup restored,
        /// and every undone transaction, traced or not, triggers a document refresh.
        /// </summary>
        private void OnUndo(global::Inventor.Transaction TransactionObject, global::Inventor.NameValueMap Context, global::Inventor.EventTimingEnum BeforeOrAfter, out global::Inventor.HandlingCodeEnum HandlingCode)
        {
            HandlingCode = HandlingCodeEnum.kEventNotHandled;
            if (BeforeOrAfter == EventTimingEnum.kBefore)
            {
                return;
            }

            string name = TransactionObject.DisplayName;
            bool isTracked = CeUtils.IsCommandTraced(name);
            if (isTracked)
            {
                CeDocumentManager.Instance.Undo(TransactionObject.Document);
                // The handling code stays kEventNotHandled even for traced commands.
                HandlingCode = HandlingCodeEnum.kEventNotHandled;
            }

            CeDocumentManager.Instance.RefreshDocument(TransactionObject.Document);
        }

        /// <summary>
        /// Mirrors OnUndo for redo, reapplying the traced change after the host has redone the
        /// transaction.
        /// </summary>
        private void OnRedo(global::Inventor.Transaction TransactionObject, global::Inventor.NameValueMap Context, global::Inventor.EventTimingEnum BeforeOrAfter, out global::Inventor.HandlingCodeEnum HandlingCode)
        {
            HandlingCode = HandlingCodeEnum.kEventNotHandled;
            if (BeforeOrAfter == EventTimingEnum.kBefore)
            {
                return;
            }

            string name = TransactionObject.DisplayName;

            bool isTracked = CeUtils.IsCommandTraced(name);
            if (isTracked)
            {
                CeDocumentManager.Instance.Redo(TransactionObject.Document);
                // Traced redos report kEventCanceled, unlike OnUndo.
                HandlingCode = HandlingCodeEnum.kEventCanceled;
            }

            CeDocumentManager.Instance.RefreshDocument(TransactionObject.Document);
        }

        private TransactionManager transactionManager;
        private TransactionEvents transactionEvents;
        /// <summary>
        /// Holds only the transactions begun through BeginTransaction, innermost on top.
        /// </summary>
        private readonly Stack<Transaction> stackTransactions = new Stack<Transaction>();
        /// <summary>
        /// Keyed by each request's internal name. Filled by RegisterRequest and emptied by
        /// UnregisterAllRequests.
        /// </summary>
        private readonly Dictionary<string, CeRequest> dicRequests = new Dictionary<string, CeRequest>();
    }
}
