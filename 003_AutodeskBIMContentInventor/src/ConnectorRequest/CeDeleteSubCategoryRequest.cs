/*
 * Deletes the custom subcategories named in the request context from a document. Each name is
 * looked up in the parameters manager's subcategory list, and names that are unknown or not custom
 * are dropped. If any remaining subcategory still has geometry references, the user must confirm
 * first. After removal the browser's subcategory tree is rebuilt, its group is expanded on a later
 * timer tick, the document is updated and the status bar reports what was deleted. Every false
 * return happens before any record is removed, so false means nothing changed.
 */
using Autodesk.BIMContent.Inventor.API;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Dialog;
using Autodesk.BIMContent.Inventor.Properties;
using Autodesk.BIMContent.Inventor.UI;
using Inventor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Forms;

namespace Autodesk.BIMContent.Inventor.ConnectorRequest
{
    internal class CeDeleteSubCategoryRequest : CeRequest
    {
        public override string GetCommandName()
        {
            return Resources.DeleteSubCategoryRequestDisplay;
        }

        public override string GetInternalName()
        {
            return CeModelerConstants.SubCategoryDeleteRequestID;
        }

        /// <summary>
        /// Returns true only after at least one custom subcategory has been removed; secondCall is
        /// not read here.
        /// </summary>
        protected override bool OnCommit(Document document, bool secondCall = false)
        {
            // RequestContext should be a List<string> of subcategory names (from selection)
            if (RequestContext is not List<string> subCategoryNames)
            {
                return false;
            }

            CeDocumentManager documentManager = CeDocumentManager.Instance;
            var paramsMgr = documentManager[document].ParametersManager;
            // Build list of custom subcategory names that exist in this document
            var subCategoryInfos = new Dictionary<string, CeSubCategoryInfo>();
            var customSubCategoryNames = new List<string>();
            foreach (var subCategoryName in subCategoryNames)
            {
                // The dictionary caches each name's lookup so a repeated name is not searched
                // again. Find uses exact, case-sensitive string equality, and a name with no match
                // never enters the dictionary.
                if (!subCategoryInfos.ContainsKey(subCategoryName))
                {
                    CeSubCategoryInfo foundInfo = paramsMgr.RevitSubCategories.Find(x => x.Name.Equals(subCategoryName));
                    if (foundInfo != null)
                    {
                        subCategoryInfos[subCategoryName] = foundInfo;
                    }
                }

                // Only names that resolved and are flagged IsCustom go on, so built-in
                // subcategories in the selection are ignored.
                if (subCategoryInfos.TryGetValue(subCategoryName, out CeSubCategoryInfo subCategoryInfo) &&
                    subCategoryInfo.IsCustom)
                {
                    customSubCategoryNames.Add(subCategoryName);
                }
            }


            // If no custom subcategories to delete, nothing to do
            if (customSubCategoryNames.Count == 0)
            {
                return false;
            }

            // Check whether any of these subcategories still has elements assigned
            bool hasActiveElements = false;
            // One subcategory with geometry references is enough to require confirmation, so the
            // scan stops at the first one.
            foreach (var subCategoryName in customSubCategoryNames)
            {
                if (subCategoryInfos.TryGetValue(subCategoryName, out CeSubCategoryInfo subCategoryInfo) &&
                    subCategoryInfo.HasActiveGeometryReferences())
                {
                    hasActiveElements = true;
                    break;
                }
            }

            if (hasActiveElements)
            {
                StringBuilder message = new StringBuilder();
                message.Append("Deleting subcategory ");
                // In a multi-name list a line break follows the comma after every second name. For
                // A, B, C the text reads "Deleting subcategory [A, B, " then a new line, then "C]
                // will unassign its", then "elements. Proceed?" on the last line.
                if (customSubCategoryNames.Count == 1)
                {
                    message.Append($"[{customSubCategoryNames[0]}]");
                }
                else
                {
                    message.Append("[");
                    for (int index = 0; index < customSubCategoryNames.Count; index++)
                    {
                        message.Append(customSubCategoryNames[index]);
                        if (index < customSubCategoryNames.Count - 1)
                        {
                            message.Append(", ");
                            if ((index + 1) % 2 == 0)
                            {
                                message.Append(System.Environment.NewLine);
                            }
                        }
                    }
                    message.Append("]");
                }
                message.Append(" will unassign its");
                message.Append(System.Environment.NewLine);
                message.Append("elements. Proceed?");
                string title = "Delete subcategory";
                // Only Cancel aborts, and it returns before any record or browser node is touched;
                // any other result goes on to delete.
                if (CeMessageBox.ShowOKCancel(message.ToString(), title, "Ok", "Cancel", MessageBoxImage.Information, false) == MessageBoxResult.Cancel)
                {
                    return false;
                }
            }

            // Remove subcategories from ParametersManager records
            foreach (var subCategoryName in customSubCategoryNames)
            {
                // Records are removed before the browser refresh, so the rebuilt tree no longer
                // lists the deleted names.
                paramsMgr.RemoveSubCategory(subCategoryName);
            }

            // Get UI manager for this document and update subcategories
            CeDocumentUIManager uiMgr = documentManager.GetDocumentUIManager(document);
            // With no UI manager the browser refresh and expansion are skipped, but the records
            // stay removed and the document is still updated.
            if (uiMgr != null)
            {
                // Update subcategories in the browser via CeBrowser (keeps user view unchanged)
                uiMgr.Browser.UpdateSubCategoriesAndRestoreState();

                // Defer expansion of the Sub-Categories group to next idle tick so the TreeGroup
                // has finished rebuilding its UI elements.
                System.Windows.Forms.Timer expandTimer = null; // Declare outside the try block
                try
                {
                    // The WinForms timer raises Tick on the UI thread after 50 ms, which gives the
                    // group rebuild time to finish before expansion.
                    expandTimer = new System.Windows.Forms.Timer();
                    expandTimer.Interval = 50;
                    expandTimer.Tick += (sender, e) =>
                    {
                        try
                        {
                            // Stopping and disposing in the first tick makes the expansion run
                            // once. The finally disposes the timer even if the expansion throws.
                            expandTimer.Stop();
                            uiMgr.Browser.ExpandSubCategoriesGroup();
                        }
                        finally
                        {
                            expandTimer.Dispose();
                        }
                    };
                    expandTimer.Start();
                }
                catch
                {
                    // If setup fails, the timer is disposed here and the group is left unexpanded
                    // without failing the commit.
                    expandTimer?.Dispose();
                }
            }

            documentManager.UpdateDocument(document);

            // Update status bar
            string categoriesDisplay;
            if (customSubCategoryNames.Count == 1)
            {
                categoriesDisplay = customSubCategoryNames[0];
            }
            else
            {
                categoriesDisplay = string.Join(", ", customSubCategoryNames);
            }

            // The "elements deleted" format is chosen exactly when confirmation was required, i.e.
            // when geometry was assigned.
            string statusFormat = hasActiveElements
                ? Resources.STATUS_BAR_SUB_ELEMENTS_DELETED_FORMAT
                : Resources.STATUS_BAR_SUB_DELETED_FORMAT;
            string statusMessage = string.Format(statusFormat, categoriesDisplay);
            CeAddInGlobals.Application.StatusBarText = statusMessage;

            return true;
        }
    }
}
