// Part of the stand-in host (stands in for the host program): part and assembly documents held in
// memory, read from and saved to the host's JSON model file (ModelFile), with the attribute sets,
// parameters, property sets and browser panes that add-ins reach on them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace InventorHost
{
    public abstract partial class HostDocument : Inventor._Document
    {
        private static int count;

        protected HostDocument(string fullDocumentName)
        {
            FullDocumentName = fullDocumentName;
            InternalName = "{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}";
            Name = "Document" + (++count);
            BrowserPanes = new BrowserPanes(this);
            ReferenceKeyManager = new ReferenceKeyManager(this);
        }

        /// <summary>The host the document lives in; null for a document made on its own.</summary>
        public Application Host { get; internal set; }

        private string Name { get; }

        public string FullDocumentName { get; internal set; }

        public string FullFileName => FullDocumentName;

        public string DisplayName => string.IsNullOrEmpty(FullDocumentName) ? Name : System.IO.Path.GetFileNameWithoutExtension(FullDocumentName);

        public string InternalName { get; }

        public string ModelStateName => "[Primary]";

        public bool Dirty { get; set; }

        /// <summary>The length of the host's log when the document was opened (or made).</summary>
        internal int Opened { get; set; }

        public abstract Inventor.DocumentTypeEnum DocumentType { get; }

        public Inventor.AttributeSets AttributeSets { get; } = new AttributeSets();

        public object Parent => Host;

        public Inventor.UnitsOfMeasure UnitsOfMeasure { get; } = new UnitsOfMeasure();

        public Inventor.ReferenceKeyManager ReferenceKeyManager { get; }

        public Inventor.PropertySets PropertySets { get; } = new PropertySets();

        public Inventor.SelectSet SelectSet => selectSet ??= new SelectSet(this);
        private SelectSet selectSet;

        public Inventor.BrowserPanes BrowserPanes { get; }

        public Inventor.DocumentEvents DocumentEvents { get; } = new DocumentEvents();

        public Inventor.DocumentInterests DocumentInterests { get; } = new DocumentInterests();

        public Inventor.GraphicsDataSetsCollection GraphicsDataSetsCollection { get; } = new GraphicsDataSetsCollection();

        public Inventor.EnvironmentManager EnvironmentManager => environmentManager ??= new EnvironmentManager(Host);
        private EnvironmentManager environmentManager;

        public Inventor.Views Views { get; } = new Views();

        public Inventor.DocumentsEnumerator ReferencedDocuments => new DocumentsEnumerator(Referenced());

        protected virtual IEnumerable<HostDocument> Referenced() => Enumerable.Empty<HostDocument>();

        /// <summary>The part's or the assembly's component definition.</summary>
        internal abstract ComponentDefinition ModelDefinition { get; }

        /// <summary>Every object the add-ins can pick or keep a reference key to, by its path.</summary>
        public object FindEntity(string kind, string path) => ModelDefinition.Find(kind, path);

        public void Activate() => Host?.Documents.Activate(this);

        public void Close(bool SkipSave = false) => Host?.Documents.Close(this, SkipSave);

        public void Save() => Save2(true);

        public void Save2(bool SaveDependents, object DocumentsToSave) => Save2(SaveDependents);

        public void Save2(bool SaveDependents = true)
        {
            if (string.IsNullOrEmpty(FullDocumentName)) throw new InvalidOperationException("A new document needs SaveAs first");
            Host?.RaiseSave(this, Inventor.EventTimingEnum.kBefore);
            Write(FullDocumentName);
            Dirty = false;
            Host?.RaiseSave(this, Inventor.EventTimingEnum.kAfter);
        }

        public void SaveAs(string FileName, bool SaveCopyAs)
        {
            Write(FileName);
            if (!SaveCopyAs)
            {
                FullDocumentName = FileName;
                Dirty = false;
            }
        }

        public void Update() { }

        public void Update2(bool AcceptErrorsAndContinue = false) { }

        public void Rebuild() { }

        public void Rebuild2(bool AcceptErrorsAndContinue = false) { }

        public void Write(string path) => Model().Write(path);

        /// <summary>The document as its model file holds it.</summary>
        internal ModelFile Model()
        {
            var model = new ModelFile { Type = this is PartDocument ? "part" : "assembly", LengthUnits = ((UnitsOfMeasure)UnitsOfMeasure).LengthUnitsName };
            ModelDefinition.Save(model);
            model.AttributeSets = SaveSets(AttributeSets);
            model.PropertySets = ((PropertySets)PropertySets).Save();
            return model;
        }

        /// <summary>The document's state, which undo and redo put back: its model file as text and its browser panes.</summary>
        internal (string Model, Action Tree) Snapshot() => (Newtonsoft.Json.JsonConvert.SerializeObject(Model()), ((BrowserPanes)BrowserPanes).Tree());

        /// <summary>Puts back what a snapshot holds: attribute sets, properties, the definition's entities, the browser panes.</summary>
        internal void Restore((string Model, Action Tree) snapshot)
        {
            var model = Newtonsoft.Json.JsonConvert.DeserializeObject<ModelFile>(snapshot.Model);
            snapshot.Tree();
            ((AttributeSets)AttributeSets).Clear();
            LoadSets(AttributeSets, model.AttributeSets);
            ((PropertySets)PropertySets).Load(model.PropertySets);
            ModelDefinition.Clear();
            ModelDefinition.Load(model);
            ((BrowserPanes)BrowserPanes).FillModelPane(ModelDefinition);
        }

        internal static List<AttributeSetData> SaveSets(Inventor.AttributeSets sets) =>
            ((AttributeSets)sets).Persistent.Select(s => new AttributeSetData
            {
                Name = s.Name,
                Attributes = s.All.Select(a => new AttributeData
                {
                    Name = a.Name,
                    Type = a.Value is byte[] ? "bytes" : a.Value is int ? "integer" : a.Value is double ? "double" : "string",
                    Value = a.Value is byte[] b ? Convert.ToBase64String(b) : Convert.ToString(a.Value, System.Globalization.CultureInfo.InvariantCulture),
                }).ToList(),
            }).ToList();

        internal static void LoadSets(Inventor.AttributeSets sets, IEnumerable<AttributeSetData> data)
        {
            foreach (var s in data ?? Enumerable.Empty<AttributeSetData>())
            {
                var set = sets.Add(s.Name, false);
                foreach (var a in s.Attributes)
                {
                    switch (a.Type)
                    {
                        case "bytes": set.Add(a.Name, Inventor.ValueTypeEnum.kByteArrayType, Convert.FromBase64String(a.Value ?? "")); break;
                        case "integer": ((AttributeSet)set).AddValue(a.Name, Inventor.ValueTypeEnum.kIntegerType, int.Parse(a.Value)); break;
                        case "double": ((AttributeSet)set).AddValue(a.Name, Inventor.ValueTypeEnum.kDoubleType, double.Parse(a.Value, System.Globalization.CultureInfo.InvariantCulture)); break;
                        default: set.Add(a.Name, Inventor.ValueTypeEnum.kStringType, a.Value); break;
                    }
                }
            }
        }

        /// <summary>A change the host makes to the model (an entity made or deleted), in its own transaction, whose OnChange names the running command.</summary>
        internal void Change(string name, Action change)
        {
            var t = (Transaction)Host?.TransactionManager.StartTransaction(this, name);
            if (t != null) t.Commands = new[] { Host.CommandManager.ActiveCommand }.Where(c => c.Length > 0).ToArray();
            change();
            t?.End();
        }

        /// <summary>The user deletes an entity: it goes with its browser nodes, OnDelete raised (document and modeling events) before and after.</summary>
        public void Delete(string kind, string path)
        {
            var entity = FindEntity(kind, path);
            void Raise(Inventor.EventTimingEnum timing)
            {
                ((DocumentEvents)DocumentEvents).RaiseDelete(entity, timing);
                ((ModelingEvents)Host?.ModelingEvents)?.RaiseDelete(this, entity, timing);
            }
            Change("Delete", () =>
            {
                Raise(Inventor.EventTimingEnum.kBefore);
                ModelDefinition.Remove(entity);
                ((BrowserPanes)BrowserPanes).Remove(((BrowserPanes)BrowserPanes).Native(entity));
                Raise(Inventor.EventTimingEnum.kAfter);
            });
        }

        public override string ToString() => DisplayName;
    }

    public partial class PartDocument : HostDocument, Inventor.PartDocument
    {
        public PartDocument(string fullDocumentName) : base(fullDocumentName)
        {
            Definition = new PartComponentDefinition(this);
        }

        public PartDocument(string fullDocumentName, ModelFile model) : this(fullDocumentName)
        {
            Definition.Load(model);
            LoadSets(AttributeSets, model.AttributeSets);
            ((PropertySets)PropertySets).Load(model.PropertySets);
            ((UnitsOfMeasure)UnitsOfMeasure).LengthUnitsName = model.LengthUnits;
        }

        internal PartComponentDefinition Definition { get; }

        public override Inventor.DocumentTypeEnum DocumentType => Inventor.DocumentTypeEnum.kPartDocumentObject;

        public Inventor.PartComponentDefinition ComponentDefinition => Definition;

        public Inventor.ComponentDefinitions ComponentDefinitions => new ComponentDefinitions(Definition);

        internal override ComponentDefinition ModelDefinition => Definition;
    }

    public partial class AssemblyDocument : HostDocument, Inventor.AssemblyDocument
    {
        public AssemblyDocument(string fullDocumentName) : base(fullDocumentName)
        {
            Definition = new AssemblyComponentDefinition(this);
        }

        internal AssemblyComponentDefinition Definition { get; }

        public override Inventor.DocumentTypeEnum DocumentType => Inventor.DocumentTypeEnum.kAssemblyDocumentObject;

        public Inventor.AssemblyComponentDefinition ComponentDefinition => Definition;

        public Inventor.ComponentDefinitions ComponentDefinitions => new ComponentDefinitions(Definition);

        protected override IEnumerable<HostDocument> Referenced() => Definition.AllOccurrences.Select(o => o.Document).Distinct();

        internal override ComponentDefinition ModelDefinition => Definition;
    }

    public partial class ComponentDefinitions : Items<object>, Inventor.ComponentDefinitions
    {
        public ComponentDefinitions(object definition) : base(new[] { definition }) { }
    }

    public partial class DocumentsEnumerator : Items<Inventor._Document>, Inventor.DocumentsEnumerator
    {
        public DocumentsEnumerator(IEnumerable<Inventor._Document> documents) : base(documents) { }
    }

    public partial class Views : Items<Inventor.View>, Inventor.Views
    {
        public Views() : base(new[] { new View() }) { }
    }

    /// <summary>A view that draws nothing; it keeps the camera the add-ins set.</summary>
    public partial class View : Inventor.View
    {
        public int Updates { get; private set; }

        public Inventor.Camera Camera { get; } = new Camera();

        public void Update() => Updates++;

        public void Fit(bool EnableTransition = true) { }
    }

    public partial class DocumentInterests : Items<DocumentInterest>, Inventor.DocumentInterests
    {
        public Inventor.DocumentInterest this[string Index] => list.First(i => i.ClientId == Index);

        public bool HasInterest(string ClientId) => list.Any(i => i.ClientId == ClientId);

        public Inventor.DocumentInterest Add(string ClientId, string Name, Inventor.DocumentInterestTypeEnum InterestType, int DataVersion)
        {
            var interest = new DocumentInterest { ClientId = ClientId, Name = Name, InterestType = InterestType };
            list.Add(interest);
            return interest;
        }
    }

    public partial class DocumentInterest : Inventor.DocumentInterest
    {
        public string ClientId { get; set; }

        public string Name { get; set; }

        public Inventor.DocumentInterestTypeEnum InterestType { get; set; }
    }

    public partial class PropertySets : Items<PropertySet>, Inventor.PropertySets
    {
        // The host's standard property sets and the properties every document has in them.
        private static readonly Dictionary<string, string[]> standard = new Dictionary<string, string[]>
        {
            ["Inventor Summary Information"] = new[] { "Title", "Subject", "Author", "Keywords", "Comments", "Last Saved By", "Revision Number" },
            ["Inventor Document Summary Information"] = new[] { "Category", "Manager", "Company" },
            ["Design Tracking Properties"] = new[] { "Part Number", "Description", "Stock Number", "Project", "Designer", "Engineer", "Authority", "Cost Center", "Vendor",
                "Catalog Web Link", "User Status", "Design Status", "Checked By", "Date Checked", "Engr Approved By", "Engr Date Approved", "Mfg Approved By", "Mfg Date Approved",
                "Material", "Cost", "Mass", "Density", "SurfaceArea" },
            ["Inventor User Defined Properties"] = new string[0],
        };

        public PropertySets()
        {
            foreach (var pair in standard)
            {
                var set = new PropertySet(pair.Key);
                foreach (var name in pair.Value) set.Set(name, "");
                list.Add(set);
            }
        }

        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public Inventor.PropertySet this[string Index] => list.FirstOrDefault(s => s.Name == Index) ?? throw new ArgumentException("No property set " + Index);

        internal void Load(Dictionary<string, Dictionary<string, string>> sets)
        {
            foreach (var pair in sets ?? new Dictionary<string, Dictionary<string, string>>())
            {
                var set = list.FirstOrDefault(s => s.Name == pair.Key);
                if (set == null) list.Add(set = new PropertySet(pair.Key));
                foreach (var p in pair.Value) set.Set(p.Key, p.Value);
            }
        }

        internal Dictionary<string, Dictionary<string, string>> Save() =>
            list.ToDictionary(s => s.Name, s => s.List.Where(p => !string.IsNullOrEmpty(Convert.ToString(p.Value))).ToDictionary(p => p.Name, p => Convert.ToString(p.Value))).Where(p => p.Value.Count > 0).ToDictionary(p => p.Key, p => p.Value);
    }

    public partial class PropertySet : Items<Property>, Inventor.PropertySet
    {
        public PropertySet(string name) => Name = name;

        public string Name { get; }

        public string DisplayName => Name;

        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public Inventor.Property this[string Index] => list.FirstOrDefault(p => string.Equals(p.Name, Index, StringComparison.OrdinalIgnoreCase)) ?? throw new ArgumentException($"No property {Index} in {Name}");

        internal void Set(string name, object value)
        {
            var p = list.FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
            if (p == null) list.Add(p = new Property(this, name, list.Count + 2));
            p.Value = value;
        }
    }

    public partial class Property : Inventor.Property
    {
        public Property(PropertySet parent, string name, int id)
        {
            Parent = parent;
            Name = name;
            PropId = id;
        }

        public Inventor.PropertySet Parent { get; }

        public string Name { get; }

        public string DisplayName => Name;

        public int PropId { get; }

        public object Value { get; set; }
    }

    /// <summary>Model states: the host keeps the one primary state.</summary>
    public partial class ModelStates : Items<ModelState>, Inventor.ModelStates
    {
        public ModelStates(HostDocument document) => list.Add(new ModelState(document));

        public Inventor.ModelState ActiveModelState => list[0];

        public Inventor.MemberEditScopeEnum MemberEditScope { get; set; } = Inventor.MemberEditScopeEnum.kEditAllMembers;

        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public Inventor.ModelState this[object Index] => Index is int i ? list[i - 1] : list.First(s => s.Name == (string)Index);
    }

    public partial class ModelState : Inventor.ModelState
    {
        private readonly HostDocument document;

        public ModelState(HostDocument document) => this.document = document;

        public string Name => "[Primary]";

        public Inventor.ModelStateTypeEnum ModelStateType => Inventor.ModelStateTypeEnum.kPrimaryModelStateType;

        public Inventor.Document FactoryDocument => document;

        public Inventor.Document MemberDocument => document;

        public void Activate() { }
    }
}
