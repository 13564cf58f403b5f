using System;
using System.Collections.Generic;
using Inventor;

namespace Autodesk.InventorAddins.Common
{
    ///<summary>
    /// <para>
    /// Shared data retrieved in each context menu event.
    /// </para>
    ///</summary>
    public class ContextMenuContexts
    {
        /// <summary>
        /// For context menu events, the command bar of the context menu
        /// </summary>
        public CommandBar CommandBar;

        /// <summary>
        /// For linear marking menu events, the linear marking menu controls that will be visualized
        /// </summary>
        public CommandControls LinearMenu;

        /// <summary>
        /// <para>
        /// For marking menu events, the marking menu controls that will be visualized
        /// </para>
        /// </summary>
        public RadialMarkingMenu RadialMenu;

        /// <summary>
        /// An array of context information that may be available depending upon which device
        /// prompted the event.
        /// </summary>
        public NameValueMap AdditionalInfo;

        /// <summary>
        /// <para>
        /// The current selection set.
        /// </para>
        /// </summary>
        public ObjectsEnumerator SelectedEntities;

        /// <summary>
        /// The device used to select the item
        /// </summary>
        public SelectionDeviceEnum SelectionDevice;
    }

    /// <summary>
    /// The base class of a context menu and marking menu group. It should not be implemented
    /// directly. It is implemented in FwContextMenuGroup and FwRadiaMarkingMenuGroup classes.
    /// </summary>
    public abstract class FwContextMenuGroupBase
    {
        /// <summary>
        /// The list of context menu items in the context menu group
        /// </summary>
        private List<FwContextMenuItem> m_contextMenuItems = new List<FwContextMenuItem>();

        /// <summary>
        /// The Inventor add-in
        /// </summary>
        protected FwAddinServer Addin { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="addin">The add-in</param>
        protected FwContextMenuGroupBase(FwAddinServer addin)
        {
            Addin = addin;
        }

        /// <summary>
        /// The type of the context menu group
        /// </summary>
        public abstract ContextMenuGroupType Type { get; }

        /// <summary>
        /// To judge if current context menu group is available under a specific context
        /// </summary>
        /// <param name="contexts">Contexts of the context menu</param>
        public abstract bool IsAvailable(ContextMenuContexts contexts);

        /// <summary>
        /// Show the context menu group
        /// </summary>
        /// <param name="isVisible">If the context menu group is visible</param>
        /// <param name="contexts">Contexts of the context menu</param>
        public abstract void Show(bool isVisible, ContextMenuContexts contexts);

        /// <summary>
        /// Enumerate the context menu items in the context menu group
        /// </summary>
        public IEnumerable<FwContextMenuItem> ContextMenuItems => m_contextMenuItems;

        /// <summary>
        /// Remove all the context menu items in the context menu group
        /// </summary>
        public void Clear() => m_contextMenuItems.Clear();

        /// <summary>
        /// Add a context menu item
        /// </summary>
        public void AddMenuItem(FwContextMenuItem item) => m_contextMenuItems.Add(item);

        /// <summary>
        /// The button definition of a popup item, made once under the item's internal name
        /// </summary>
        protected static ButtonDefinition GetPopupButtonDefinition(FwContextMenuItem item)
        {
            // Check if the button definition is already created.
            ControlDefinitions controlDefinitions = FwGlobalUtils.InventorCommandManager.ControlDefinitions;
            ButtonDefinition buttonDefinition = null;
            // A definition with the item's internal name is reused, since adding a
            // second definition under the same name is not allowed. A match of another
            // control type leaves the variable null and leads to a new add.
            foreach (ControlDefinition def in controlDefinitions)
            {
                if (def.InternalName == item.InternalName)
                {
                    buttonDefinition = def as ButtonDefinition;
                    break;
                }
            }

            // Create the button definition for the popup if it wasn't already created.
            if (buttonDefinition == null)
            {
                buttonDefinition = controlDefinitions.AddButtonDefinition(
                    item.DisplayName, 
                    item.InternalName, 
                    CommandTypesEnum.kNonShapeEditCmdType, 
                    System.Type.Missing, 
                    "", 
                    "",
                    System.Type.Missing,
                    System.Type.Missing,
                    ButtonDisplayEnum.kDisplayTextInLearningMode);
            }
            return buttonDefinition;
        }
    }

    /// <summary>
    /// Context menu group
    /// </summary>
    public abstract class FwContextMenuGroup : FwContextMenuGroupBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="addin">The add-in</param>
        public FwContextMenuGroup(FwAddinServer addin) : base(addin) { }

        /// <summary>
        /// The type of the context menu group
        /// </summary>
        public override ContextMenuGroupType Type => ContextMenuGroupType.eContextMenu;

        /// <summary>
        /// Show the context menu group
        /// </summary>
        /// <param name="isVisible">If the context menu group is visible</param>
        /// <param name="contexts">Contexts of the context menu</param>
        public override void Show(bool isVisible, ContextMenuContexts contexts)
        {
            // A context menu event without a command bar has nowhere to add items.
            CommandBar commandBar = contexts.CommandBar;
            if (commandBar == null)
            {
                return;
            }

            CommandBarControls commandBarControls = commandBar.Controls;

            // add the context menu items into the context menu by group
            foreach (var item in ContextMenuItems)
            {
                // if an item is valid it will be displayed on the context menu
                if (item != null && item.IsValid)
                {
                    // Items with children become a popup; items without become a single button.
                    if (item.HasChildren())
                    {
                        // Creating a popup is different than adding a button. The Popup 
                        // has the same attributes as a button, .i.e. ButtonDefinition.

                        // Add the PopUp commands to the button definition.
                        AddPopupItems(commandBarControls, item, GetPopupButtonDefinition(item));
                    }

                    // Add single command button
                    else
                    {
                        FwButton button = Addin.CommandManager.GetCommandButton(item.CommandId);
                        // A missing button skips only this item; later items in the group are
                        // still added.
                        if (button == null) { continue; }

                        var buttonDefinition = button.ButtonDefinition;
                        // The item's Position (default 0) is passed as the insert position.
                        commandBarControls.AddButton(buttonDefinition, item.Position);
                    }
                }
            }
        }

        /// <summary>
        /// To judge if current context menu group is available under a specific context
        /// </summary>
        /// <param name="contexts">Contexts of the context menu</param>
        public override bool IsAvailable(ContextMenuContexts contexts)
        {
            if (contexts.CommandBar == null)
            { return false; }

            return true;
        }

        private void AddPopupItems(
            CommandBarControls commandBarControls,
            FwContextMenuItem parent, ButtonDefinition buttonDefinition)
        {
            if (commandBarControls == null || buttonDefinition == null || parent == null || !parent.HasChildren())
            { return; }

            CommandBars commandBars = FwGlobalUtils.UserInterfaceManager.CommandBars;
            // The popup bar is named from the button's internal name plus "CommandBar", so each
            // show finds and deletes the previous bar before rebuilding it.
            string commandBarPopupName = buttonDefinition.InternalName + "CommandBar";
            foreach (CommandBar bar in commandBars)
            {
                if (bar.InternalName == commandBarPopupName)
                {
                    bar.Delete();
                    break;
                }
            }

            // Recreated on every show so the popup reflects the current children.
            CommandBar commandBarPopup = commandBars.Add(
                buttonDefinition.DisplayName, commandBarPopupName, 
                CommandBarTypeEnum.kPopUpCommandBar,
                System.Type.Missing);

            commandBarControls.AddPopup(commandBarPopup);
            CommandBarControls commandBarPopupControls = commandBarPopup.Controls;

            foreach (FwContextMenuItem child in parent.Children)
            {
                FwButton childButton = Addin.CommandManager.GetCommandButton(child.CommandId);
                // Children whose command has no button are skipped silently.
                if (childButton != null)
                    commandBarPopupControls.AddButton(childButton.ButtonDefinition);
            }
        }
    }

    /// <summary>
    /// Radial marking menu group
    /// </summary>
    public abstract class FwRadialMarkingMenuGroup : FwContextMenuGroupBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="addin">The add-in</param>
        public FwRadialMarkingMenuGroup(FwAddinServer addin)
            : base(addin)
        {
        }

        /// <summary>
        /// The type of the context menu group
        /// </summary>
        public override ContextMenuGroupType Type => ContextMenuGroupType.eRadialMarkingMenu;

        /// <summary>
        /// Show the context menu group
        /// </summary>
        /// <param name="isVisible">If the context menu group is visible</param>
        /// <param name="contexts">Contexts of the context menu</param>
        public override void Show(bool isVisible, ContextMenuContexts contexts)
        {
            RadialMarkingMenu radialMenu = contexts.RadialMenu;

            // Items are skipped, not reported, when there is no radial menu.
            if (radialMenu == null) { return; }

            // add the context menu items into the context menu by group
            foreach (var item in ContextMenuItems)
            {
                // if an item is valid it will be displayed on the context menu
                if (item.IsValid)
                    SetPositionByDirection(radialMenu, item);
            }
        }

        /// <summary>
        /// To judge if current context menu group is available under a specific context
        /// </summary>
        /// <param name="contexts">Contexts of the context menu</param>
        public override bool IsAvailable(ContextMenuContexts contexts)
        {
            if (contexts.RadialMenu == null)
            { return false; }

            return true;
        }

        private void SetPositionByDirection(RadialMarkingMenu radialMenu, FwContextMenuItem contextMenuItem)
        {
            if (contextMenuItem == null || !contextMenuItem.IsValid) { return; }

            object button = null;
            var commandId = contextMenuItem.CommandId;

            // Check if this command is from Inventor or from this addin.
            if (Addin.CommandManager.IsThisAddinCommand(Addin.CommandManager.InternalNamePrefix + commandId))
            {
                FwButton buttonCommand = Addin.CommandManager.GetCommandButton(commandId);
                if (buttonCommand != null)
                {
                    button = buttonCommand.ButtonDefinition;
                }
                else
                {
                    return;
                }
            }
            else
            {
                button = FwGlobalUtils.InventorApplication.CommandManager.ControlDefinitions[commandId];
            }

            if (button == null) { return; }

            // eNone and any other value leave the menu unchanged; a later item with the same
            // direction overwrites an earlier one.
            switch (contextMenuItem.MarkingMenuDirection)
            {
                case FwContextMenuItem.MarkingMenuItemDirection.eEast:
                    radialMenu.EastControl = button;
                    break;
                case FwContextMenuItem.MarkingMenuItemDirection.eNorth:
                    radialMenu.NorthControl = button;
                    break;
                case FwContextMenuItem.MarkingMenuItemDirection.eSouth:
                    radialMenu.SouthControl = button;
                    break;
                case FwContextMenuItem.MarkingMenuItemDirection.eWest:
                    radialMenu.WestControl = button;
                    break;
                case FwContextMenuItem.MarkingMenuItemDirection.eNortheast:
                    radialMenu.NortheastControl = button;
                    break;
                case FwContextMenuItem.MarkingMenuItemDirection.eNorthwest:
                    radialMenu.NorthwestControl = button;
                    break;
                case FwContextMenuItem.MarkingMenuItemDirection.eSoutheast:
                    radialMenu.SoutheastControl = button;
                    break;
                case FwContextMenuItem.MarkingMenuItemDirection.eSouthwest:
                    radialMenu.SouthwestControl = button;
                    break;
            }
        }
    }

    /// <summary>
    /// Linear marking menu group
    /// </summary>
    public abstract class FwLinearMarkingMenuGroup : FwContextMenuGroupBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="addin">The add-in</param>
        public FwLinearMarkingMenuGroup(FwAddinServer addin)
            : base(addin)
        {
        }

        /// <summary>
        /// The type of the context menu group
        /// </summary>
        public override ContextMenuGroupType Type => ContextMenuGroupType.eLinearMarkingMenu;
        
        /// <summary>
        /// Show the context menu group
        /// </summary>
        /// <param name="isVisible">If the context menu group is visible</param>
        /// <param name="contexts">Contexts of the context menu</param>
        public override void Show(bool isVisible, ContextMenuContexts contexts)
        {
            CommandControls linearMenu = contexts.LinearMenu;
            if (linearMenu == null) { return; }

            // Valid items with children become a popup; items without become their command's button.
            foreach (var item in ContextMenuItems)
            {
                if (item == null || !item.IsValid) { continue; }
                if (item.HasChildren())
                {
                    AddPopupItems(linearMenu, item, GetPopupButtonDefinition(item));
                }
                else
                {
                    FwButton button = Addin.CommandManager.GetCommandButton(item.CommandId);
                    if (button != null)
                        linearMenu.AddButton(button.ButtonDefinition, false, true, "", false);
                }
            }
        }

        /// <summary>
        /// To judge if current context menu group is available under a specific context
        /// </summary>
        /// <param name="contexts">Contexts of the context menu</param>
        public override bool IsAvailable(ContextMenuContexts contexts)
        {
            if (contexts.LinearMenu == null)
            { return false; }

            return true;
        }

        private void AddPopupItems(
            CommandControls commandControls, FwContextMenuItem parent, ButtonDefinition buttonDefinition)
        {
            if (commandControls == null || buttonDefinition == null || parent == null || !parent.HasChildren())
            { return; }

            ObjectCollection objColl = FwTransientDataUtils.CreateObjectCollection();
            foreach (FwContextMenuItem child in parent.Children)
            {
                FwButton childButton = Addin.CommandManager.GetCommandButton(child.CommandId);
                if (childButton != null)
                {
                    objColl.Add(childButton.ButtonDefinition);
                }
            }

            // Children without buttons are left out of the collection; if none remain the popup
            // gets an empty collection.
            commandControls.AddPopup(buttonDefinition, objColl, false, true, "", false);

        }
    }

    /// <summary>
    /// The context menu item
    /// </summary>
    public class FwContextMenuItem
    {
        private FwAddinServer m_addin;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="addin">The Inventor add-in</param>
        /// <param name="commandId">The command id</param>
        public FwContextMenuItem(FwAddinServer addin, string commandId)
        {
            CommandId = commandId;
            m_addin = addin;

            IsGroupBegin = false;
            // Items start at position 0 and not beginning a group; IsValid starts false, so items
            // are hidden until it is set.
            Position = 0;
        }

        private IList<FwContextMenuItem> m_children = new List<FwContextMenuItem>();

        /// <summary>
        /// The marking menu direction
        /// </summary>
        public enum MarkingMenuItemDirection
        {
            /// <summary>
            /// no direction
            /// </summary>
            eNone,

            /// <summary>
            /// direction: east
            /// </summary>
            eEast,

            /// <summary>
            /// direction: south
            /// </summary>
            eSouth,

            /// <summary>
            /// direction: west
            /// </summary>
            eWest,

            /// <summary>
            /// direction: north
            /// </summary>
            eNorth,

            /// <summary>
            /// direction: northeast
            /// </summary>
            eNortheast,

            /// <summary>
            /// direction: northwest
            /// </summary>
            eNorthwest,

            /// <summary>
            /// direction: southeast
            /// </summary>
            eSoutheast,

            /// <summary>
            /// direction: southwest
            /// </summary>
            eSouthwest,
        }

        /// <summary>
        /// The command id
        /// </summary>
        public string CommandId { get; private set; }

        /// <summary>
        /// If the command can be executed
        /// </summary>
        public bool IsEnable { get; set; }

        /// <summary>
        /// Marking menu item is valid when this enters the context menu
        /// </summary>
        public bool IsValid { get; set; }

        /// <summary>
        /// The internal name of the command used to identify the item
        /// </summary>
        public string InternalName { get; set; }

        /// <summary>
        /// The display name displayed in the context menu
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Add a childCommandId item in this FwContextMenuItem's Children collection
        /// </summary>
        public void AddChild(string childCommandId)
        {
            // Children share the parent's add-in and carry only a command id, so their other
            // properties start at defaults.
            m_children.Add(new FwContextMenuItem(m_addin, childCommandId));
        }

        /// <summary>
        /// Checks if this instance has children.
        /// </summary>
        /// <returns>True if it's popup form context menu item.</returns>
        public bool HasChildren()
        {
            return m_children.Count > 0;
        }

        /// <summary>
        /// <para>
        /// Context menu item may contain children context menu items which are displayed
        /// as a popup menu in the place when a context menu item created with 'CommandId'
        /// </para>
        /// </summary>
        public IList<FwContextMenuItem> Children
        {
            get { return m_children; }
            // Setting null makes HasChildren and AddChild throw.
            set { m_children = value; }
        }

        /// <summary>
        /// The direction that the context menu item is to be put in a marking menu: 
        /// West, North, East, South, Northwest, Northeast, Southwest and Southeast 
        /// </summary>
        public MarkingMenuItemDirection MarkingMenuDirection { get; set; }

        /// <summary>
        /// Begins a new group here. Separator is placed prior to this item.
        /// </summary>
        public bool IsGroupBegin { get; set; }

        /// <summary>
        /// Position of the context menu item. Default value 0.
        /// </summary>
        public int Position { get; set; }
    }

    /// <summary>
    /// Manager of the context menu
    /// </summary>
    public class FwContextMenuManager : FwManagerBase
    {
        private IList<FwContextMenuGroupBase> m_allContextMenuGroups = new List<FwContextMenuGroupBase>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="server">Inventor add-in</param>
        public FwContextMenuManager(FwAddinServer server) : base(server)
        {
        }

        /// <summary>
        ///  All the context menu groups
        /// </summary>
        public IList<FwContextMenuGroupBase> AllContextMenuGroups => m_allContextMenuGroups;

        /// <summary>
        /// Callback to show the context menu
        /// </summary>
        /// <param name="selectionDevice">The device that prompted the event</param>
        /// <param name="additionalInfo">Detected information from a context menu</param>
        /// <param name="commandBar">Sent Inventor bar</param>
        public void OnContextMenu(
            SelectionDeviceEnum selectionDevice, NameValueMap additionalInfo, CommandBar commandBar)
        {
            // Menus of this add-in are not added while an Inventor command runs.
            if (CommandManager.IsInventorCommandRunning())
            { return; }

            ContextMenuContexts contexts = new ContextMenuContexts
            {
                SelectionDevice = selectionDevice,
                AdditionalInfo = additionalInfo,
                CommandBar = commandBar
            };

            ShowContextMenusByType(ContextMenuGroupType.eContextMenu, contexts);
        }

        /// <summary>
        /// Callback to show the radial marking menu
        /// </summary>
        /// <param name="selectedEntities">The current selection set</param>
        /// <param name="selectionDevice">The device that prompted the event</param>
        /// <param name="radialMenu">Sent Inventor radialMenu </param>
        /// <param name="additionalInfo">Detected information from a marking menu</param>
        public void OnRadialMarkingMenu(
            ObjectsEnumerator selectedEntities, SelectionDeviceEnum selectionDevice, RadialMarkingMenu radialMenu, NameValueMap additionalInfo)
        {
            if (CommandManager.IsInventorCommandRunning())
            { return; }

            ContextMenuContexts contexts = new ContextMenuContexts
            {
                SelectedEntities = selectedEntities,
                SelectionDevice = selectionDevice,
                RadialMenu = radialMenu,
                AdditionalInfo = additionalInfo,
            };

            ShowContextMenusByType(ContextMenuGroupType.eRadialMarkingMenu, contexts);
        }

        /// <summary>
        /// Callback to show the linear marking menu
        /// </summary>
        /// <param name="selectedEntities">The current selection set</param>
        /// <param name="selectionDevice">The device that prompted the event</param>
        /// <param name="linearMenu">Given Inventor Command Controls</param>
        /// <param name="additionalInfo">Detected information from a marking menu</param>
        public void OnLinearMarkingMenu(
            ObjectsEnumerator selectedEntities, SelectionDeviceEnum selectionDevice, CommandControls linearMenu, NameValueMap additionalInfo)
        {
            if (CommandManager.IsInventorCommandRunning())
            { return; }

            ContextMenuContexts commandBars = new ContextMenuContexts
            {
                SelectedEntities = selectedEntities,
                SelectionDevice = selectionDevice,
                LinearMenu = linearMenu,
                AdditionalInfo = additionalInfo,
            };

            ShowContextMenusByType(ContextMenuGroupType.eLinearMarkingMenu, commandBars);
        }

        private void ShowContextMenusByType(
            ContextMenuGroupType type,
            ContextMenuContexts contexts)
        {
            foreach (var group in m_allContextMenuGroups)
            {
                // Every group of the matching type that reports itself available is shown, in list
                // order.
                if (group.Type == type && group.IsAvailable(contexts))
                {
                    group.Show(true, contexts);
                }
            }
        }

        /// <summary>
        /// Cleanup all the context menu item
        /// </summary>
        public void ClearAllMenuItems()
        {
            foreach (var group in m_allContextMenuGroups)
            {
                group.Clear();
            }
            // Groups are emptied before the list is cleared, so any group still held elsewhere is
            // left with no items.
            m_allContextMenuGroups.Clear();
        }
    }
}
