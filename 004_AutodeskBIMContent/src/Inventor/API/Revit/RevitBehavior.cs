using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Newtonsoft.Json;

namespace Autodesk.BIMContent.Inventor.API.Revit
{
    /// <summary>
    /// Tells the consumer which family template and unit system to build with.
    /// </summary>
    internal class RevitBehavior : IRevitBehavior
    {
        /// <summary>
        /// Gets or sets the name of the template.
        /// </summary>
        /// <value>
        /// The name of the template.
        /// </value>
        public string TemplateName { get; set; }

        /// <summary>
        /// Gets or sets the unit system.
        /// </summary>
        /// <value>
        /// The unit system.
        /// </value>
        public RevitUnitSystem UnitSystem { get; set; }

    }
}
