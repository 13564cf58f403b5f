// Part of the stand-in host (stands in for the host program): the command manager with its control
// definitions (buttons whose Execute raises OnExecute), command categories, context-menu command bars,
// and the user interface: ribbons, tabs, panels and their controls, environments and dockable windows.
using System;
using System.Collections.Generic;
using System.Linq;

namespace InventorHost
{
    public partial class CommandManager : Inventor.CommandManager
    {
        private readonly Application host;

        public CommandManager(Application host)
        {
            this.host = host;
            Definitions = new ControlDefinitions(host);
        }

        public ControlDefinitions Definitions { get; }

        public Inventor.ControlDefinitions ControlDefinitions => Definitions;

        public UserInputEvents InputEvents { get; } = new UserInputEvents();

        public Inventor.UserInputEvents UserInputEvents => InputEvents;

        public Inventor.CommandCategories CommandCategories { get; } = new CommandCategories();

        public string ActiveCommand { get; internal set; } = "";

        /// <summary>The interaction a command started, which picks go to.</summary>
        public InteractionEvents Interaction { get; internal set; }

        public Inventor.InteractionEvents CreateInteractionEvents() => new InteractionEvents(this);

        /// <summary>The mini toolbars the add-ins show.</summary>
        public List<MiniToolbar> Toolbars { get; } = new List<MiniToolbar>();

        public Inventor.MiniToolbar CreateMiniToolbar()
        {
            var toolbar = new MiniToolbar(this);
            Toolbars.Add(toolbar);
            return toolbar;
        }

        public void StopActiveCommand()
        {
            Interaction?.Stop();
            ActiveCommand = "";
        }
    }

    public partial class ControlDefinitions : Items<ControlDefinition>, Inventor.ControlDefinitions
    {
        private readonly Application host;

        public ControlDefinitions(Application host)
        {
            this.host = host;
            // The host's own commands that add-ins look up and run.
            foreach (var (name, shown) in new[] { ("PartUCSCmd", "UCS"), ("PartWorkPointCmd", "Point"), ("AssemblySimplifySubstituteCmd", "Simplify"), ("AppContextual_DoneCmd", "Finish"), ("InvCommands:CommandBar-AcceptCmd", "OK"), ("InvCommands:CommandBar-CancelCmd", "Cancel") })
                list.Add(new ButtonDefinition(host, shown, name, "{HOST}", "", Inventor.CommandTypesEnum.kEditMaskCmdType) { BuiltIn = true });
        }

        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public Inventor.ControlDefinition this[object Index] =>
            Index is int i ? list[i - 1] : list.FirstOrDefault(d => d.InternalName == (string)Index) ?? throw new ArgumentException("No control definition " + Index);

        public Inventor.ButtonDefinition AddButtonDefinition(string DisplayName, string InternalName, Inventor.CommandTypesEnum Classification, object ClientId = null, string DescriptionText = "", string ToolTipText = "", object StandardIcon = null, object LargeIcon = null, Inventor.ButtonDisplayEnum ButtonDisplay = default)
        {
            if (list.Any(d => d.InternalName == InternalName)) throw new ArgumentException("A control definition named " + InternalName + " exists");
            var button = new ButtonDefinition(host, DisplayName, InternalName, Convert.ToString(ClientId), DescriptionText, Classification)
            {
                ToolTipText = ToolTipText,
                StandardIcon = StandardIcon as stdole.IPictureDisp,
                LargeIcon = LargeIcon as stdole.IPictureDisp,
                ButtonDisplay = ButtonDisplay,
            };
            list.Add(button);
            return button;
        }

        internal void Remove(ControlDefinition definition) => list.Remove(definition);
    }

    public abstract partial class ControlDefinition : Inventor.ControlDefinition
    {
        protected readonly Application host;

        protected ControlDefinition(Application host, string displayName, string internalName, string clientId)
        {
            this.host = host;
            DisplayName = displayName;
            InternalName = internalName;
            ClientId = clientId;
        }

        public string DisplayName { get; set; }

        public string InternalName { get; }

        public string ClientId { get; }

        public bool BuiltIn { get; internal set; }

        public string DescriptionText { get; set; }

        public string ToolTipText { get; set; }

        public stdole.IPictureDisp StandardIcon { get => standardIcon; set => (standardIcon, IconsSet) = (value, host.Log.Count); }
        private stdole.IPictureDisp standardIcon;

        public stdole.IPictureDisp LargeIcon { get => largeIcon; set => (largeIcon, IconsSet) = (value, host.Log.Count); }
        private stdole.IPictureDisp largeIcon;

        /// <summary>The length of the host's log when an icon was last set.</summary>
        public int IconsSet { get; private set; } = -1;

        public bool Enabled { get; set; } = true;

        public Inventor.ProgressiveToolTip ProgressiveToolTip { get; } = new ProgressiveToolTip();

        /// <summary>Deletes the definition and the ribbon controls that show it.</summary>
        public void Delete()
        {
            host.CommandManager.Definitions.Remove(this);
            foreach (var panel in host.UserInterfaceManager.RibbonList.List.SelectMany(r => r.Tabs.List).SelectMany(t => t.Panels.List))
            {
                panel.Controls.List.RemoveAll(c => c.Definition == this);
                panel.Slideout.List.RemoveAll(c => c.Definition == this);
            }
        }

        public abstract void Execute();

        public void Execute2(bool Synchronous) => Execute();

        public override string ToString() => InternalName;
    }

    public partial class ButtonDefinition : ControlDefinition, Inventor.ButtonDefinition
    {
        public ButtonDefinition(Application host, string displayName, string internalName, string clientId, string description, Inventor.CommandTypesEnum classification)
            : base(host, displayName, internalName, clientId)
        {
            DescriptionText = description;
            Classification = classification;
        }

        public Inventor.CommandTypesEnum Classification { get; }

        public Inventor.ButtonDisplayEnum ButtonDisplay { get; set; }

        public bool Pressed { get; set; }

        public event Inventor.ButtonDefinitionSink_OnExecuteEventHandler OnExecute;

        /// <summary>Runs the command: the host raises OnExecute to the add-in that defined it.</summary>
        public override void Execute()
        {
            if (!Enabled) throw new InvalidOperationException(InternalName + " is disabled");
            host.Note("run " + InternalName);
            host.CommandManager.ActiveCommand = InternalName;
            if (BuiltIn)
            {
                host.CommandManager.InputEvents.RaiseActivateCommand(InternalName);
                if (InternalName == "AppContextual_DoneCmd") ((EnvironmentManager)host.Documents.Active?.EnvironmentManager)?.Leave(Inventor.EnvironmentStateEnum.kSuspendEnvironmentState);
            }
            OnExecute?.Invoke(new NameValueMap());
            // An add-in's command that waits for no pick has ended.
            if (!BuiltIn && host.CommandManager.Interaction == null && host.CommandManager.ActiveCommand == InternalName) host.CommandManager.ActiveCommand = "";
        }
    }

    public partial class ProgressiveToolTip : Inventor.ProgressiveToolTip
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public string ExpandedDescription { get; set; }

        public stdole.IPictureDisp Image { get; set; }
    }

    public partial class CommandCategories : Items<CommandCategory>, Inventor.CommandCategories
    {
        public Inventor.CommandCategory Add(string DisplayName, string InternalName, object ClientId = null)
        {
            var c = new CommandCategory(this, InternalName);
            list.Add(c);
            return c;
        }

        internal void Remove(CommandCategory c) => list.Remove(c);
    }

    public partial class CommandCategory : Items<Inventor.ControlDefinition>, Inventor.CommandCategory
    {
        private readonly CommandCategories parent;

        public CommandCategory(CommandCategories parent, string internalName)
        {
            this.parent = parent;
            InternalName = internalName;
        }

        public string InternalName { get; }

        public void Add(Inventor.ControlDefinition ControlDefinition) => list.Add(ControlDefinition);

        public void Add(Inventor.ButtonDefinition ButtonDefinition) => list.Add(ButtonDefinition);

        public void Delete() => parent.Remove(this);
    }

    /// <summary>Command bars: the context menu the host shows, and pop-ups the add-ins add to it.</summary>
    public partial class CommandBars : Items<CommandBar>, Inventor.CommandBars
    {
        public Inventor.CommandBar Add(string DisplayName, string InternalName, Inventor.CommandBarTypeEnum BarType = Inventor.CommandBarTypeEnum.kRegularCommandBar, object ClientId = null)
        {
            var bar = new CommandBar(this, DisplayName, InternalName);
            list.Add(bar);
            return bar;
        }

        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public Inventor.CommandBar this[object Index] => Index is int i ? list[i - 1] : list.First(b => b.InternalName == (string)Index);

        internal void Remove(CommandBar bar) => list.Remove(bar);
    }

    public partial class CommandBar : Inventor.CommandBar
    {
        private readonly CommandBars parent;

        public CommandBar(CommandBars parent, string displayName, string internalName)
        {
            this.parent = parent;
            DisplayName = displayName;
            InternalName = internalName;
        }

        public string DisplayName { get; }

        public string InternalName { get; }

        public CommandBarControls ControlList { get; } = new CommandBarControls();

        public Inventor.CommandBarControls Controls => ControlList;

        public void Delete() => parent?.Remove(this);
    }

    /// <summary>The radial marking menu a right-click shows while a command runs: a control in each of eight directions.</summary>
    public partial class RadialMarkingMenu : Inventor.RadialMarkingMenu
    {
        public object NorthControl { get; set; }

        public object NortheastControl { get; set; }

        public object EastControl { get; set; }

        public object SoutheastControl { get; set; }

        public object SouthControl { get; set; }

        public object SouthwestControl { get; set; }

        public object WestControl { get; set; }

        public object NorthwestControl { get; set; }

        /// <summary>The directions that hold a control, with it.</summary>
        public IEnumerable<(string Direction, ControlDefinition Control)> Placed =>
            GetType().GetProperties().Where(p => p.Name.EndsWith("Control") && p.GetValue(this) != null).Select(p => (p.Name.Replace("Control", "").ToLowerInvariant(), (ControlDefinition)p.GetValue(this)));
    }

    public partial class CommandBarControls : Items<CommandBarControl>, Inventor.CommandBarControls
    {
        public Inventor.CommandBarControl AddButton(Inventor.ButtonDefinition ButtonDefinition, int Before = 0) => Insert(new CommandBarControl(ButtonDefinition.InternalName, ButtonDefinition, null), Before);

        public Inventor.CommandBarControl AddPopup(Inventor.CommandBar CommandBar, int Before = 0) => Insert(new CommandBarControl(CommandBar.InternalName, null, (CommandBar)CommandBar), Before);

        private CommandBarControl Insert(CommandBarControl control, int before)
        {
            if (before > 0 && before <= list.Count) list.Insert(before - 1, control);
            else list.Add(control);
            return control;
        }
    }

    public partial class CommandBarControl : Inventor.CommandBarControl
    {
        public CommandBarControl(string internalName, Inventor.ButtonDefinition button, CommandBar popup)
        {
            InternalName = internalName;
            Button = button;
            Popup = popup;
        }

        public string InternalName { get; }

        public Inventor.ButtonDefinition Button { get; }

        public CommandBar Popup { get; }

        public object ControlDefinition => Button;
    }
}
