using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Autodesk.BIMContent.Inventor.API.Revit
{
    /// <summary>
    /// A category identified by TypeId; Name is its display form.
    /// </summary>
    public class RevitCategory : IRevitCategory
    {

        /// <summary>
        /// Gets or sets the revit category name
        /// </summary>
        public string Name { get; set; }


        /// <summary>
        /// Gets or sets the revit category id
        /// </summary>
        public string TypeId { get; set; }

        /// <summary>
        /// Gets or sets the revit category parameters
        /// </summary>
        public IEnumerable<IRevitParameter> Parameters { get; set; }
    }
}
