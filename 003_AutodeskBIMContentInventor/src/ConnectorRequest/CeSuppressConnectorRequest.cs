/*
 * Switches the connectors listed in RequestContext between active and suppressed. For each id the
 * connector manager resolves, OnCommit reads the connector's browser display state and position
 * entity. An active connector whose position entity no void body refers to is moved to the not
 * colored state. A connector in the numerically given state with no position entity only triggers
 * a message box, and any other connector is set to the colored state. Every resolved connector is
 * then passed to the UI manager, whichever branch ran.
 */
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Dialog;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.BIMContent.Inventor.ConnectorRequest
{
    internal class CeSuppressConnectorRequest : CeRequest
    {
        #region CeRequest
        public override string GetInternalName()
        {
            return CeModelerConstants.ConnectorSuppressRequestID;
        }

        public override string GetCommandName()
        {
            return Properties.Resources.SuppressConnectorRequestDisplay;
        }

        protected override bool OnCommit(global::Inventor.Document document, bool secondCall = false)
        {
            var connectorIds = RequestContext as List<string>;
            // A missing context, or one that is not a list of strings, makes the request fail.
            if (connectorIds == null)
                return false;

            CeConnectorManager connectorManager = CeDocumentManager.Instance[document].ConnectorManager;

            foreach (var connectorId in connectorIds)
            {
                // Ids for which the connector manager returns null are skipped.
                if (connectorManager[connectorId] != null)
                {

                    // A colored connector with no position entity goes to the final branch and
                    // stays colored; one with a position entity stays colored only if some void
                    // body refers to that entity.
                    if (connectorManager[connectorId].DisplayState == global::Inventor.BrowserNodeDisplayStateEnum.kBrowserNodeColoredState && connectorManager[connectorId].DependentPositionEntity != null)
                    {
                        CeVoidGeometryManager voidGeometryManager = CeDocumentManager.Instance[document].VoidGeometryManager;
                        // The match compares a void body's GeometryReferenceName with the top
                        // parent name of the position entity; with no void bodies, FirstOrDefault
                        // gives null and the connector is suppressed.
                        var newDependentVoid = voidGeometryManager.VoidBodies.Values.FirstOrDefault(voidBody => voidBody.GeometryReferenceName == Utils.GetReferenceObjectTopParentName(connectorManager[connectorId].DependentPositionEntity));
                 
                        if (newDependentVoid == null)
                        {
                            // Disable connector      
                            connectorManager[connectorId].DisplayState = global::Inventor.BrowserNodeDisplayStateEnum.kBrowserNodeNotColoredState;
                        }
                      
                    }
                    else if (connectorManager[connectorId].DisplayState == (global::Inventor.BrowserNodeDisplayStateEnum)46853 && connectorManager[connectorId].DependentPositionEntity == null)
                    {

                        // This branch leaves DisplayState unchanged and only shows the message
                        // below.
                        string message = $"{"This connector is no longer associated"}{System.Environment.NewLine}" +
                                                 $"{"with geometry due to recent changes."}{System.Environment.NewLine}" +
                                                 $"{"It will be ignored during export to prevent errors."}{System.Environment.NewLine}" +
                                                 $"{"To include a functional connector, create a new one."}";

                        string title = "Connector no longer associated with geometry";
                        CeMessageBox.ShowOK(message, title, "OK");
                    }
                    else
                    { 
                        // For restore suppressed conflected connector to "active"
                        connectorManager[connectorId].DisplayState = global::Inventor.BrowserNodeDisplayStateEnum.kBrowserNodeColoredState;
                    }

                    // The UI manager is null-checked, so a document without one still finishes the
                    // loop.
                    CeDocumentManager.Instance.GetDocumentUIManager(document)?.OnEditingConnector(connectorManager[connectorId]);
                }
            }
            
            // Returns true even when no listed id resolved to a connector.
            return true;
        }

        #endregion
    }
}
