using Autodesk.BIMContent.Addin.Common.Commands;
using Autodesk.BIMContent.Inventor.API.Utility;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Properties;
using Autodesk.BIMContent.Inventor.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using INV=global::Inventor;


namespace Autodesk.BIMContent.Inventor.Commands
{
    /// <summary>
    /// This class will be used for managing the commands in C#.
    /// </summary>
    public class CeCommandsManager
    {
        #region PRIVATE
        /// <summary>
        /// Created lazily by Instance. The commands dictionary stays null until InitializeCommands
        /// runs, so calling other members before that throws.
        /// </summary>
        private static CeCommandsManager instance = null;
        private static object obj = new object();
        // Dictionary for managing the CeCommand objects.
        private Dictionary<string, CeCommand> commands;

        /// <summary>
        /// We need to save the state of commands for the scenarios when we temporary
        /// need to disable further CAT commands execution
        /// </summary>
        private Dictionary<string, KeyValuePair<CeCommand, bool>> commandsState;

        #endregion

        #region PUBLIC FUNCTIONS
        /// <summary>
        /// This method will be used for initialize all needed commands.
        /// </summary>
        public void InitializeCommands()
        {
            // Initialize the dictionary for managing the commands.
            commands = new Dictionary<string, CeCommand>();
            // Disabling buttons temporarily relies on this snapshot dictionary. Calling
            // InitializeCommands again replaces both dictionaries without disposing the previous
            // commands.
            commandsState = new Dictionary<string, KeyValuePair<CeCommand, bool>>();

            List<CeCommand> commandsList = new List<CeCommand>
            {
                new CeBimPropertiesCommand(CeAddInGlobals.Application),
                new CeCableTrayConnectorCommand(CeAddInGlobals.Application),
                new CePlacementPlaneCommand(CeAddInGlobals.Application),
                new CeConduitConnectorCommand(CeAddInGlobals.Application),
                new CeDuctConnectorCommand(CeAddInGlobals.Application),
                new CeElectricalConnectorCommand(CeAddInGlobals.Application),
                new CeExportBCDCommand(CeAddInGlobals.Application),
                new CeExportRFACommand(CeAddInGlobals.Application),
                new CePipeConnectorCommand(CeAddInGlobals.Application),
                new CeWorkPointCommand(CeAddInGlobals.Application),
                new CeAddConnectorCommand(CeAddInGlobals.Application),
                new CeEditConnectorCommand(CeAddInGlobals.Application),
                new CeDeleteConnectorCommand(CeAddInGlobals.Application),
                new CeSuppressConnectorCommand(CeAddInGlobals.Application),
                new CeRemoveMidParametersCommand(CeAddInGlobals.Application),
                new CeRedefinePlacementPlaneCommand(CeAddInGlobals.Application),
                new CeRemovePlacementPlaneCommand(CeAddInGlobals.Application),
                new CeUCSCommand(CeAddInGlobals.Application),

                //Void Body commands
                new CeVoidBodyCommand(CeAddInGlobals.Application),
                new CeRemoveAllVoidBodiesCommand(CeAddInGlobals.Application),
                new CeRemoveVoidBodyCommand(CeAddInGlobals.Application),
                new CeRedefineVoidBodyCommand(CeAddInGlobals.Application),

                //subcategory commands
                new CeNewSubCategoryCommand(CeAddInGlobals.Application),
                new CeDeleteSubCategoryCommand(CeAddInGlobals.Application),
                new CeAssignItemsToSubCategoryCommand(CeAddInGlobals.Application),
                new CeRenameSubCategoryCommand(CeAddInGlobals.Application),
                new CeSelectSubCategoryElementsCommand(CeAddInGlobals.Application),
                new CeRemoveItemFromSubCategoryCommand(CeAddInGlobals.Application),
             };

            foreach (var command in commandsList)
            {
                // Commands are keyed by CommandName. If two entries share a name, the first in the
                // list is kept and the later one is not registered, so it cannot be looked up,
                // stopped or disposed through this manager.
                if (commands.ContainsKey(command.CommandName) == false)
                {
                    commands.Add(command.CommandName, command);
                }
            }
        }

        /// <summary>
        /// This method is used for getting one command.
        /// </summary>
        /// <param name="commandName">The name of the command for getting.</param>
        /// <returns>The command with the provided name.</returns>
        public CeCommand GetCommand(string commandName)
        {
            // Returns null for an unknown name. A null commandName makes ContainsKey throw.
            if (!commands.ContainsKey(commandName))
            {
                // If there is no command for the provided command name, return null.
                return null;
            }

            // Return the command.
            return commands[commandName];
        }

        /// <summary>
        /// This method is used for stopping a specified command.
        /// </summary>
        /// <param name="commandName">The name of the command for stopping.</param>
        public void StopCommand(string commandName)
        {
            if (commands.ContainsKey(commandName))
            {
                // If the command exists, stop it.
                commands[commandName].StopCommand();
            }
        }

        /// <summary>
        /// This method stop all currently running commands.
        /// </summary>
        public void StopAllCommands()
        {
            foreach (var command in commands)
            {
                // Only commands reporting CommandIsRunning are stopped. Idle ones are left
                // untouched.
                if (command.Value != null && command.Value.CommandIsRunning)
                {
                    // If the command is running, stop it.
                    command.Value.StopCommand();
                }
            }
        }

        /// <summary>
        /// This method is used for disposing all commands.
        /// </summary>
        public void DisposeAllCommands()
        {
            // Every non-null command is disposed whether it is running or not. Afterwards the
            // dictionary is empty, so lookups return null and GetCommandHandlingSelection's
            // indexer would throw.
            foreach (var command in commands)
            {
                if (command.Value != null)
                {
                    // Dispose the commands.
                    command.Value.Dispose();
                }
            }

            // Clear all data from the commands' dictionary.
            commands.Clear();
        }

        /// <summary>
        /// Enable or disable commands (button definitions), used for the scenario when BIM Content repository is not enabled.
        /// </summary>
        public void EnableCommands(bool bEnable, bool bActivateWarning = false)
        {
            foreach (var command in commands)
            {
                try
                {
                    command.Value.ButtonDefinition.Enabled = bEnable;
                    if(bActivateWarning)
                    {
                        // The suffix is appended, not set, so every call with bActivateWarning set
                        // adds it to the tooltip again.
                        command.Value.ButtonDefinition.ProgressiveToolTip.Description += Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_RESTART_INVENTOR_TO_ACTIVATE_SUFFIX;
                    }
                }
                catch (Exception ex)
                {
                    // A failure on one button is logged and the loop goes on, so the remaining
                    // commands still get the new state.
                    Logger.Warn($"Failed to set Enabled={bEnable} on command '{command.Key}': {ex.Message}");
                }
            }
        }

        /// <summary>
        /// Commands that do not require an active valid parts environment.
        /// </summary>
        private static readonly HashSet<string> ModelStateIndependentCommandNames = new HashSet<string>
        {
            CeModelerConstants.BIMVoidBodyCommand,
            CeModelerConstants.ContextualRemoveAllVoidBodiesCommand,
            CeModelerConstants.ContextualRemoveVoidBodyCommand,
            CeModelerConstants.ContextualRedefineVoidBodyCommand,
            CeModelerConstants.ContextualAddItemToSubCategoryCommand,
            CeModelerConstants.ContextualAddSubCategoryCommand,
            CeModelerConstants.ContextualRemoveItemFromSubCategoryCommand,
            CeModelerConstants.ContextualRenameSubCategoryCommand,
            CeModelerConstants.ContextualDeleteSubCategoryCommand,
            CeModelerConstants.ContextualSelectSubCategoryElementsCommand,
        };

        /// <summary>
        /// Enable or disable commands except void body and subcategory commands.
        /// </summary>
        public void EnableModelStateRestrictedCommands(bool bEnable)
        {
            foreach (var command in commands)
            {
                // Void body and subcategory commands keep their current enabled state here,
                // whatever bEnable is.
                if (!ModelStateIndependentCommandNames.Contains(command.Key))
                {
                    try
                    {
                        command.Value.ButtonDefinition.Enabled = bEnable;
                    }
                    catch (Exception ex)
                    {
                        // As in EnableCommands, one failing button does not stop the rest.
                        Logger.Warn($"Failed to set Enabled={bEnable} on command '{command.Key}': {ex.Message}");
                    }
                }
            }
        }

        /// <summary>
        /// Enable or disable commands for the scenario when BIM Content try to prevent from executing commands.
        /// </summary>
        public void TempEnableCommands(bool bEnable)
        {
            if (!bEnable)
            {
                // All on an empty dictionary returns true, so with no commands nothing is saved.
                if (commands.All(x => x.Value.ButtonDefinition.Enabled == false))
                {
                    //some command have to be disabled, but all of them are already disabled,
                    //it doesn't make sense to remember their state for restore later
                    return;
                }

                // Only reached when at least one button is enabled, so the snapshot never
                // overwrites a saved state with an all-disabled one. A second disable call while
                // one is already active returns at the check above and keeps the first snapshot.
                commandsState.Clear();
                foreach (var command in commands)
                {
                    // Each entry pairs the command with its button's enabled flag as it was before
                    // this call. Add would throw on a duplicate key, which the Clear above rules
                    // out.
                    commandsState.Add(command.Key, new KeyValuePair<CeCommand, bool>(command.Value, command.Value.ButtonDefinition.Enabled));
                    command.Value.ButtonDefinition.Enabled = bEnable;
                }
            }
            else if (commandsState.Any())
            {
                // An enable call without a saved snapshot leaves the buttons as they are. It does
                // not force them on.
                foreach (var command in commandsState)
                {
                    if (commands.ContainsKey(command.Key))
                    {
                        // Restores the saved flag only for commands still registered. Entries for
                        // commands removed since the snapshot, for example by DisposeAllCommands,
                        // are skipped.
                        commands[command.Key].ButtonDefinition.Enabled = command.Value.Value;
                    }
                }
                // Clearing marks the temporary disable as finished, so TempDisableInProgress
                // returns false and a later enable call does nothing.
                commandsState.Clear();
            }
        }

        public bool TempDisableInProgress()
        {
            // Both conditions are needed. A snapshot exists only between a disable and its
            // matching enable. If any button was re-enabled in the meantime by other code, this no
            // longer counts as in progress.
            if (commandsState.Any() && commands.All(x => x.Value.ButtonDefinition.Enabled == false))
            {
                return true;
            }

            return false;
        }

        #endregion

        #region PUBLIC PROPERTIES
        /// <summary>
        /// This property will be used for obtaining an instance of the current class.
        /// </summary>
        public static CeCommandsManager Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test keeps two threads that both saw null from creating two
                // managers.
                if (instance == null)
                {
                    // lock this code to make it thread safe.
                    lock (obj)
                    {
                        if (instance == null)
                        {
                            // Create a new CeCommandsManager object.
                            instance = new CeCommandsManager();
                        }
                    }
                }

                return instance;
            }
        }
        #endregion

        /// <summary>
        /// Returns the connector command that matches the current browser selection
        /// of the active document (a single connector definition or connector group node),
        /// or null when the selection is not handled.
        /// </summary>
        public CeCommand GetCommandHandlingSelection()
        {
            CeCommand selectedcmd = null;

            CeDocumentManager documentManager = CeDocumentManager.Instance;
            CeBrowserSelectStatus browserselectinfo = documentManager.GetDocumentUIManager(CeAddInGlobals.Application.ActiveDocument).Browser.GetBrowserSelectStatus();
            // A single connector definition is accepted only when exactly one connector is
            // selected. A single group node is accepted on its own.
            if ((browserselectinfo.IsOnlyConnectorDefinitionSelected && (browserselectinfo.SelectedConnectorCount == 1)) ||
                browserselectinfo.IsOnlyOneConnectorGroupNodeSelected)
            {
                // Group and definition nodes of the same discipline map to the same command. Any
                // other node type leaves the result null.
                switch (browserselectinfo.LastSelectedBrowserNodeType)
                {
                    case BrowserNodeType.ePipeGroupNode:
                    case BrowserNodeType.ePipeDefinitionNode:
                        // The indexer throws KeyNotFoundException if this command was not
                        // registered, for example after DisposeAllCommands.
                        selectedcmd = commands[CeModelerConstants.ConnectorPipeCommand]; break;

                    case BrowserNodeType.eElectricalGroupNode:
                    case BrowserNodeType.eElectricalDefinitionNode:
                        selectedcmd = commands[CeModelerConstants.ConnectorElectricalCommand]; break;

                    case BrowserNodeType.eConduitGroupNode:
                    case BrowserNodeType.eConduitDefinitionNode:
                        selectedcmd = commands[CeModelerConstants.ConnectorConduitCommand]; break;

                    case BrowserNodeType.eDuctGroupNode:
                    case BrowserNodeType.eDuctDefinitionNode:
                        selectedcmd = commands[CeModelerConstants.ConnectorDuctCommand]; break;

                    case BrowserNodeType.eCableGroupNode:
                    case BrowserNodeType.eCableDefinitionNode:
                        selectedcmd = commands[CeModelerConstants.ConnectorCableTrayCommand]; break;

                }
            }

            return selectedcmd;
        }

        /// <summary>
        /// Checks if by CommandName command is running
        /// </summary>
        public bool IsCommandRunning(string CommandName)
        {
            // Unknown names return false instead of throwing.
            return commands.ContainsKey(CommandName) && commands[CommandName].CommandIsRunning;
        }
    }
}
