/*
 * Turns the items picked in a formula dialog (Inventor parameters or iProperties) into
 * user-defined instance parameters and adds them to the view model's revitParameters list. Each
 * new entry gets a CAD-side descriptor, a unit, a value type and a raw value. Names that clash
 * with earlier entries get a numeric suffix. If custom sorting is on, the list is re-sorted after
 * each addition, and the data is saved once the whole list has been processed.
 */
using Autodesk.BIMContent.API.Common.Utility;
using Autodesk.BIMContent.Inventor.API;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.Inventor.Commands;
using Autodesk.BIMContent.Inventor.Utility;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Autodesk.BIMContent.Inventor.Dialog.Model
{
    public partial class CeBimPropertiesViewModel : INotifyPropertyChanged, IPropertiesCommandEventHandler 
    {
        /// <summary>
        /// Only IList input does anything; each entry that gets through the checks becomes one new
        /// custom instance parameter in customGroupId.
        /// </summary>
        private void AddCustomParameters(object item, object group)
        {
            // Returning here skips SaveData, so anything that is not a list leaves the stored data
            // unchanged.
            if (!(item is IList list))
            {
                return;
            }
            foreach (object item2 in list)
            {
                CeRevitParameter cadParameter = new CeRevitParameter(customGroupId);
                // Using dynamic lets parameter items and property items share the same Parameter
                // access below.
                dynamic parameterItem = item2 as FormulaDialogParameterItem;
                if (parameterItem == null)
                {
                    parameterItem = item2 as FormulaDialogPropertyItem;
                }
                dynamic param = parameterItem.Parameter as global::Inventor.Parameter;
                if (param == null)
                {
                    param = parameterItem.Parameter as global::Inventor.Property;
                }
                // Entries that wrap neither an Inventor Parameter nor a Property are skipped.
                if (param == null)
                {
                    continue;
                }

                CeRevitParameter existingInstanceParam;
                
                // Check if the parameter already exists as a type parameter
                existingInstanceParam = revitTypeParameters.FirstOrDefault((CeRevitParameter p) => p.UserDefined && p.CADParameter.Name == param.Name);
                // A name already used by a user-defined type parameter is not added again as an
                // instance parameter.
                if (existingInstanceParam != null)
                {
                    continue;
                }

                cadParameter.CADParameter = new CeInventorParameter();
                cadParameter.CADParameter.Name = param.Name;
                cadParameter.CADParameter.ParameterType = param is global::Inventor.Parameter ? Autodesk.BIMContent.Inventor.API.ParameterType.CAD_PARAMETER : Autodesk.BIMContent.Inventor.API.ParameterType.CAD_PROPERTY;
                cadParameter.Name = param.Name;

                try
                {
                    // Parameters map their Inventor unit to a Revit unit id. Among properties,
                    // only mass properties carry a unit.
                    if (param is global::Inventor.Parameter)
                        cadParameter.Value.Unit = UnitUtils.GetRevitUnitTypeId(CeUtils.GetInvUnit(param));
                    else if (param is global::Inventor.Property invParam)
                    {
                        if (CeUtils.IsMassProperty(invParam))
                        {
                            cadParameter.Value.Unit = CeUtils.GetMassPropertyUnitTypeId(invParam);
                        }
                        else cadParameter.Value.Unit = string.Empty;
                    }
                    else cadParameter.Value.Unit = string.Empty;
                }
                catch
                {
                    // If the unit lookup fails, the unit falls back to empty and the parameter is
                    // still added.
                    cadParameter.Value.Unit = string.Empty;
                }

                cadParameter.ParamType = ConvertInventorTypeToRevit(param);
                // The value comes from a different helper depending on the source kind chosen
                // above.
                cadParameter.RawValue = (param is global::Inventor.Parameter) ? (CeUtils.GetParameterValue(param)) : (CeUtils.GetPropertyValue(param));

                cadParameter.Association = InstanceTypeAssociation.Instance;
                cadParameter.UserDefined = true;

                // make sure the name is unique among custom parameters
                var duplicateParam = revitParameters.FirstOrDefault(p => p.Name == cadParameter.Name);
                // The name is checked against every parameter already added, including earlier
                // ones from this loop. The suffix counts up from "_1" until unused, so "Length"
                // becomes "Length_1".
                if (duplicateParam != null)
                {
                    int suffix = 1;
                    while (revitParameters.Any(p => p.Name == cadParameter.Name + "_" + suffix))
                        suffix++;
                    cadParameter.Name += "_" + suffix;
                    cadParameter.IsCustomDuplicate = true;
                }
                // This runs after any suffix is added, so the spec and type ids are set on the
                // final name.
                RevitBuiltInUtils.SetSpecID(cadParameter);
                RevitBuiltInUtils.SetTypeID(cadParameter);

                revitParameters.Add(cadParameter);

                // Sorting inside the loop keeps the list ordered after every insert.
                if (SortedCustomAscending || SortedCustomDescending)
                    SortCustomParameters(SortedCustomAscending ? "Ascending" : "Descending");
            }
            // Saved only once, after the whole list has been processed.
            SaveData();
        }
    }
}
