/*
 * Builds a flat analytics record from a document's parameter, connector and transformation
 * managers. From first gathers the subcategory counts, the element counts and the subcategory
 * breakdown into locals. Any count the parameters manager cannot supply falls back to zero. It
 * then sets every flag and count in a single object initializer. The subcategory element types are
 * turned into a JSON string with Json.NET, or left null when the manager returns none.
 */
using System.Linq;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Newtonsoft.Json;

namespace Autodesk.BIMContent.Inventor.Services.DTO;

/// <summary>
/// Flat record of flags and counts describing the current BIM definition, shaped to feed analytics
/// event properties such as those of the BIM properties launch event.
/// </summary>
public class BIMAnalyticalEventData
{
    /// <summary>
    /// True when at least one parameter in the "General" group is user defined; the group name
    /// match is ordinal and case-sensitive.
    /// </summary>
    public bool hasCustomProperty { get; set; }
    public bool hasTypeNameFormula { get; set; }
    /// <summary>
    /// True when any parameter is mapped to a CAD parameter whose name is not blank.
    /// </summary>
    public bool hasPropertyFormula { get; set; }
    public string behaviorType { get; set; }
    public string category { get; set; }

    /// <summary>
    /// True when there is at least one connector or at least one transformation element.
    /// </summary>
    public bool geometryDefined { get; set; }
    /// <summary>
    /// False only when the family name and the type name are both blank and no parameter has a CAD
    /// parameter, a user-defined flag or a raw value; any one of these makes it true.
    /// </summary>
    public bool metadataDefined { get; set; }

    /// <summary>
    /// Derived from the two counts: for example, 0 built-in and 2 custom gives 0 + 2 &gt; 0, which
    /// is true.
    /// </summary>
    public bool hasSubcategory { get; set; }
    public int builtInSubcategoriesUsed { get; set; }
    public int customSubcategoriesUsed { get; set; }
    /// <summary>
    /// Kept as a JSON string rather than a collection, so the per-subcategory breakdown travels as
    /// a single property value.
    /// </summary>
    public string subcategoryElementsUsedJson { get; set; }
    public int planarSketchElementCount { get; set; }
    public int patternElementCount { get; set; }
    public int subassemblyElementCount { get; set; }
    public int partElementCount { get; set; }

    /// <summary>The flags and counts of a document's BIM data, as both add-ins' pages ask for them.</summary>
    public static BIMAnalyticalEventData From(CeDocument ceDocument)
    {
        var parametersManager = ceDocument?.ParametersManager;
        var connectorsManager = ceDocument?.ConnectorManager;
        var transformationManager = ceDocument?.TransformationManager;
        // The ?? 0 fallbacks give the record numeric counts even when there is no parameters
        // manager.
        var builtInSubcategoriesCount = parametersManager?.GetBuiltInSubCategoriesWithActiveElementsCount() ?? 0;
        var customSubcategoriesCount = parametersManager?.GetCustomSubCategoriesWithActiveElementsCount() ?? 0;
        var subcategoryElementsUsed = parametersManager?.GetSubcategoryElementTypesUsed();
        var subcategoryElementsUsedJson = subcategoryElementsUsed != null ? JsonConvert.SerializeObject(subcategoryElementsUsed) : null;
        var planarSketchElementCount = parametersManager?.GetPlanarSketchElementCount() ?? 0;
        var patternElementCount = parametersManager?.GetPatternElementCount() ?? 0;
        var subassemblyElementCount = parametersManager?.GetSubassemblyElementCount() ?? 0;
        var partElementCount = parametersManager?.GetPartElementCount() ?? 0;

        // behaviorType comes from the behavior template name mapped through RevitBuiltInUtils, and
        // category is the Revit category name as stored.
        return new BIMAnalyticalEventData
        {
            hasCustomProperty = parametersManager.RevitParameters.Any(p => p.GroupName.Equals("General") && p.UserDefined),
            hasTypeNameFormula = !string.IsNullOrWhiteSpace(parametersManager.FamilyTypeNameParameter?.CADParameter?.Name),
            hasPropertyFormula = parametersManager.RevitParameters.Any(p => !string.IsNullOrWhiteSpace(p.CADParameter?.Name)),
            behaviorType = RevitBuiltInUtils.GetRevitBehaviorType(parametersManager?.BehaviorType?.TemplateName),
            category = parametersManager?.RevitCategory?.Name,
            geometryDefined = connectorsManager.Connectors.Any() || transformationManager.Elements.Count != 0,
            metadataDefined = !(string.IsNullOrWhiteSpace(parametersManager.RevitFamilyName) && 
            string.IsNullOrWhiteSpace(parametersManager.FamilyTypeNameParameter?.AsString()) &&
            parametersManager.RevitParameters.All(p => p?.CADParameter == null) &&
            parametersManager.RevitParameters.All(p => p?.UserDefined != true) &&
            parametersManager.RevitParameters.All(p => p?.RawValue == null)),
            hasSubcategory = builtInSubcategoriesCount + customSubcategoriesCount > 0,
            builtInSubcategoriesUsed = builtInSubcategoriesCount,
            customSubcategoriesUsed = customSubcategoriesCount,
            subcategoryElementsUsedJson = subcategoryElementsUsedJson,
            planarSketchElementCount = planarSketchElementCount,
            patternElementCount = patternElementCount,
            subassemblyElementCount = subassemblyElementCount,
            partElementCount = partElementCount
        };
    }
}
