/*
 * Gathers the data needed to build a Revit family from an Inventor document. Each constructor
 * wraps the document in a CeDocument and then calls SetCeDocumentData. That method copies the
 * document's names, template and unit behavior, filtered parameters, visible connectors,
 * transformation settings, void bodies and subcategories into public properties. The
 * category-and-family constructor writes its values into the CeDocument's ParametersManager before
 * that copy runs. Enum properties are serialized to JSON by name.
 */
using Autodesk.BIMContent.API.Common;
using Autodesk.BIMContent.Inventor.API.Export;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.Inventor.API.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.BIMContent.Inventor.API
{
    internal class BIMDocument : IBIMDocument
    {
        public string DocumentName { get; set; } = string.Empty;
        public string CategoryName { get; set; } = string.Empty;

        public string FamilyTypeName { get; set; } = string.Empty;

        public string FamilyName { get; set; } = string.Empty;

        /// <summary>
        /// StringEnumConverter writes the enum member name instead of its number, in this property
        /// and in DocumentType.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public DocumentCAD DocumentCAD
        {
            get
            {
                return documentCAD;
            }

            set
            {
                documentCAD = value;
            }
        }

        [JsonConverter(typeof(StringEnumConverter))]
        public DocumentType DocumentType { get; set; } = DocumentType.Undefined;

        public IEnumerable<IRevitConnector> Connectors { get; set; } = new List<RevitConnector>();

        public IEnumerable<IRevitParameter> Parameters { get; set; } = new List<RevitParameter>();

        public IEnumerable<ITransformationElement> TransformationElements { get; set; } = new List<TransformationElement>();

        public IRevitBehavior Behavior { get; set; } = new RevitBehavior();
        public bool FlipNormal
        {
            get
            {
                return flipNormal;
            }

            set
            {
                flipNormal = value;
            }
        }
        public double PlaneOrientationAngle
        {
            get
            {
                return planeOrientationAngle;
            }

            set
            {
                planeOrientationAngle = value;
            }
        }

        /// <summary>
        /// These two have no initializer; SetCeDocumentData always assigns them, so they are null
        /// only if that method throws partway.
        /// </summary>
        public IEnumerable<VoidBodyInfo> VoidElements { get; set; }
        public IEnumerable<CeSubCategoryInfo> SubCategoryElements { get; set; }

        private DocumentCAD documentCAD;
        private bool flipNormal;
        private double planeOrientationAngle;

        private readonly Dictionary<string, string> _propsResourcesDict = new Dictionary<string, string>();
        private readonly global::Inventor.Document _inventorDocument;
        public BIMDocument(global::Inventor.Document inventorDocument)
        {
            // This constructor refuses to run until the API server global is set, so it fails
            // before the CeDocument is created.
            if(APIGlobals.Server == null)
            {
                throw new InvalidOperationException("API must be initialized. Use APIInitializer.Initialize");
            }
            CeDocument ceDocument = new CeDocument(inventorDocument, true);

            _inventorDocument = inventorDocument;
            SetCeDocumentData(ceDocument,inventorDocument);

            
        }
        public BIMDocument(global::Inventor.Document document, string familyCategoryTypeId, string familyName)
        {
            _inventorDocument = document;
            
            // Entries with a null TypeId are skipped so Equals is never called on null; a null or
            // unmatched familyCategoryTypeId ends with FirstOrDefault returning null and the
            // ArgumentException below.
            CeRevitCategory category = RevitBuiltInUtils.GetAllBuiltInCategory().Where(x => x.TypeId != null).FirstOrDefault(x => x.TypeId.Equals(familyCategoryTypeId));
            if (category == null)
            {
                throw new ArgumentException(string.Format("Unknown category type id: {0}", familyCategoryTypeId));
            }

            
            CeDocument ceDocument = new CeDocument(document, true);

            // These writes must come before SetCeDocumentData, because that method reads the
            // category and family name back from the same ParametersManager.
            ceDocument.ParametersManager.RevitCategoryTypeId = category.TypeId;
            ceDocument.ParametersManager.RevitCategoryName = category.Name;
            ceDocument.ParametersManager.RevitFamilyName = familyName;

            SetCeDocumentData(ceDocument,document);


        }
        private void SetCeDocumentData(CeDocument ceDocument, global::Inventor.Document inventorDocument)
        {
            global::Inventor.UnitsTypeEnum inventorLengthUnit = inventorDocument.UnitsOfMeasure.LengthUnits;
            RevitUnitSystem unitSystem = InventorUtils.GetDocumentUnits(inventorDocument);
            DocumentName = inventorDocument.FullDocumentName;
            // The null-conditional chain can leave CategoryName null despite its empty-string
            // initializer, when no Revit category is set.
            CategoryName = ceDocument.ParametersManager?.RevitCategory?.Name;

            // The formatted string is preferred; if it is null or empty, the raw value's ToString
            // is used, and if that is also null the name becomes an empty string.
            string familyTypeName = ceDocument.ParametersManager.FamilyTypeNameParameter?.AsString();
            if (string.IsNullOrEmpty(familyTypeName))
            {
                familyTypeName = ceDocument.ParametersManager.FamilyTypeNameParameter?.Value?.Value?.ToString();
            }
            FamilyTypeName = familyTypeName ?? string.Empty;



            FamilyName = ceDocument.ParametersManager.RevitFamilyName;

            RevitBehavior behavior = new RevitBehavior();
            // A system-family template name, when one exists for the category, wins over the
            // behavior file name.
            string systemFamilyTemplateName = RevitUtils.GetSystemFamilyTemplateName(ceDocument.ParametersManager?.RevitCategory?.TypeId);

            behavior.TemplateName = string.IsNullOrEmpty(systemFamilyTemplateName) ? ceDocument.ParametersManager.BehaviorTypeFileName : systemFamilyTemplateName;

            behavior.UnitSystem = unitSystem;

            Behavior = behavior;

            // Type parameters are always marked as Type; regular parameters keep their association
            // unless it is None, which also becomes Type.
            ceDocument.ParametersManager.RevitTypeParameters.ForEach(e => { e.Association = InstanceTypeAssociation.Type; });
            ceDocument.ParametersManager.RevitParameters.ForEach(p =>
            {
                p.Association = p.Association == InstanceTypeAssociation.None ? InstanceTypeAssociation.Type : p.Association;
            });

            // Instance and type parameters are merged and materialized, dropping any whose data
            // type is None or SketchPath; for example three instance and two type parameters, one
            // of them a sketch path, give four entries.
            Parameters = ceDocument.ParametersManager.RevitParameters?.Concat(ceDocument.ParametersManager.RevitTypeParameters).Where(x => x.Value.Type != BCD.Model.ParameterDataType.None && x.Value.Type != BCD.Model.ParameterDataType.SketchPath).ToList();
            // The Where is not materialized, so each enumeration re-reads the connector collection
            // and filters out suppressed and removed connectors at that moment.
            Connectors = ceDocument.ConnectorManager.Connectors.Values.Where(x=>x.DisplayState != ConnectorDisplayState.Suppressed && x.DisplayState != ConnectorDisplayState.Removed);
            TransformationElements = ceDocument.TransformationManager.Elements.Values;
            FlipNormal = ceDocument.TransformationManager.FlipPlaneNormal;
            PlaneOrientationAngle = ceDocument.TransformationManager.PlaneOrientationAngle;
            List<VoidBodyInfo> vb = new List<VoidBodyInfo>();
            // A void body is exported only when it has a dependent entity, is not suppressed and
            // has a non-empty geometry file path.
            foreach (var item in ceDocument.VoidGeometryManager.VoidBodies)
            {
                if (item.Value.DependentEntity != null && item.Value.DisplayState!= VBNodeDisplayState.Supressed &&!string.IsNullOrEmpty(item.Value.GeometryFilePath))
                {
                    vb.Add(new VoidBodyInfo()
                    {
                        FilePath = item.Value.GeometryFilePath,
                        Parents = item.Value.Parents,
                        ElementName = item.Value.GeometryReferenceName
                    });
                    
                }
            }
            VoidElements = vb.ToList();
            SubCategoryElements = ceDocument.ParametersManager.GetAllSubCategories();
        }
    }
}
