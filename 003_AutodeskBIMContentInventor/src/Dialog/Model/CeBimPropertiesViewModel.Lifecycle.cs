using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using System.Windows.Threading;
using Autodesk.BIMContent.BCD.Model;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.Inventor.Commands;
using Autodesk.BIMContent.Inventor.Utility;
using CommunityToolkit.Mvvm.Input;
using Inventor;

namespace Autodesk.BIMContent.Inventor.Dialog.Model
{
    /// <summary>
    /// The Ce Bim Properties view model.
    /// </summary>
    public partial class CeBimPropertiesViewModel : INotifyPropertyChanged, IPropertiesCommandEventHandler
    {
        /// <summary>
        /// The panel of one document: the categories, the behaviors and the parameter lists are set
        /// up here, the document's data is read by Initialize. Parameter, delete, document and
        /// option changes in the host keep the panel in step.
        /// </summary>
        public CeBimPropertiesViewModel(global::Inventor.Document document, IPropertiesDialogEventsHandler handler)
        {
            currentDoc = document;
            this.handler = handler;
            revitParameters = new ObservableCollection<CeRevitParameter>();
            revitTypeParameters = new ObservableCollection<CeRevitParameter>();
            memoryDB = new List<CeRevitParameter>();
            invalidValueParameters = new List<string>();
            allBehaviorTypes = new ObservableCollection<IRevitBehavior>(RevitBuiltInUtils.GetListUserBehaviors(true));
            behaviorTypes = new ObservableCollection<IRevitBehavior>(allBehaviorTypes);
            simpleRevitCategoriesWithoutData = new ObservableCollection<CeRevitCategory>(RevitBuiltInUtils.GetAllBuiltInFamilyCategory().OrderBy(c => c.Name));
            filteredRevitCategories = simpleRevitCategoriesWithoutData;
            ParametersView = CollectionViewSource.GetDefaultView(revitParameters);
            ParametersViewType = CollectionViewSource.GetDefaultView(revitTypeParameters);

            FormulaCommand = new RelayCommand<object>(OpenActiveFormulaWindow);
            OpenDialogCommand = new RelayCommand<object>(OpenFormulaWindowOfItem);
            ClearCommand = new RelayCommand<object>(ClearFormulaOfItem);
            BrowseFamilyCommand = new RelayCommand<object>(OpenFormulaWindowOfParameter);
            OnUpdateSourceEvent = new RelayCommand<object>(UpdateDataOfItem);
            CustomParameterAddCommand = new RelayCommand<object>(AddCustomParameterOfItem);
            CustomParameterRemoveCommand = new RelayCommand<object>(RemoveCustomParameterOfItem);
            CustomParameterSortCommand = new RelayCommand<object>(SortCustomParametersOfItem);

            ModelingEventsSink_OnParameterChangeEventHandlerDelegate = ModelingEvents_OnParameterChange;
            ModelingEventsSink_OnDeleteEventHandlerDelegate = ModelingEvents_OnDelete;
            ApplicationEventsSink_OnDocumentChangeEventHandlerDelegate = ApplicationEvents_OnDocumentChange;
            ApplicationEventsSink_OnActivateDocumentEventHandlerDelegate = ApplicationEvents_OnActivateDocument;
            ApplicationEventsSink_OnApplicationOptionChangeEventHandlerDelegate = ApplicationEvents_OnApplicationOptionChange;
            var application = CeAddInGlobals.Application as global::Inventor.Application;
            application.ModelingEvents.OnParameterChange += ModelingEventsSink_OnParameterChangeEventHandlerDelegate;
            application.ModelingEvents.OnDelete += ModelingEventsSink_OnDeleteEventHandlerDelegate;
            application.ApplicationEvents.OnDocumentChange += ApplicationEventsSink_OnDocumentChangeEventHandlerDelegate;
            application.ApplicationEvents.OnActivateDocument += ApplicationEventsSink_OnActivateDocumentEventHandlerDelegate;
            application.ApplicationEvents.OnApplicationOptionChange += ApplicationEventsSink_OnApplicationOptionChangeEventHandlerDelegate;
        }

        /// <summary>
        /// Ends the panel's work: its host events are unhooked.
        /// </summary>
        public void Stop()
        {
            var application = CeAddInGlobals.Application as global::Inventor.Application;
            application.ModelingEvents.OnParameterChange -= ModelingEventsSink_OnParameterChangeEventHandlerDelegate;
            application.ModelingEvents.OnDelete -= ModelingEventsSink_OnDeleteEventHandlerDelegate;
            application.ApplicationEvents.OnDocumentChange -= ApplicationEventsSink_OnDocumentChangeEventHandlerDelegate;
            application.ApplicationEvents.OnActivateDocument -= ApplicationEventsSink_OnActivateDocumentEventHandlerDelegate;
            application.ApplicationEvents.OnApplicationOptionChange -= ApplicationEventsSink_OnApplicationOptionChangeEventHandlerDelegate;
        }

        /// <summary>
        /// Writes an edit still open in the grid and the panel's state into the document, so a
        /// reader of the BIM data sees the user's latest changes.
        /// </summary>
        public void CommitAndSavePendingChanges()
        {
            handler?.CommitEdit();
            SaveData();
            CeDocumentManager.Instance.UpdateDocument(currentDoc);
        }

        /// <summary>
        /// The panel closes: its state is saved into the document and the host events let go.
        /// </summary>
        public void ClosePanel()
        {
            using (new CommandGuard(value => InViewModelInitOrClose = value))
            {
                SaveData();
                CeDocumentManager.Instance.UpdateDocument(currentDoc);
                Stop();
            }
        }

        /// <summary>
        /// Keeps the ids of the parameters whose value the grid rejects; the panel shows an error
        /// while any is left.
        /// </summary>
        public void ProcessInvalidParameter(string parameterId, bool isValid)
        {
            if (isValid)
                invalidValueParameters.Remove(parameterId);
            else if (!invalidValueParameters.Contains(parameterId))
                invalidValueParameters.Add(parameterId);
            HasError = invalidValueParameters.Count > 0;
        }

        public void ResetInvalidParameters()
        {
            invalidValueParameters.Clear();
            HasError = false;
        }

        /// <summary>
        /// Reads the document's BIM data into the panel. A manager without a category starts on
        /// Generic Models with the generic behavior and the category's own parameters.
        /// </summary>
        private void CollectManagerData(CeParametersManager paramsManager)
        {
            isLoadingDocumentData = true;
            try
            {
                revitFamilyName = paramsManager.RevitFamilyName;
                familyTypeName = paramsManager.FamilyTypeNameParameter?.DeepCopy();
                var category = paramsManager.RevitCategory
                    ?? simpleRevitCategoriesWithoutData.FirstOrDefault(c => c.Name == "Generic Models")
                    ?? simpleRevitCategoriesWithoutData.First();
                FilterBehaviors(category.TypeId);
                behaviorType = behaviorTypes.FirstOrDefault(b => b.TemplateName == paramsManager.BehaviorTypeFileName)
                    ?? RevitBuiltInUtils.GetRevitBehavior("Generic Model.rft");
                revitCategory = paramsManager.RevitCategory ?? RevitBuiltInUtils.GetCategoryFromBehavior(behaviorType, category.TypeId);

                if (paramsManager.RevitParameters.Any())
                {
                    revitParameters.Clear();
                    revitTypeParameters.Clear();
                    paramsManager.RevitParameters.ForEach(p => revitParameters.Add(p.DeepCopy()));
                    paramsManager.RevitTypeParameters.ForEach(p => revitTypeParameters.Add(p.DeepCopy()));
                }
                else
                {
                    GetListFamilyParameter(revitCategory);
                    GetListTypeParameter(revitCategory);
                }

                if (CeAddInGlobals.ParametersSorting != null &&
                    CeAddInGlobals.ParametersSorting.TryGetValue(currentDoc, out var sorting) && sorting != ParametersSorting.None)
                {
                    SortCustomParameters(sorting == ParametersSorting.Ascending ? "Ascending" : "Descending");
                }

                RefreshParametersView();
                OnPropertyChanged(nameof(BehaviorTypes));
                OnPropertyChanged(nameof(SelectedBehaviorType));
                OnPropertyChanged(nameof(SelectedRevitCategory));
                OnPropertyChanged(nameof(CategoryFilter));
                OnPropertyChanged(nameof(RevitFamilyName));
                OnPropertyChanged(nameof(FamilyTypeNameParameter));
                OnPropertyChanged(nameof(SetFamilyTypeNameParamValue));
            }
            finally
            {
                isLoadingDocumentData = false;
            }
        }

        /// <summary>
        /// The instance parameters of the category; a value the user set before (memory) is kept.
        /// </summary>
        private void GetListFamilyParameter(CeRevitCategory category)
        {
            FillParameters(revitParameters, category?.FamilyParameters);
        }

        /// <summary>
        /// The type parameters of the category; a value the user set before (memory) is kept.
        /// </summary>
        private void GetListTypeParameter(CeRevitCategory category)
        {
            FillParameters(revitTypeParameters, category?.Parameters);
        }

        private void FillParameters(ObservableCollection<CeRevitParameter> parameters, IEnumerable<IRevitParameter> source)
        {
            // Custom parameters stay with the panel whatever the category.
            var custom = parameters.Where(p => p.UserDefined).ToList();
            parameters.Clear();
            foreach (var parameter in (source ?? Enumerable.Empty<IRevitParameter>()).OfType<CeRevitParameter>())
            {
                var copy = parameter.DeepCopy();
                GetParameterFromMemory(copy);
                parameters.Add(copy);
            }
            custom.ForEach(parameters.Add);
            ParameterBehaviors();
            RefreshParametersView();
        }

        /// <summary>
        /// Every behavior suits every category: the template data names no category a behavior
        /// excludes, so the list is the full one (and always holds Generic).
        /// </summary>
        private void FilterBehaviors(string categoryTypeId)
        {
            behaviorTypes = new ObservableCollection<IRevitBehavior>(allBehaviorTypes);
            OnPropertyChanged(nameof(BehaviorTypes));
        }

        private void RefreshParametersView()
        {
            ParametersView?.Refresh();
            ParametersViewType?.Refresh();
            OnPropertyChanged(nameof(ShowMoreButton));
        }

        /// <summary>
        /// Puts every row back into its collection, so the grids read the rows' new values.
        /// </summary>
        private void RefreshParametersCollection()
        {
            foreach (var parameters in new[] { revitParameters, revitTypeParameters })
            {
                var rows = parameters.ToList();
                parameters.Clear();
                rows.ForEach(parameters.Add);
            }
            RefreshParametersView();
        }

        private void OpenMenu()
        {
            menuOpen = true;
            OnPropertyChanged(nameof(MenuOpen));
        }

        /// <summary>
        /// Opens the formula dialog in its several-rows mode; the picked parameters and iProperties
        /// become custom parameters of the group.
        /// </summary>
        private void AddCustomParameter(object group)
        {
            FormulaDialog = new CeFormulaDialogService((selection, par) => AddCustomParameters(selection, par), group, GetAddedCustomParameters());
            FormulaDialog.Show();
            OnPropertyChanged(nameof(ShowMoreButton));
        }

        /// <summary>
        /// The document's parameters and the iProperties the mapped parameters can read.
        /// </summary>
        private void CollectDocumentInformation(_Document document, out List<global::Inventor.Parameter> paramList, out List<Property> propertyList)
        {
            CeDocumentManager.Instance[document].CollectDocumentInformation(out paramList, out propertyList);
        }

        /// <summary>
        /// The value type a custom parameter takes from its Inventor parameter or iProperty: yes/no
        /// and text stay so, everything else is a number.
        /// </summary>
        private ParameterDataType ConvertInventorTypeToRevit(object param)
        {
            if (param is global::Inventor.Parameter parameter)
            {
                if (string.Equals(parameter.Units, "Boolean", StringComparison.OrdinalIgnoreCase))
                    return ParameterDataType.Boolean;
                return string.Equals(parameter.Units, "Text", StringComparison.OrdinalIgnoreCase) ? ParameterDataType.Text : ParameterDataType.Number;
            }

            object value = ((dynamic)param).Value;
            return value is bool ? ParameterDataType.Boolean
                : value is double || value is float || value is int || value is decimal ? ParameterDataType.Number
                : ParameterDataType.Text;
        }

        /// <summary>
        /// After a category change the custom subcategories come back: one named like a built-in
        /// subcategory of the new category becomes that one, with its elements; the others stay
        /// custom.
        /// </summary>
        private bool RestoreCustomSubCategories(CeParametersManager paramMgr, List<CeSubCategoryInfo> savedCustomSubCategories, string categoryTypeId, out bool reverseConversionHappened)
        {
            reverseConversionHappened = false;
            if (paramMgr?.RevitSubCategories == null)
                return false;

            var builtIns = CeSubCategoryCompatibilityManager.Instance.GetCompatibleSubcategories(categoryTypeId)
                .Select(RevitBuiltInUtils.GetBuiltInCategoryByTypeId).Where(c => c != null).ToList();
            foreach (var saved in savedCustomSubCategories)
            {
                var current = paramMgr.RevitSubCategories.FirstOrDefault(sc => sc.Name.Equals(saved.Name, StringComparison.OrdinalIgnoreCase));
                var builtIn = builtIns.FirstOrDefault(c => c.Name.Equals(saved.Name, StringComparison.OrdinalIgnoreCase));
                if (builtIn != null)
                {
                    var converted = new CeSubCategoryInfo(builtIn);
                    foreach (var reference in saved.GeometryElementReferences)
                        converted.GeometryElementReferences[reference.Key] = reference.Value;
                    if (current != null)
                        paramMgr.RevitSubCategories.Remove(current);
                    paramMgr.RevitSubCategories.Add(converted);
                    reverseConversionHappened = true;
                }
                else if (current == null)
                {
                    paramMgr.RevitSubCategories.Add(saved);
                }
            }
            return true;
        }

        /// <summary>
        /// Built-in subcategories first, then the custom ones, each by name.
        /// </summary>
        private void SortSubCategories(List<CeSubCategoryInfo> subCategories)
        {
            var sorted = subCategories.OrderBy(sc => sc.IsCustom).ThenBy(sc => sc.Name, StringComparer.OrdinalIgnoreCase).ToList();
            subCategories.Clear();
            subCategories.AddRange(sorted);
        }

        /// <summary>
        /// The runtime buttons of subcategories the category change removed are unregistered.
        /// </summary>
        private void CleanupSubCategoryCommands()
        {
            var current = new HashSet<string>(CeDocumentManager.Instance[currentDoc].ParametersManager.RevitSubCategories.Select(sc => sc.TypeId));
            foreach (var commandId in CeRuntimeCommandHandler.Instance.GetAllRegisteredCommandIds().Where(id => !current.Contains(id)))
            {
                CeRuntimeCommandHandler.Instance.UnregisterRuntimeCommand(commandId);
            }
        }

        /// <summary>
        /// The browser's subcategory nodes are rebuilt once the category change has finished.
        /// </summary>
        private void RefreshSubCategoriesAsync()
        {
            var document = currentDoc;
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
                CeDocumentManager.Instance.GetDocumentUIManager(document)?.Browser.UpdateSubCategoriesAndRestoreState()));
        }

        /// <summary>
        /// Before a parameter of this document changes, the rows mapped to it are found; after the
        /// change they take the new value.
        /// </summary>
        private void ModelingEvents_OnParameterChange(_Document DocumentObject, global::Inventor.Parameter Parameter, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            HandlingCode = HandlingCodeEnum.kEventNotHandled;
            if (InViewModelInitOrClose || DocumentObject != currentDoc)
                return;
            if (BeforeOrAfter == EventTimingEnum.kBefore)
                FindAndSetMappedParameters(DocumentObject, Parameter);
            else
                TryToUpdateTheMappedParameters(Parameter, out HandlingCode);
        }

        private void ModelingEvents_OnDelete(_Document DocumentObject, object Entity, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            HandlingCode = HandlingCodeEnum.kEventNotHandled;
            if (InViewModelInitOrClose || BeforeOrAfter != EventTimingEnum.kAfter || DocumentObject != currentDoc)
                return;
            UpdateParameters(DocumentObject);
            RefreshParametersView();
        }

        /// <summary>
        /// A finished change of this document that touches its parameters or iProperties re-reads
        /// the mapped values.
        /// </summary>
        private void ApplicationEvents_OnDocumentChange(_Document DocumentObject, EventTimingEnum BeforeOrAfter, CommandTypesEnum ReasonsForChange, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            HandlingCode = HandlingCodeEnum.kEventNotHandled;
            if (InViewModelInitOrClose || BeforeOrAfter != EventTimingEnum.kAfter || DocumentObject != currentDoc)
                return;
            if ((ReasonsForChange & (CommandTypesEnum)reasonForChangeMask) == 0)
                return;
            UpdateParameters(DocumentObject);
            RefreshParametersView();
        }

        /// <summary>
        /// When the panel's document is active again its mapped values are read anew.
        /// </summary>
        private void ApplicationEvents_OnActivateDocument(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            HandlingCode = HandlingCodeEnum.kEventNotHandled;
            if (InViewModelInitOrClose || BeforeOrAfter != EventTimingEnum.kAfter || DocumentObject != currentDoc)
                return;
            UpdateParameters(DocumentObject);
            RefreshParametersView();
        }

        /// <summary>
        /// A new color scheme gives the panel the matching theme.
        /// </summary>
        private void ApplicationEvents_OnApplicationOptionChange(EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            HandlingCode = HandlingCodeEnum.kEventNotHandled;
            if (BeforeOrAfter == EventTimingEnum.kAfter)
                handler?.UpdateTheme();
        }
    }
}
