using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.Utility;
using Inventor;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.BIMContent.Inventor.Commands
{
    /// <summary>
    /// Extension methods for CeRuntimeCommandHandler to support subcategory command creation and removal
    /// </summary>
    public static class CeRuntimeCommandExtensions
    {
        /// <summary>
        /// Index 0 places the button at the top of the bar. Calling this repeatedly stacks the
        /// newest subcategory first.
        /// </summary>
        public static void CreateSubCategoryContextMenu(this CeRuntimeCommandHandler handler,
            CeSubCategoryInfo subCategory, CommandBar commandBar)
        {
            if (handler == null) throw new ArgumentNullException(nameof(handler));
            if (subCategory == null) throw new ArgumentNullException(nameof(subCategory));
            if (commandBar == null) throw new ArgumentNullException(nameof(commandBar));

            // Create the "Add to Subcategory" command definition
            var addCommand = handler.CreateAddToSubCategoryCommand(subCategory);

            // Add the command to the context menu
            commandBar.Controls.AddButton(addCommand, 0);
        }

        /// <summary>
        /// Name and TypeId become the display name and internal name of the definition. Creating a
        /// second definition with the same TypeId goes to the command manager without any check
        /// here, so remove the old one first.
        /// </summary>
        private static ButtonDefinition CreateAddToSubCategoryCommand(this CeRuntimeCommandHandler handler,
            CeSubCategoryInfo subCategory)
        {
            // Create dynamic button definition
            dynamic buttonDef = CeAddInGlobals.Application.CommandManager.ControlDefinitions
                .AddButtonDefinition(
                    subCategory.Name,
                    subCategory.TypeId,
                    CommandTypesEnum.kNonShapeEditCmdType,
                    CeAddInGlobals.ClientID,
                    string.Empty, // Description
                    $"Add selected items to {subCategory.Name}", // Tooltip
                    null, // Standard icon
                    null  // Large icon
                );

            // Create runtime command data
            var commandData = new SubCategoryCommandData(subCategory, RuntimeCommandType.AddToSubCategory);

            // Register with the handler
            handler.RegisterRuntimeCommand(buttonDef, commandData);

            // The definition is registered with the handler before being returned, so a caller
            // adding it to a menu always gets an already-handled command.
            return (ButtonDefinition)buttonDef;
        }


        /// <summary>
        /// Removes button definitions for a subcategory
        /// </summary>
        public static void RemoveSubCategoryCommands(this CeRuntimeCommandHandler handler, CeSubCategoryInfo subCategory)
        {
            if (handler == null) throw new ArgumentNullException(nameof(handler));
            if (subCategory == null) throw new ArgumentNullException(nameof(subCategory));

            // Each subcategory owns exactly one command, keyed by its TypeId. That is the same id
            // used as the internal name when the button definition was created, so lookup and
            // deletion rely on TypeId staying stable.
            var commandIds = new[] { subCategory.TypeId };

            foreach (var commandId in commandIds)
            {
                // Unregister the runtime command
                handler.UnregisterRuntimeCommand(commandId);

                // Clear the command from context menu as well if they're assigned in UI Manager
                CeUIManager.Instance.RemoveContextRuntimeCommand(commandId);

                // Try to remove the button definition
                try
                {
                    // The indexer is inside the try because a lookup for a definition that does
                    // not exist may throw. A failure is logged and does not stop the unregister
                    // and menu removal already done above.
                    var buttonDef = CeAddInGlobals.Application.CommandManager.ControlDefinitions[commandId];
                    if (buttonDef != null)
                    {
                        buttonDef.Delete();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error($"Error deleting button definition {commandId}: {ex.Message}", ex);
                }
            }
        }

        /// <summary>
        /// Removes all button definitions for multiple subcategories
        /// </summary>
        public static void RemoveAllSubCategoryCommands(this CeRuntimeCommandHandler handler, IEnumerable<CeSubCategoryInfo> subCategories)
        {
            if (handler == null) throw new ArgumentNullException(nameof(handler));
            // A null collection is treated as nothing to remove, while a null handler still
            // throws. A null element inside the collection throws from RemoveSubCategoryCommands.
            if (subCategories == null) return;

            foreach (var subCategory in subCategories)
            {
                handler.RemoveSubCategoryCommands(subCategory);
            }
        }

        /// <summary>
        /// Clears all registered runtime commands and their button definitions
        /// </summary>
        public static void ClearAllRuntimeSubCategoryCommands(this CeRuntimeCommandHandler handler)
        {
            if (handler == null) throw new ArgumentNullException(nameof(handler));

            // Get all registered command IDs
            var commandIds = handler.GetAllRegisteredCommandIds();

            // Iterates the ids fetched before the loop while unregistering each one. If that
            // collection is the handler's live registry rather than a copy, removing entries
            // during the loop can throw, so keep the read separate from the removal.
            foreach (string commandId in commandIds)
            {
                // Unregister the runtime command
                handler.UnregisterRuntimeCommand(commandId);

                // Clear the command from context menu as well if they're assigned in UI Manager
                CeUIManager.Instance.RemoveContextRuntimeCommand(commandId);

                // Try to remove the button definition
                try
                {
                    // Uses dynamic so Delete binds at runtime on the COM object. A missing id or a
                    // failed delete is caught below, so the remaining commands are still cleared.
                    dynamic buttonDef = CeAddInGlobals.Application.CommandManager.ControlDefinitions[commandId];
                    if (buttonDef != null)
                    {
                        buttonDef.Delete();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error($"Error deleting button definition {commandId}: {ex.Message}", ex);
                }
            }
        }
    }
}
