/*
 * Opens the one connector selected in the browser for editing. It hands that connector to the
 * command returned by the commands manager and executes that command's button, which puts the
 * command into edit mode.
 */
using Autodesk.BIMContent.Inventor.API;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Utility;

using Inventor;


namespace Autodesk.BIMContent.Inventor.Commands
{
    internal class CeEditConnectorCommand : CeCommand
    {
        public CeEditConnectorCommand(global::Inventor.Application application) : base(application, CeModelerConstants.ContextualEditConnectorCommand)
        {

        }

        protected override void OnExecute(global::Inventor.NameValueMap context)
        {
            CeDocumentManager docManager = CeDocumentManager.Instance;

            CeBrowserSelectStatus status = docManager.GetDocumentUIManager(application.ActiveDocument).Browser.GetBrowserSelectStatus();

            // Zero or several selected connectors are ignored; only exactly one is edited.
            if (status.SelectedConnectorCount == 1)
            {
                // When the command handling the selection is not a connector command, the cast
                // gives null and nothing is edited.
                CeConnectorCommand command = CeCommandsManager.Instance.GetCommandHandlingSelection() as CeConnectorCommand;
                // The browser's selected key looks up the connector in the current document's
                // manager.
                API.InventorInternal.CeConnector selectedConnector = CeDocumentManager.Instance.Current.ConnectorManager[status.SelectedConnectors[0]];

                // Connectors shown read-only in the browser are not opened.
                if(command != null && selectedConnector.DisplayState!= BrowserNodeDisplayStateEnum.kReadOnlyBrowserDisplayState)
                {

                    // Set before the button runs so StartCommand sees the connector and takes the
                    // edit path.
                    command.SetHandlingConnector(selectedConnector);
                    command.ButtonDefinition.Execute();
                    
                }
            }
        }
    }
}
