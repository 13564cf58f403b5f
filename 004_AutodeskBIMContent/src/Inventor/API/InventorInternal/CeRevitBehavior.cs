/*
 * Stores a template name and a unit system, and derives the behaviour type from the template name.
 */
using Autodesk.BIMContent.Inventor.API.Revit;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    public class CeRevitBehavior : IRevitBehavior
    {
        private string templateName = string.Empty;
        private RevitUnitSystem unitSystem;

        public string TemplateName
        {
            get { return templateName; }
            set { templateName = value; }
        }

        public RevitUnitSystem UnitSystem
        {
            get { return unitSystem; }
            set { unitSystem = value; }
        }

        public string BehaviorType
        {
            // Computed on every read from the current template name, so it follows any later
            // change to TemplateName.
            get { return RevitBuiltInUtils.GetRevitBasedBehaviorType(templateName); }
        }
    }
}
