/*
 * Holds two contextual commands that strip modeling data from the active document. The first asks
 * for confirmation and then deletes the named UCS and insertion work point. It records an
 * analytics event describing what was defined, runs the removal requests for connectors, the
 * placement plane and void bodies, and deletes the attributes kept by each document manager. It
 * finishes by refreshing the document and rebuilding the browser's subcategory nodes. The second
 * command only removes the placement plane, and only when the browser shows a placement-plane node
 * selected.
 */
using System;
using System.Linq;
using Autodesk.BIMContent.BCD.Utility;
using Autodesk.BIMContent.Inventor.Analytics;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.Transaction;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.ConnectorRequest;
using Autodesk.BIMContent.Inventor.Dialog;
using Autodesk.BIMContent.Inventor.PlacementPlane;
using Autodesk.BIMContent.Inventor.UI;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;
using MID.AddIn.Common.Analytics;
using Environment = System.Environment;

namespace Autodesk.BIMContent.Inventor.Commands
{
    /// <summary>
    /// Command to Reset back the part to MID parameter definition
    /// </summary>
    public class CeRemoveMidParametersCommand : CeCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CeRemoveMidParametersCommand"/> class.
        /// </summary>
        /// <param name="application">The inventor application instance</param>
        public CeRemoveMidParametersCommand(global::Inventor.Application application)
            : base(application, CeModelerConstants.ContextualRemoveMIDParametersCommand)
        {
        }

        /// <summary>
        /// Execute the command functionality
        /// </summary>
        /// <param name="context"></param>
        protected override void OnExecute(NameValueMap context)
        {
            // StartCommand here pairs with the StopCommand at the end, which is reached whether
            // the user confirms or cancels.
            StartCommand();
            // The prompt reads as the main question, a blank line, the detail text, and a trailing
            // newline.
            var message = string.Format(
                "{0}{1}{2}{3}{4}",
                Properties.Resources.Browser_STRING_ClearBIMDefinition_ConfirmationPrompt,
                Environment.NewLine,
                Environment.NewLine,
                Properties.Resources.Browser_STRING_ClearBIMDefinition_ConfirmationPromptDetail,
                Environment.NewLine);
            var caption = Properties.Resources.CONTEXT_MENU_REMOVE_MIDPARAMETERS;
            if (CeMessageBox.ShowOKCancel(message, caption, Properties.Resources.Confirm, Properties.Resources.Cancel, System.Windows.MessageBoxImage.Question) == System.Windows.MessageBoxResult.OK)
            {
                // remove the UCS
                var ucss =
                    CeUtils.GetUCSCollection(jz.ActiveDocument);
                // Only the first UCS whose name matches the resource name, compared without case,
                // is deleted. The loop stops right after it.
                foreach (UserCoordinateSystem ucs in ucss)
                {
                    if (ucs.Name.Equals(Properties.Resources.Browser_UCS_Name, StringComparison.OrdinalIgnoreCase))
                    {
                        ucs.Delete();
                        break;
                    }
                }
                var workPoints = CeUtils.GetWorkPointsCollection(jz.ActiveDocument);
                foreach (WorkPoint workPoint in workPoints)
                {
                    // The insertion point is found the same way, and only the first match is
                    // deleted.
                    if (workPoint.Name.Equals(Properties.Resources.Browser_InsertionPoint_Name, StringComparison.OrdinalIgnoreCase))
                    {
                        workPoint.Delete();
                        break;
                    }
                }
                
                var connectorManager = CeDocumentManager.Instance[jz.ActiveDocument].ConnectorManager;
                var transformationManager = CeDocumentManager.Instance[jz.ActiveDocument].TransformationManager;
                var parametersManager = CeDocumentManager.Instance[jz.ActiveDocument].ParametersManager;

                try
                {
                    // The analytics flags read connector, element and parameter state, so they
                    // must be computed before the removal steps below empty it. Any error is
                    // swallowed so reporting can never block the removal.
                    var analytics = AnalyticsManager.Instance();
                    if (analytics != null)
                    {
                        // metadataDefined is true when the family name and the type name are both
                        // non-blank. It is also true when any parameter has a CAD parameter, is
                        // user defined, or has a raw value. For example, an empty family name with
                        // one user-defined parameter still gives true.
                        analytics.BuildEvent(AnalyticsEvents.ClearBIMDefinitionData)
                            .WithProperty("geometryDefined",
                                connectorManager.Connectors.Any() || transformationManager.Elements.Any())
                            .WithProperty("metadataDefined",
                                (!string.IsNullOrWhiteSpace(parametersManager?.RevitFamilyName) &&
                                 !string.IsNullOrWhiteSpace(parametersManager.FamilyTypeNameParameter.AsString())) ||
                                (parametersManager?.RevitParameters.Any(p => p?.CADParameter != null) ?? false) ||
                                (parametersManager?.RevitParameters.Any(p => p?.UserDefined ?? false) ?? false) ||
                                (parametersManager?.RevitParameters.Any(p => p?.RawValue != null) ?? false)
                            );
                    }
                }
                catch
                {
                    // ignored
                }

                // Connector attributes are deleted both before and after the delete request. The
                // IDs are copied into a list first, so the request gets a fixed snapshot of every
                // connector key.
                connectorManager.DeleteAttributes(jz.ActiveDocument);
                var connectorsIds = connectorManager.Connectors.Keys.Cast<string>().ToList();
                var request = CeAddInGlobals.CeTransactionManager.GetRequest(CeModelerConstants.ConnectorDeleteRequestID);
                ((CeDeleteConnectorRequest)request).RequestContext = connectorsIds;
                // All requests here run outside a transaction and without browser sync. The
                // browser is updated once at the end instead.
                request.Execute(jz.ActiveDocument, executeInTransaction:false, syncBrowserState:false);
                connectorManager.DeleteAttributes(jz.ActiveDocument);
                
                request = CeAddInGlobals.CeTransactionManager.GetRequest(CeModelerConstants.PlacementPlaneRemoveRequestID);
                request.Execute(jz.ActiveDocument, executeInTransaction:false, syncBrowserState:false);
                // Transformation attributes are cleared only after the placement-plane request has
                // run.
                transformationManager.DeleteAttributes(jz.ActiveDocument);
               
                request = CeAddInGlobals.CeTransactionManager.GetRequest(CeModelerConstants.VoidBodiesRemoveAllRequestID);
                request.Execute(jz.ActiveDocument,executeInTransaction:false,syncBrowserState:false);
                var voidGeometryManager = CeDocumentManager.Instance[jz.ActiveDocument].VoidGeometryManager;
                voidGeometryManager.DeleteAttributes(jz.ActiveDocument);
                // The per-manager attributes go first, and then the document-level attributes are
                // deleted last.
                parametersManager.DeleteAttributes(jz.ActiveDocument);
                CeDocumentManager.Instance[jz.ActiveDocument].DeleteAttributes(jz.ActiveDocument);
                // After the refresh, the browser's subcategories are rebuilt only if a UI manager
                // exists for the document.
                CeDocumentManager.Instance.RefreshDocument(jz.ActiveDocument);
                var cADDocumentUIManager = CeDocumentManager.Instance.GetDocumentUIManager(jz.ActiveDocument);
                if (cADDocumentUIManager != null)
                {
                    cADDocumentUIManager.Browser.UpdateSubCategoriesAndRestoreState();
                }
            }
            
            StopCommand();
        }
    }
    
    public class CeRemovePlacementPlaneCommand : CeCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CeRemovePlacementPlaneCommand"/> class.
        /// </summary>
        /// <param name="application">The inventor application instance</param>
        public CeRemovePlacementPlaneCommand(global::Inventor.Application application)
            : base(application, CeModelerConstants.ContextualRemovePlacementPlaneCommand)
        {
            jz = application;
        }

        /// <summary>
        /// Execute the command functionality
        /// </summary>
        /// <param name="context"></param>
        protected override void OnExecute(NameValueMap context)
        {
            var manager = CeDocumentManager.Instance;
            var browserSelectStatus = manager.GetDocumentUIManager(jz.ActiveDocument).Browser.GetBrowserSelectStatus();
            // With no placement-plane node selected, the command does nothing.
            if (browserSelectStatus.PlacementPlaneNodeSelected)
            { 
                // Execute Request to remove the Placement Plane .
                var request = CeAddInGlobals.CeTransactionManager.GetRequest(CeModelerConstants.PlacementPlaneRemoveRequestID);
                request.Execute(jz.ActiveDocument, executeInTransaction:false, syncBrowserState:false);

            }
        }
    }
}
