// Part of the stand-in host (stands in for the host program): the part document's members that
// 007_DynamicContentAddInCommon reads; those the host does not hold yet say so when called.
namespace InventorHost
{
    public partial class PartDocument
    {
        private readonly string internalName = System.Guid.NewGuid().ToString("B");

        public string FullFileName => FullDocumentName;

        public string InternalName => internalName;

        public bool Dirty { get; set; }

        public Inventor.DocumentsEnumerator ReferencedDocuments => throw Server.NotInHost(nameof(ReferencedDocuments));

        public stdole.IPictureDisp Thumbnail => throw Server.NotInHost(nameof(Thumbnail));

        public Inventor.ObjectVisibility ObjectVisibility => throw Server.NotInHost(nameof(ObjectVisibility));

        public void Activate() => throw Server.NotInHost(nameof(Activate));

        public void Update2(bool AcceptErrorsAndContinue) => throw Server.NotInHost(nameof(Update2));
    }
}
