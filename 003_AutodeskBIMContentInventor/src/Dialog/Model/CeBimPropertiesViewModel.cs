/*
 * Backs a properties dialog that ties an Inventor document to Revit export settings: the behavior
 * type, the Revit category, the family name and the family type name parameter. Every bound
 * property raises PropertyChanged, and most setters persist through SaveData and send an analytics
 * event; a failure in analytics code is caught and ignored in most of them. Choosing a category
 * filters the allowed behaviors and falls back to the generic behavior when the current one is not
 * allowed. It then rebuilds the family and type parameter lists, updates subcategories and closes
 * the category dropdown. Typing into CategoryFilter narrows that dropdown instead. The
 * isUpdatingCategory flag keeps these two setters from re-entering each other.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Autodesk.BIMContent.BCD.Model;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.Inventor.API.Utility;
using Autodesk.BIMContent.Inventor.Commands;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.PackageManager;
using Autodesk.BIMContent.Inventor.Properties;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;
using MID.AddIn.Common.Analytics;
using MID.AddIn.Common.Logger;
using Microsoft.Win32;
using Environment = System.Environment;
using Path = System.IO.Path;
using Visibility = System.Windows.Visibility;
using Autodesk.BIMContent.Inventor.Analytics;
using MID.Inventor.Common.Util;
using WpfMessageBox = System.Windows.MessageBox;

namespace Autodesk.BIMContent.Inventor.Dialog.Model
{
    public partial class CeBimPropertiesViewModel :
        INotifyPropertyChanged,
        IPropertiesCommandEventHandler
    {
        #region Constructor
        
        /// <summary>
        /// Private parameterless constructor, so code outside the class cannot create an instance
        /// with new.
        /// </summary>
        private CeBimPropertiesViewModel() { }

        #endregion

        #region private fields

        /// <summary>
        /// May be null, which skips the step. A category change asks it to CommitEdit before the
        /// current parameters are copied into memory, so an edit still in progress is part of that
        /// copy.
        /// </summary>
        protected IPropertiesDialogEventsHandler handler;

        /// <summary>
        /// TypeId of the category that was selected before the latest selection or filter edit. It
        /// is the category restored when the subcategory update for a new category fails.
        /// </summary>
        private string previousRevitCategoryTypeId = string.Empty;

        private global::Inventor.Document currentDoc;
        private ObservableCollection<IRevitBehavior> behaviorTypes;
        private ObservableCollection<IRevitBehavior> allBehaviorTypes;
        private ObservableCollection<CeRevitCategory> simpleRevitCategoriesWithoutData;

        private ObservableCollection<CeRevitCategory> filteredRevitCategories;
        private readonly ObservableCollection<CeRevitParameter> revitParameters;
        private readonly ObservableCollection<CeRevitParameter> revitTypeParameters;
        private readonly List<CeRevitParameter> memoryDB;
        private readonly List<string> invalidValueParameters;
        private bool inRefreshParametersList;

        private IRevitBehavior behaviorType;
        private string behaviorToolTipContent;

        private bool hasError;
        private CeRevitCategory revitCategory;
        private string revitFamilyName = string.Empty;

        /// <summary>
        /// Re-entrancy guard shared by SelectedRevitCategory and CategoryFilter. While it is true,
        /// both setters return at once, so raising change notifications from inside one setter
        /// cannot start another category update.
        /// </summary>
        private bool isUpdatingCategory;

        /// <summary>
        /// Holds the status bar text last written after a category change altered the sub-family or
        /// converted a custom subcategory.
        /// </summary>
        private string pendingStatusBarMessage;

        /// <summary>
        /// A new timer is made for each incompatible-behavior notice. The previous one is stopped
        /// first, so only the latest notice clears HasError.
        /// </summary>
        private DispatcherTimer hideErrorTimer;

        private bool categoriesDropped;

        /// <summary>
        /// Only false can be stored through MenuOpen.
        /// </summary>
        private bool menuOpen;

        private bool enableRemoveCustom;
        private bool sortedCustomAscending;
        private bool sortedCustomDescending;
        
        private CeRevitParameter familyTypeName;
        private bool isTypeParametersFromManagerSet;
        private bool isFamilyParametersFromManagerSet;

        private const int reasonForChangeMask = 4088;

        private const string customGroupId = "autodesk.parameter.group:general-1.0.0";

        private bool InViewModelInitOrClose;

        private bool isLoadingDocumentData; // Initialized to false

        #endregion

        #region EventHandlers Delegates 

        private readonly ModelingEventsSink_OnParameterChangeEventHandler
            ModelingEventsSink_OnParameterChangeEventHandlerDelegate;

        private readonly ModelingEventsSink_OnDeleteEventHandler ModelingEventsSink_OnDeleteEventHandlerDelegate;

        private readonly ApplicationEventsSink_OnDocumentChangeEventHandler
            ApplicationEventsSink_OnDocumentChangeEventHandlerDelegate;

        private readonly ApplicationEventsSink_OnActivateDocumentEventHandler
            ApplicationEventsSink_OnActivateDocumentEventHandlerDelegate;

        private readonly ApplicationEventsSink_OnApplicationOptionChangeEventHandler
            ApplicationEventsSink_OnApplicationOptionChangeEventHandlerDelegate;

        #endregion

        #region Public Properties

        #region CollectionView

        public ICollectionView ParametersView { get; set; }
        public ICollectionView ParametersViewType { get; set; }

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region UI Commands

        public ICommand FormulaCommand { get; private set; }
        public ICommand OpenDialogCommand { get; private set; }
        public ICommand ClearCommand { get; private set; }
        public ICommand BrowseFamilyCommand { get; private set; }

        public ICommand OnUpdateSourceEvent { get; private set; }

        public ICommand CustomParameterAddCommand { get; private set; }
        public ICommand CustomParameterRemoveCommand { get; private set; }
        public ICommand CustomParameterSortCommand { get; private set; }

        public CeIDialogService FormulaDialog { get; private set; }

        #endregion
        
        #region Behaviours
        
        public ObservableCollection<IRevitBehavior> BehaviorTypes => behaviorTypes;

        /// <summary>
        /// A null value is ignored. Setting the same behavior again still notifies, may launch the
        /// placement plane environment and calls SaveData, because there is no equality check
        /// before those steps.
        /// </summary>
        public IRevitBehavior SelectedBehaviorType
        {
            get => behaviorType;
            set
            {
                if (value == null)
                    return;

                // The analytics event fires only when a behavior was already selected and the
                // template names differ ignoring case. For example, "Generic Model.rft" and
                // "generic model.rft" count as equal and send no event.
                if (behaviorType != null && string.Compare(value.TemplateName, behaviorType.TemplateName, true, CultureInfo.InvariantCulture) != 0)
                {
                    try
                    {
                        AnalyticsManager.Instance()?.BuildEvent(AnalyticsEvents.BehaviourTypeSelect)
                            .WithProperty("fromBehaviorType", behaviorType.TemplateName.GetRevitBehaviorType())
                            .WithProperty("toBehaviorType", value.TemplateName.GetRevitBehaviorType());
                    }
                    catch
                    {
                    }
                }

                behaviorType = value;
                OnPropertyChanged("SelectedBehaviorType");

                RunPlacementPlaneEnviroment(behaviorType);
                SaveData();
            }
        }

        public string BehaviorToolTipContent
        {
            // The getter always wraps the stored behavior name in a fixed notice, while the setter
            // stores only the raw name, so reading the property never returns the value that was
            // assigned.
            get => $"Behavior Type Reset to Generic\n'{behaviorToolTipContent}' is not supported for the selected Category.";

            set
            {
                behaviorToolTipContent = value;
                OnPropertyChanged("BehaviorToolTipContent");
            }
        }

        public bool HasError
        {
            get => hasError;
            set
            {
                hasError = value;
                OnPropertyChanged("HasError");
            }
        }

        /// <summary>
        /// Switches the active environment to the placement plane editor for non-generic behaviors.
        /// It does this only when no placement plane transformation element exists yet and the
        /// document is an assembly or a part. Each of these checks returns early without side
        /// effects.
        /// </summary>
        private void RunPlacementPlaneEnviroment(IRevitBehavior selectedBehavior)
        {
            // This local string shadows the behaviorType field. The comparison with "Generic"
            // below is an ordinal, case-sensitive match on the string GetRevitBehaviorType
            // returns.
            var behaviorType = selectedBehavior.TemplateName.GetRevitBehaviorType();

            if (behaviorType.Equals("Generic"))
                return;

            var trasformationManager = CeDocumentManager.Instance[currentDoc].TransformationManager;
            if (trasformationManager == null)
                return;

            // A placement plane counts as configured if any element held by the document's
            // transformation manager has that element type.
            var isPlacementPlanConfigured =
                trasformationManager.Elements.Values.Any(x => x.ElementType == TransformationElementType.PlacementPlane);

            if (isPlacementPlanConfigured)
                return;

            // Only assembly and part documents expose an EnvironmentManager here; any other
            // document kind yields null and the method returns.
            var envMgr = (currentDoc as AssemblyDocument)?.EnvironmentManager ??
                (currentDoc as PartDocument)?.EnvironmentManager;

            var placementPlaneEnvironment =
                CeAddInGlobals.Application.UserInterfaceManager.Environments[CeModelerConstants
                    .EnviromentPlacementPlane];

            if (envMgr == null)
                return;

            AnalyticsManager.Instance()?.BuildEvent(AnalyticsEvents.PlacementPlaneBehaviorLaunch)
                .WithProperty("behaviorType", behaviorType);

            FirePlacementPlaneAnalyticsEvent(behaviorType);

            envMgr.SetCurrentEnvironment(placementPlaneEnvironment);
        }

        #endregion

        #region Revit Category

        /// <summary>
        /// The list bound to the category dropdown. It is either the full
        /// simpleRevitCategoriesWithoutData collection or a filtered copy of it built by
        /// CategoryFilter.
        /// </summary>
        public ObservableCollection<CeRevitCategory> RevitCategories
        {
            get => filteredRevitCategories;
            private set
            {
                filteredRevitCategories = value;
                OnPropertyChanged(nameof(RevitCategories));
            }
        }

        public CeRevitCategory SelectedRevitCategory
        {
            get => revitCategory;
            // A category change runs these steps in order: commit edits, copy parameters into
            // memory, filter behaviors, and fix the behavior (which itself saves). Next it
            // resolves the category and updates subcategories. On success it rebuilds the
            // parameters, sends analytics, saves and refreshes subcategories; on failure it
            // reverts to the previous category without saving.
            set
            {            
                if (value == null)
                    return;

                // using a flag to avoid the double update selection (mouse click and enter key)
                if (isUpdatingCategory) return;

                // Set before the try so the finally block always clears it, even when a step
                // throws.
                isUpdatingCategory = true;

                bool subFamilyChanged = false;
                bool customSubCategoryConverted = false;
                try
                {
                    if (revitCategory != null)
                        previousRevitCategoryTypeId = revitCategory.TypeId;

                    handler?.CommitEdit();

                    // Copy and put parameters into a memory
                    SetParametersIntoMemory(revitParameters);
                    SetParametersIntoMemory(revitTypeParameters);

                    // Filter behaviors by new category
                    FilterBehaviors(value.TypeId);

                    // Check if current behaviorType is ok with new value
                    // otherwise select generic
                    var previousBehavior = behaviorType;
                    // The current behavior is not allowed for the new category, so Generic Model
                    // becomes the target. The notice and error flag are shown only if a behavior
                    // had been selected before.
                    if (!behaviorTypes.Contains(behaviorType))
                    {
                        previousBehavior = RevitBuiltInUtils.GetRevitBehavior("Generic Model.rft");

                        if (behaviorType != null)
                        {
                            BehaviorToolTipContent = behaviorType.TemplateName.GetRevitBasedBehaviorType();
                            HasError = true;
                            // The error flag is cleared 5 seconds later by a dispatcher timer, so
                            // the UI thread is not blocked while the notice shows.
                            hideErrorTimer?.Stop();
                            hideErrorTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(5) };
                            hideErrorTimer.Tick += (s, e) => hide();
                            hideErrorTimer.Start();
                        }
                    }

                    // Assigning through the property runs the SelectedBehaviorType setter, so this
                    // also saves and may switch environments. Matching is by reference on the
                    // interface, and First throws InvalidOperationException if no entry in the
                    // filtered list matches.
                    SelectedBehaviorType = behaviorTypes.First(beh => beh == previousBehavior);

                    // The stored category is resolved from the behavior and TypeId, so it can be a
                    // different object from the value the UI passed in.
                    var newCategory = RevitBuiltInUtils.GetCategoryFromBehavior(behaviorType, value.TypeId);

                    if (!UpdateSubCategoriesForCategory(newCategory, out subFamilyChanged, out customSubCategoryConverted))
                    {
                        // Unable to update subcategories - revert to previous category
                        var fallbackCategory = RevitBuiltInUtils.GetCategoryFromBehavior(behaviorType, previousRevitCategoryTypeId);
                        // Revert path: the category from before this change and its parameter
                        // lists are restored. No SaveData or analytics event is issued here.
                        revitCategory = fallbackCategory;
                        GetListFamilyParameter(fallbackCategory);
                        GetListTypeParameter(fallbackCategory);

                        // Both outcomes restore the full category list and close the dropdown, so
                        // a filter typed earlier does not persist.
                        RevitCategories = simpleRevitCategoriesWithoutData;
                        CategoriesDropped = false;

                        OnPropertyChanged(nameof(SelectedRevitCategory));
                        OnPropertyChanged(nameof(CategoryFilter));
                    }
                    else
                    {
                        GetListFamilyParameter(newCategory);
                        GetListTypeParameter(newCategory);

                        try
                        {
                            if (revitCategory != null)
                            {
                                // Sent only when a previous category exists, so the first
                                // selection is not reported.
                                AnalyticsManager.Instance()?.BuildEvent(AnalyticsEvents.CategorySelect)
                                    .WithProperty("toCategory", newCategory.Name)
                                    .WithProperty("fromCategory", revitCategory.Name);
                            }
                        }
                        catch
                        {
                        }

                        // Assigned after the analytics event so that "fromCategory" above still
                        // reads the old category's name.
                        revitCategory = newCategory;

                        // Saved after revitCategory holds the new category and before the
                        // subcategory commands are cleaned up and refreshed.
                        SaveData();

                        CleanupSubCategoryCommands();
                        RefreshSubCategoriesAsync();

                        RevitCategories = simpleRevitCategoriesWithoutData;
                        CategoriesDropped = false;

                        OnPropertyChanged(nameof(SelectedRevitCategory));
                        OnPropertyChanged(nameof(CategoryFilter));
                    }
                }
                finally
                {
                    // Runs on success, revert and exception alike. When both flags are set, the
                    // sub-family message wins and the custom subcategory message is not shown.
                    isUpdatingCategory = false;
                    CeUtils.PopulateRevitCategoryProperty(revitCategory.Name);

                    if (subFamilyChanged)
                    {
                        pendingStatusBarMessage = Resources.STATUS_BAR_SUB_FAMILY_CHANGED;
                        CeAddInGlobals.Application.StatusBarText = pendingStatusBarMessage;
                    }
                    else if (customSubCategoryConverted)
                    {
                        pendingStatusBarMessage = Resources.STATUS_BAR_CUSTOM_SUBCATEGORY_CONVERTED;
                        CeAddInGlobals.Application.StatusBarText = pendingStatusBarMessage;
                    }
                }
            }
        }

        /// <summary>
        /// Tick handler for hideErrorTimer. Stopping the timer makes the notice clear once, 5
        /// seconds after it was shown, instead of every 5 seconds.
        /// </summary>
        private void hide()
        {
            hideErrorTimer?.Stop();
            HasError = false;
        }

        #endregion

        #region Revit Family

        public string RevitFamilyName
        {
            get => revitFamilyName;
            // The event compares against the document display name without its extension. For
            // "Pump.ipt" the default is "Pump"; changing "Pump" to "Pump-A" reports
            // wasDefaultEdited true, and changing "Pump-A" to "Pump-B" reports false. The value is
            // then stored and saved even when unchanged.
            set
            {
                try
                {
                    var defaultFamilyName = Path.GetFileNameWithoutExtension(currentDoc.DisplayName);
                    AnalyticsManager.Instance()?.BuildEvent(AnalyticsEvents.FamilyNameTextEdit)
                        .WithProperty("defaultValue", defaultFamilyName)
                        .WithProperty("fromValue", revitFamilyName)
                        .WithProperty("toValue", value)
                        .WithProperty("wasDefaultEdited", defaultFamilyName.Equals(revitFamilyName) && !value.Equals(revitFamilyName));
                }
                catch
                {
                }
                
                revitFamilyName = value;
                SaveData();
                OnPropertyChanged("RevitFamilyName");
            }
        }

        #endregion

        #region Revit Category & Behavior Combobox

        public string CategoryFilter
        {
            get => revitCategory?.Name;
            // An empty text or an exact category name (ignoring case) restores the full list and
            // closes the dropdown. Any other text clears the selection and keeps every category
            // whose name contains the text in any case. For example, "pipe" matches a name
            // containing "Pipe". The dropdown then opens.
            set
            {
                // Skip if we're already programmatically updating the category
                if (isUpdatingCategory) return;

                isUpdatingCategory = true;

                // The exact-name test keeps the list unfiltered when the text box shows the name
                // of a chosen category, such as after a selection writes CategoryFilter back.
                if (string.IsNullOrEmpty(value) || simpleRevitCategoriesWithoutData.Any(cat => cat.Name.Equals(value, StringComparison.OrdinalIgnoreCase)))
                {
                    RevitCategories = simpleRevitCategoriesWithoutData;
                    CategoriesDropped = false;
                }
                else
                {
                    if (revitCategory != null)
                        previousRevitCategoryTypeId = revitCategory.TypeId;

                    // While a filter is being typed, no category is selected and
                    // SelectedRevitCategory reads null. The remembered TypeId stays available for
                    // a later revert.
                    revitCategory = null;
                    OnPropertyChanged(nameof(SelectedRevitCategory));

                    RevitCategories = new ObservableCollection<CeRevitCategory>(simpleRevitCategoriesWithoutData.Where(cat =>
                        cat.Name.IndexOf(value, StringComparison.OrdinalIgnoreCase) > -1));

                    CategoriesDropped = true;
                }
                isUpdatingCategory = false;
            }
        }

        public bool CategoriesDropped
        {
            get => categoriesDropped;
            set
            {
                categoriesDropped = value;
                OnPropertyChanged(nameof(CategoriesDropped));
            }
        }
        
        #endregion

        #region Shared/Custom Parameters

        public bool MenuOpen
        {
            get => menuOpen;
            // Only false is accepted, so a binding can close the menu through this property but
            // assigning true does nothing.
            set
            {
                if (!value)
                {
                    menuOpen = value;
                    OnPropertyChanged(nameof(MenuOpen));
                }
            }
        }

        /// <summary>
        /// Computed on every read from the family parameters. Nothing in this code raises a change
        /// notification for it.
        /// </summary>
        public bool ShowMoreButton => revitParameters.Any(par => par.UserDefined);

        public bool EnableRemoveCustom
        {
            get => enableRemoveCustom;
            set
            {
                enableRemoveCustom = value;
                OnPropertyChanged(nameof(EnableRemoveCustom));
            }
        }

        public bool SortedCustomAscending
        {
            get => sortedCustomAscending;
            set
            {
                sortedCustomAscending = value;
                OnPropertyChanged(nameof(SortedCustomAscending));
            }
        }

        public bool SortedCustomDescending
        {
            get => sortedCustomDescending;
            set
            {
                sortedCustomDescending = value;
                OnPropertyChanged(nameof(SortedCustomDescending));
            }
        }
        
        #endregion

        #region Family\Type Name Parameter

        public CeRevitParameter FamilyTypeNameParameter
        {
            // Created on first read from the built-in symbol name parameter. The result of
            // DeepCopy is kept rather than the instance returned by the lookup, and its type is
            // forced to Text.
            get
            {
                if (familyTypeName == null)
                {
                    var typeId = "autodesk.revit.parameter:symbolNameParam-1.0.0";
                    var defaultFamilyTypeParam = RevitBuiltInUtils.GetBuiltInParameterByTypeId(typeId);
                    familyTypeName = defaultFamilyTypeParam as CeRevitParameter;
                    familyTypeName = familyTypeName.DeepCopy();
                    familyTypeName.ParamType = ParameterDataType.Text;
                }

                return familyTypeName;
            }
            // Unlike most setters here, the analytics call is not wrapped in try/catch, and no
            // SaveData is issued.
            set
            {
                var previousValue = familyTypeName?.Value?.ToString();
                familyTypeName = value;
                AnalyticsManager.Instance()?.BuildEvent(AnalyticsEvents.FamilyTypeNameTextEdit)
                    .WithProperty("fromValue", previousValue)
                    .WithProperty("toValue", value?.Value?.ToString());
                OnPropertyChanged(nameof(FamilyTypeNameParameter));
            }
        }


        public object SetFamilyTypeNameParamValue
        {
            // Repeats the same lazy creation as FamilyTypeNameParameter, so either property can be
            // read first. It returns the parameter's AsString text.
            get
            {
                if (familyTypeName == null)
                {
                    var typeId = "autodesk.revit.parameter:symbolNameParam-1.0.0";
                    var defaultFamilyTypeParam = RevitBuiltInUtils.GetBuiltInParameterByTypeId(typeId);
                    familyTypeName = defaultFamilyTypeParam as CeRevitParameter;
                    familyTypeName = familyTypeName.DeepCopy();
                    familyTypeName.ParamType = ParameterDataType.Text;
                }

                return familyTypeName.AsString();
                
            }
            // The setter does not create the parameter, so it relies on familyTypeName having been
            // set by a getter or by the other setter. It writes RawValue and then notifies both
            // properties so controls bound to either refresh.
            set
            {
                try
                {
                    var analyticsManager = AnalyticsManager.Instance();
                    if (analyticsManager != null)
                    {
                        analyticsManager.BuildEvent(AnalyticsEvents.FamilyTypeNameTextEdit)
                            .WithProperty("fromValue", familyTypeName?.RawValue)
                            .WithProperty("toValue", value);
                    }
                }
                catch
                {
                }
                
                familyTypeName.RawValue = value;
                OnPropertyChanged(nameof(SetFamilyTypeNameParamValue));
                OnPropertyChanged(nameof(FamilyTypeNameParameter));
            }
        }
        #endregion

        #endregion
    }
}
