/*
 * Wraps one placement reference from an Inventor part (a user coordinate system, a work point or a
 * work plane) as a JSON-serializable element. The element records its kind, its name and an id
 * derived from that name. The live Inventor object it stands for is held only in memory.
 */
using System;
using Utility = Autodesk.BIMContent.Inventor.API.Utility;
using Newtonsoft.Json;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    using Inventor = global::Inventor;

    [Serializable]
    public class CeTransformationElement: API.Revit.ITransformationElement
    {
        /// <summary>
        /// The live Inventor object behind the element. It is not written to JSON, so after loading
        /// it stays null until the manager reattaches it.
        /// </summary>
        private object _dependentEntity ;
   
        [JsonConstructor]
        private CeTransformationElement()
        {
            // Json.NET calls this constructor. ElementType starts as None and is replaced when the
            // stored JSON carries a value for it.
            ElementType = API.Revit.TransformationElementType.None;
        }

        public CeTransformationElement(Inventor.UserCoordinateSystem ucs)
        {
            this._dependentEntity = ucs;
            this.Name = ucs.Name;
            // ElementId is computed from the Inventor object's name. The manager later uses it to
            // name this element's own attribute set.
            this.ElementId = Utility.TransformationUtils.GetRegexElementID(Name);
            this.ElementType = API.Revit.TransformationElementType.UCS;
        }

        public CeTransformationElement(Inventor.WorkPoint insertionPoint)
        {
            this._dependentEntity = insertionPoint;
            this.Name = insertionPoint.Name;
            this.ElementId = Utility.TransformationUtils.GetRegexElementID(Name);
            this.ElementType = API.Revit.TransformationElementType.InsertionPoint;
        }

        public CeTransformationElement(Inventor.WorkPlane plane)
        {
            this._dependentEntity = plane;
            this.Name = plane.Name;
            this.ElementId = Utility.TransformationUtils.GetRegexElementID(Name);
            this.ElementType = API.Revit.TransformationElementType.PlacementPlane;
        }


        [JsonProperty]
        public API.Revit.TransformationElementType ElementType { get; set; }

        [JsonProperty]
        public string Name { get; set; }

        [JsonProperty]
        public string ElementId { get; set; }

        /// <summary>
        /// Excluded from JSON. Its setter lets the manager rebind a found object, or store null
        /// when lookup fails.
        /// </summary>
        [JsonIgnore]
        public object DependentEntity
        {
            get
            {
                return this._dependentEntity;
            }
            set
            {
                this._dependentEntity = value;
            }
        }
    }
}
