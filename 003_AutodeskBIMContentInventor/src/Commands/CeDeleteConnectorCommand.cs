/*
 * Deletes the connectors currently selected in the active document's browser. Any running command
 * is stopped first, then the list of selected connector keys is passed as context to the
 * connector-delete request and executed on the active document.
 */
using System.Collections.Generic;

using Autodesk.BIMContent.Inventor.API;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.ConnectorRequest;
using Autodesk.BIMContent.Inventor.Utility;

using Inventor;

namespace Autodesk.BIMContent.Inventor.Commands
{
    internal class CeDeleteConnectorCommand : CeCommand
    {
        public CeDeleteConnectorCommand(Application application) : base(application, CeModelerConstants.ContextualDeleteConnectorCommand)
        {
            
        }

        protected override void OnExecute(global::Inventor.NameValueMap context)
        {
            // Ends any active command, such as an open connector command, before the delete
            // request runs.
            application.CommandManager.StopActiveCommand();

            CeDocumentManager docManager = CeDocumentManager.Instance;

            CeBrowserSelectStatus status = docManager.GetDocumentUIManager(application.ActiveDocument).Browser.GetBrowserSelectStatus();
            List<string> selectedConnectors = status.SelectedConnectors;
            // With nothing selected no request is fetched or run.
            if (selectedConnectors.Count > 0)
            {
                var request = CeAddInGlobals.CeTransactionManager.GetRequest(CeModelerConstants.ConnectorDeleteRequestID);
                // The whole list goes in one request, so several selected connectors are deleted
                // in a single execution.
                request.RequestContext = selectedConnectors;
                request.Execute(application.ActiveDocument);
            }
        }
    }
}
