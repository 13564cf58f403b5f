using System.Collections.Generic;
using System.Linq;

namespace Autodesk.InventorAddins.Common
{
    /// <summary>
    /// Holds the add-in's command factories, keyed by command id, and the one command that is
    /// running: starting a command stops the one before it.
    /// </summary>
    public class FwCommandMgr : FwManagerBase
    {
        private readonly Dictionary<string, FwCommandFactory> m_factories = new Dictionary<string, FwCommandFactory>();

        public FwCommandMgr(FwAddinServer server) : base(server)
        {
        }

        public string InternalNamePrefix => AddinServer.InternalNamePrefix;

        public FwCommand ActiveCommand { get; private set; }

        public void AddCommandFactory(FwCommandFactory factory)
        {
            m_factories.Add(factory.CommandId, factory);
        }

        public FwCommandFactory GetCommandFactory(string commandId)
        {
            m_factories.TryGetValue(commandId, out var factory);
            return factory;
        }

        public FwButton GetCommandButton(string commandId)
        {
            return GetCommandFactory(commandId)?.Button;
        }

        public bool IsThisAddinCommand(string internalName)
        {
            return m_factories.Values.Any(f => f.InternalName == internalName);
        }

        /// <summary>
        /// True while one of the host's own commands runs, as opposed to none or one of this add-in's.
        /// </summary>
        public bool IsInventorCommandRunning()
        {
            string activeCommand = FwGlobalUtils.InventorCommandManager.ActiveCommand;
            return !string.IsNullOrEmpty(activeCommand) && !IsThisAddinCommand(activeCommand);
        }

        /// <summary>
        /// Buttons are enabled while a document that the add-in supports is active.
        /// </summary>
        public void UpdateButtonStates()
        {
            var document = FwDocumentUtils.ActiveDocument;
            bool enabled = document != null && AddinServer.IsSupportedDocument(document);
            foreach (var factory in m_factories.Values)
            {
                factory.UpdateButtonState(enabled);
            }
        }

        internal void CommandStarting(FwCommand command)
        {
            if (ActiveCommand != null && ActiveCommand != command)
            {
                StopActiveCommand();
            }
            ActiveCommand = command;
        }

        internal void CommandTerminated(FwCommand command)
        {
            if (ActiveCommand == command)
            {
                ActiveCommand = null;
            }
        }

        public void StopActiveCommand()
        {
            var command = ActiveCommand;
            ActiveCommand = null;
            command?.Stop();
        }

        public void Detach()
        {
            StopActiveCommand();
            foreach (var factory in m_factories.Values)
            {
                factory.Delete();
            }
            m_factories.Clear();
        }
    }
}
