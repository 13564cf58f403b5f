/*
 * Central table of string identifiers for the add-in. It holds ribbon tab and panel names, command
 * IDs, browser pane and environment names, request IDs, window names, and attribute set and
 * attribute names. Each value sits in a private static field and is exposed through a get-only
 * property, or for BMP_ASSEMBLY and BMP_PART a public static readonly field, so callers can read
 * but not reassign it. Commands pass these strings to base constructors and to Inventor lookups,
 * for example ContextualAddConnectorCommand in CeAddConnectorCommand. Because they act as lookup
 * keys, editing a value changes what every consumer registers or searches for.
 */
namespace Autodesk.BIMContent.Inventor.Common
{
    using Autodesk.BIMContent.Inventor.API.Utility;

    public static class CeModelerConstants
    {
        /// <summary>
        /// Name of the add-in environment, followed by the ribbon tab and its panels, each read
        /// through a Ribbon-prefixed property. ribbonVBDefName is exposed as RibbonVoidBodyDefName,
        /// so searches by field name will not find the property.
        /// </summary>
        private static string environmentName = "BimContentEnv";
        private static string ribbonTabName = "BimContentTab";
        private static string ribbonSimplifyPanelName = "BimContentSimplifyPanel";
        private static string ribbonMEPPanelName = "BimContentMEPPanel";
        private static string ribbonPanelName = "BimContentPanelPanel";
        private static string ribbonUpdatePanelName = "BimContentUpdatePanel";
        private static string ribbonDevName = "BimContentDevPanel";
        private static string ribbonExportName = "BimContentExportPanel";
        private static string ribbonHelpName = "BimContentHelpPanel";
        private static string ribbonFamilyDefName = "BimContentFamilyDefPanel";
        private static string ribbonVBDefName = "BimContentVoidBodyDefPanel";

        /// <summary>
        /// Command IDs for ribbon buttons. The last three values carry no MID prefix, unlike the
        /// rest of this group.
        /// </summary>
        private static string connectorCableTrayCommand = "MIDConnectorCableTrayCommand";
        private static string connectorConduitCommand = "MIDConnectorConduitCommand";
        private static string connectorDuctCommand = "MIDConnectorDuctCommand";
        private static string connectorPipeCommand = "MIDConnectorPipeCommand";
        private static string connectorElectricalCommand = "MIDConnectorElectricalCommand";
        private static string bIMPropertiesCommand = "MIDBimPropertiesCommand";
        private static string bIMDataExchangeCommand = "MIDDataExchangeCommand";
        private static string bIMExportBCDCommand = "MIDExportBCDCommand";
        private static string bIMExportRFACommand = "MIDExportRFACommand";
        private static string bIMWorkPointCommand = "MIDWorkPointCmd";
        private static string bIMPlacementPlaneCommand = "MIDPlacementPlaneCmd";
        private static string bIMUCSCommand = "MIDUCSCmd";
        private static string bimVoidBodyCommand = "MIDVoidBodyCmd";
        private static string bIMSimplifyCommand = "AssemblySimplifySubstituteCmd";
        private static string uCSCommand = "PartUCSCmd";
        private static string workPointCommand = "PartWorkPointCmd";

        /// <summary>
        /// Internal names of browser panes, each exposed through a Browser-prefixed property.
        /// </summary>
        private static string browserPaneName = "MIDBIMContentManage";
        private static string browserPlacementPlaneName = "MIDBIMContentPlacementPlaneBrowser";
        private static string browserVoidBodyName = "MIDBIMContentVoidBodyBrowser";
        private static string browserSubCategoryAssignmentName = "MIDBIMContentSubCategoryAssignmentBrowser";

        /// <summary>
        /// Environment names. EnvironmentSubCategory is the key CeAssignItemsToSubCategoryCommand
        /// passes to UserInterfaceManager.Environments, so it must match the name the environment
        /// was created under. The property EnviromentPlacementPlane keeps its field's spelling, so
        /// callers must use that spelling.
        /// </summary>
        private static string enviromentPlacementPlane = "MIDBIMContentPlacementPlaneEnviroment";
        private static string environmentVoidBody = "MIDBIMContentVoidBodyEnvironment";
        private static string environmentSubCategory = "MIDBIMContentSubCategoryEnvironment";

        /// <summary>
        /// Request identifiers, grouped by connector, placement plane, subcategory and void body.
        /// The connector and placement-plane values put the action last, while the subcategory and
        /// void-body values put it first, so compare against the string values, not the field
        /// names.
        /// </summary>
        private static string connectorCreateRequestID = "ConnectorCreate";
        private static string connectorEditRequestID = "ConnectorEdit";
        private static string connectorDeleteRequestID = "ConnectorDelete";
        private static string connectorSuppressRequestID = "ConnectorSuppress";

        private static string placementPlaneRemoveRequestID = "PlacementPlaneRemove";
        private static string placementPlaneRedefineRequestID = "PlacementPlaneRedefine";

        private static string subCategoryDeleteRequestID = "DeleteSubCategory";
        private static string subCategoryCreateNewRequestID = "CreateNewSubCategory";
        private static string subCategorySelectElementsRequestID = "SelectSubCategoryElements";

        private static string voidBodiesRemoveAllRequestID = "RemoveAllVoidBodies";
        private static string voidBodyRemoveRequestID = "RemoveVoidBody";
        private static string voidBodyRedefineRequestID = "RedefineVoidBody";

        /// <summary>
        /// IDs for context-menu commands, passed to the base constructor of each command class. For
        /// example, CeAddConnectorCommand uses ContextualAddConnectorCommand and
        /// CeRemoveItemFromSubCategoryCommand uses ContextualRemoveItemFromSubCategoryCommand.
        /// </summary>
        private static string contextualAddConnectorCommand = "MIDAddConnectorCmd";
        private static string contextualEditConnectorCommand = "MIDEditConnectorCmd";
        private static string contextualDeleteConnectorCommand = "MIDDeleteConnectorCmd";
        private static string contextualSuppressConnectorCommand = "MIDSuppressConnectorCmd";
        private static string contextualRemovePlacementPlaneCommand = "MIDRemovePlacementPlaneConnectorCmd";
        private static string contextualRedefinePlacementPlaneCommand = "MIDRedefinePlacementPlaneConnectorCmd";
        private static string contextualRemoveMIDParametersCommand = "MIDRemoveParametersCmd";
        private static string contextualRemoveAllVoidBodiesCommand = "MIDRemoveAllVoidBodiesCmd";
        private static string contextualRemoveVoidBodyCommand = "MIDRemoveOneVoidBodyCmd";
        private static string contextualRedefineVoidBodyCommand = "MIDRedefineVoidBodyCmd";

        // SubCategory context menu commands
        private static string contextualAddItemToSubCategoryCommand = "MIDAddItemToSubCategoryCmd";
        /// <summary>
        /// ContextualAddItemToSubCategoryCommand above is the ID registered by
        /// CeAssignItemsToSubCategoryCommand.
        /// </summary>
        private static string contextualAddSubCategoryCommand = "MIDAddSubCategoryCmd";
        private static string contextualRemoveItemFromSubCategoryCommand = "MIDRemoveItemFromSubCategoryCmd";
        private static string contextualRenameSubCategoryCommand = "MIDRenameSubCategoryCmd";
        private static string contextualDeleteSubCategoryCommand = "MIDDeleteSubCategoryCmd";
        private static string contextualSelectSubCategoryElementsCommand = "MIDSelectSubCategoryElementsCmd";
        /// <summary>
        /// This value differs from the Cmd one above in both the suffix and the capitalisation of
        /// its prefix, so an ordinal, case-sensitive comparison treats them as unrelated strings.
        /// </summary>
        private static string contextualAddItemToSubCategoryCmb = "MidAddItemToSubCategoryCmb";

        /// <summary>
        /// Names for the properties and RFA export windows.
        /// </summary>
        private static string bIMPropertiesWindow = "MIDBimPropertiesWindow";
        private static string exportRFAWindow = "MIDExportRFAWindow";

        /// <summary>
        /// Each expression-bodied property reads its field on every call. The properties are not
        /// ordered like the fields, so look a value up by name.
        /// </summary>
        public static string EnvironmentName => environmentName;

        public static string RibbonMEPPanelName => ribbonMEPPanelName;

        public static string ConnectorPipeCommand => connectorPipeCommand;

        public static string BIMSimplifyCommand => bIMSimplifyCommand;

        public static string ConnectorDeleteRequestID => connectorDeleteRequestID;

        public static string ConnectorSuppressRequestID => connectorSuppressRequestID;

        public static string SubCategoryDeleteRequestID => subCategoryDeleteRequestID;

        public static string SubCategoryCreateNewRequestID => subCategoryCreateNewRequestID;

        public static string SubCategorySelectElementsRequestID => subCategorySelectElementsRequestID;

        public static string RibbonTabName => ribbonTabName;

        public static string RibbonSimplifyPanelName => ribbonSimplifyPanelName;

        public static string RibbonPanelName => ribbonPanelName;

        public static string RibbonUpdatePanelName => ribbonUpdatePanelName;

        public static string RibbonDevName => ribbonDevName;

        public static string RibbonExportName => ribbonExportName;

        public static string RibbonHelpName => ribbonHelpName;

        public static string RibbonFamilyDefName => ribbonFamilyDefName;

        public static string RibbonVoidBodyDefName => ribbonVBDefName;

        public static string ConnectorCableTrayCommand => connectorCableTrayCommand;

        public static string ConnectorConduitCommand => connectorConduitCommand;

        public static string ConnectorDuctCommand => connectorDuctCommand;

        public static string ConnectorElectricalCommand => connectorElectricalCommand;

        public static string BIMPropertiesCommand => bIMPropertiesCommand;

        public static string BIMDataExchangeCommand => bIMDataExchangeCommand;

        public static string BIMExportBCDCommand => bIMExportBCDCommand;

        public static string BIMExportRFACommand => bIMExportRFACommand;

        public static string BIMWorkPointCommand => bIMWorkPointCommand;

        public static string UCSCommand => uCSCommand;

        public static string WorkPointCommand => workPointCommand;

        public static string BrowserPaneName => browserPaneName;

        public static string ConnectorCreateRequestID => connectorCreateRequestID;

        public static string ConnectorEditRequestID => connectorEditRequestID;

        /// <summary>
        /// Contextual command properties. The remove and redefine placement-plane ones and the
        /// void-body redefine appear further down rather than in this block.
        /// </summary>
        public static string ContextualAddConnectorCommand => contextualAddConnectorCommand;

        public static string ContextualEditConnectorCommand => contextualEditConnectorCommand;

        public static string ContextualDeleteConnectorCommand => contextualDeleteConnectorCommand;

        public static string ContextualSuppressConnectorCommand => contextualSuppressConnectorCommand;

        public static string ContextualRemoveMIDParametersCommand => contextualRemoveMIDParametersCommand;

        public static string ContextualRemoveAllVoidBodiesCommand => contextualRemoveAllVoidBodiesCommand;

        public static string ContextualRemoveVoidBodyCommand => contextualRemoveVoidBodyCommand;

        public static string ContextualAddItemToSubCategoryCommand => contextualAddItemToSubCategoryCommand;

        public static string ContextualAddSubCategoryCommand => contextualAddSubCategoryCommand;

        public static string ContextualRemoveItemFromSubCategoryCommand => contextualRemoveItemFromSubCategoryCommand;

        public static string ContextualRenameSubCategoryCommand => contextualRenameSubCategoryCommand;

        public static string ContextualDeleteSubCategoryCommand => contextualDeleteSubCategoryCommand;

        public static string ContextualSelectSubCategoryElementsCommand => contextualSelectSubCategoryElementsCommand;

        public static string ContextualAddItemToSubCategoryCmb => contextualAddItemToSubCategoryCmb;

        public static string BIMPropertiesWindow => bIMPropertiesWindow;

        public static string ExportRFAWindow => exportRFAWindow;

        public static string BIMPlacementPlaneCommand => bIMPlacementPlaneCommand;

        public static string BrowserPlacementPlaneName => browserPlacementPlaneName;

        public static string BrowserVoidBodyName => browserVoidBodyName;

        public static string BrowserSubCategoryAssignmentName => browserSubCategoryAssignmentName;

        public static string EnviromentPlacementPlane => enviromentPlacementPlane;

        public static string EnvironmentVoidBody => environmentVoidBody;

        /// <summary>
        /// The key CeAssignItemsToSubCategoryCommand uses to fetch the target environment.
        /// </summary>
        public static string EnvironmentSubCategory => environmentSubCategory;

        public static string ContextualRemovePlacementPlaneCommand => contextualRemovePlacementPlaneCommand;

        public static string ContextualRedefinePlacementPlaneCommand => contextualRedefinePlacementPlaneCommand;

        public static string ContextualRedefineVoidBodyCommand => contextualRedefineVoidBodyCommand;

        public static string PlacementPlaneRemoveRequestID => placementPlaneRemoveRequestID;

        public static string PlacementPlaneRedefineRequestID => placementPlaneRedefineRequestID;

        public static string VoidBodiesRemoveAllRequestID => voidBodiesRemoveAllRequestID;

        public static string VoidBodyRedefineRequestID => voidBodyRedefineRequestID;

        public static string VoidBodyRemoveRequestID => voidBodyRemoveRequestID;

        /// <summary>
        /// Public static readonly fields, not properties like the rest. They can still only be
        /// assigned during type initialization.
        /// </summary>
        public static readonly string BMP_ASSEMBLY = "Assembly";

        public static readonly string BMP_PART = "Part";

        /// <summary>
        /// These properties are declared above the fields they return. C# runs static field
        /// initializers in textual order when the type initializes, which happens before any static
        /// member is used, so the properties still return the assigned strings.
        /// </summary>
        public static string ParameterManagerAttributeSetName => parameterManagerAttributeSetName;

        public static string ParameterManagerAttributeName => parameterManagerAttributeName;

        public static string ConnectorManagerAttributeSetName => connectorManagerAttributeSetName;

        public static string ConnectorManagerAttributeName => connectorManagerAttributeName;

        /// <summary>
        /// The parameter, connector and transformation entries each pair an attribute set name with
        /// an attribute name, and each pair is exposed through two matching properties.
        /// </summary>
        private static string parameterManagerAttributeSetName = "MIDParameterAttributeSet";

        private static string parameterManagerAttributeName = "MIDParameterAttribute";

        private static string connectorManagerAttributeSetName = "MIDConnectorAttributeSet";

        private static string connectorManagerAttributeName = "MIDConnectorAttribute";

        public static string TransformationManagerAttributeSetName => transformationManagerAttributeSetName;

        public static string TransformationManagerAttributeName => transformationManagerAttributeName;

        private static string transformationManagerAttributeSetName = "MIDTransformationElementAttributeSet";

        private static string transformationManagerAttributeName = "MIDTransformationElementAttribute";

        /// <summary>
        /// BIMVoidBodyCommand returns bimVoidBodyCommand, whose lowercase bim prefix differs from
        /// the bIM fields above, so a text search for the field needs that exact case.
        /// </summary>
        public static string BIMUCSCommand => bIMUCSCommand;

        public static string BIMVoidBodyCommand => bimVoidBodyCommand;
    }
}
