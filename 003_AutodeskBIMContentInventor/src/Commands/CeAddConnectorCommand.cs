/*
 * Context-menu command for adding a connector: when exactly one connector group node is selected
 * in the active document's browser, it asks the commands manager for the command currently
 * handling selection and runs that command's button definition.
 */
namespace Autodesk.BIMContent.Inventor.Commands
{
    using Autodesk.BIMContent.Inventor.Common;
    using Autodesk.BIMContent.Inventor.Utility;
    using global::Inventor;

    public class CeAddConnectorCommand : CeCommand
    {
        protected object selectedEntity;

        public CeAddConnectorCommand(global::Inventor.Application application)
            : base(application, CeModelerConstants.ContextualAddConnectorCommand)
        {
        }

        protected override void OnExecute(NameValueMap context)
        {
            var documentManager = CeDocumentManager.Instance;
            var selectStatus = documentManager.GetDocumentUIManager(m_invApp.ActiveDocument).Browser.GetBrowserSelectStatus();

            // Zero or several selected connector groups leave the command doing nothing, and so
            // does a null handler.
            if (selectStatus.SelectedConnectorGroupNodeCount == 1)
            {
                var cmd = CeCommandsManager.Instance.GetCommandHandlingSelection();
                if (cmd is not null)
                {
                    cmd.ButtonDefinition.Execute();
                }
            }
        }
    }
}
