/*
 * Holds one document's description as a plain data object. It covers names, category, family and
 * family type, document kind, connectors, parameters, transformation, void and subcategory
 * elements, a behaviour object, a normal-flip flag and a plane orientation angle. Each property is
 * a bare get/set over a private field, with no checks or side effects, so a value that is set is
 * read back unchanged.
 */
using System;
using System.Collections.Generic;
using Autodesk.BIMContent.Inventor.API.Export;
using Autodesk.BIMContent.Inventor.API.Revit;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    [Serializable]
    public class CeBIMDocument : IBIMDocument
    {
        /// <summary>
        /// Has no initializer, so it starts at the default value of its type, while documentType
        /// starts at Undefined.
        /// </summary>
        private DocumentCAD documentCAD;

        /// <summary>
        /// Each collection starts as an empty list of a concrete type. A List of the concrete
        /// element type can be held as an IEnumerable of the interface because IEnumerable&lt;T&gt;
        /// is covariant. Readers get an empty sequence, not null, until a setter replaces it.
        /// </summary>
        private IEnumerable<IRevitConnector> connectors = new List<CeConnector>();
        private IEnumerable<IRevitParameter> parameters = new List<CeRevitParameter>();
        private IEnumerable<ITransformationElement> translationElements = new List<CeTransformationElement>();
        /// <summary>
        /// Starts as a new CeRevitBehavior with an empty template name, so Behavior is non-null on
        /// a fresh document.
        /// </summary>
        private IRevitBehavior behavior = new CeRevitBehavior();
        private IEnumerable<VoidBodyInfo> voidElements = new List<VoidBodyInfo>();
        private IEnumerable<CeSubCategoryInfo> subCategoryElements = new List<CeSubCategoryInfo>();

        /// <summary>
        /// Text fields start empty rather than null.
        /// </summary>
        private string documentName = string.Empty;
        private string categoryName = string.Empty;
        private string familyTypeName = string.Empty;
        private string familyName = string.Empty;
        private DocumentType documentType = DocumentType.Undefined;

        private bool flipNormal = false;

        private double planeOrientationAngle = 0.0;

        public string DocumentName
        {
            get { return documentName; }
            set { documentName = value; }
        }

        /// <summary>
        /// StringEnumConverter makes Json.NET write and read this value by its member name instead
        /// of its number; DocumentType below works the same way.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public DocumentCAD DocumentCAD
        {
            get { return documentCAD; }
            set { documentCAD = value; }
        }

        [JsonConverter(typeof(StringEnumConverter))]
        public DocumentType DocumentType
        {
            get { return documentType; }
            set { documentType = value; }
        }

        /// <summary>
        /// The collection setters store the given sequence as is, so passing null replaces the
        /// empty default with null.
        /// </summary>
        public IEnumerable<IRevitConnector> Connectors
        {
            get { return connectors; }
            set { connectors = value; }
        }

        public IEnumerable<IRevitParameter> Parameters
        {
            get { return parameters; }
            set { parameters = value; }
        }

        /// <summary>
        /// Backed by the translationElements field; the getter hands out the stored sequence
        /// directly.
        /// </summary>
        public IEnumerable<ITransformationElement> TransformationElements
        {
            get { return translationElements; }
            set { translationElements = value; }
        }

        public string CategoryName
        {
            get { return categoryName; }
            set { categoryName = value; }
        }

        public string FamilyTypeName
        {
            get { return familyTypeName; }
            set { familyTypeName = value; }
        }

        public string FamilyName
        {
            get { return familyName; }
            set { familyName = value; }
        }

        public IRevitBehavior Behavior
        {
            get { return behavior; }
            set { behavior = value; }
        }

        public bool FlipNormal
        {
            get { return flipNormal; }
            set { flipNormal = value; }
        }

        public double PlaneOrientationAngle
        {
            get { return planeOrientationAngle; }
            set { planeOrientationAngle = value; }
        }

        public IEnumerable<VoidBodyInfo> VoidElements
        {
            get { return voidElements; }
            set { voidElements = value; }
        }

        public IEnumerable<CeSubCategoryInfo> SubCategoryElements
        {
            get { return subCategoryElements; }
            set { subCategoryElements = value; }
        }
    }
}
