// Part of the stand-in host (stands in for the host program): its user interface as data: the ribbons
// (Part, Assembly, ZeroDoc) with their tabs, panels and controls, the environments and which one is
// current, the context menu bars and the dockable windows. Nothing is drawn; the runner prints it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace InventorHost
{
    public partial class UserInterfaceManager : Inventor.UserInterfaceManager
    {
        private readonly Application host;

        public UserInterfaceManager(Application host)
        {
            this.host = host;
            RibbonList = new Ribbons(new[] { "ZeroDoc", "Part", "Assembly", "Drawing" });
            EnvironmentList = new Environments(host);
            foreach (var name in new[] { "PMxPartEnvironment", "AMxAssemblyEnvironment", "ZeroDocEnvironment" })
                EnvironmentList.Add(name, name, "{HOST}");
        }

        public Ribbons RibbonList { get; }

        public Inventor.Ribbons Ribbons => RibbonList;

        public Environments EnvironmentList { get; }

        public Inventor.Environments Environments => EnvironmentList;

        public Inventor.EnvironmentList ParallelEnvironments { get; } = new EnvironmentList();

        public CommandBars Bars { get; } = new CommandBars();

        public Inventor.CommandBars CommandBars => Bars;

        public DockableWindows Windows { get; } = new DockableWindows();

        public Inventor.DockableWindows DockableWindows => Windows;

        public UserInterfaceEvents Events { get; } = new UserInterfaceEvents();

        public Inventor.UserInterfaceEvents UserInterfaceEvents => Events;

        public Inventor.UserInterfaceStyleEnum InterfaceStyle => Inventor.UserInterfaceStyleEnum.kRibbonInterface;

        /// <summary>The environment of the active document: an override set on it, else its kind's own.</summary>
        public Inventor.Environment ActiveEnvironment
        {
            get
            {
                var doc = host.Documents.Active;
                if (doc == null) return EnvironmentList["ZeroDocEnvironment"];
                var manager = (EnvironmentManager)doc.EnvironmentManager;
                return manager.Current ?? EnvironmentList[doc is AssemblyDocument ? "AMxAssemblyEnvironment" : "PMxPartEnvironment"];
            }
        }

        /// <summary>The ribbon that the active document shows.</summary>
        public Ribbon ActiveRibbon => (Ribbon)RibbonList[host.Documents.Active == null ? "ZeroDoc" : host.Documents.Active is AssemblyDocument ? "Assembly" : "Part"];
    }

    public partial class Ribbons : Items<Ribbon>, Inventor.Ribbons
    {
        public Ribbons(IEnumerable<string> names) : base(names.Select(n => new Ribbon(n))) { }

        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public Inventor.Ribbon this[string Index] => list.FirstOrDefault(r => r.InternalName == Index) ?? throw new ArgumentException("No ribbon " + Index);
    }

    public partial class Ribbon : Inventor.Ribbon
    {
        public Ribbon(string name)
        {
            InternalName = name;
            Tabs = new RibbonTabs(this);
        }

        public string InternalName { get; }

        /// <summary>
        /// Always true in this stub for every ribbon, while Inventor reports true only for the
        /// ribbon currently shown.
        /// </summary>
        public bool Active => true;

        public RibbonTabs Tabs { get; }

        public Inventor.RibbonTabs RibbonTabs => Tabs;
    }

    public partial class RibbonTabs : Items<RibbonTab>, Inventor.RibbonTabs
    {
        private readonly Ribbon ribbon;

        public RibbonTabs(Ribbon ribbon) => this.ribbon = ribbon;

        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public Inventor.RibbonTab this[object Index] => Index is int i ? list[i - 1] : list.FirstOrDefault(t => t.InternalName == (string)Index) ?? throw new ArgumentException($"No tab {Index} on ribbon {ribbon.InternalName}");

        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public Inventor.RibbonTab this[string Index] => this[(object)Index];

        public Inventor.RibbonTab Add(string DisplayName, string InternalName, string ClientId) => Add(DisplayName, InternalName, ClientId, "", false, false);

        /// <summary>
        /// ClientId is ignored here, while Inventor records it as the id of the add-in that owns
        /// the tab.
        /// </summary>
        public Inventor.RibbonTab Add(string DisplayName, string InternalName, string ClientId, string TargetTabInternalName = "", bool InsertBeforeTargetTab = false, bool Contextual = false)
        {
            if (list.Any(t => t.InternalName == InternalName)) throw new ArgumentException($"Tab {InternalName} exists on ribbon {ribbon.InternalName}");
            var tab = new RibbonTab(this, DisplayName, InternalName, Contextual);
            int at = list.FindIndex(t => t.InternalName == TargetTabInternalName);
            if (at < 0) list.Add(tab);
            else list.Insert(InsertBeforeTargetTab ? at : at + 1, tab);
            return tab;
        }

        public Inventor.RibbonTab Add(string DisplayName, string InternalName, string ClientId, object UserArea, bool InsertAfterCurrent, bool DisplayPanelNames) =>
            Add(DisplayName, InternalName, ClientId, "", false, false);

        internal void Remove(RibbonTab tab) => list.Remove(tab);
    }

    public partial class RibbonTab : Inventor.RibbonTab
    {
        private readonly RibbonTabs parent;

        public RibbonTab(RibbonTabs parent, string displayName, string internalName, bool contextual)
        {
            this.parent = parent;
            DisplayName = displayName;
            InternalName = internalName;
            Contextual = contextual;
            Panels = new RibbonPanels(this);
        }

        public string DisplayName { get; }

        public string InternalName { get; }

        public bool Contextual { get; }

        public bool Active { get; set; }

        public bool Visible { get; set; } = true;

        public string KeyTip { get; set; }

        public RibbonPanels Panels { get; }

        public Inventor.RibbonPanels RibbonPanels => Panels;

        public void Delete() => parent.Remove(this);
    }

    public partial class RibbonPanels : Items<RibbonPanel>, Inventor.RibbonPanels
    {
        private readonly RibbonTab tab;

        public RibbonPanels(RibbonTab tab) => this.tab = tab;

        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public RibbonPanel this[object Index] => Index is int i ? list[i - 1] : list.FirstOrDefault(p => p.InternalName == (string)Index) ?? throw new ArgumentException($"No panel {Index} on tab {tab.InternalName}");

        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public Inventor.RibbonPanel this[string Index] => this[(object)Index];

        public Inventor.RibbonPanel Add(string DisplayName, string InternalName, string ClientId) => Add(DisplayName, InternalName, ClientId, "", false);

        public Inventor.RibbonPanel Add(string DisplayName, string InternalName, string ClientId, string TargetPanelInternalName = "", bool InsertBeforeTargetPanel = false)
        {
            if (list.Any(p => p.InternalName == InternalName)) throw new ArgumentException($"Panel {InternalName} exists on tab {tab.InternalName}");
            var panel = new RibbonPanel(this, tab, DisplayName, InternalName);
            int at = list.FindIndex(p => p.InternalName == TargetPanelInternalName);
            if (at < 0) list.Add(panel);
            else list.Insert(InsertBeforeTargetPanel ? at : at + 1, panel);
            return panel;
        }

        public Inventor.RibbonPanel Add(string DisplayName, string InternalName, string ClientId, object StandardRibbonName, bool InsertAfter) =>
            Add(DisplayName, InternalName, ClientId, Convert.ToString(StandardRibbonName), !InsertAfter);

        internal void Remove(RibbonPanel panel) => list.Remove(panel);
    }

    public partial class RibbonPanel : Inventor.RibbonPanel
    {
        private readonly RibbonPanels parent;

        public RibbonPanel(RibbonPanels parent, RibbonTab tab, string displayName, string internalName)
        {
            this.parent = parent;
            Tab = tab;
            DisplayName = displayName;
            InternalName = internalName;
        }

        public RibbonTab Tab { get; }

        public Inventor.RibbonTab Parent => Tab;

        public string DisplayName { get; }

        public string InternalName { get; }

        public bool Visible { get; set; } = true;

        public CommandControls Controls { get; } = new CommandControls();

        public Inventor.CommandControls CommandControls => Controls;

        public CommandControls Slideout { get; } = new CommandControls();

        public Inventor.CommandControls SlideoutControls => Slideout;

        public void Delete() => parent.Remove(this);
    }

    public partial class CommandControls : Items<CommandControl>, Inventor.CommandControls
    {
        public Inventor.CommandControl AddButton(Inventor.ButtonDefinition ButtonDefinition) => AddButton(ButtonDefinition, false, true, "", false);

        /// <summary>
        /// ShowText is dropped and nothing keeps it, while Inventor uses it to show or hide the
        /// button's text beside its icon.
        /// </summary>
        public Inventor.CommandControl AddButton(Inventor.ButtonDefinition ButtonDefinition, bool UseLargeIcon = false, bool ShowText = true, string TargetControlInternalName = "", bool InsertBeforeTargetControl = false) =>
            Insert(new CommandControl(this, ButtonDefinition.InternalName, Inventor.CommandControlTypeEnum.kButtonControl, UseLargeIcon, ButtonDefinition), TargetControlInternalName, InsertBeforeTargetControl);

        public Inventor.CommandControl AddButtonPopup(Inventor.ObjectCollection ButtonDefinitions, bool UseLargeIcon = false, bool ShowText = true, string TargetControlInternalName = "", bool InsertBeforeTargetControl = false) =>
            AddPopup((Inventor.ButtonDefinition)ButtonDefinitions[1], ButtonDefinitions, UseLargeIcon, ShowText, TargetControlInternalName, InsertBeforeTargetControl);

        public Inventor.CommandControl AddPopup(Inventor.ButtonDefinition ButtonDefinition, Inventor.ObjectCollection ButtonDefinitions, bool UseLargeIcon = false, bool ShowText = true, string TargetControlInternalName = "", bool InsertBeforeTargetControl = false)
        {
            var popup = new CommandControl(this, ButtonDefinition.InternalName, Inventor.CommandControlTypeEnum.kPopupControl, UseLargeIcon, ButtonDefinition);
            foreach (Inventor.ButtonDefinition b in ButtonDefinitions)
                popup.Children.List.Add(new CommandControl(popup.Children, b.InternalName, Inventor.CommandControlTypeEnum.kButtonControl, UseLargeIcon, b));
            return Insert(popup, TargetControlInternalName, InsertBeforeTargetControl);
        }

        private CommandControl Insert(CommandControl control, string target, bool before)
        {
            int at = list.FindIndex(c => c.InternalName == target);
            if (at < 0) list.Add(control);
            else list.Insert(before ? at : at + 1, control);
            return control;
        }

        internal void Remove(CommandControl control) => list.Remove(control);
    }

    public partial class CommandControl : Inventor.CommandControl
    {
        private readonly CommandControls parent;

        public CommandControl(CommandControls parent, string internalName, Inventor.CommandControlTypeEnum type, bool large, Inventor.ButtonDefinition definition)
        {
            this.parent = parent;
            InternalName = internalName;
            ControlType = type;
            UseLargeIcon = large;
            Definition = definition;
        }

        public string InternalName { get; }

        public Inventor.CommandControlTypeEnum ControlType { get; }

        public bool UseLargeIcon { get; }

        public Inventor.ButtonDefinition Definition { get; }

        public Inventor.ControlDefinition ControlDefinition => Definition;

        public string KeyTip { get; set; }

        public bool Visible { get; set; } = true;

        public CommandControls Children { get; } = new CommandControls();

        public Inventor.CommandControls ChildControls => Children;

        public void Delete() => parent.Remove(this);
    }

    public partial class Environments : Items<Environment>, Inventor.Environments
    {
        private readonly Application host;

        public Environments(Application host) => this.host = host;

        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public Environment this[object Index] => Index is int i ? list[i - 1] : list.FirstOrDefault(e => e.InternalName == (string)Index) ?? throw new ArgumentException("No environment " + Index);

        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public Inventor.Environment this[string Index] => this[(object)Index];

        public Inventor.Environment Add(string DisplayName, string InternalName, object ClientId = null)
        {
            if (list.Any(e => e.InternalName == InternalName)) throw new ArgumentException("Environment " + InternalName + " exists");
            var environment = new Environment(host, this, DisplayName, InternalName);
            list.Add(environment);
            return environment;
        }

        internal void Remove(Environment e) => list.Remove(e);
    }

    public partial class Environment : Inventor.Environment
    {
        private readonly Environments parent;

        public Environment(Application host, Environments parent, string displayName, string internalName)
        {
            Host = host;
            this.parent = parent;
            DisplayName = displayName;
            InternalName = internalName;
        }

        internal Application Host { get; }

        public Inventor.Application Application => Host;

        public string DisplayName { get; }

        public string InternalName { get; }

        public object StandardIcon { get; set; }

        public object LargeIcon { get; set; }

        public Inventor.ObjectCollection DisabledCommandList { get; } = new ObjectCollection();

        public void Delete() => parent.Remove(this);
    }

    public partial class EnvironmentList : Items<Inventor.Environment>, Inventor.EnvironmentList
    {
        public void Add(Inventor.Environment Environment) => list.Add(Environment);

        public void Remove(object Index) => list.Remove((Inventor.Environment)Index);
    }

    /// <summary>A document's current environment; entering one terminates the one left, Finish (Leave) suspends it.</summary>
    public partial class EnvironmentManager : Inventor.EnvironmentManager
    {
        private readonly Application host;

        public EnvironmentManager(Application host) => this.host = host;

        internal Inventor.Environment Current { get; private set; }

        public Inventor.Environment OverrideEnvironment { get; set; }

        public void GetCurrentEnvironment(out Inventor.Environment Environment, out string EditObjectId)
        {
            Environment = Current ?? host?.UserInterfaceManager.ActiveEnvironment;
            EditObjectId = "";
        }

        public void SetCurrentEnvironment(Inventor.Environment Environment) => SetCurrentEnvironment(Environment, "");

        public void SetCurrentEnvironment(Inventor.Environment Environment, string EditObjectId)
        {
            var events = host?.UserInterfaceManager.Events;
            if (Current == Environment) return;
            Leave(Inventor.EnvironmentStateEnum.kTerminateEnvironmentState);
            var isBase = Environment == null || new[] { "PMxPartEnvironment", "AMxAssemblyEnvironment", "ZeroDocEnvironment" }.Contains(Environment.InternalName);
            if (Environment == null || isBase) return;
            events?.RaiseEnvironmentChange(Environment, Inventor.EnvironmentStateEnum.kActivateEnvironmentState, Inventor.EventTimingEnum.kBefore);
            Current = Environment;
            events?.RaiseEnvironmentChange(Environment, Inventor.EnvironmentStateEnum.kActivateEnvironmentState, Inventor.EventTimingEnum.kAfter);
        }

        /// <summary>Returns to the document's own environment: Finish suspends the current one (it keeps its result), Escape terminates it.</summary>
        internal void Leave(Inventor.EnvironmentStateEnum state)
        {
            var previous = Current;
            if (previous == null) return;
            host?.UserInterfaceManager.Events.RaiseEnvironmentChange(previous, state, Inventor.EventTimingEnum.kBefore);
            Current = null;
            host?.UserInterfaceManager.Events.RaiseEnvironmentChange(previous, state, Inventor.EventTimingEnum.kAfter);
        }
    }

    public partial class DockableWindows : Items<DockableWindow>, Inventor.DockableWindows
    {
        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public Inventor.DockableWindow this[object Index] => Index is int i ? list[i - 1] : list.FirstOrDefault(w => w.InternalName == (string)Index) ?? throw new ArgumentException("No dockable window " + Index);

        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public Inventor.DockableWindow this[string Index] => this[(object)Index];

        public DockableWindowsEvents WindowEvents { get; } = new DockableWindowsEvents();

        public Inventor.DockableWindowsEvents Events => WindowEvents;

        /// <summary>
        /// ClientId is ignored here, while Inventor keeps it as the id of the add-in that owns the
        /// window.
        /// </summary>
        public Inventor.DockableWindow Add(string ClientId, string InternalName, string Title)
        {
            if (list.Any(w => w.InternalName == InternalName)) throw new ArgumentException("Dockable window " + InternalName + " exists");
            var window = new DockableWindow(this, InternalName, Title);
            list.Add(window);
            return window;
        }

        internal void Remove(DockableWindow w) => list.Remove(w);
    }

    public partial class DockableWindow : Inventor.DockableWindow
    {
        private readonly DockableWindows parent;

        public DockableWindow(DockableWindows parent, string internalName, string title)
        {
            this.parent = parent;
            InternalName = internalName;
            Title = title;
        }

        public string InternalName { get; }

        public string Title { get; set; }

        public List<IntPtr> Children { get; } = new List<IntPtr>();

        public Inventor.DockingStateEnum DockingState { get; set; } = Inventor.DockingStateEnum.kFloat;

        public Inventor.DockingStateEnum DisabledDockingStates { get; set; }

        /// <summary>
        /// Fixed at false in this stub, while Inventor reports whether the user has changed the
        /// window's layout.
        /// </summary>
        public bool IsCustomized => false;

        public bool Visible { get; set; }

        public void AddChild(IntPtr hWnd) => Children.Add(hWnd);

        public void Delete() => parent.Remove(this);
    }

    public partial class DockableWindowsEvents : EventSource, Inventor.DockableWindowsEvents
    {
        public event Inventor.DockableWindowsEventsSink_OnHideEventHandler OnHide;
    }
}
