// Part of the stand-in host (stands in for the host program): a document's browser panes and their node
// trees. Client node definitions (the add-in's own, with labels, icons, state and attribute sets) and
// native ones (standing for model entities) are kept per document; nodes reference definitions.
using System;
using System.Collections.Generic;
using System.Linq;

namespace InventorHost
{
    public partial class BrowserPanes : Items<BrowserPane>, Inventor.BrowserPanes
    {
        private readonly HostDocument document;
        private readonly List<BrowserNodeDefinition> definitions = new List<BrowserNodeDefinition>();

        public BrowserPanes(HostDocument document)
        {
            this.document = document;
            var model = new BrowserPane(this, "Model", "PmDefault", Native(document), false);
            list.Add(model);
            ActivePane = model;
        }

        internal HostDocument Document => document;

        /// <summary>The model pane's tree: the document's bodies, work features, sketches and occurrences.</summary>
        internal void FillModelPane(ComponentDefinition definition)
        {
            var top = list[0].Top;
            foreach (var n in top.Children.ToList()) n.Delete();
            foreach (var o in definition.OccurrenceList.List) top.AddChild(Native(o));
            foreach (var b in definition.Bodies.List) top.AddChild(Native(b));
            foreach (var p in definition.Planes.List) top.AddChild(Native(p));
            foreach (var p in definition.Points.List) top.AddChild(Native(p));
            foreach (var u in definition.Ucs.List) top.AddChild(Native(u));
            foreach (var k in definition.SketchList.List) top.AddChild(Native(k));
        }

        public Inventor.BrowserPane ActivePane { get; internal set; }

        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public Inventor.BrowserPane this[object Index] => Index is int i ? list[i - 1] : list.FirstOrDefault(p => p.InternalName == (string)Index || p.Name == (string)Index) ?? throw new ArgumentException("No browser pane " + Index);

        public Inventor.BrowserPanesEvents BrowserPanesEvents { get; } = new BrowserPanesEvents();

        public Inventor.ClientNodeResources ClientNodeResources { get; } = new ClientNodeResources();

        public Inventor.BrowserPane AddTreeBrowserPane(string Name, string InternalName, Inventor.BrowserNodeDefinition TopNodeDefinition) => AddPane(Name, InternalName, TopNodeDefinition, false);

        public Inventor.BrowserPane AddTransientTreeBrowserPane(string Name, string InternalName, Inventor.BrowserNodeDefinition TopNodeDefinition) => AddPane(Name, InternalName, TopNodeDefinition, true);

        private BrowserPane AddPane(string name, string internalName, Inventor.BrowserNodeDefinition top, bool transient)
        {
            if (list.Any(p => p.InternalName == internalName)) throw new ArgumentException("Browser pane " + internalName + " exists");
            var pane = new BrowserPane(this, name, internalName, (BrowserNodeDefinition)top, transient);
            list.Add(pane);
            return pane;
        }

        internal void Remove(BrowserPane pane)
        {
            list.Remove(pane);
            if (ActivePane == pane) ActivePane = list[0];
        }

        /// <summary>
        /// CopyWithOwner, CopyWithOwnerOptions and HideIfEmpty are never read in this stub, unlike
        /// Inventor, where HideIfEmpty hides nodes of this definition while they have no children.
        /// </summary>
        public Inventor.ClientBrowserNodeDefinition CreateBrowserNodeDefinition(string Label, int Id, Inventor.ClientNodeResource Icon = null, object CopyWithOwner = null, object CopyWithOwnerOptions = null, object HideIfEmpty = null, object ToolTipText = null)
        {
            var clientId = Icon?.ClientId ?? "";
            if (definitions.OfType<ClientBrowserNodeDefinition>().Any(d => d.Id == Id && SameClient(d.ClientId, clientId)))
                throw new ArgumentException($"A node definition with id {Id} exists for {clientId}");
            var d = new ClientBrowserNodeDefinition(this, Label, Id, clientId) { Icon = Icon, ToolTipText = ToolTipText as string ?? "" };
            definitions.Add(d);
            return d;
        }

        /// <summary>The add-in's definition with that id, or null when it has none yet.</summary>
        public Inventor.ClientBrowserNodeDefinition GetClientBrowserNodeDefinition(string ClientId, int Id) =>
            definitions.OfType<ClientBrowserNodeDefinition>().FirstOrDefault(d => d.Id == Id && SameClient(d.ClientId, ClientId));

        internal static bool SameClient(string a, string b) => string.Equals((a ?? "").Trim('{', '}'), (b ?? "").Trim('{', '}'), StringComparison.OrdinalIgnoreCase);

        public Inventor.NativeBrowserNodeDefinition GetNativeBrowserNodeDefinition(object NativeObject) => Native(NativeObject);

        public Inventor.NativeBrowserNodeDefinition GetNativeBrowserNodeDefinitionWithOptions(object NativeObject, object Options = null) => Native(NativeObject);

        internal NativeBrowserNodeDefinition Native(object nativeObject)
        {
            var d = definitions.OfType<NativeBrowserNodeDefinition>().FirstOrDefault(x => ReferenceEquals(x.NativeObject, nativeObject));
            if (d == null) definitions.Add(d = new NativeBrowserNodeDefinition(this, nativeObject));
            return d;
        }

        internal void Remove(BrowserNodeDefinition d)
        {
            definitions.Remove(d);
            foreach (var pane in list) pane.Top.RemoveReferencing(d);
        }

        internal IEnumerable<BrowserNode> AllNodes => list.SelectMany(p => p.Top.Subtree);

        /// <summary>The panes, node definitions and the add-ins' node trees, which undo and redo put back with the model.</summary>
        internal Action Tree()
        {
            var (panes, kept, trees) = (list.ToList(), definitions.ToList(), list.Skip(1).SelectMany(p => p.Top.Subtree).ToDictionary(n => n, n => n.Children.ToList()));
            return () =>
            {
                list.Clear();
                list.AddRange(panes);
                definitions.Clear();
                definitions.AddRange(kept);
                foreach (var t in trees) t.Key.SetChildren(t.Value);
            };
        }

        internal IEnumerable<BrowserNodeDefinition> Definitions => definitions;

        /// <summary>The add-in's node whose label is in edit, or null.</summary>
        public ClientBrowserNodeDefinition Editing { get; private set; }

        /// <summary>The user's F2: the label of the add-in's node selected last goes into edit.</summary>
        public void EditLabel() => Editing = ((SelectSet)document.SelectSet).List.OfType<ClientBrowserNodeDefinition>().LastOrDefault() ?? Editing;

        /// <summary>
        /// The user ends the edit: with a text, the host's rename command sets the label in a transaction, whose document
        /// change names the command, between the label edit before and after; without, the label stays.
        /// </summary>
        public void EndLabelEdit(string label)
        {
            var (edited, events) = (Editing, (BrowserPanesEvents)BrowserPanesEvents);
            Editing = null;
            if (label == null) return;
            events.RaiseLabelEdit(edited, label, Inventor.EventTimingEnum.kBefore);
            var t = (Transaction)document.Host?.TransactionManager.StartTransaction(document, "Rename");
            if (t != null) t.Commands = new[] { "RenameCmd" };
            edited.Label = label;
            t?.End();
            events.RaiseLabelEdit(edited, label, Inventor.EventTimingEnum.kAfter);
        }
    }

    public partial class BrowserPanesEvents : EventSource, Inventor.BrowserPanesEvents
    {
        public event Inventor.BrowserPanesSink_OnBrowserNodeActivateEventHandler OnBrowserNodeActivate;
        public event Inventor.BrowserPanesSink_OnBrowserNodeGetDisplayObjectsEventHandler OnBrowserNodeGetDisplayObjects;
        public event Inventor.BrowserPanesSink_OnBrowserNodeLabelEditEventHandler OnBrowserNodeLabelEdit;

        internal void RaiseLabelEdit(object definition, string label, Inventor.EventTimingEnum timing) =>
            Raise<BrowserPanesEvents>("OnBrowserNodeLabelEdit " + label, timing, e => e.OnBrowserNodeLabelEdit?.Invoke(definition, label, timing, new NameValueMap(), out _));
    }

    public partial class BrowserPane : EventSource, Inventor.BrowserPane, Inventor.BrowserPaneObject
    {
        private readonly BrowserPanes parent;

        public BrowserPane(BrowserPanes parent, string name, string internalName, BrowserNodeDefinition top, bool transient)
        {
            this.parent = parent;
            Name = name;
            InternalName = internalName;
            Transient = transient;
            Top = new BrowserNode(this, null, top);
        }

        public string Name { get; }

        public string InternalName { get; }

        public bool Transient { get; }

        public bool Visible { get; set; } = true;

        public BrowserNode Top { get; }

        public Inventor.BrowserNode TopNode => Top;

        public int Refreshes { get; private set; }

        public event Inventor.BrowserPaneSink_OnActivateEventHandler OnActivate;
        public event Inventor.BrowserPaneSink_OnDeactivateEventHandler OnDeactivate;
        public event Inventor.BrowserPaneSink_OnHelpEventHandler OnHelp;

        public void Activate()
        {
            if (parent.ActivePane is BrowserPane old && old != this) old.Raise<BrowserPane>("pane OnDeactivate " + old.InternalName, null, p => p.OnDeactivate?.Invoke());
            parent.ActivePane = this;
            Visible = true;
            Raise<BrowserPane>("pane OnActivate " + InternalName, null, p => p.OnActivate?.Invoke());
        }

        /// <summary>
        /// Refresh and Update only count calls in this stub and change no node, unlike Inventor,
        /// which redraws the pane.
        /// </summary>
        public void Refresh() => Refreshes++;

        public void Update() => Refreshes++;

        public void Delete() => parent.Remove(this);

        internal HostDocument Document => parent.Document;
    }

    public partial class BrowserNodesEnumerator : Items<BrowserNode>, Inventor.BrowserNodesEnumerator
    {
        public BrowserNodesEnumerator(IEnumerable<BrowserNode> nodes) : base(nodes) { }
    }

    public partial class BrowserFoldersEnumerator : Items<object>, Inventor.BrowserFoldersEnumerator { }

    public partial class BrowserNode : Inventor.BrowserNode
    {
        private readonly BrowserPane pane;
        private readonly BrowserNode parent;
        private readonly List<BrowserNode> children = new List<BrowserNode>();

        public BrowserNode(BrowserPane pane, BrowserNode parent, BrowserNodeDefinition definition)
        {
            this.pane = pane;
            this.parent = parent;
            Definition = definition;
        }

        public BrowserNodeDefinition Definition { get; }

        public Inventor.BrowserNodeDefinition BrowserNodeDefinition => Definition;

        public object NativeObject => (Definition as NativeBrowserNodeDefinition)?.NativeObject;

        public object Parent => (object)parent ?? pane;

        public bool Expanded { get; set; }

        public bool Visible { get; set; } = true;

        public bool Selected { get; private set; }

        public string FullPath => parent == null ? Definition.Label : parent.FullPath + ":" + Definition.Label;

        public IReadOnlyList<BrowserNode> Children => children;

        public Inventor.BrowserNodesEnumerator BrowserNodes => new BrowserNodesEnumerator(children);

        /// <summary>
        /// Always an empty enumerator in this stub, unlike Inventor, which lists the browser
        /// folders under the node.
        /// </summary>
        public Inventor.BrowserFoldersEnumerator BrowserFolders => new BrowserFoldersEnumerator();

        internal IEnumerable<BrowserNode> Subtree => new[] { this }.Concat(children.SelectMany(c => c.Subtree));

        public Inventor.BrowserNode AddChild(Inventor.BrowserNodeDefinition BrowserNodeDefinition)
        {
            if (BrowserNodeDefinition == null) throw new ArgumentNullException(nameof(BrowserNodeDefinition));
            var node = new BrowserNode(pane, this, (BrowserNodeDefinition)BrowserNodeDefinition);
            children.Add(node);
            return node;
        }

        public Inventor.BrowserNode InsertChild(Inventor.BrowserNodeDefinition BrowserNodeDefinition, Inventor.BrowserNode SiblingNode, bool InsertBefore = true)
        {
            var node = new BrowserNode(pane, this, (BrowserNodeDefinition)BrowserNodeDefinition);
            int at = children.IndexOf((BrowserNode)SiblingNode);
            if (at < 0) children.Add(node);
            else children.Insert(InsertBefore ? at : at + 1, node);
            return node;
        }

        public Inventor.BrowserNodesEnumerator AllReferencedNodes(Inventor.BrowserNodeDefinition BrowserNodeDefinition) =>
            new BrowserNodesEnumerator(Subtree.Where(n => n.Definition == BrowserNodeDefinition));

        public void Delete() => parent?.children.Remove(this);

        internal void SetChildren(IEnumerable<BrowserNode> nodes)
        {
            children.Clear();
            children.AddRange(nodes);
        }

        internal void RemoveReferencing(BrowserNodeDefinition d)
        {
            children.RemoveAll(c => c.Definition == d);
            foreach (var c in children) c.RemoveReferencing(d);
        }

        /// <summary>The node becomes the one selected in its pane; the document's select set holds what the user picks (the runner's pick node).</summary>
        public void DoSelect()
        {
            foreach (var n in pane.Top.Subtree) n.Selected = false;
            Selected = true;
        }

        public override string ToString() => FullPath;
    }

    public abstract partial class BrowserNodeDefinition : Inventor.BrowserNodeDefinition
    {
        protected readonly BrowserPanes panes;

        protected BrowserNodeDefinition(BrowserPanes panes, string label)
        {
            this.panes = panes;
            Label = label;
        }

        public string Label { get; protected internal set; }

        public bool BuiltIn { get; protected set; }

        public bool Visible { get; set; } = true;

        public Inventor.BrowserNodeDisplayStateEnum DisplayState { get; set; } = Inventor.BrowserNodeDisplayStateEnum.kGlyphNormal;

        public string ToolTipText { get; set; } = "";

        public string StateIconToolTipText { get; set; } = "";

        public Inventor.AttributeSets AttributeSets { get; } = new AttributeSets();

        public void Delete() => panes.Remove(this);

        public override string ToString() => Label;
    }

    public partial class ClientBrowserNodeDefinition : BrowserNodeDefinition, Inventor.ClientBrowserNodeDefinition, Inventor.ClientBrowserNodeDefinitionObject
    {
        public ClientBrowserNodeDefinition(BrowserPanes panes, string label, int id, string clientId) : base(panes, label)
        {
            Id = id;
            ClientId = clientId;
        }

        public int Id { get; }

        public string ClientId { get; }

        public Inventor.ClientNodeResource Icon { get; set; }

        public Inventor.ClientNodeResource ExpandedIcon { get; set; }

        public void SetLabel(string Label)
        {
            ((BrowserPanesEvents)panes.BrowserPanesEvents).RaiseLabelEdit(this, Label, Inventor.EventTimingEnum.kBefore);
            this.Label = Label;
            ((BrowserPanesEvents)panes.BrowserPanesEvents).RaiseLabelEdit(this, Label, Inventor.EventTimingEnum.kAfter);
        }
    }

    public partial class NativeBrowserNodeDefinition : BrowserNodeDefinition, Inventor.NativeBrowserNodeDefinition
    {
        public NativeBrowserNodeDefinition(BrowserPanes panes, object nativeObject) : base(panes, LabelOf(nativeObject))
        {
            NativeObject = nativeObject;
            BuiltIn = true;
        }

        public object NativeObject { get; }

        public Inventor.ClientNodeResource OverrideExpandedIcon { get; set; }

        public Inventor.ClientNodeResource OverrideStateIcon { get; set; }

        private static string LabelOf(object o) => o switch
        {
            HostDocument d => d.DisplayName,
            ComponentOccurrence c => c.Name,
            WorkPlane w => w.Name,
            WorkPoint w => w.Name,
            UserCoordinateSystem u => u.Name,
            SurfaceBody b => b.Name,
            PlanarSketch s => s.Name,
            _ => o?.ToString() ?? "",
        };
    }

    public partial class ClientNodeResources : Items<ClientNodeResource, Inventor.ClientNodeResource>, Inventor.ClientNodeResources
    {
        public Inventor.ClientNodeResource Add(string ClientId, int ResourceId, stdole.IPictureDisp Icon)
        {
            var r = list.FirstOrDefault(x => x.ClientId == ClientId && x.Id == ResourceId);
            if (r != null) throw new ArgumentException($"Resource {ResourceId} of {ClientId} exists");
            r = new ClientNodeResource { ClientId = ClientId, Id = ResourceId, Icon = Icon };
            list.Add(r);
            return r;
        }

        public Inventor.ClientNodeResource get_ItemById(string ClientId, int ResourceId) => list.First(x => x.ClientId == ClientId && x.Id == ResourceId);
    }

    public partial class ClientNodeResource : Inventor.ClientNodeResource
    {
        public string ClientId { get; set; }

        public int Id { get; set; }

        public stdole.IPictureDisp Icon { get; set; }
    }
}
