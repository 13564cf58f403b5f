// Part of the stand-in host (stands in for the host program): the application object that an add-in
// receives, with its documents (opened from and saved to model files), its event objects, commands,
// user interface and change manager. Nothing is drawn; what the add-ins do is kept and logged.
// A member that an add-in reaches but this host does not hold (design projects, help, display
// options) throws NotSupportedException (NotInHost); those that no add-in reaches are in NotReached.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace InventorHost
{
    public partial class Application : Server, Inventor.Application
    {
        public Application()
        {
            CommandManager = new CommandManager(this);
            UserInterfaceManager = new UserInterfaceManager(this);
            ((TransactionManager)TransactionManager).Host = this;
            EventSource.Log = Note;
        }

        /// <summary>What the host saw the add-ins do and the events it raised, in order.</summary>
        public List<string> Log { get; } = new List<string>();

        internal void Note(string line) => Log.Add(line);

        public Inventor._Document ActiveDocument => Documents.Active;

        public Inventor.DocumentTypeEnum ActiveDocumentType => Documents.Active?.DocumentType ?? Inventor.DocumentTypeEnum.kUnknownDocumentObject;

        public Inventor.Document ActiveEditDocument => Documents.Active;

        public object ActiveEditObject => Documents.Active;

        public Inventor.View ActiveView => Documents.Active == null ? null : ((Views)Documents.Active.Views)[1];

        public Inventor.WebView ActiveWebView => null;

        Inventor.Documents Inventor.Application.Documents => Documents;

        public ApplicationEvents Events { get; } = new ApplicationEvents();

        public Inventor.ApplicationEvents ApplicationEvents => Events;

        public Inventor.AssemblyEvents AssemblyEvents { get; } = new AssemblyEvents();

        public Inventor.ModelingEvents ModelingEvents { get; } = new ModelingEvents();

        public Inventor.ModelStateEvents ModelStateEvents { get; } = new ModelStateEvents();

        public Inventor.PartEvents PartEvents { get; } = new PartEvents();

        public Inventor.ColorSchemes ColorSchemes { get; } = new ColorSchemes();

        public CommandManager CommandManager { get; }

        Inventor.CommandManager Inventor.Application.CommandManager => CommandManager;

        public UserInterfaceManager UserInterfaceManager { get; }

        Inventor.UserInterfaceManager Inventor.Application.UserInterfaceManager => UserInterfaceManager;

        public ChangeManager ChangeManager { get; } = new ChangeManager();

        public Inventor.DesignProjectManager DesignProjectManager => throw NotInHost(nameof(DesignProjectManager));

        public Inventor.GeneralOptions GeneralOptions { get; } = new GeneralOptions();

        public Inventor.HelpManager HelpManager => throw NotInHost(nameof(HelpManager));

        public Inventor.ThemeManager ThemeManager { get; } = new ThemeManager();

        public Inventor.DisplayOptions DisplayOptions => throw NotInHost(nameof(DisplayOptions));

        public bool IsIn3dPrintMode => false;

        /// <summary>The handle of the host program's main window, which owns the add-ins' windows (0 until the program sets it).</summary>
        public int MainFrameHWND { get; set; }

        public bool SilentOperation { get; set; }

        public bool Visible { get; set; } = true;

        private string statusBarText = "";

        public string StatusBarText
        {
            get => statusBarText;
            set
            {
                statusBarText = value;
                if (!string.IsNullOrEmpty(value)) Note("status bar: " + value);
            }
        }

        /// <summary>The host is up with its add-ins loaded: OnReady, before and after.</summary>
        public void RaiseReady()
        {
            foreach (var timing in new[] { Inventor.EventTimingEnum.kBefore, Inventor.EventTimingEnum.kAfter })
                Events.Raise("OnReady", timing, h => h.OnReady?.Invoke(timing, new NameValueMap(), out _));
        }

        /// <summary>The user picks a theme (Dark or Light): OnApplicationOptionChange before and after the switch.</summary>
        public void SetTheme(string name)
        {
            Events.Raise("OnApplicationOptionChange", Inventor.EventTimingEnum.kBefore, h => h.OnApplicationOptionChange?.Invoke(Inventor.EventTimingEnum.kBefore, new NameValueMap(), out _));
            ((Theme)ThemeManager.ActiveTheme).Name = name + "Theme";
            Events.Raise("OnApplicationOptionChange", Inventor.EventTimingEnum.kAfter, h => h.OnApplicationOptionChange?.Invoke(Inventor.EventTimingEnum.kAfter, new NameValueMap(), out _));
        }

        internal void RaiseSave(HostDocument document, Inventor.EventTimingEnum timing)
        {
            var context = new NameValueMap();
            context.Add("SaveFileName", document.FullDocumentName);
            Events.Raise("OnSaveDocument", timing, h => h.OnSaveDocument?.Invoke(document, timing, context, out _));
            ((DocumentEvents)document.DocumentEvents).RaiseSave(timing, context);
        }
    }

    public partial class ColorSchemes : Inventor.ColorSchemes
    {
        public Inventor.IconsColorTypeEnum IconsColor => Inventor.IconsColorTypeEnum.kBlueIconsColor;

        public Inventor.ApplicationFrameColorTypeEnum ApplicationFrameColor => Inventor.ApplicationFrameColorTypeEnum.kDarkApplicationFrameColor;
    }

    public partial class GeneralOptions : Inventor.GeneralOptions
    {
        public string TextAppearance => "Tahoma";

        public int TextSize => 8;
    }

    public partial class ThemeManager : Inventor.ThemeManager
    {
        public Inventor.Theme ActiveTheme { get; } = new Theme();
    }

    public partial class Theme : Inventor.Theme
    {
        public string Name { get; internal set; } = "LightTheme";
    }

    /// <summary>The open documents; one of them is active.</summary>
    public partial class Documents : Items<HostDocument>, Inventor.Documents
    {
        private readonly Application host;
        private readonly List<HostDocument> hidden = new List<HostDocument>();
        private int newCount;

        public Documents(Application host) => this.host = host;

        public HostDocument Active { get; private set; }

        public Inventor.DocumentsEnumerator VisibleDocuments => new DocumentsEnumerator(list);

        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public HostDocument this[object Index] => Index is int i ? list[i - 1] : (HostDocument)get_ItemByName((string)Index);

        public Inventor._Document get_ItemByName(string FullDocumentName) =>
            list.Concat(hidden).FirstOrDefault(d => Same(d.FullDocumentName, FullDocumentName)) ?? throw new ArgumentException("No open document " + FullDocumentName);

        private static bool Same(string a, string b) => !string.IsNullOrEmpty(a) && !string.IsNullOrEmpty(b) && System.IO.Path.GetFullPath(a) == System.IO.Path.GetFullPath(b);

        public Inventor._Document Add(Inventor.DocumentTypeEnum DocumentType, string TemplateFileName = "", bool CreateVisible = true)
        {
            HostDocument doc = DocumentType == Inventor.DocumentTypeEnum.kAssemblyDocumentObject
                ? new AssemblyDocument("") : (HostDocument)new PartDocument("");
            doc.Host = host;
            Raise("OnNewDocument", doc, Inventor.EventTimingEnum.kBefore, (e, t, c) => e.OnNewDocument?.Invoke(doc, t, c, out _));
            Place(doc, CreateVisible);
            Raise("OnNewDocument", doc, Inventor.EventTimingEnum.kAfter, (e, t, c) => e.OnNewDocument?.Invoke(doc, t, c, out _));
            if (CreateVisible) Activate(doc);
            doc.Opened = host?.Log.Count ?? 0;
            return doc;
        }

        public Inventor._Document Open(string FullDocumentName, bool OpenVisible = true) => OpenWithOptions(FullDocumentName, null, OpenVisible);

        public Inventor._Document OpenWithOptions(string FullDocumentName, Inventor.NameValueMap Options, bool OpenVisible = true)
        {
            var path = System.IO.Path.GetFullPath(FullDocumentName);
            var open = list.Concat(hidden).FirstOrDefault(d => Same(d.FullDocumentName, path));
            if (open != null)
            {
                if (OpenVisible && !list.Contains(open)) { hidden.Remove(open); Place(open, true); }
                if (OpenVisible) Activate(open);
                return open;
            }
            var model = ModelFile.Read(path);
            HostDocument doc;
            if (model.Type == "assembly")
            {
                var assembly = new AssemblyDocument(path) { Host = host };
                foreach (var o in model.Occurrences)
                {
                    var referenced = (HostDocument)OpenWithOptions(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(path), o.File), null, false);
                    assembly.Definition.OccurrenceList.List.Add(new ComponentOccurrence(assembly.Definition, null, o, referenced));
                }
                HostDocument.LoadSets(assembly.AttributeSets, model.AttributeSets);
                assembly.Definition.Load(model);
                ((PropertySets)assembly.PropertySets).Load(model.PropertySets);
                doc = assembly;
            }
            else
            {
                doc = new PartDocument(path, model) { Host = host };
            }
            ((BrowserPanes)doc.BrowserPanes).FillModelPane(doc.ModelDefinition);
            Raise("OnOpenDocument", doc, Inventor.EventTimingEnum.kBefore, (e, t, c) => e.OnOpenDocument?.Invoke(doc, path, t, c, out _));
            Place(doc, OpenVisible);
            Raise("OnOpenDocument", doc, Inventor.EventTimingEnum.kAfter, (e, t, c) => e.OnOpenDocument?.Invoke(doc, path, t, c, out _));
            if (OpenVisible) Activate(doc);
            doc.Opened = host?.Log.Count ?? 0;
            return doc;
        }

        private void Place(HostDocument doc, bool visible)
        {
            if (visible) list.Add(doc);
            else hidden.Add(doc);
        }

        internal void Activate(HostDocument doc)
        {
            if (Active == doc) return;
            var previous = Active;
            if (previous != null)
            {
                Raise("OnDeactivateDocument", previous, Inventor.EventTimingEnum.kBefore, (e, t, c) => e.OnDeactivateDocument?.Invoke(previous, t, c, out _));
                Active = null;
                Raise("OnDeactivateDocument", previous, Inventor.EventTimingEnum.kAfter, (e, t, c) => e.OnDeactivateDocument?.Invoke(previous, t, c, out _));
            }
            if (doc == null) return;
            Raise("OnActivateDocument", doc, Inventor.EventTimingEnum.kBefore, (e, t, c) => e.OnActivateDocument?.Invoke(doc, t, c, out _));
            Active = doc;
            Raise("OnActivateDocument", doc, Inventor.EventTimingEnum.kAfter, (e, t, c) => e.OnActivateDocument?.Invoke(doc, t, c, out _));
        }

        internal void Close(HostDocument doc, bool skipSave)
        {
            var name = doc.FullDocumentName;
            Raise("OnCloseDocument", doc, Inventor.EventTimingEnum.kBefore, (e, t, c) => e.OnCloseDocument?.Invoke(doc, name, t, c, out _));
            ((DocumentEvents)doc.DocumentEvents).RaiseClose(Inventor.EventTimingEnum.kBefore);
            if (Active == doc)
            {
                Activate(null);
            }
            list.Remove(doc);
            hidden.Remove(doc);
            Raise("OnCloseDocument", doc, Inventor.EventTimingEnum.kAfter, (e, t, c) => e.OnCloseDocument?.Invoke(null, name, t, c, out _));
            if (Active == null && list.Count > 0) Activate(list[list.Count - 1]);
        }

        public void CloseAll(bool UnreferencedOnly = false)
        {
            foreach (var doc in list.ToList()) Close(doc, true);
        }

        private void Raise(string name, HostDocument doc, Inventor.EventTimingEnum timing, Action<ApplicationEvents.Handlers, Inventor.EventTimingEnum, Inventor.NameValueMap> raise)
        {
            if (host == null) return;
            host.Events.Raise(name + " " + doc.DisplayName, timing, e => raise(e, timing, new NameValueMap()));
        }
    }
}
