/*
 * Backs a dialog where the user picks document parameters or built-in iProperties as a formula
 * source. The constructor reads the active document's parameters and a fixed set of iProperties
 * into two full lists, leaving out any name already in the given list. Each full list has a
 * display list that the grid shows; FilterData rebuilds it whenever the search text, filter or tab
 * changes. A row counts as picked when it is Checked or Selected, and the OK command passes every
 * picked row, hidden or not, to dialogActionOk. For the family type name parameter, HasError
 * checks the picked value for unsupported characters and swaps the tooltip to match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Properties;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;
using MID.AddIn.Common;

namespace Autodesk.BIMContent.Inventor.Dialog.Model;

public class CeFormulaViewModel : INotifyPropertyChanged
{
    /// <summary>
    /// Called by SelectAllCommand with the command parameter passed through unchanged.
    /// </summary>
    private readonly Action<object> dialogAction;

    /// <summary>
    /// Receives the list of picked rows built in OnOkClick.
    /// </summary>
    private readonly Action<object> dialogActionOk;

    /// <summary>
    /// Its Name is shown through a dynamic call. It is compared by reference with the family type
    /// name parameter to set isTypeName.
    /// </summary>
    private readonly object referenceObject;

    /// <summary>
    /// A regex character class; one occurrence of any listed character is enough for HasError to
    /// report true.
    /// </summary>
    private const string symbols = "[\\^<>*?|;:\"/\\\\{}\\[\\]`~]";

    private const string infoTooltip =
        "If the formula results in an empty\nvalue, the name will reset to the\ndefault: Standard.\n\nIf the formula results in a value with\nthe following unsupported characters,\nthey will be omitted from the\nType Name: ^ < > * ? | ; : \" / \\ { } [ ]`~";

    private const string alarmToolTip =
        "The following unsupported characters\nwill be omitted from the Family Type\nName: ^ < > * ? | ; : \" / \\ { } [ ]`~";

    /// <summary>
    /// Set from whether a parameter list was passed; an empty list still selects custom mode.
    /// </summary>
    private readonly bool isCustom;

    private string searchText;

    private string toolTipContent;

    private Filter selectedFilter;

    /// <summary>
    /// 0 is the parameters tab and 1 the properties tab; FilterData acts on no other value.
    /// </summary>
    private int selectedTab;

    /// <summary>
    /// Index into the displayed parameter list, not the full list; -1 means no row.
    /// </summary>
    private int selectedGridPar;

    /// <summary>
    /// Index into the displayed property list; -1 means no row.
    /// </summary>
    private int selectedGridProp;

    private bool isOkEnabled;

    private bool isTypeName;

    /// <summary>
    /// Full parameter list, fixed after construction. Picked state is read from here, so rows
    /// hidden by a search still count.
    /// </summary>
    private readonly List<FormulaDialogParameterItem> inventorParameters;

    /// <summary>
    /// What the parameters grid shows; starts as the same instance as the full list.
    /// </summary>
    private List<FormulaDialogParameterItem> displayInventorParameters;

    private readonly List<FormulaDialogPropertyItem> inventorProperties;

    private List<FormulaDialogPropertyItem> displayInventorProperties;

    /// <summary>
    /// Lists the document's parameters and its built-in iProperties. A given list (the custom
    /// parameters already added) is the custom mode, where several rows may be picked.
    /// </summary>
    public CeFormulaViewModel(object referenceObject, List<object> parameters, Action<object> dialogAction, Action<object> dialogActionOk)
    {
        this.referenceObject = referenceObject;
        this.dialogAction = dialogAction;
        this.dialogActionOk = dialogActionOk;
        isCustom = parameters != null;
        isTypeName = referenceObject != null && referenceObject == CeDocumentManager.Instance.Current?.ParametersManager?.FamilyTypeNameParameter;
        // In custom mode the parameters already added are not offered again.
        var added = new HashSet<string>((parameters ?? new List<object>()).OfType<CeRevitParameter>().Select(p => p.CADParameter?.Name).Where(n => n != null));
        Document document = CeAddInGlobals.ActiveDocument;
        // Only the parameter list from CollectDocumentInformation is used; the second output is
        // discarded.
        CeDocumentManager.Instance[document].CollectDocumentInformation(out List<Parameter> documentParameters, out _);
        // Excluded by name: if "d0" was already added, no row is made for d0.
        inventorParameters = documentParameters.Where(p => !added.Contains(p.Name)).Select(p => new FormulaDialogParameterItem(p)).ToList();
        inventorProperties = new List<FormulaDialogPropertyItem>();
        // Text properties go in first, then the four numeric ones, so the properties tab keeps
        // that order before names already added are removed.
        GetBuiltInTextProperties(document.PropertySets);
        GetBuiltInNumericProperties(document.PropertySets);
        inventorProperties.RemoveAll(p => added.Contains(p.Parameter.Name));
        // Both display lists start unfiltered because they are the full lists themselves.
        displayInventorParameters = inventorParameters;
        displayInventorProperties = inventorProperties;
        // An empty search sends FilterData down its unfiltered branch.
        searchText = string.Empty;
        SelectAllCommand = new CommunityToolkit.Mvvm.Input.RelayCommand<object>(OnDialogAction);
        // IsOkEnable is the command's can-execute check for OnOk.
        OnOkCommand = new CommunityToolkit.Mvvm.Input.RelayCommand<object>(OnOk, IsOkEnable);
    }

    public ICommand SelectAllCommand { get; private set; }

    public ICommand OnOkCommand { get; private set; }

    public bool IsOkEnable(object param)
    {
        // Looks at the full lists, so a row picked and then hidden by a search still enables OK.
        return inventorParameters.Any(x => x.Checked || x.Selected) || inventorProperties.Any(y => y.Checked || y.Selected);
    }

    public void OnOkClick(object sender)
    {
        // Parameters come before properties in the list handed to dialogActionOk.
        var list = new List<object>();
        list.AddRange(inventorParameters.Where(x => x.Checked || x.Selected).ToList());
        list.AddRange(inventorProperties.Where(x => x.Checked || x.Selected).ToList());
        dialogActionOk(list);
    }

    public bool IsCustom => isCustom;

    public string ReferenceObjectText => ((dynamic)referenceObject)?.Name;

    public string SearchText
    {
        get => searchText;
        set
        {
            searchText = value;
            OnPropertyChanged(nameof(SearchText));
            FilterData();
        }
    }

    public Filter SelectedFilter
    {
        get => selectedFilter;
        set
        {
            selectedFilter = value;
            OnPropertyChanged(nameof(SelectedFilter));
            FilterData();
        }
    }

    public int SelectedTab
    {
        get => selectedTab;
        set
        {
            selectedTab = value;
            // Moving to a tab clears the other tab's grid index through its setter; with -1 no
            // checks change, but HasError is raised again.
            if (selectedTab == 0)
            {
                SelectedGridProp = -1;
            }
            else
            {
                SelectedGridPar = -1;
            }

            OnPropertyChanged(nameof(SelectedTab));
            // FilterData then rebuilds only the list of the tab just selected.
            FilterData();
        }
    }

    public int SelectedGridPar
    {
        get => selectedGridPar;
        set
        {
            selectedGridPar = value;
            // Outside custom mode only one row may be checked. The checks in both tabs, hidden
            // rows included, are cleared before the picked row is checked.
            if (!isCustom && value >= 0)
            {
                inventorParameters.ForEach(x => x.Checked = false);
                inventorProperties.ForEach(x => x.Checked = false);
                // The index points into the displayed list. Its rows are the same objects as the
                // full list's, so the check shows in both. With a search showing two rows, a value
                // of 1 checks the second row shown.
                InventorParameters[value].Checked = true;
            }

            OnPropertyChanged(nameof(SelectedGridPar));
            // Makes the view read HasError again, whose getter also updates ToolTipContent.
            OnPropertyChanged(nameof(HasError));
        }
    }

    public int SelectedGridProp
    {
        get => selectedGridProp;
        set
        {
            selectedGridProp = value;
            if (!isCustom && value >= 0)
            {
                inventorParameters.ForEach(x => x.Checked = false);
                inventorProperties.ForEach(x => x.Checked = false);
                // Same as the parameters grid: the index points into the filtered property list,
                // whose rows are shared with the full list.
                InventorProperties[value].Checked = true;
            }

            OnPropertyChanged(nameof(SelectedGridProp));
            OnPropertyChanged(nameof(HasError));
        }
    }

    public List<FormulaDialogParameterItem> InventorParameters
    {
        get => displayInventorParameters;
        set
        {
            displayInventorParameters = value;
            OnPropertyChanged(nameof(InventorParameters));
        }
    }

    public List<FormulaDialogPropertyItem> InventorProperties
    {
        get => displayInventorProperties;
        set
        {
            displayInventorProperties = value;
            OnPropertyChanged(nameof(InventorProperties));
        }
    }

    public bool IsTypeName => isTypeName;

    public bool HasError
    {
        get
        {
            // The character check applies only when the reference object is the family type name
            // parameter.
            if (!IsTypeName)
            {
                return false;
            }

            // Only the first picked row of each list is checked. If both a parameter and a
            // property are picked, the property's value wins because it is assigned last.
            var par = inventorParameters.FirstOrDefault(x => x.Checked || x.Selected);
            var prop = inventorProperties.FirstOrDefault(y => y.Checked || y.Selected);
            var parValue = string.Empty;

            if (par != null)
            {
                parValue = CeUtils.GetParameterValue(par.Parameter).ToString();
            }

            if (prop != null)
            {
                parValue = CeUtils.GetPropertyValueForDisplay(prop.Parameter);
            }

            // An empty value does not match, so it gets the info tooltip. A value such as "A/B"
            // matches on '/' and gets the alarm tooltip.
            if (Regex.IsMatch(parValue, symbols))
            {
                // The getter sets ToolTipContent as a side effect, so every read of HasError may
                // raise a change for ToolTipContent.
                ToolTipContent = alarmToolTip;
                return true;
            }

            ToolTipContent = infoTooltip;
            return false;
        }
    }

    public string ToolTipContent
    {
        get => toolTipContent;
        set
        {
            toolTipContent = value;
            OnPropertyChanged(nameof(ToolTipContent));
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    private void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    private void GetBuiltInTextProperties(PropertySets propSets)
    {
        // Each row looks up a property set by the name held in resources, then a property in that
        // set by name.
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Inventor_Summary_Information][Resources.PROPERTY_NAME_Author]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Inventor_Summary_Information][Resources.PROPERTY_NAME_Comments]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Inventor_Summary_Information][Resources.PROPERTY_NAME_Keywords]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Inventor_Summary_Information][Resources.PROPERTY_NAME_Subject]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Inventor_Summary_Information][Resources.PROPERTY_NAME_Title]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Inventor_Summary_Information][Resources.PROPERTY_NAME_Revision_Number]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Inventor_Document_Summary_Information][Resources.PROPERTY_NAME_Category]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Inventor_Document_Summary_Information][Resources.PROPERTY_NAME_Company]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Inventor_Document_Summary_Information][Resources.PROPERTY_NAME_Manager]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Design_Tracking_Properties][Resources.PROPERTY_NAME_Authority]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Design_Tracking_Properties][Resources.PROPERTY_NAME_Cost_Center]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Design_Tracking_Properties][Resources.PROPERTY_NAME_Description]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Design_Tracking_Properties][Resources.PROPERTY_NAME_Designer]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Design_Tracking_Properties][Resources.PROPERTY_NAME_Engineer]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Design_Tracking_Properties][Resources.PROPERTY_NAME_Project]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Design_Tracking_Properties][Resources.PROPERTY_NAME_Vendor]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Design_Tracking_Properties][Resources.PROPERTY_NAME_Catalog_WEB_Link]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Design_Tracking_Properties][Resources.PROPERTY_NAME_Part_Number]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Design_Tracking_Properties][Resources.PROPERTY_NAME_Stock_Number]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Design_Tracking_Properties][Resources.PROPERTY_NAME_Status]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Design_Tracking_Properties][Resources.PROPERTY_NAME_Design_State]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Design_Tracking_Properties][Resources.PROPERTY_NAME_Checked_By]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Design_Tracking_Properties][Resources.PROPERTY_NAME_Checked_Date]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Design_Tracking_Properties][Resources.PROPERTY_NAME_Eng_Approved_By]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Design_Tracking_Properties][Resources.PROPERTY_NAME_Eng_Approved_Date]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Design_Tracking_Properties][Resources.PROPERTY_NAME_Mfg_Approved_By]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Design_Tracking_Properties][Resources.PROPERTY_NAME_Mfg_Approved_Date]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Design_Tracking_Properties][Resources.PROPERTY_NAME_Material]));
    }

    private void GetBuiltInNumericProperties(PropertySets propSets)
    {
        // Numeric properties are appended after the text ones.
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Design_Tracking_Properties][Resources.PROPERTY_NAME_Cost]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Design_Tracking_Properties][Resources.PROPERTY_NAME_Density]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Design_Tracking_Properties][Resources.PROPERTY_NAME_Mass]));
        inventorProperties.Add(new FormulaDialogPropertyItem(propSets[Resources.PROPERTY_SET_Design_Tracking_Properties][Resources.PROPERTY_NAME_Area]));
    }

    private void FilterData()
    {
        // Uses an exact compare with the empty string, so any other text goes to the search
        // branch.
        if (searchText == "")
        {
            switch (SelectedTab)
            {
                case 0:
                    // Filter.All means every parameter kind is shown.
                    if (selectedFilter == Filter.All)
                    {
                        InventorParameters = inventorParameters;
                    }
                    else
                    {
                        // Keeps parameters whose Type equals the mapped enum; any Filter value
                        // other than All, Model or User maps to kParameterObject.
                        InventorParameters = inventorParameters.Where(par => par.Parameter.Type == getTypeEnum(selectedFilter)).ToList();
                    }

                    break;
                case 1:
                    // The properties tab has no type filter, so an empty search restores the full
                    // list.
                    InventorProperties = inventorProperties;
                    break;
            }
        }
        else
        {
            switch (SelectedTab)
            {
                case 0:
                    if (selectedFilter == Filter.All)
                    {
                        // Case-insensitive substring match on the name: "WID" matches "Width".
                        InventorParameters = inventorParameters.Where(par => par.Parameter.Name.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0)
                            .ToList();
                    }
                    else
                    {
                        InventorParameters = inventorParameters.Where(par => par.Parameter.Name.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0 &&
                                par.Parameter.Type == getTypeEnum(selectedFilter))
                            .ToList();
                    }

                    break;
                case 1:
                    // Properties match on name only; the selected filter does not apply to them.
                    InventorProperties = inventorProperties
                        .Where(par => par.Parameter.Name.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0)
                        .ToList();
                    break;
            }
        }
    }

    private ObjectTypeEnum getTypeEnum(Filter filter)
    {
        switch (filter)
        {
            case Filter.Model:
                return ObjectTypeEnum.kModelParameterObject;
            case Filter.User:
                return ObjectTypeEnum.kUserParameterObject;
            default:
                return ObjectTypeEnum.kParameterObject;
        }
    }

    private void OnDialogAction(object item)
    {
        dialogAction(item);
    }

    private void OnOk(object item)
    {
        OnOkClick(item);
    }
}
