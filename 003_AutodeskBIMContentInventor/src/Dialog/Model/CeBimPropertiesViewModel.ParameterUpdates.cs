/*
 * Keeps the view model's Revit parameter collections in step with an Inventor document. It sets
 * read-only and bool settings on certain parameters found by ID, pulls fresh values from the
 * document, maps and applies changes when an Inventor parameter event arrives, and gives clashing
 * custom parameters unique names. Update, mapping and change handling each walk the same shared
 * groups: FamilyTypeNameParameter, revitParameters, revitTypeParameters and the parameters of
 * every connector held by the document's connector manager. The remaining methods build analytics
 * events or pass a command item to a button handler.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Autodesk.BIMContent.BCD.Model;
using Autodesk.BIMContent.Inventor.Analytics;
using Autodesk.BIMContent.Inventor.API;
using Autodesk.BIMContent.Inventor.API.Common;
using Autodesk.BIMContent.Inventor.API.Common.Utility;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.InventorInternal.Exceptions;
using Autodesk.BIMContent.Inventor.Commands;
using Autodesk.BIMContent.Inventor.Dialog.Helpers;
using Autodesk.BIMContent.Inventor.UI;
using Autodesk.BIMContent.Inventor.Utility;
using MID.AddIn.Common.Analytics;
using static Autodesk.BIMContent.Inventor.API.Common.Utility.UpdateUtils;
using Application = System.Windows.Forms.Application;

namespace Autodesk.BIMContent.Inventor.Dialog.Model
{
    public partial class CeBimPropertiesViewModel : INotifyPropertyChanged, IPropertiesCommandEventHandler
    {
        /// <summary>
        /// Parameters are matched by a substring of their Id, so any Id that contains the given
        /// string matches, and the first match wins. If the assembly code or type image parameter
        /// is missing, the method returns before changing anything, including the structural
        /// material parameter. That one is optional only once the other two exist. Both required
        /// parameters are then locked and their values blanked.
        /// </summary>
        private void SetReadOnlyToParameters()
        {
            string assemblyCode = "autodesk.revit.parameter:uniformatCode-1.0.0";
            string typeImage = "autodesk.revit.parameter:allModelTypeImage-1.0.0";
            string structuralMaterial = "autodesk.revit.parameter:structuralMaterialParam-1.0.0";

            CeRevitParameter assemblyParameter = revitParameters.FirstOrDefault(p => p.Id.Contains(assemblyCode));
            CeRevitParameter editionTypeImageParameter = revitParameters.FirstOrDefault(p => p.Id.Contains(typeImage));
            CeRevitParameter structuralMaterialParameter = revitParameters.FirstOrDefault(p => p.Id.Contains(structuralMaterial));

            if (assemblyParameter == null || editionTypeImageParameter == null)
            {
                return;
            }

            assemblyParameter.ReadOnly = true;
            editionTypeImageParameter.ReadOnly = true;

            if (structuralMaterialParameter != null)
            {
                structuralMaterialParameter.ReadOnly = true;
            }

            assemblyParameter.Value.Value = "";
            editionTypeImageParameter.Value.Value = "";
        }

        /// <summary>
        /// Forces the annotation display parameter, if present, to the bool data type and resets
        /// its value to false, overwriting whatever it held. Without a match it does nothing.
        /// </summary>
        private void SetUnitForBoolParameters()
        {
            string useAnotationScaleParam = "autodesk.revit.parameter:rbsFamilyContentAnnotationDisplay-1.0.0";
            CeRevitParameter useAnotationScaleParameter = revitParameters.FirstOrDefault(p => p.Id.Contains(useAnotationScaleParam));
            if (useAnotationScaleParameter == null)
            {
                return;
            }
            useAnotationScaleParameter.ParamType = ParameterDataType.Bool;

            useAnotationScaleParameter.Value.Value = false;

        }

        private void UpdateParameters(global::Inventor._Document DocumentObject)
        {
            // The document's parameters and properties are read once, and the same two lists are
            // fed into UpdateUtils.UpdateParameters for every group.
            CollectDocumentInformation(DocumentObject, out var paramList, out var propertyList);

            CeConnectorManager connectorManager = CeDocumentManager.Instance[DocumentObject].ConnectorManager;

            // FamilyTypeNameParameter is wrapped in a one-item list and the first result is taken
            // back, so the update call must return at least one entry or First throws.
            FamilyTypeNameParameter = UpdateUtils.UpdateParameters(new List<CeRevitParameter> { FamilyTypeNameParameter }, paramList, propertyList, out var parametersUpdated).First();


            var modifiedParams = UpdateUtils.UpdateParameters(revitParameters.ToList(), paramList, propertyList, out var parametersUpdated2);
            var modifiedTypeParams = UpdateUtils.UpdateParameters(revitTypeParameters.ToList(), paramList, propertyList, out var parametersUpdated3);
            foreach (var connector in connectorManager.Connectors.Values)
            {
                // Each connector's parameter collection is replaced with the list the update
                // returns rather than edited in place.
                connector.Parameters = UpdateUtils.UpdateParameters(connector.Parameters.Cast<CeRevitParameter>().ToList(), paramList, propertyList, out var connectorParametersUpdated);
                parametersUpdated2 = parametersUpdated2 || parametersUpdated3 || connectorParametersUpdated || parametersUpdated;
            }
            // Geometry is refreshed in a second pass, so no connector is refreshed until every
            // connector's parameters have been updated.
            foreach (var connector in connectorManager.Connectors.Values)
            {
                connector.RefreshGeometry(DocumentObject, null, null);
            }
        }

        private void FindAndSetMappedParameters(global::Inventor._Document DocumentObject, global::Inventor.Parameter Parameter)
        {

            CeConnectorManager connectorManager = CeDocumentManager.Instance[DocumentObject].ConnectorManager;
            // FamilyTypeNameParameter takes part in mapping only when its CAD parameter is
            // user-defined. The other groups are always searched for a match to the given Inventor
            // parameter.
            if (FamilyTypeNameParameter.CADParameter.ParameterType == ParameterType.USER_DEFINED_PARAMETER)
            {
                CeUtils.FindMappedParameter(new List<CeRevitParameter> { FamilyTypeNameParameter }, Parameter);
            }
            CeUtils.FindMappedParameter(revitParameters, Parameter);
            CeUtils.FindMappedParameter(revitTypeParameters, Parameter);
            foreach (var connector in connectorManager.Connectors.Values)
            {
                CeUtils.FindMappedParameter(connector.Parameters.Cast<CeRevitParameter>(), Parameter);
            }
        }


        /// <summary>
        /// Applies a changed Inventor parameter to matching entries in the four groups.
        /// TryChangeParameter adds entries to customParameterList, which then go through the name
        /// check below. Unless a call throws, the handling code always ends as kEventHandled and
        /// the view is refreshed, whether or not the list is empty.
        /// </summary>
        private void TryToUpdateTheMappedParameters(global::Inventor.Parameter Parameter, out global::Inventor.HandlingCodeEnum HandlingCode)
        {
            HandlingCode = global::Inventor.HandlingCodeEnum.kEventNotHandled;
            List<CeRevitParameter> customParameterList = new();


            CeUtils.TryChangeParameter(Parameter, revitParameters, ref customParameterList);
            CeUtils.TryChangeParameter(Parameter, revitTypeParameters, ref customParameterList);
            CeUtils.TryChangeParameter(Parameter, new List<CeRevitParameter> { FamilyTypeNameParameter }, ref customParameterList);
            // Connectors come from the active document's manager, not from a document passed in as
            // in UpdateParameters and FindAndSetMappedParameters.
            CeConnectorManager connectorManager = CeDocumentManager.Instance[CeAddInGlobals.ActiveDocument].ConnectorManager;
            foreach (var connector in connectorManager.Connectors.Values)
            {
                CeUtils.TryChangeParameter(Parameter, connector.Parameters.Cast<CeRevitParameter>(), ref customParameterList);
            }

            if (customParameterList.Count <= 0)
            {
                HandlingCode = global::Inventor.HandlingCodeEnum.kEventHandled;
                RefreshParametersView();
                return;
            }

            foreach (CeRevitParameter customP in customParameterList)
            {
                // The duplicate check looks only in revitParameters, not in type or connector
                // parameters. A custom parameter whose CAD name is already used by a different
                // entry gets "_1" appended and is flagged. Otherwise it takes back its plain CAD
                // name and the flag is cleared, so renaming away from a clash undoes the suffix.
                // The suffix counts up from "_1" until no other entry uses it.
                CeRevitParameter duplicateParameter = revitParameters.FirstOrDefault(p => p.Name == customP.CADParameter.Name);
                if (duplicateParameter != null && duplicateParameter != customP)
                {
                    int suffix = 1;
                    // Example: for CAD name "Width", with other entries named "Width" and
                    // "Width_1", the loop stops at 2 and gives "Width_2". Because customP itself
                    // is excluded, a parameter already named "Width_1" keeps that name on a later
                    // pass.
                    while (revitParameters.Any(p => p != customP && p.Name == customP.CADParameter.Name + "_" + suffix))
                        suffix++;
                    customP.Name = customP.CADParameter.Name + "_" + suffix;
                    customP.IsCustomDuplicate = true;
                }
                else
                {
                    customP.Name = customP.CADParameter.Name;
                    customP.IsCustomDuplicate = false;
                }
            }

            HandlingCode = global::Inventor.HandlingCodeEnum.kEventHandled;
            RefreshParametersView();
        }

        /// <summary>
        /// Builds a PlacementPlaneSelect and a PlacementPlaneClose event carrying the same entry
        /// method and behavior type. When AnalyticsManager.Instance() returns null, neither is
        /// built.
        /// </summary>
        private void FirePlacementPlaneAnalyticsEvent(string behavior)
        {
            AnalyticsManager.Instance()?.BuildEvent(AnalyticsEvents.PlacementPlaneSelect)
                .WithProperty("entryMethod", "Behavior Type Trigger")
                .WithProperty("behaviorType", behavior);

            AnalyticsManager.Instance()?.BuildEvent(AnalyticsEvents.PlacementPlaneClose)
                .WithProperty("entryMethod", "Behavior Type Trigger")
                .WithProperty("behaviorType", behavior);
        }

        /// <summary>
        /// Passes the item to ButtonFormulaClick, the same handler OpenActiveFormulaWindow uses.
        /// </summary>
        private void OpenFormulaWindowOfParameter(object item)
        {
            ButtonFormulaClick(item);
        }

        /// <summary>
        /// Goes to ButtonEditClick, not ButtonFormulaClick, despite the similar name to the formula
        /// methods.
        /// </summary>
        private void OpenFormulaWindowOfItem(object item)
        {
            ButtonEditClick(item);
        }

        /// <summary>
        /// This method and the ones after it each pass the item unchanged to a single handler and
        /// add no checks of their own.
        /// </summary>
        private void ClearFormulaOfItem(object item)
        {
            ButtonClearClick(item);
        }

        private void OpenActiveFormulaWindow(object item)
        {
            ButtonFormulaClick(item);
        }

        private void UpdateDataOfItem(object item)
        {
            UpdateData(item);
        }

        private void AddCustomParameterOfItem(object item)
        {
            AddCustomParameter(item);

        }

        private void RemoveCustomParameterOfItem(object item)
        {
            RemoveCustomParameter(item);
        }

        private void SortCustomParametersOfItem(object item)
        {
            SortCustomParameters(item);
        }
    }
}
