/*
 * Suppresses the connectors currently selected in the browser. It ends any running Inventor
 * command, reads the browser's connector selection for the active document, and hands that list as
 * context to the transaction manager's connector-suppress request, which runs against the active
 * document.
 */
using System.Collections.Generic;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.ConnectorRequest;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;

namespace Autodesk.BIMContent.Inventor.Commands
{
    internal class CeSuppressConnectorCommand : CeCommand
    {
        #region constructors
        public CeSuppressConnectorCommand(global::Inventor.Application application)
            : base(application, CeModelerConstants.ContextualSuppressConnectorCommand)
        {
        }
        #endregion

        #region protected override methods

        protected override void OnExecute(NameValueMap context)
        {
            application.CommandManager.StopActiveCommand();
            CeDocumentManager documentManager = CeDocumentManager.Instance;
            CeBrowserSelectStatus selectStatus = documentManager.GetDocumentUIManager(application.ActiveDocument).Browser.GetBrowserSelectStatus();
            List<string> selectedConnectors = selectStatus.SelectedConnectors;
            // With no connectors selected nothing is requested, although the active command has
            // already been stopped.
            if (selectedConnectors.Count > 0)
            {
                CeRequest request = CeAddInGlobals.CeTransactionManager.GetRequest(CeModelerConstants.ConnectorSuppressRequestID);
                request.RequestContext = selectedConnectors;
                request.Execute(application.ActiveDocument, false, false);
            }
        }
        #endregion
    }
}
