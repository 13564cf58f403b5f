/*
 * Carries flags, a behavior type, a category and element counts as one flat object. Every member
 * is an auto-property with no logic, so it only holds what its producer sets.
 */
namespace DynamicContentAddIn.Common.DTO
{
    public class BIMAnalyticalEventDataDto
    {
        public bool hasCustomProperty { get; set; }
        public bool hasTypeNameFormula { get; set; }
        public bool hasPropertyFormula { get; set; }
        public string behaviorType { get; set; }
        public string category { get; set; }
        public bool geometryDefined { get; set; }
        public bool metadataDefined { get; set; }
        public bool hasSubcategory { get; set; }
        public int builtInSubcategoriesUsed { get; set; }
        public int customSubcategoriesUsed { get; set; }
        /// <summary>
        /// Holds this data as one string rather than a structured member, so any reader must parse
        /// the string itself.
        /// </summary>
        public string subcategoryElementsUsedJson { get; set; }
        public int planarSketchElementCount { get; set; }
        public int patternElementCount { get; set; }
        public int subassemblyElementCount { get; set; }
        public int partElementCount { get; set; }
    }
}
