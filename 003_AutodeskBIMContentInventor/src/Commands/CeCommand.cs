/*
 * Base for add-in commands bound to a ribbon button. The constructor finds the button by internal
 * name and routes its clicks to OnExecute, whose default stops a running command and then starts
 * it again. StartCommand and StopCommand keep the running flag, the button's pressed state and the
 * browser's connector visibility in step, and the subclasses here call the base versions first.
 * Dispose unhooks the click handler.
 */
using System;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.UI;
using Inventor;


namespace Autodesk.BIMContent.Inventor.Commands
{
    public abstract class CeCommand : IDisposable
    {
        protected global::Inventor.Application application;
        protected string internalName;
        protected ButtonDefinition buttonDefinition;
        private ButtonDefinitionSink_OnExecuteEventHandler onExecuteDelegate;
        protected bool commandIsRunning;

        /// <summary>
        /// Looks up the command's button by its internal name and runs OnExecute when it is clicked.
        /// </summary>
        protected CeCommand(global::Inventor.Application application, string internalName)
        {
            this.application = application;
            this.internalName = internalName;
            // When no button is registered under the name, no click handler is attached and the
            // command does not react to clicks.
            buttonDefinition = CeUIManager.Instance[internalName];
            if (buttonDefinition != null)
            {
                onExecuteDelegate = OnExecute;
                buttonDefinition.OnExecute += onExecuteDelegate;
            }
        }

        public global::Inventor.Application Application => application;

        // The names the subclasses use for the application.
        protected global::Inventor.Application jz { get => application; set => application = value; }
        protected global::Inventor.Application m_invApp { get => application; set => application = value; }
        protected global::Inventor.Application inventorApplication { get => application; set => application = value; }

        public ButtonDefinition ButtonDefinition
        {
            get { return buttonDefinition; }
        }

        public string CommandName
        {
            get { return internalName; }
        }

        public bool CommandIsRunning
        {
            get { return commandIsRunning; }
        }

        /// <summary>
        /// Safe to call twice: the button is nulled after unhooking, so a second call does nothing.
        /// </summary>
        public virtual void Dispose()
        {
            if (buttonDefinition != null)
            {
                buttonDefinition.OnExecute -= onExecuteDelegate;
                buttonDefinition = null;
                onExecuteDelegate = null;
            }
        }

        /// <summary>
        /// Default behaviour restarts the command: if it is already running it is stopped first,
        /// then started again.
        /// </summary>
        protected virtual void OnExecute(NameValueMap context)
        {
            if (commandIsRunning)
            {
                StopCommand();
            }

            StartCommand();
        }

        protected virtual void StartCommand()
        {
            CeDocumentManager manager = CeDocumentManager.Instance;

            CeDocumentUIManager documentUIManager = manager.GetDocumentUIManager(application.ActiveDocument);

            if (documentUIManager != null)
            {
                // Connectors are hidden in the active document's browser while a command runs and
                // shown again by StopCommand; without a UI manager this step is skipped.
                documentUIManager.Browser.ShowConnector = false;
            }

            //Pressed is not setting when command is executed so setting here for properties window.
            if (buttonDefinition != null)
            {
                buttonDefinition.Pressed = true;
            }

            commandIsRunning = true;
        }

        public virtual void StopCommand()
        {
            // Any exception is swallowed; commandIsRunning is cleared before the browser lookup,
            // so a failure there still leaves the command marked stopped.
            try
            {
                if (buttonDefinition != null)
                {
                    buttonDefinition.Pressed = false;
                }

                commandIsRunning = false;

                CeDocumentManager manager = CeDocumentManager.Instance;

                CeDocumentUIManager documentUIManager = manager.GetDocumentUIManager(application.ActiveDocument);

                if (documentUIManager != null)
                {
                    documentUIManager.Browser.ShowConnector = true;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
