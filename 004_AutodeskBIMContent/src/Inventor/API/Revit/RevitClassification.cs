using Autodesk.BIMContent.API.Common;
using Autodesk.BIMContent.Inventor.API.Revit;

namespace Autodesk.BIMContent.Inventor.API.Revit
{
    public class RevitClassification : IRevitClassification
    {
        /// <summary>
        /// Gets or sets the revit behavior
        /// </summary>
        public IRevitBehavior Behavior { get; set; }

        /// <summary>
        /// Gets or sets the Revit category
        /// </summary>
        public IRevitCategory Category { get; set; }

        /// <summary>
        /// Gets or sets the Revit family name
        /// </summary>
        public string FamilyName { get; set; }

        /// <summary>
        /// Gets or sets the Revit family type name
        /// </summary>
        public string FamilyTypeName { get; set; }

        /// <summary>
        /// Valid only when there is a template name, a category with both TypeId and Name, and a
        /// family name. An empty family type name is still valid.
        /// </summary>
        public bool IsValid()
        {
            if (string.IsNullOrEmpty(Behavior?.TemplateName))
                return false;

            if (string.IsNullOrEmpty(Category?.TypeId) || string.IsNullOrEmpty(Category?.Name))
                return false;

            if (string.IsNullOrEmpty(FamilyName))
                return false;
            return true;
        }
    }
}
