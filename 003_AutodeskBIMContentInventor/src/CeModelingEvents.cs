/*
 * Keeps the add-in's mapped Revit parameters in step with Inventor CAD parameters as they change
 * or are deleted. The constructor attaches both handlers to the application's ModelingEvents, and
 * they stay attached until Dispose detaches them. Each handler has two phases. The before-event
 * runs CeUtils.FindMappedParameter over the family type name parameter, the Revit and Revit type
 * parameter lists, and every connector's parameters. The after-event asks CeUtils to apply the
 * change or deletion, updates names or removes mappings, and serializes the document. Events are
 * ignored for documents that are neither parts nor assemblies, for documents other than the active
 * one, and while the BIM properties command runs.
 */
using Autodesk.BIMContent.Inventor.API;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.BIMContent.Inventor {
    internal partial class CeModelingEvents : IDisposable {
        /// <summary>
        /// Kept so Dispose can detach from the same event source; it is nulled afterwards, so a
        /// second Dispose returns at once.
        /// </summary>
        private ModelingEvents modelingEvents;
        private Parameter changedParameter;

        public CeModelingEvents(Application application) {
            modelingEvents = application.ModelingEvents;
            modelingEvents.OnParameterChange += ModelingEvents_OnParameterChange;
            modelingEvents.OnDelete += ModelingEvents_OnDelete;
        }

        public void Dispose() {
            if (modelingEvents == null) return;
            modelingEvents.OnParameterChange -= ModelingEvents_OnParameterChange;
            modelingEvents.OnDelete -= ModelingEvents_OnDelete;
            modelingEvents = null;
        }

        private void ModelingEvents_OnParameterChange(_Document DocumentObject,
            Parameter Parameter,
            EventTimingEnum BeforeOrAfter,
            NameValueMap Context,
            out HandlingCodeEnum HandlingCode) {
            // The out value must be set on every path. It stays not handled unless the after
            // phase's TryChangeParameter succeeds.
            HandlingCode = HandlingCodeEnum.kEventNotHandled;
            // A null document passes this type check and is then compared with the active document
            // below.
            if (DocumentObject != null && DocumentObject.DocumentType != DocumentTypeEnum.kAssemblyDocumentObject &&
                DocumentObject.DocumentType != DocumentTypeEnum.kPartDocumentObject) {
                HandlingCode = HandlingCodeEnum.kEventNotHandled;
                return;
            }

            bool issCustomSync = CeAddInGlobals.CeCommandsManager.IsCommandRunning(CeModelerConstants.BIMPropertiesCommand);

            // Edits made while the BIM properties command runs, and edits to any non-active
            // document, are left alone.
            if (issCustomSync || CeAddInGlobals.ActiveDocument != DocumentObject) { return; }


            CeParametersManager parametersManager =
                CeDocumentManager.Instance[DocumentObject].ParametersManager;
            CeConnectorManager connectorManager = CeDocumentManager.Instance[DocumentObject].ConnectorManager;

            // The before phase only calls FindMappedParameter on each collection and then returns.
            // Its return values are not used here.
            if (BeforeOrAfter == EventTimingEnum.kBefore) {
                // The family type name parameter is searched only when its CAD parameter is
                // string-typed. The null-conditional makes a missing one skip the search.
                if (parametersManager.FamilyTypeNameParameter?.CADParameter.ParameterType == ParameterType.String) {
                    //listen to FamTypeParameter
                    CeUtils.FindMappedParameter(new List<CeRevitParameter>() { parametersManager.FamilyTypeNameParameter},
                        Parameter);
                }

                CeUtils.FindMappedParameter(parametersManager.RevitParameters, Parameter);
                CeUtils.FindMappedParameter(parametersManager.RevitTypeParameters, Parameter);

                foreach (var connector in connectorManager.Connectors.Values) {
                    // Cast throws InvalidCastException during enumeration if a connector holds an
                    // element that is not a CeRevitParameter.
                    CeUtils.FindMappedParameter(connector.Parameters.Cast<CeRevitParameter>(), Parameter);
                }
                return;
            }

            if (BeforeOrAfter == EventTimingEnum.kAfter) {
                List<CeRevitParameter> customParameters = new List<CeRevitParameter>();

                // TryChangeParameter fills customParameters through ref. If it returns false,
                // nothing is renamed, the event stays not handled and no serialization happens.
                if (CeUtils.TryChangeParameter(Parameter, ref customParameters)) {
                    if (customParameters.Count > 0) {
                        {
                            //For Self add  _1 postfix at the end of the name of the first occured Duplicated Name.
                            foreach (CeRevitParameter customP in customParameters)  {
                                
                                // A custom parameter whose CAD name already belongs to a different
                                // entry in RevitParameters gets the first unused suffix from "_1" on
                                // and is flagged as a duplicate; otherwise its name resets to the CAD
                                // name, so a cleared clash also clears the flag.
                                CeRevitParameter duplicatedParameter = parametersManager.RevitParameters.FirstOrDefault(p => p.Name == customP.CADParameter.Name);
                                if (duplicatedParameter != null && duplicatedParameter != customP) {
                                    int suffix = 1;
                                    // The match excludes customP so its own earlier suffixed name
                                    // does not count as taken. Example: CAD name "Width", with
                                    // another "Width" and a "Width_1" in the list, gives suffix 2
                                    // and name "Width_2".
                                    while (parametersManager.RevitParameters.Any(p => p != customP && p.Name == customP.CADParameter.Name + "_" + suffix))
                                        suffix++;
                                    customP.Name = customP.CADParameter.Name + "_" + suffix;
                                    customP.IsCustomDuplicate = true;
                                }
                                else {
                                    customP.Name = customP.CADParameter.Name;
                                    customP.IsCustomDuplicate = false;
                                }
                            }
                        }
                    }

                    // The event is marked handled and the document is serialized even when
                    // TryChangeParameter returned an empty list.
                    HandlingCode = HandlingCodeEnum.kEventHandled;
                    CeDocumentManager.Instance[DocumentObject].SerializeDocument((Document)DocumentObject);
                }
            }
        }

        private void ModelingEvents_OnDelete(_Document DocumentObject,
            Object Entity,
            EventTimingEnum BeforeOrAfter,
            NameValueMap Context,
            out HandlingCodeEnum HandlingCode) {
            // Same default as the change handler: only a successful TryDeleteParameter marks the
            // event handled.
            HandlingCode = HandlingCodeEnum.kEventNotHandled;
            if (DocumentObject != null && DocumentObject.DocumentType != DocumentTypeEnum.kAssemblyDocumentObject &&
                DocumentObject.DocumentType != DocumentTypeEnum.kPartDocumentObject) {
                HandlingCode = HandlingCodeEnum.kEventNotHandled;
                return;
            }

            bool issCustomSync = CeAddInGlobals.CeCommandsManager.IsCommandRunning(CeModelerConstants.BIMPropertiesCommand);

            if (issCustomSync || CeAddInGlobals.ActiveDocument != DocumentObject)
                return;

            // Only deleted Parameter entities are processed; any other deleted entity returns here
            // with the event not handled.
            Parameter parameter = Entity as Parameter;
            if (parameter == null)
                return;

            CeParametersManager parametersManager =
                CeDocumentManager.Instance[DocumentObject].ParametersManager;
            CeConnectorManager connectorManager = CeDocumentManager.Instance[DocumentObject].ConnectorManager;

            // The before phase mirrors the change handler, searching the same collections for the
            // parameter about to be deleted.
            if (BeforeOrAfter == EventTimingEnum.kBefore) {
                if (parametersManager.FamilyTypeNameParameter?.CADParameter.ParameterType == ParameterType.String) {
                    //listen to FamTypeParameter
                    CeUtils.FindMappedParameter(new List<CeRevitParameter>() { parametersManager.FamilyTypeNameParameter},
                        parameter);
                }

                CeUtils.FindMappedParameter(parametersManager.RevitParameters, parameter);
                CeUtils.FindMappedParameter(parametersManager.RevitTypeParameters, parameter);

                foreach (var connector in connectorManager.Connectors.Values) {
                    CeUtils.FindMappedParameter(connector.Parameters.Cast<CeRevitParameter>(), parameter);
                }
                return;
            }

            if (BeforeOrAfter == EventTimingEnum.kAfter) {
                List<CeRevitParameter> mappedParameters = new List<CeRevitParameter>();

                // TryDeleteParameter returns the mappings affected by the deletion through ref. If
                // it returns false, no mapping is removed and nothing is serialized.
                if (CeUtils.TryDeleteParameter(parameter, ref mappedParameters)) {
                    if (mappedParameters.Count > 0)
                    {
                        //delete the mapping
                        foreach (CeRevitParameter mappedParameter in mappedParameters)
                        {
                            // RevitParameters, type and connector lists are pruned here; the
                            // family type name parameter keeps its entry.
                            parametersManager.RevitParameters.Remove(mappedParameter);
                            parametersManager.RevitTypeParameters.Remove(mappedParameter);
                            foreach (var connector in connectorManager.Connectors.Values) {
                                (connector.Parameters as System.Collections.IList)?.Remove(mappedParameter);
                            }
                        }
                    }
                    HandlingCode = HandlingCodeEnum.kEventHandled;
                    // The document is serialized after removal so the stored data no longer lists
                    // the deleted mappings.
                    CeDocumentManager.Instance[DocumentObject].SerializeDocument((Document)DocumentObject);
                }
            }
        }
    }
}
