/*
 * Keeps parameter values in a list, memoryDB, so they survive while the dialog rebuilds its
 * parameters, and applies fixed adjustments to parameters based on the family template and
 * category. SetParametersIntoMemory saves entries and GetParametersFromMemory copies the stored
 * Value and CADParameter back. Both match user-defined parameters by Name and all others by Id.
 * ParameterBehaviors runs its adjustment steps in a fixed order, starting with the Default
 * Elevation id and the door and window thermal values. Property-change notifications are raised
 * inside a transaction on the active document.
 */
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.Inventor.Commands;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Autodesk.BIMContent.Inventor.Dialog.Model
{
    public partial class CeBimPropertiesViewModel : INotifyPropertyChanged, IPropertiesCommandEventHandler
    {
        private void OnPropertyChanged(string propertyName)
        {
            // Nothing is raised and no transaction is opened when there are no subscribers.
            // Otherwise the handlers run between BeginTransaction and EndTransaction(true), so
            // work they do on the active document falls inside the "OnPropertyChanged"
            // transaction.
            if (PropertyChanged != null)
            {
                CeTransactionManager transactionManager = CeAddInGlobals.CeTransactionManager;
                transactionManager.BeginTransaction(CeAddInGlobals.ActiveDocument, "OnPropertyChanged", CeTransactionType.TransactionNormal);
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                transactionManager.EndTransaction(true);
            }
        }
        /// <summary>
        /// Set the parameters value into the memory db.
        /// </summary>
        private void SetParametersIntoMemory(ObservableCollection<CeRevitParameter> parameters)
        {
            foreach (CeRevitParameter param in parameters)
            {
                // Read-only parameters are skipped, except those whose group type id contains
                // "analyticalProperties", so analytical values are stored even when the user
                // cannot edit them.
                if (!param.ReadOnly || param.Group.TypeId.Contains("analyticalProperties"))
                {
                    SetParameterIntoMemory(param);
                }
            }
        }
        /// <summary>
        /// Set the parameter value into the memory dbe, by user defined of X1/X2/etc parameters with new ids (different with other)
        /// </summary>
        private void SetParameterIntoMemory(CeRevitParameter param)
        {
            CeRevitParameter parameterMemory = null;
            // User-defined parameters are looked up by Name, because the summary notes their ids
            // differ between instances. Any UserDefined value other than true falls through to the
            // Id lookup.
            if (param.UserDefined == true)
            {
                parameterMemory = memoryDB.FirstOrDefault((item) => item.Name == param.Name);
            }
            else
            {
                parameterMemory = memoryDB.FirstOrDefault((item) => item.Id == param.Id);
            }

            // A match only gets its Value and CADParameter overwritten. The first saved parameter
            // with a given key is added instead, so later saves with the same key update that
            // entry rather than adding another.
            if (parameterMemory != null)
            {
                parameterMemory.Value = param.Value;
                parameterMemory.CADParameter = param.CADParameter;
            }
            else
            {
                memoryDB.Add(param);
            }
        }
        /// <summary>
        /// Get the parameters value from the memory db.
        /// </summary>
        private void GetParametersFromMemory(ObservableCollection<CeRevitParameter> parameters)
        {
            foreach (CeRevitParameter param in parameters)
            {
                GetParameterFromMemory(param);
            }
        }
        /// <summary>
        /// Get the parameter value from the memory db.
        /// </summary>
        private void GetParameterFromMemory(CeRevitParameter parameter)
        {
            // User-defined parameters are matched by name, as when saving. Built-in ones are
            // matched by id.
            var parameterMemory = parameter.UserDefined == true
                ? memoryDB.FirstOrDefault((item) => item.Name == parameter.Name)
                : memoryDB.FirstOrDefault((item) => item.Id == parameter.Id);
            // When nothing is stored under the key, the parameter keeps its current values.
            if (parameterMemory != null)
            {
                parameter.Value = parameterMemory.Value;
                parameter.CADParameter = parameterMemory.CADParameter;
            }
        }

        #region Bahavior

        /// <summary>
        /// The order matters: the Default Elevation id is settled before later steps run.
        /// SetDefaultDataIntoThermalParameters is called without a refresh flag here, so it can
        /// only clear invalid thermal data, not fill in new values.
        /// </summary>
        private void ParameterBehaviors()
        {
            SwapTypeIdInDefaultElevation();
            SetDefaultDataIntoThermalParameters();
            SetReadOnlyToParameters();
            SetUnitForBoolParameters();
        }
        private void SwapTypeIdInDefaultElevation()
        {
            var genericFamilyTemplateName = "Generic Model.rft";
            var faceTemplateName = "face";

            var freeInstDefElevationTypeId = "autodesk.revit.parameter:familyFreeinstDefaultElevation-1.0.0";
            var wpbDefElevationTypeId = "autodesk.revit.parameter:familyWpbDefaultElevation-1.0.0";
            var typeIdWpb = "autodesk.revit.parameter:familyWorkPlaneBased-1.0.0";
            var nameDE = "Default Elevation";
            // Default Elevation is found by its display name. If no parameter has that name, the
            // id is left alone.
            CeRevitParameter paramDE = revitParameters.FirstOrDefault(p => p.Name.Equals(nameDE));
            if (paramDE == null)
            {
                return;
            }

            // Templates whose name contains "face" always get the work-plane-based id. This check
            // comes first, so a name that also contains "Generic Model.rft" takes this branch.
            if (behaviorType.TemplateName.Contains(faceTemplateName))
            {
                if (!paramDE.Id.Equals(wpbDefElevationTypeId))
                {
                    paramDE.Id = wpbDefElevationTypeId;
                }
                return;
            }

            // For the Generic Model template, the id follows the work-plane-based type parameter:
            // true gives the work-plane-based id and false gives the free-instance id. If that
            // parameter is missing or its value is not a bool, the current id is kept.
            if (behaviorType.TemplateName.Contains(genericFamilyTemplateName))
            {
                var paramWpb = revitTypeParameters.FirstOrDefault(p => p.Id.Equals(typeIdWpb));
                if (paramWpb == null)
                {
                    return;
                }
                object val = paramWpb.Value.Value;
                if (val is bool)
                {
                    Boolean isWpb = (Boolean)val;
                    paramDE.Id = isWpb ? wpbDefElevationTypeId : freeInstDefElevationTypeId;
                }
            }
            else if (!paramDE.Id.Equals(freeInstDefElevationTypeId))
            {
                paramDE.Id = freeInstDefElevationTypeId;
            }
        }
        private void SetDefaultDataIntoThermalParameters(bool isNeedToRefresh = false)
        {
            var doorCategoryId = "autodesk.revit.category.family:doors-1.0.0";
            var windowsCategoryId = "autodesk.revit.category.family:windows-1.0.0";
            // Only door and window family categories carry these thermal parameters. Every other
            // category returns unchanged.
            if (!revitCategory.TypeId.Equals(doorCategoryId) && !revitCategory.TypeId.Equals(windowsCategoryId))
            {
                return;
            }

            var typeIdAnalyticConstruction = "autodesk.revit.parameter:analyticConstructionLookupTable-1.0.0";
            var typeIdVisualLightTransmittance = "autodesk.revit.parameter:analyticalVisualLightTransmittance";
            var typeIdThermalResistance = "autodesk.revit.parameter:analyticalThermalResistance";
            var typeIdHeatTransferCoefficient = "autodesk.revit.parameter:analyticalHeatTransferCoefficient";
            var typeIdSolarHeat = "autodesk.revit.parameter:analyticalSolarHeatGainCoefficient";
            var typeIdDefineThermalProp = "autodesk.revit.parameter:analyticalDefineThermalPropertiesBy-1.0.0";

            // Parameters are matched with Contains, so ids written without the version suffix,
            // such as the four analytical ones, also match versioned ids.
            CeRevitParameter constructionParam = revitParameters.FirstOrDefault(p => p.Id.Contains(typeIdAnalyticConstruction));
            CeRevitParameter visualLightParam = revitParameters.FirstOrDefault(p => p.Id.Contains(typeIdVisualLightTransmittance));
            CeRevitParameter thermalRParam = revitParameters.FirstOrDefault(p => p.Id.Contains(typeIdThermalResistance));
            CeRevitParameter heatTransferParam = revitParameters.FirstOrDefault(p => p.Id.Contains(typeIdHeatTransferCoefficient));
            CeRevitParameter solarHeatGainParam = revitParameters.FirstOrDefault(p => p.Id.Contains(typeIdSolarHeat));
            CeRevitParameter defineThermalPropParam = revitParameters.FirstOrDefault(p => p.Id.Contains(typeIdDefineThermalProp));

            // All six parameters must be present, otherwise nothing is changed.
            if (solarHeatGainParam == null || constructionParam == null || visualLightParam == null || thermalRParam == null || heatTransferParam == null || defineThermalPropParam == null)
            {
                return;
            }

            // An empty construction lookup value means no construction is chosen, so there is
            // nothing to derive.
            if (string.IsNullOrEmpty((String)constructionParam.Value.Value))
            {
                return;
            }

            // A construction value that is not among the visible enum options is treated as
            // invalid. The four string values are cleared, and the define-by parameter is set to
            // -1.
            if (!constructionParam.VisibleEnums.Contains(constructionParam.Value.Value))
            {
                constructionParam.Value.Value = "";
                visualLightParam.Value.Value = "";
                thermalRParam.Value.Value = "";
                heatTransferParam.Value.Value = "";
                solarHeatGainParam.Value.Value = "";
                defineThermalPropParam.Value.Value = -1;
                return;
            }
            RevitBuiltInUtils.ThermalParameters.ThermalCategory category =
                revitCategory.TypeId.Equals(doorCategoryId) ? RevitBuiltInUtils.ThermalParameters.ThermalCategory.Door : RevitBuiltInUtils.ThermalParameters.ThermalCategory.Window;
            // Thermal resistance is looked up in SI for the construction and category, then
            // converted from square metre kelvins per watt by Utils.GetThermalUnitFromValue before
            // being written.
            var thermalResistanceSIValue = RevitBuiltInUtils.ThermalParameters.GetThermalResistance(constructionParam.Value.Value?.ToString(), category);
            var thermalResistanceValue = Utils.GetThermalUnitFromValue(thermalResistanceSIValue, "squareMeterKelvinsPerWatt");
            // Without isNeedToRefresh the method stops here, after validation, and writes nothing.
            if (!isNeedToRefresh)
                return;
            // These four values are set through RawValue from the door or window lookup tables.
            // The define-by parameter is not touched on this path.
            thermalRParam.RawValue = thermalResistanceValue;

            heatTransferParam.RawValue = RevitBuiltInUtils.ThermalParameters.GetHeatTransferCoefficient(constructionParam.Value.Value?.ToString(), category);
            visualLightParam.RawValue = RevitBuiltInUtils.ThermalParameters.GetVisualLightTransmittance(constructionParam.Value.Value?.ToString(), category);
            solarHeatGainParam.RawValue = RevitBuiltInUtils.ThermalParameters.GetAnalyticalSolarHeatGainCoeff(constructionParam.Value.Value?.ToString(), category);

            // Runs after the four values are written, so the rebuilt collection shows the new
            // thermal data.
            RefreshParametersCollection();
        }
        #endregion

    }
}
