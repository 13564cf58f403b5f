/*
 * Handles the actions of the BIM properties dialog: it fills the view from the document's
 * parameters manager, answers the formula, edit and clear buttons, removes and sorts user-defined
 * parameters, and writes the grid state back to the manager. Initialize loads data through
 * CollectManagerData, either from the stored manager or from a new one with a default type-name
 * parameter. Row edits go through UpdateData to SaveData, which copies revitParameters and
 * revitTypeParameters into the per-document CeParametersManager as deep copies. When the category
 * changes, UpdateSubCategoriesForCategory first clones the custom subcategories, then updates the
 * built-in ones against the new category, then restores the custom ones and sorts the list. Every
 * analytics call sits in an empty catch, so a telemetry failure never stops the dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Autodesk.BIMContent.BCD.Dialog.Common;
using Autodesk.BIMContent.BCD.Model;
using Autodesk.BIMContent.BCD.Utility;
using Autodesk.BIMContent.Inventor.Analytics;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.InventorInternal.Common;
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.Inventor.API.Utility;
using Autodesk.BIMContent.Inventor.Commands;
using Autodesk.BIMContent.Inventor.Dialog.Common.Dialog;
using Autodesk.BIMContent.Inventor.Dialog.Common.UI;
using Autodesk.BIMContent.Inventor.Dialog.Types.UI.Dialogs.CestBimProperties;
using Autodesk.BIMContent.Inventor.Properties;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;
using Microsoft.Win32;
using MID.AddIn.Common;
using MID.AddIn.Common.Analytics;
using Application = Inventor.Application;
using MessageBox = System.Windows.MessageBox;
using UserControl = System.Windows.Controls.UserControl;
using Environment = System.Environment;

namespace Autodesk.BIMContent.Inventor.Dialog.Model
{
    public partial class CeBimPropertiesViewModel : INotifyPropertyChanged, Autodesk.BIMContent.Inventor.Commands.IPropertiesCommandEventHandler
    {
        #region Public methods

        /// <summary>
        /// Fills the view model for currentDoc. The guard is given a setter for
        /// InViewModelInitOrClose, and all loading and analytics happen inside its using block.
        /// </summary>
        public void Initialize()
        {
            using (CommandGuard guard = new CommandGuard(value => InViewModelInitOrClose = value))
            {
                CeParametersManager paramsManager = CeDocumentManager.Instance[currentDoc].ParametersManager;
                // The stored manager is reused only when it has at least one Revit parameter and a
                // category set. Otherwise a new manager is built from the document.
                if (paramsManager.RevitParameters.Any() && paramsManager.RevitCategory != null)
                {
                    CollectManagerData(paramsManager);
                }
                else
                {
                    // The new manager is created for currentDoc with true and is held in the local
                    // variable that is passed to CollectManagerData and to the analytics event.
                    var ceParameterManager = new CeParametersManager(currentDoc, true);
                    paramsManager = ceParameterManager;
                    // The family name is the document display name without its extension; for
                    // example "Bracket.ipt" gives "Bracket".
                    paramsManager.RevitFamilyName = System.IO.Path.GetFileNameWithoutExtension(currentDoc.DisplayName);
                    string revitParamId = "autodesk.revit.parameter:symbolNameParam-1.0.0";
                    // The type-name parameter starts as a DeepCopy of the built-in symbol-name
                    // definition looked up by type id. It is then forced to Text with the raw
                    // value "Standard".
                    CeRevitParameter parameter = RevitBuiltInUtils.GetBuiltInParameterByTypeId(revitParamId) as CeRevitParameter;
                    paramsManager.FamilyTypeNameParameter = parameter.DeepCopy();
                    paramsManager.FamilyTypeNameParameter.ParamType = Autodesk.BIMContent.BCD.Model.ParameterDataType.Text;
                    paramsManager.FamilyTypeNameParameter.RawValue = "Standard";

                    CollectManagerData(paramsManager);
                }
                
                // Any exception raised while building the launch event, such as one from a null
                // category or group name, is swallowed, so opening the dialog never depends on
                // analytics.
                try
                {
                    string hostVersion = CeUtils.GetDllVersion("MIDAddIn.dll");
                    AnalyticsManager.Instance()
                        ?.BuildEvent(AnalyticsEvents.BIMPropertiesLaunch)
                        .WithProperty("addinVersion", hostVersion)
                        .WithProperty("hasCustomProperty",
                            paramsManager.RevitParameters.Any(p =>
                                p.GroupName.Equals("General") && p.UserDefined))
                        .WithProperty("hasTypeNameFormula", paramsManager.FamilyTypeNameParameter.CADParameter != null)
                        .WithProperty("hasPropertyFormula",
                            paramsManager.RevitParameters.Any(p => p.CADParameter != null))
                        .WithProperty("behaviorType", RevitBuiltInUtils.GetRevitBehaviorType(behaviorType.TemplateName))
                        .WithProperty("category", paramsManager.RevitCategory.Name);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The sender is an object array: element 0 is the CeRevitParameter row, and element 1 is
        /// passed to handler.OnClick. A row whose CAD parameter has no name opens the edit dialog
        /// instead, so the menu only appears for rows that already have a formula source.
        /// </summary>
        public void ButtonFormulaClick(object sender)
        {
            object[] btnParams = (object[])sender;
            CeRevitParameter selectedCellContent = btnParams[0] as CeRevitParameter;
            if (string.IsNullOrEmpty(selectedCellContent.CADParameter?.Name))
            {
                ButtonEditClick(btnParams[0]);
                return;
            }

            handler.OnClick(btnParams[1]);
            OpenMenu();
        }

        /// <summary>
        /// The sender is either a grid row (a CeRevitParameter) or the view model itself, and the
        /// view model means its FamilyTypeNameParameter. Any other sender gives a null parameter
        /// and returns without showing a dialog.
        /// </summary>
        public void ButtonEditClick(object sender)
        {
            CeRevitParameter parameter = null;
            CeRevitParameter cellContent = sender as CeRevitParameter;
            if (cellContent != null)
            {
                parameter = cellContent;
            }
            else
            {
                CeBimPropertiesViewModel viewModel = sender as CeBimPropertiesViewModel;
                if (viewModel != null)
                {
                    parameter = viewModel.FamilyTypeNameParameter;
                }
            }

            if (parameter == null)
            {
                return;
            }

            // The formula-open analytics event is sent only for the family type name parameter,
            // matched by id without regard to case. It records whether a CAD parameter name is
            // already set.
            if (parameter.Id.Equals("autodesk.revit.parameter:symbolNameParam-1.0.0", StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    bool hasFormula = !string.IsNullOrEmpty(parameter.CADParameter?.Name);
                    AnalyticsManager.Instance()
                       ?.BuildEvent(AnalyticsEvents.FamilyTypeFormulaOpen)
                       .WithProperty("fromFormula", hasFormula ? parameter.CADParameter?.Name : null)
                       .WithProperty("formulaDefined", hasFormula);
                }
                catch
                {
                }
            }

            // A new formula dialog service is created for each click, and
            // CeUtils.FormulaDialogResult handles its result. The grid is refreshed after Show
            // returns, so changes made in the dialog become visible.
            FormulaDialog = new CeFormulaDialogService((selection, par) => CeUtils.FormulaDialogResult(selection, par), parameter, null);
            FormulaDialog.Show();
            RefreshParametersView();
        }

        /// <summary>
        /// Resolves the sender the same way as ButtonEditClick. It resets the parameter by applying
        /// the built-in definition found by its BuiltInParameterId through SetSpecificData, then
        /// refreshes the grid.
        /// </summary>
        public void ButtonClearClick(object sender)
        {
            CeRevitParameter parameter = null;
            CeRevitParameter cellContent = sender as CeRevitParameter;
            if (cellContent != null)
            {
                parameter = cellContent;
            }
            else
            {
                CeBimPropertiesViewModel viewModel = sender as CeBimPropertiesViewModel;
                if (viewModel != null)
                {
                    parameter = viewModel.FamilyTypeNameParameter;
                }
            }

            if (parameter != null)
            {
                CeRevitParameter family = RevitBuiltInUtils.GetBuiltInParameterById(parameter.BuiltInParameterId) as CeRevitParameter;
                parameter.SetSpecificData(family);

                RefreshParametersView();
            }
        }

        /// <summary>
        /// Returns the user-defined rows of revitParameters, in list order, as plain objects.
        /// </summary>
        private List<object> GetAddedCustomParameters()
        {
            return revitParameters.Where(x => x.UserDefined).Select(x =>
            {
                object param = x;
                return param;
            }).ToList();
        }

        /// <summary>
        /// The sender must be an IList of the selected rows. The loop reads element 0 on every
        /// pass, so it ends only because removing a row from revitParameters also removes it from
        /// sel.
        /// </summary>
        public void RemoveCustomParameter(object sender)
        {
            IList sel = sender as IList;

            while(sel.Count > 0)
            {
                CeRevitParameter param = sel[0] as CeRevitParameter;
                revitParameters.Remove(param);
                // A removed row is also dropped from memoryDB when that list holds it.
                if (memoryDB.Contains(param))
                {
                    memoryDB.Remove(param);
                }
            }
            // Raises a change for ShowMoreButton because its value can depend on how many rows are
            // left.
            OnPropertyChanged(nameof(ShowMoreButton));
        }

        /// <summary>
        /// Takes the user-defined rows out and appends them again in name order, so they always end
        /// up after the built-in rows. For example, built-in A with custom Z and B becomes A, B, Z
        /// for "Ascending". Any sender text other than "Ascending" sorts in descending order.
        /// </summary>
        public void SortCustomParameters(object sender)
        {
            List<CeRevitParameter> customParametersList = revitParameters.Where(p => p.UserDefined).ToList();
            foreach (CeRevitParameter p in customParametersList)
            {
                revitParameters.Remove(p);
            }

            IEnumerable<CeRevitParameter> sorted;
            if (sender.ToString().Equals("Ascending"))
            {
                sorted =
                    customParametersList.OrderBy(p => p.Name);
                SortedCustomAscending = true;
                SortedCustomDescending = false;
            }
            else
            {
                sorted =
                    customParametersList.OrderByDescending(p => p.Name);
                SortedCustomAscending = false;
                SortedCustomDescending = true;
            }
            
            foreach (CeRevitParameter p in sorted)
            {
                revitParameters.Add(p);
            }

            // Exactly one of the two flags is set above, so this stores the chosen order for
            // currentDoc in CeAddInGlobals.ParametersSorting.
            if(SortedCustomAscending)
                CeAddInGlobals.ParametersSorting[currentDoc] = ParametersSorting.Ascending;

            if(SortedCustomDescending)
                CeAddInGlobals.ParametersSorting[currentDoc] = ParametersSorting.Descending;

        }

        /// <summary>
        /// Editing a row whose BuiltInParameter contains the analytic construction lookup-table
        /// token first resets the thermal parameters to their defaults. Every row edit then saves.
        /// </summary>
        public void UpdateData(object sender)
        {
            CeRevitParameter row = sender as CeRevitParameter;

            if (row != null && row.BuiltInParameter.Contains("ANALYTIC_CONSTRUCTION_LOOKUP_TABLE"))
            {
                SetDefaultDataIntoThermalParameters(true);
            }

            SaveData();
        }

        /// <summary>
        /// save current state of controls to CeParametersManager object
        /// </summary>
        public void SaveData()
        {
            // Don't save data if we're loading document data
            if (isLoadingDocumentData)
                return;
                
            // Nothing is written until both a behavior type and a Revit category are selected, so
            // a half-filled dialog never overwrites the stored manager.
            if (SelectedBehaviorType == null || SelectedRevitCategory == null)
            {
                return;
            }

            // Writes into the shared manager of currentDoc in CeDocumentManager, the same object
            // that Initialize reads.
            CeParametersManager paramManager = CeDocumentManager.Instance[currentDoc].ParametersManager;
            paramManager.RevitCategoryTypeId = SelectedRevitCategory.TypeId;
            paramManager.BehaviorTypeFileName = SelectedBehaviorType.TemplateName;
            paramManager.RevitFamilyName = revitFamilyName;
            // Deep copies keep the stored manager apart from the objects bound to the grid.
            // ParameterBehaviors runs before the lists are copied, so its effects on the rows are
            // included.
            paramManager.FamilyTypeNameParameter = FamilyTypeNameParameter.DeepCopy();
            ParameterBehaviors();

            // Fill revit parameters
            paramManager.RevitParameters.Clear();
            // The manager's lists are cleared and refilled completely each time, so rows removed
            // in the view disappear from the manager as well.
            foreach (CeRevitParameter item in revitParameters)
            {
                paramManager.RevitParameters.Add(item.DeepCopy());
            }

            // Fill revit type parameters
            paramManager.RevitTypeParameters.Clear();
            foreach (CeRevitParameter item in revitTypeParameters)
            {
                paramManager.RevitTypeParameters.Add(item.DeepCopy());
            }
        }
        
        #endregion

        #region Private methods

        /// <summary>
        /// Updates subcategories (built-in and custom) when the category changes.
        /// Built-in subcategories: removed if incompatible, converted to custom if they have geometry references.
        /// Custom subcategories: preserved and re-added if compatible with new category.
        /// </summary>
        /// <param name="newCategory">The new category being selected</param>
        /// <param name="conversionHappened">Output: true if a built-in converted to custom</param>
        /// <param name="reverseConversionHappened">Output: true if a custom converted to built-in</param>
        /// <returns>True if update succeeded, false if cancelled</returns>
        private bool UpdateSubCategoriesForCategory(CeRevitCategory newCategory, out bool conversionHappened, out bool reverseConversionHappened)
        {
            // Both out flags are reset first, so every early return reports false for both.
            conversionHappened = false;
            reverseConversionHappened = false;
            // Returns false when there is no manager or no new category. The same false is also
            // returned on a cancel, so callers cannot tell these cases apart.
            CeParametersManager paramMgr = CeDocumentManager.Instance[currentDoc].ParametersManager;
            if (paramMgr == null || newCategory == null)
            {
                return false;
            }

            // Save custom subcategories before processing
            var savedCustomSubCategories = GetCustomSubCategories(paramMgr.RevitSubCategories);

            // Process built-in subcategories first: remove incompatible ones, convert to custom if they have geometry references
            if (!UpdateBuiltInSubCategories(paramMgr, newCategory, out conversionHappened))
            {
                // A false result here, from bad input or a cancelled conversion, stops the process
                // before the custom subcategories are restored.
                return false;
            }

            // Restore/update compatible custom subcategories
            if (!RestoreCustomSubCategories(paramMgr, savedCustomSubCategories, newCategory.TypeId, out reverseConversionHappened))
            {
                // The clones saved before the built-in pass are merged back for the new category's
                // TypeId, and this step may turn a custom subcategory back into a built-in one.
                return false;
            }

            // Re-sort subcategories
            SortSubCategories(paramMgr.RevitSubCategories);

            // Subcategories are re-sorted only when both passes succeed.
            return true;
        }

        /// <summary>
        /// Gets all custom subcategories from the subcategory list.
        /// </summary>
        /// <param name="subCategories">List of all subcategories</param>
        /// <returns>List of custom subcategories (cloned to avoid aliasing)</returns>
        private List<CeSubCategoryInfo> GetCustomSubCategories(List<CeSubCategoryInfo> subCategories)
        {
            // A null list gives an empty result, so later steps do not need a null check.
            if (subCategories == null)
            {
                return new List<CeSubCategoryInfo>();
            }

            return subCategories
                .Where(sc => sc.IsCustom)
                .Select(sc => sc.Clone())
                .ToList();
        }

        /// <summary>
        /// Updates built-in subcategories: removes incompatible ones, converts to custom if they have geometry references and compatibility.
        /// Uses the compatibility manager to check if built-in subcategories are compatible with the new category.
        /// </summary>
        /// <param name="paramMgr">Parameters manager</param>
        /// <param name="newCategory">New category for comparison</param>
        /// <param name="conversionHappened">Output: true if a built-in converted to custom</param>
        /// <returns>True if update succeeded, false if cancelled</returns>
        private bool UpdateBuiltInSubCategories(CeParametersManager paramMgr, CeRevitCategory newCategory, out bool conversionHappened)
        {
            // Returns false without touching the list when the manager, its subcategory list or
            // the new category is null.
            conversionHappened = false;
            if (paramMgr == null || paramMgr.RevitSubCategories == null || newCategory == null)
            {
                return false;
            }

            string conversionMessage = "Previously built-in Revit subcategories not available in the" + Environment.NewLine +
                                       "new Revit family category will be converted to custom" + Environment.NewLine +
                                       "subcategories. Element assignments will be preserved." + Environment.NewLine +
                                       "Proceed ?";
            string conversionTitle = "Changing Revit Family Category";
            bool subcategoryConversionShown = false;
            // A snapshot taken for rollback. A cancel can only happen at the first conversion, and
            // before it the loop has only removed items and changed none, so putting the snapshot
            // back restores the earlier state.
            List<CeSubCategoryInfo> originalSubCategories = paramMgr.RevitSubCategories.ToList();
            List<CeSubCategoryInfo> builtInSubCategories = paramMgr.RevitSubCategories
                .Where(sc => !sc.IsCustom)
                .ToList();

            // Store geometry references for built-in subcategories being removed or converted (by name, as TypeIds may change)
            var builtInGeometryReferences = new Dictionary<string, CeSerializableDictionary<string, CeSubCategoryGeometryElement>>(StringComparer.OrdinalIgnoreCase);
            // The compatible type ids are turned into built-in categories, and ids with no
            // matching category are skipped.
            IEnumerable<string> compatibleSubCategoryTypeIds = CeSubCategoryCompatibilityManager.Instance.GetCompatibleSubcategories(newCategory.TypeId);
            List<CeRevitCategory> compatibleRevitSubCategories = new List<CeRevitCategory>();
            foreach (string compatibleId in compatibleSubCategoryTypeIds)
            {
                CeRevitCategory compatibleCategory = RevitBuiltInUtils.GetBuiltInCategoryByTypeId(compatibleId);
                if (compatibleCategory != null)
                {
                    compatibleRevitSubCategories.Add(compatibleCategory);
                }
            }
            // The loop runs over a separate list of built-in items, so removing them from
            // paramMgr.RevitSubCategories does not break the enumeration.
            foreach (CeSubCategoryInfo builtInSubCategory in builtInSubCategories)
            {
                bool isCompatibleWithCategory = CeSubCategoryCompatibilityManager.Instance.IsSubcategoryCompatibleWithCategory(builtInSubCategory.TypeId, newCategory.TypeId, builtInSubCategory.IsCustom);
                if (!isCompatibleWithCategory)
                {
                    // Subcategory is no more compatible with the new category
                    bool hasGeometryReferences = builtInSubCategory.GeometryElementReferences != null && builtInSubCategory.GeometryElementReferences.Any();

                    // An incompatible built-in subcategory whose name exists in the new category,
                    // or in its compatible set, is removed, and its references are kept by name so
                    // the add step below can reattach them.
                    if (newCategory.SubCategories.Any(sc => sc.Name.Equals(builtInSubCategory.Name, StringComparison.OrdinalIgnoreCase)) || 
                        compatibleRevitSubCategories.Any(csc => csc.Name.Equals(builtInSubCategory.Name, StringComparison.OrdinalIgnoreCase)))
                    {
                        // The same name subcategory exists in the new category - keep geometry references to preserve assignments
                        // The subsequent restore step will merge geometry references into the matching subcategory

                        if (hasGeometryReferences)
                        {
                            // References are stored by name, so a later subcategory with the same
                            // name and references overwrites an earlier one.
                            builtInGeometryReferences[builtInSubCategory.Name] = builtInSubCategory.GeometryElementReferences;
                        }
                        paramMgr.RevitSubCategories.Remove(builtInSubCategory);
                    }
                    else if (hasGeometryReferences)
                    {
                        // The confirmation is shown at most once per call, for the first
                        // subcategory that needs converting. Cancel restores RevitSubCategories
                        // to its state before this loop and returns false.
                        if (!subcategoryConversionShown && CeMessageBox.ShowOKCancel(conversionMessage, conversionTitle, "Ok", "Cancel", MessageBoxImage.Information, false) == MessageBoxResult.Cancel)
                        {
                            paramMgr.RevitSubCategories.Clear();
                            paramMgr.RevitSubCategories.AddRange(originalSubCategories);
                            return false;
                        }
                        subcategoryConversionShown = true;
                        conversionHappened = true;

                        // Has geometry references - convert to custom subcategory to preserve geometry element assignments
                        builtInSubCategory.TypeId = Guid.NewGuid().ToString();
                        builtInSubCategory.IsCustom = true;
                        builtInSubCategory.ParentCategoryTypeId = newCategory?.TypeId ?? builtInSubCategory.ParentCategoryTypeId;
                    }
                    else
                    {
                        // No geometry references and category incompatible - remove it
                        paramMgr.RevitSubCategories.Remove(builtInSubCategory);
                    }
                }
            }

            // Add or update built-in subcategories from new category
            if (newCategory.HasSubCategories == true)
            {
                // When the new category has its own subcategories, only those missing by TypeId
                // and compatible with the category are added. Subcategories already present are
                // left as they are.
                foreach (CeRevitCategory subCategory in newCategory.SubCategories)
                {
                    // Check if subcategory already exists (by TypeId) - if it exists, it will be preserved
                    CeSubCategoryInfo existingSubCategory = paramMgr.RevitSubCategories.FirstOrDefault(sc => sc.TypeId == subCategory.TypeId);
                    if (existingSubCategory == null)
                    {
                        // Check if subcategory is compatible with the new category
                        bool isCompatibleWithCategory = CeSubCategoryCompatibilityManager.Instance.IsSubcategoryCompatibleWithCategory(subCategory.TypeId, newCategory.TypeId, false);
                        
                        if (isCompatibleWithCategory)
                        {
                            CeSubCategoryInfo newSubCategory = new CeSubCategoryInfo(
                                SubcategoryDisplayNameMapper.GetDisplayName(subCategory.TypeId, subCategory.Name ?? string.Empty), subCategory.TypeId, newCategory.TypeId);
                            // Restore geometry references if subcategory was previously built-in
                            if (builtInGeometryReferences.ContainsKey(subCategory.Name))
                            {
                                // A newly added built-in subcategory gets back the geometry
                                // references stored under its name, which keeps the element
                                // assignments of a removed subcategory with the same name.
                                newSubCategory.GeometryElementReferences = builtInGeometryReferences[subCategory.Name];
                            }
                            paramMgr.RevitSubCategories.Add(newSubCategory);
                        }
                    }
                }
            }
            else
            {
                // Without its own subcategories, the category uses the compatible set. A
                // subcategory already present gets the stored references only if it has none, so
                // existing assignments are never replaced.
                foreach (CeRevitCategory subCategory in compatibleRevitSubCategories)
                {
                    CeSubCategoryInfo existingSubCategory = paramMgr.RevitSubCategories.FirstOrDefault(sc => sc.TypeId == subCategory.TypeId);
                    if (existingSubCategory != null)
                    {
                        if (builtInGeometryReferences.ContainsKey(subCategory.Name))
                        {
                            if (existingSubCategory.GeometryElementReferences == null || !existingSubCategory.GeometryElementReferences.Any())
                            {
                                existingSubCategory.GeometryElementReferences = builtInGeometryReferences[subCategory.Name];
                            }
                        }
                    }
                    else
                    {
                        CeSubCategoryInfo newSubCategory = new CeSubCategoryInfo(
                                SubcategoryDisplayNameMapper.GetDisplayName(subCategory.TypeId, subCategory.Name ?? string.Empty), subCategory.TypeId, newCategory.TypeId);
                        // Restore geometry references if subcategory was previously built-in
                        if (builtInGeometryReferences.ContainsKey(subCategory.Name))
                        {
                            // Missing compatible subcategories are added with display names from
                            // SubcategoryDisplayNameMapper and with any references stored under
                            // their name.
                            newSubCategory.GeometryElementReferences = builtInGeometryReferences[subCategory.Name];
                        }
                        paramMgr.RevitSubCategories.Add(newSubCategory);
                    }
                }
            }


            // Success means the built-in pass finished without a cancel. Conversions are reported
            // through conversionHappened.
            return true;
        }


        #endregion

    }
}
