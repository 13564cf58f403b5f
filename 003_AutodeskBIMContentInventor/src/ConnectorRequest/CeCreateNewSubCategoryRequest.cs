/*
 * Creates a custom subcategory whose generated name is unique among the subcategories of the
 * current document entry. It adds the subcategory to the parameters manager and then updates the
 * passed document. When a browser exists, it refreshes the subcategory nodes. A one-shot 100 ms
 * timer then expands the group, starts an inline rename and sets the status bar text.
 */
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Properties;
using Autodesk.BIMContent.Inventor.UI;
using Inventor;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Autodesk.BIMContent.Inventor.ConnectorRequest
{
    /// <summary>
    /// Request call when creating new subcategory
    /// </summary>
    internal class CeCreateNewSubCategoryRequest : CeRequest
    {
        /// <summary>
        /// Highest numeric suffix tried with the single-underscore format before switching to the
        /// double-underscore format. Reaching it again with the double-underscore format throws.
        /// </summary>
        private const int MaxSubcategoryIndex = 999999;

        public override string GetCommandName()
        {
            return Resources.AddSubCategoryRequestDisplay;
        }

        public override string GetInternalName()
        {
            return CeModelerConstants.SubCategoryCreateNewRequestID;
        }

        protected override bool OnCommit(Document document, bool secondCall = false)
        {
            var documentManager = CeDocumentManager.Instance;
            var paramsMgr = documentManager.Current.ParametersManager;

            // Generate unique subcategory name
            var nameFormat = "NewSubCategory_{0}";
            var subCatNameIndex = 1;
            var proposedName = string.Format(nameFormat, subCatNameIndex);

            // The comparison ignores case. For example, with NewSubCategory_1 and newsubcategory_2
            // present, the index moves to 2 and then 3, and NewSubCategory_3 is chosen.
            while (paramsMgr.RevitSubCategories.Any(x => string.Equals(x.Name, proposedName, StringComparison.InvariantCultureIgnoreCase)))
            {
                ++subCatNameIndex;
                proposedName = string.Format(nameFormat, subCatNameIndex);
                // This check comes after formatting, so at 999999 the proposed name is already
                // NewSubCategory_999999 and the loop still tests it. The format switches and the
                // index resets to 0, so the next miss proposes NewSubCategory__1.
                if (subCatNameIndex >= MaxSubcategoryIndex)
                {
                    if (nameFormat == "NewSubCategory__{0}")
                    {
                        throw new InvalidOperationException("Unable to generate unique subcategory name.");
                    }
                    else
                    {
                        nameFormat = "NewSubCategory__{0}";
                        subCatNameIndex = 0;
                    }
                }
            }

            // The TypeId is a fresh GUID string, so each new subcategory gets a distinct id even
            // though names follow a pattern.
            var subCategory = new CeSubCategoryInfo
            {
                IsCustom = true,
                Name = proposedName,
                ParentCategoryTypeId = paramsMgr.RevitCategory.TypeId,
                TypeId = Guid.NewGuid().ToString(),
            };

            paramsMgr.AddSubCategory(subCategory);

            // Restore browser state and begin inline rename
            CeDocumentUIManager uiMgr = documentManager.GetDocumentUIManager(CeAddInGlobals.ActiveDocument);
            if (uiMgr?.Browser is not null)
            {
                System.Windows.Forms.Timer renameTimer = null;
                uiMgr.Browser.ClearPendingRenameNode();
                uiMgr.Browser.UpdateSubCategoriesAndRestoreState(proposedName);

                try
                {
                    renameTimer = new System.Windows.Forms.Timer
                    {
                        Interval = 100
                    };
                    // The handler stops and disposes its own timer, so it runs once. A WinForms
                    // timer ticks on the message loop, so expand and rename happen after this
                    // commit has returned.
                    renameTimer.Tick += (sender, e) =>
                    {
                        var timer = (System.Windows.Forms.Timer)sender;
                        timer.Stop();

                        try
                        {
                            uiMgr.Browser.ExpandSubCategoriesGroup();
                            uiMgr.Browser.TriggerInlineRenameForPendingNode();
                            CeAddInGlobals.Application.StatusBarText = Resources.STATUS_BAR_SUB_RENAME;

                        }
                        finally
                        {
                            timer.Dispose();
                        }
                    };
                    renameTimer.Start();
                }
                catch
                {
                    // If creating or starting the timer throws, it is released here and the commit
                    // carries on without the inline rename.
                    renameTimer?.Stop();
                    renameTimer?.Dispose();
                }
            }

            documentManager.UpdateDocument(document);
            return true;
        }
    }
}
