/*
 * Defines the string identifiers of analytics events raised by the family definition UI: type name
 * and formula edits, family name edits, launching the BIM properties editor, the behaviour,
 * placement plane and category dropdowns, clearing definition data, and the placement plane and
 * void body panels. CreateConfiguration then registers every one of these identifiers with the
 * property names its events carry. The fields are static readonly, so they already hold their
 * values whenever CreateConfiguration is called.
 */
using Autodesk.BIMContent.Inventor.Services.DTO;
using MID.AddIn.Common.Analytics;
using System;

namespace Autodesk.BIMContent.Inventor.Analytics;
public static class AnalyticsEvents
{
    // — Family type name edits —
    public static readonly string FamilyTypeNameTextEdit = "ivta.familyTypeText.edit";

    // — Formula editor —
    public static readonly string FamilyTypeFormulaOpen = "ivta.familyTypeFormula.open";
    /// <summary>
    /// Confirm carries toFormula on top of the two properties that Open and Cancel share.
    /// </summary>
    public static readonly string FamilyTypeFormulaConfirm = "ivta.familyTypeFormula.confirm";
    /// <summary>
    /// Cancel has the same signature as Open, the starting formula and whether one was defined.
    /// </summary>
    public static readonly string FamilyTypeFormulaCancel = "ivta.familyTypeFormula.cancel";

    // — Family name field —
    public static readonly string FamilyNameTextEdit = "ivta.familyName.edit";

    // — BIM Properties editor launch —
    public static readonly string BIMPropertiesLaunch = "ivta.bimProperties.launch";

    // — Behaviour / placement / category dropdowns —
    public static readonly string BehaviourTypeSelect = "ivta.behaviorType.select";
    /// <summary>
    /// Close and Select are registered with the same three properties: entryMethod,
    /// placementPlaneDefined and behaviorType.
    /// </summary>
    public static readonly string PlacementPlaneClose = "ivta.placementPlane.close";
    public static readonly string PlacementPlaneSelect = "ivta.placementPlane.select";
    /// <summary>
    /// The event value is spelled "behaviorType", while the field name is spelled
    /// BehaviourTypeSelect.
    /// </summary>
    public static readonly string CategorySelect = "ivta.category.select";

    // — Destructive action —
    public static readonly string ClearBIMDefinitionData = "ivta.bimDefinition.confirmClear";

    // — Placement plane launch points —
    public static readonly string PlacementPlaneCommandLaunch = "ivta.placementPlane.commandLaunch";
    /// <summary>
    /// Both launch events carry only behaviorType.
    /// </summary>
    public static readonly string PlacementPlaneBehaviorLaunch = "ivta.placementPlane.behaviorLaunch";

    // — Void body panel lifecycle —
    public static readonly string VoidBodyCommandLaunch = "ivta.voidBody.commandLaunch";
    /// <summary>
    /// Unlike VoidBodySelect, closing records only fromVoidBodiesCount, together with exitMethod
    /// and hasVoidBody.
    /// </summary>
    public static readonly string VoidBodyClose = "ivta.voidBody.close";

    // — Void body selection within the panel —
    public static readonly string VoidBodySelect = "ivta.voidBody.select";

    /// <summary>
    /// A new configuration object is built on each call.
    /// </summary>
    public static AnalyticsConfiguration CreateConfiguration()
    {
        // Each of the 16 event fields gets exactly one signature in this chain, so any new event
        // field needs its own AddEventSignature call here.
        return new AnalyticsConfiguration()
            .AddEventSignature(FamilyTypeNameTextEdit, "fromValue", "toValue")
            .AddEventSignature(FamilyTypeFormulaOpen, "fromFormula", "formulaDefined")
            .AddEventSignature(FamilyTypeFormulaConfirm, "fromFormula", "toFormula", "formulaDefined")
            .AddEventSignature(FamilyTypeFormulaCancel, "fromFormula", "formulaDefined")
            .AddEventSignature(FamilyNameTextEdit, "defaultValue", "fromValue", "toValue", "wasDefaultEdited")
            .AddEventSignature(BIMPropertiesLaunch, "addinVersion", "hasCustomProperty", "hasTypeNameFormula",
                               "hasPropertyFormula", "behaviorType", "category")
            .AddEventSignature(BehaviourTypeSelect, "fromBehaviorType", "toBehaviorType")
            .AddEventSignature(PlacementPlaneClose, "entryMethod", "placementPlaneDefined", "behaviorType")
            .AddEventSignature(PlacementPlaneSelect, "entryMethod", "placementPlaneDefined", "behaviorType")
            .AddEventSignature(CategorySelect, "fromCategory", "toCategory")
            .AddEventSignature(ClearBIMDefinitionData, "geometryDefined", "metadataDefined")
            .AddEventSignature(PlacementPlaneBehaviorLaunch, "behaviorType")
            .AddEventSignature(PlacementPlaneCommandLaunch, "behaviorType")
            .AddEventSignature(VoidBodyCommandLaunch, "category", "hasVoidBody")
            .AddEventSignature(VoidBodySelect, "hasVoidBody", "fromVoidBodiesCount", "toVoidBodiesCount")
            .AddEventSignature(VoidBodyClose, "exitMethod", "hasVoidBody", "fromVoidBodiesCount");
    }
}
