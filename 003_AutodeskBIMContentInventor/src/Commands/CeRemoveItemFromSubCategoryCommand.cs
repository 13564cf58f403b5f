/*
 * Removes the selected geometry from the subcategories it belongs to, after asking the user to
 * confirm. OnExecute reads the active document's selection and filters it through
 * BuildValidSubCategorySelection. It shows a stronger warning when any affected subcategory would
 * become empty. On OK it does every removal inside one transaction, after saving a parameters
 * backup. An item that fails to remove is logged and skipped. If at least one succeeds, the
 * browser is rebuilt for the touched subcategories and the status bar names them.
 * DeferredExpandSubcategoryNodes then reopens those nodes after a short delay, posting back to the
 * caller's synchronization context.
 */
namespace Autodesk.BIMContent.Inventor.Commands
{
    using Autodesk.BIMContent.Inventor.API.InventorInternal;
    using Autodesk.BIMContent.Inventor.API.Utility;
    using Autodesk.BIMContent.Inventor.Common;
    using Autodesk.BIMContent.Inventor.Dialog;
    using Autodesk.BIMContent.Inventor.Properties;
    using Autodesk.BIMContent.Inventor.UI;
    using Autodesk.BIMContent.Inventor.Utility;
    using AddinNETFramework;
    using global::Inventor;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Windows;

    internal class CeRemoveItemFromSubCategoryCommand : CeCommand
    {
        /// <summary>
        /// Delay in milliseconds that the background thread waits before expanding nodes, giving
        /// the synchronous browser rebuild time to finish repainting first.
        /// </summary>
        private const int DeferredExpandDelayMs = 350;

        public CeRemoveItemFromSubCategoryCommand(global::Inventor.Application application)
            : base(application, CeModelerConstants.ContextualRemoveItemFromSubCategoryCommand)
        {
        }

        /// <summary>
        /// Every early return before the confirmation happens silently. These are: no UI manager,
        /// no parameters manager, an empty selection, or nothing valid left after filtering. None
        /// of them opens a transaction.
        /// </summary>
        protected override void OnExecute(NameValueMap context)
        {
            var documentManager = CeDocumentManager.Instance;
            var documentUIManager = documentManager.GetDocumentUIManager(m_invApp.ActiveDocument);
            
            if (documentUIManager == null)
            {
                return;
            }

            var parametersManager = documentManager[m_invApp.ActiveDocument]?.ParametersManager;
            if (parametersManager == null)
            {
                return;
            }

            var doc = m_invApp.ActiveDocument;
            var selectSet = doc.SelectSet;
            
            if (selectSet == null || selectSet.Count == 0)
            {
                return;
            }

            // Filter selection to only include valid geometry that belongs to a subcategory
            var validSelection = BuildValidSubCategorySelection(parametersManager, selectSet);
            
            if (validSelection.Count == 0)
            {
                return;
            }

            // Determine which subcategories will be affected (only valid ones)
            var affectedSubCategoryNames = new HashSet<string>();
            // The HashSet removes duplicates, so three selected items from one subcategory named
            // Doors give the single name Doors in the message.
            foreach (var item in validSelection)
            {
                var subCategoryInfo = parametersManager.GetSubCategoryInfoByGeometryReference(item);
                if (subCategoryInfo != null)
                {
                    affectedSubCategoryNames.Add(subCategoryInfo.Name);
                }
            }

            // Check if operation would completely empty any subcategory
            bool wouldEmptyAnySubCategory = SubCategorySelectionUtils.AnyAffectedSubcategoryFullySelected(
                parametersManager, 
                doc,
                validSelection);

            // Show appropriate confirmation message
            string subCategoryNames = string.Join(", ", affectedSubCategoryNames);
            // The message defaults to the empty-subcategory warning, which takes the joined names
            // as its only argument. The lighter confirmation replaces it only when no subcategory
            // would be emptied, and that format also receives a newline.
            string confirmationMessage = string.Format(Properties.Resources.IDS_REMOVE_FROM_SUBCATEGORY_TOO_MANY_WARNING, subCategoryNames);
            string title = Properties.Resources.IDS_REMOVE_FROM_SUBCATEGORY_CONFIRM_TITLE;
            
            if (!wouldEmptyAnySubCategory)
            {
                confirmationMessage = string.Format(
                    Properties.Resources.IDS_REMOVE_FROM_SUBCATEGORY_CONFIRM_MESSAGE,
                    string.Join(", ", affectedSubCategoryNames),
                    System.Environment.NewLine);
            }

            // Ask for confirmation
            var result = CeMessageBox.ShowOKCancel(
                confirmationMessage,
                title,
                "Ok",
                "Cancel",
                MessageBoxImage.Information,
                false);

            if (result != MessageBoxResult.OK)
            {
                return;
            }

            // Start transaction
            var transactionManager = CeAddInGlobals.CeTransactionManager;
            // All removals below share this one transaction, so a single undo reverts the whole
            // batch, as the status-bar text tells the user.
            transactionManager.BeginTransaction(doc, Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_Remove_Item_From_SubCategory, CeTransactionType.TransactionNormal);

            // Save parameters backup before any modifications
            CeDocumentManager.Instance.SaveParametersBackup(doc);

            try
            {
                bool itemsRemoved = false;
                var updatedSubcategoryNames = new HashSet<string>();

                // Remove each selected geometry from its subcategory gracefully, respecting errors
                foreach (var item in validSelection)
                {
                    // The type check and subcategory lookup are repeated here at removal time
                    // rather than reusing the filter's result. A null lookup skips the item
                    // quietly.
                    if (InventorUtils.IsValidSubCategoryGeometryType(item))
                    {
                        var subCategoryInfo = parametersManager.GetSubCategoryInfoByGeometryReference(item);
                        if (subCategoryInfo != null)
                        {
                            try
                            {
                                // The casts are tried in a fixed order: component occurrence,
                                // planar sketch, occurrence pattern, 3D sketch, surface body. The
                                // first match wins, and each branch records the subcategory name
                                // and marks success only after the removal call returns.
                                if (InventorUtils.TryGetAsComponentOccurrence(item, out var comp))
                                {
                                    subCategoryInfo.RemoveGeometryElementReference(comp);
                                    updatedSubcategoryNames.Add(subCategoryInfo.Name);
                                    itemsRemoved = true;
                                }
                                else if (InventorUtils.TryGetAsPlanarSketch(item, out var pSketch))
                                {
                                    subCategoryInfo.RemoveGeometryElementReference(pSketch);
                                    updatedSubcategoryNames.Add(subCategoryInfo.Name);
                                    itemsRemoved = true;
                                }
                                else if (InventorUtils.TryGetAsOccurrencePattern(item, out var op))
                                {
                                    subCategoryInfo.RemoveGeometryElementReference(op);
                                    updatedSubcategoryNames.Add(subCategoryInfo.Name);
                                    itemsRemoved = true;
                                }
                                else if (InventorUtils.TryGetAsSketch3D(item, out var s3d))
                                {
                                    subCategoryInfo.RemoveGeometryElementReference(s3d);
                                    updatedSubcategoryNames.Add(subCategoryInfo.Name);
                                    itemsRemoved = true;
                                }
                                else if (InventorUtils.TryGetAsSurfaceBody(item, out var sb))
                                {
                                    subCategoryInfo.RemoveGeometryElementReference(sb);
                                    updatedSubcategoryNames.Add(subCategoryInfo.Name);
                                    itemsRemoved = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Catching per item lets the loop continue, so a failure on one
                                // item still allows the others to be removed. A failed item is
                                // neither counted in itemsRemoved nor added to
                                // updatedSubcategoryNames.
                                Logger.Warn($"Error during remove operation: {ex.Message}", ex);
                            }
                        }
                    }
                }

                // When every removal failed, the browser, document and status bar are left alone
                // and only the transaction is closed.
                if (itemsRemoved)
                {
                    // Refresh the browser to show updated subcategories synchronously (avoids deferred repaint issues)
                    documentUIManager.Browser.UpdateSubCategoriesAndRestoreState(string.Empty, false, updatedSubcategoryNames);
                    CeDocumentManager.Instance.UpdateDocument(doc);
                    
                    // Display in status bar so the user can see what was removed but can also undo it by CTRL + Z
                    if (System.Linq.Enumerable.Any(updatedSubcategoryNames))
                    {
                        string namesList = string.Join(", ", updatedSubcategoryNames);
                        // The same text is written both to Inventor's status bar and to the
                        // add-in's global application object in one chained assignment.
                        m_invApp.StatusBarText = CeAddInGlobals.Application.StatusBarText = string.Format(Properties.Resources.STATUS_BAR_SUBCATEGORY_UNDO, namesList);
                    }

                    // Deferred expand: expand only affected subcategory nodes after the tree repaints (rebuild repaint can overwrite immediate expansion)
                    DeferredExpandSubcategoryNodes(documentUIManager.Browser, new List<string>(updatedSubcategoryNames));
                }

                // Both the success path and the exception path end the transaction with the same
                // argument. The catch rethrows so the caller still sees the error.
                transactionManager.EndTransaction(false);
            }
            catch
            {
                transactionManager.EndTransaction(false);
                throw;
            }
        }

        /// <summary>
        /// Filters the selection to include only valid geometry that belongs to a subcategory.
        /// </summary>
        private static List<object> BuildValidSubCategorySelection(
            CeParametersManager parametersManager,
            SelectSet selectSet)
        {
            var validSelection = new List<object>();

            // Inventor's SelectSet is indexed from 1, so the loop runs from 1 to Count inclusive.
            for (int i = 1; i <= selectSet.Count; i++)
            {
                var entity = selectSet[i];
                if (entity is null)
                {
                    continue;
                }

                if (InventorUtils.IsValidSubCategoryGeometryType(entity))
                {
                    var subCategoryInfo = parametersManager.GetSubCategoryInfoByGeometryReference(entity);
                    if (subCategoryInfo != null)
                    {
                        // An entity is kept only if it passes the geometry-type check, has a
                        // subcategory, and converts to one of the five types the removal loop
                        // handles. The kept items stay in selection order.
                        if (InventorUtils.TryGetAsComponentOccurrence(entity, out _) ||
                            InventorUtils.TryGetAsPlanarSketch(entity, out _) ||
                            InventorUtils.TryGetAsOccurrencePattern(entity, out _) ||
                            InventorUtils.TryGetAsSketch3D(entity, out _) ||
                            InventorUtils.TryGetAsSurfaceBody(entity, out _))
                        {
                            validSelection.Add(entity);
                        }
                    }
                }
            }

            return validSelection;
        }

        /// <summary>
        /// Returns at once for a null browser or an empty or null label list. Otherwise it starts a
        /// background thread that sleeps DeferredExpandDelayMs and then expands the nodes.
        /// </summary>
        private static void DeferredExpandSubcategoryNodes(Autodesk.BIMContent.Inventor.UI.CeBrowser browser, List<string> labelsToExpand)
        {
            if (browser is null || labelsToExpand is null || labelsToExpand.Count == 0)
            {
                return;
            }

            var browserRef = browser;
            var labels = labelsToExpand;
            // The context is captured on the calling thread, because inside the new thread
            // SynchronizationContext.Current would refer to that thread instead.
            var syncContext = SynchronizationContext.Current;

            var thread = new Thread(() =>
            {
                System.Threading.Thread.Sleep(DeferredExpandDelayMs);
                if (syncContext is not null)
                {
                    // Post queues the expansion onto the captured context and returns at once, so
                    // the browser calls run on the context that started the command rather than on
                    // the worker thread.
                    syncContext.Post(_ =>
                    {
                        try
                        {
                            if (browserRef == null) return;
                            // The pane is activated first, then the subcategories group is
                            // expanded, and only then the individual nodes, so each named node
                            // sits inside an open group.
                            var pane = (BrowserPane)browserRef.GetBIMDefinitionBrowserPane(false);
                            if (pane is not null)
                            {
                                pane.Activate();
                            }
                            browserRef.ExpandSubCategoriesGroup();
                            // Empty labels are skipped. A label with no matching node is ignored,
                            // and each label has its own try, so one failure does not stop the
                            // rest.
                            foreach (var label in labels)
                            {
                                if (string.IsNullOrEmpty(label))
                                {
                                    continue;
                                }
                                try
                                {
                                    var node = browserRef.GetSubcategoryNodeByName(label);
                                    if (node is not null)
                                    {
                                        node.Expanded = true;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.Warn($"Could not expand subcategory node '{label}': {ex.Message}");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Warn($"Could not expand subcategory nodes: {ex.Message}");
                        }
                    }, null);
                }
                else
                {
                    // Fallback: try on current thread (may fail due to STA)
                    try
                    {
                        if (browserRef == null) return;
                        var pane = (BrowserPane)browserRef.GetBIMDefinitionBrowserPane(false);
                        if (pane is not null)
                        {
                            pane.Activate();
                        }
                        browserRef.ExpandSubCategoriesGroup();
                        foreach (var label in labels)
                        {
                            if (string.IsNullOrEmpty(label))
                            {
                                continue;
                            }
                            try
                            {
                                var node = browserRef.GetSubcategoryNodeByName(label);
                                if (node is not null)
                                {
                                    node.Expanded = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Warn($"Could not expand subcategory node '{label}': {ex.Message}");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Warn($"Could not expand subcategory nodes: {ex.Message}");
                    }
                }
            });
            // As a background thread it does not keep the process alive if the application exits
            // during the delay.
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
