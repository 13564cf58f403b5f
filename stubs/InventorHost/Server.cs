// Part of the stand-in host (stands in for the host program): its server object (transactions,
// transient geometry and objects, documents) and the application around it, with the add-in site
// that the host hands an add-in's Activate.
// A member that an add-in reaches but this host does not hold throws NotSupportedException
// (NotInHost); those that no add-in reaches are in NotReached.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace InventorHost
{
    public partial class Server : Inventor.InventorServer
    {
        public Server()
        {
            Documents = new Documents(this as Application);
        }

        public Inventor.TransactionManager TransactionManager { get; } = new TransactionManager();

        public Inventor.TransientGeometry TransientGeometry { get; } = new TransientGeometry();

        public Inventor.TransientObjects TransientObjects { get; } = new TransientObjects();

        public Documents Documents { get; }

        Inventor.Documents Inventor.InventorServer.Documents => Documents;

        public Inventor.FileManager FileManager { get; } = new FileManager();

        public Inventor.TransientBRep TransientBRep { get; } = new TransientBRep();

        public Inventor.ApplicationAddIns ApplicationAddIns { get; } = new ApplicationAddIns();

        public Inventor.SoftwareVersion SoftwareVersion { get; } = new SoftwareVersion();

        public Inventor.UnitsOfMeasure UnitsOfMeasure { get; } = new UnitsOfMeasure();

        internal static NotSupportedException NotInHost(string member)
        {
            return new NotSupportedException(member + " is not in the stand-in host");
        }
    }

    /// <summary>Bodies outside any part: a copy holds the body's faces and edges as its model file does.</summary>
    public partial class TransientBRep : Inventor.TransientBRep
    {
        public Inventor.SurfaceBody Copy(Inventor.SurfaceBody arg0) => new SurfaceBody(null, ((SurfaceBody)arg0).CopyData());
    }

    public partial class SoftwareVersion : Inventor.SoftwareVersion
    {
        public int Major => 31;

        public int Minor => 0;

        public int _InternalBuildIdentifier => 100;

        public string DisplayVersion => "2027";
    }

    public partial class ApplicationAddIns : Items<ApplicationAddIn>, Inventor.ApplicationAddIns
    {
        /// <summary>The host's translator add-ins, by the class ids that the BIM add-in's export asks for (.sat, .stp, .smt and .smb).</summary>
        public ApplicationAddIns() : base(new[] { "{89162634-02B6-11D5-8E80-0010B541CD80}", "{90AF7F40-0C01-11D5-8E83-0010B541CD80}", "{B4ECC5EB-9507-46E5-87FB-EBB9479CE1DF}" }
            .Select(id => new TranslatorAddIn { ClassIdString = id })) { }

        public Inventor.ApplicationAddIn get_ItemById(string ClassIdString) =>
            list.FirstOrDefault(a => string.Equals(a.ClassIdString, ClassIdString, StringComparison.OrdinalIgnoreCase)) ?? throw new ArgumentException("No add-in " + ClassIdString);

        internal void Add(ApplicationAddIn addIn) => list.Add(addIn);
    }

    public partial class ApplicationAddIn : Inventor.ApplicationAddIn
    {
        public string ClassIdString { get; set; }

        public object Automation { get; set; }

        public bool Activated { get; private set; }

        public void Activate() => Activated = true;
    }

    /// <summary>A translator add-in: nothing is translated; the file is a model file of the document's bodies alone, their geometry as the host's model file holds it.</summary>
    public partial class TranslatorAddIn : ApplicationAddIn, Inventor.TranslatorAddIn
    {
        public bool get_HasSaveCopyAsOptions(Inventor.Document arg0, Inventor.TranslationContext arg1, Inventor.NameValueMap arg2) => true;

        public void SaveCopyAs(Inventor.Document arg0, Inventor.TranslationContext arg1, Inventor.NameValueMap arg2, Inventor.DataMedium arg3) =>
            new ModelFile { Bodies = ((HostDocument)arg0).Model().Bodies }.Write(arg3.FileName);
    }

    /// <summary>Template files: the host has none; a new document starts empty.</summary>
    public partial class FileManager : Inventor.FileManager
    {
        public string GetTemplateFile(Inventor.DocumentTypeEnum DocumentType, Inventor.SystemOfMeasureEnum SystemOfMeasure = default, Inventor.DraftingStandardEnum DraftingStandard = default, object DocumentSubType = null) =>
            DocumentType == Inventor.DocumentTypeEnum.kAssemblyDocumentObject ? "Standard.iam" : "Standard.ipt";
    }

    public partial class TransientObjects : Inventor.TransientObjects
    {
        public Inventor.NameValueMap CreateNameValueMap() => new NameValueMap();

        public Inventor.ObjectCollection CreateObjectCollection(object Collection = null) =>
            new ObjectCollection(Collection is System.Collections.IEnumerable e ? e.Cast<object>() : Enumerable.Empty<object>());

        public Inventor.EdgeCollection CreateEdgeCollection(object Collection = null) =>
            new EdgeCollection().With(Collection is System.Collections.IEnumerable e ? e.Cast<object>() : Enumerable.Empty<object>());

        public Inventor.FaceCollection CreateFaceCollection(object Collection = null) =>
            new FaceCollection().With(Collection is System.Collections.IEnumerable e ? e.Cast<object>() : Enumerable.Empty<object>());

        public Inventor.Camera CreateCamera() => new Camera();

        public Inventor.Color CreateColor(byte Red, byte Green, byte Blue, double Opacity = 1.0) => new Color { Red = Red, Green = Green, Blue = Blue, Opacity = Opacity };

        public Inventor.Color CreateColor(int Red, int Green, int Blue) => CreateColor((byte)Red, (byte)Green, (byte)Blue, 1.0);

        public Inventor.DataMedium CreateDataMedium() => new DataMedium();

        public Inventor.TranslationContext CreateTranslationContext() => new TranslationContext();
    }

    public partial class EdgeCollection : Items<object>, Inventor.EdgeCollection
    {
        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public new Inventor.Edge this[int Index] => (Inventor.Edge)base[Index];

        public void Add(Inventor.Edge Edge) => list.Add(Edge);
    }

    public partial class FaceCollection : Items<object>, Inventor.FaceCollection
    {
        public void Add(Inventor.Face Face) => list.Add(Face);
    }

    public partial class Color : Inventor.Color
    {
        public byte Red { get; set; }

        public byte Green { get; set; }

        public byte Blue { get; set; }

        public double Opacity { get; set; }
    }

    public partial class DataMedium : Inventor.DataMedium
    {
        public string FileName { get; set; }
    }

    public partial class TranslationContext : Inventor.TranslationContext
    {
        public Inventor.IOMechanismEnum Type { get; set; }
    }

    public partial class AddInSite : Inventor.ApplicationAddInSite
    {
        public AddInSite(Application application) => Application = application;

        public Inventor.Application Application { get; }

        public Inventor.InventorServer InventorServer => (Application)Application;
    }
}
