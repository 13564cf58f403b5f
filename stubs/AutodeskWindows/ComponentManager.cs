// Stand-in for the host's ribbon library (Autodesk.Windows in AdWindows.dll, shipped with the host):
// the ribbon's tabs, panels and items that add-ins find by id, with the members the add-ins call.
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Autodesk.Windows
{
    public class RibbonItemEventArgs : EventArgs
    {
    }

    public class RibbonItem
    {
        public string Id { get; set; }
        public bool IsVisible { get; set; } = true;
    }

    public class RibbonPanelSource
    {
        public string AutomationName { get; set; }
        public Collection<RibbonItem> Items { get; } = new Collection<RibbonItem>();

        /// <summary>The first item with the given id, or null.</summary>
        public RibbonItem FindItem(string id) => Items.FirstOrDefault(i => i.Id == id);
    }

    public class RibbonPanel
    {
        public RibbonPanelSource Source { get; set; } = new RibbonPanelSource();
    }

    public class RibbonTab
    {
        private bool isActive;

        public string Id { get; set; }
        public Collection<RibbonPanel> Panels { get; } = new Collection<RibbonPanel>();
        public event EventHandler Activated;

        /// <summary>Selecting the tab (true) raises Activated.</summary>
        public bool IsActive
        {
            get => isActive;
            set
            {
                var activated = value && !isActive;
                isActive = value;
                if (activated) Activated?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class RibbonControl
    {
        public Collection<RibbonTab> Tabs { get; } = new Collection<RibbonTab>();
    }

    public static class ComponentManager
    {
        public static RibbonControl Ribbon { get; } = new RibbonControl();
        public static event EventHandler<RibbonItemEventArgs> ItemInitialized;

        /// <summary>The host puts a new tab on the ribbon: ItemInitialized is raised for it.</summary>
        public static void AddTab(RibbonTab tab)
        {
            Ribbon.Tabs.Add(tab);
            ItemInitialized?.Invoke(Ribbon, new RibbonItemEventArgs());
        }
    }
}
