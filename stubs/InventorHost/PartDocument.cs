// Part of the stand-in host (stands in for the host program): a part document held in memory, with
// the attribute sets that add-ins write their data into.
namespace InventorHost
{
    public partial class PartDocument : Inventor.PartDocument, Inventor._Document
    {
        public PartDocument(string fullDocumentName)
        {
            FullDocumentName = fullDocumentName;
            DisplayName = System.IO.Path.GetFileName(fullDocumentName);
        }

        public string FullDocumentName { get; }

        public string DisplayName { get; }

        public Inventor.DocumentTypeEnum DocumentType => Inventor.DocumentTypeEnum.kPartDocumentObject;

        public Inventor.AttributeSets AttributeSets { get; } = new AttributeSets();

        public object Parent { get; set; }

        public Inventor.UnitsOfMeasure UnitsOfMeasure => throw Server.NotInHost(nameof(UnitsOfMeasure));

        public Inventor.ReferenceKeyManager ReferenceKeyManager => throw Server.NotInHost(nameof(ReferenceKeyManager));

        public Inventor.PartComponentDefinition ComponentDefinition => throw Server.NotInHost(nameof(ComponentDefinition));

        public Inventor.PropertySets PropertySets => throw Server.NotInHost(nameof(PropertySets));

        public Inventor.EnvironmentManager EnvironmentManager => throw Server.NotInHost(nameof(EnvironmentManager));

        public Inventor.DocumentEvents DocumentEvents => throw Server.NotInHost(nameof(DocumentEvents));

        public Inventor.DocumentInterests DocumentInterests => throw Server.NotInHost(nameof(DocumentInterests));

        public Inventor.GraphicsDataSetsCollection GraphicsDataSetsCollection => throw Server.NotInHost(nameof(GraphicsDataSetsCollection));

        public Inventor.SelectSet SelectSet => throw Server.NotInHost(nameof(SelectSet));

        public Inventor.Views Views => throw Server.NotInHost(nameof(Views));

        public void Close(bool SkipSave) => throw Server.NotInHost(nameof(Close));

        public void Rebuild2(bool AcceptErrorsAndContinue) => throw Server.NotInHost(nameof(Rebuild2));

        public void SaveAs(string FileName, bool SaveCopyAs) => throw Server.NotInHost(nameof(SaveAs));
    }
}
