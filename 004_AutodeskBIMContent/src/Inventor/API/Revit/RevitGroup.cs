using Newtonsoft.Json;

namespace Autodesk.BIMContent.Inventor.API.Revit
{
    /// <summary>
    /// Parameter group; setters are internal, so only this assembly can assign it.
    /// </summary>
    internal class RevitGroup : IRevitGroup
    {
        /// <summary>
        /// Gets the name of the group.
        /// </summary>
        /// <value>
        /// The name of the group.
        /// </value>
        public string Name { get; internal set; }

        /// <summary>
        /// Gets the type id of the group.
        /// </summary>
        /// <value>
        /// The type id of the group.
        /// </value>
        public string TypeId { get; internal set; }
    }
}
