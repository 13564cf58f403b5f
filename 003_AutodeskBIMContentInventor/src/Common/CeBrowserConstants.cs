/*
 * Holds the fixed names and numbers that the browser code shares: internal names of the model
 * browser panes, attribute names, icon resource names, and integer IDs for browser group nodes and
 * their client resources. The class contains no logic. Its fields are static readonly rather than
 * const, so callers read the values at run time instead of having them copied in when they are
 * compiled.
 */
namespace Autodesk.BIMContent.Inventor.Common
{
    public static class CeBrowserConstants
    {
        /// <summary>
        /// Internal browser pane names, one for assembly documents and one for part documents.
        /// Inventor identifies a browser pane by its internal name, so each value must match that
        /// name exactly.
        /// </summary>
        public static readonly string ASSEMBLY_MODEL_BROWSERPANE_INTERNALNAME = "AmBrowserArrangement";
        public static readonly string PART_MODEL_BRPWSERPANE_INTERNALNAME = "PmDefault";

        /// <summary>
        /// Attribute names are plain strings, so code that writes an attribute and code that reads
        /// it back must spell it identically; these shared fields keep the spelling in one place.
        /// </summary>
        public static readonly string ATTRIBUTE_NAME_CONNECTOR_REFID = "ConnectorRefID";
        public static readonly string ATTRIBUTE_NAME_BROWSERNODE_TYPE = "BrowserNodeType";
        public static readonly string ATTRIBUTE_NAME_BROWSERNODE_STATUS = "BrowserNodeStatus";

        /// <summary>
        /// Icon resource names. Each of seven disciplines (pipe, assembly, electrical, conduit,
        /// duct, cable tray, reference point) gets four names: collapsed folder, expanded folder,
        /// suppressed and healthy.
        /// </summary>
        public static readonly string BMP_ABS_GROUPS = "BrowserAbs";
        public static readonly string BMP_PIPE_FOLDER = "BrowserPipeFolderCollapes";
        public static readonly string BMP_PIPE_FOLDER_EXPAND = "BrowserPipeFolderExpand";
        public static readonly string BMP_PIPE_SUPPRESSED = "BrowserPipeSuppressed";
        public static readonly string BMP_PIPE_HEALTH = "BrowserPipeHealthy";
        public static readonly string BMP_ASSEMBLY_FOLDER = "BrowserAssemblyFolderCollapes";
        public static readonly string BMP_ASSEMBLY_FOLDER_EXPAND = "BrowserAssemblyFolderExpand";
        public static readonly string BMP_ASSEMBLY_SUPPRESSED = "BrowserAssemblySuppressed";
        public static readonly string BMP_ASSEMBLY_HEALTH = "BrowserAssemblyHealthy";
        public static readonly string BMP_ELECTRICAL_FOLDER = "BrowserElectricalFolderCollapes";
        public static readonly string BMP_ELECTRICAL_FOLDER_EXPAND = "BrowserElectricalFolderExpand";
        public static readonly string BMP_ELECTRICAL_SUPPRESSED = "BrowserElectricalSuppressed";
        public static readonly string BMP_ELECTRICAL_HEALTH = "BrowserElectricalHealthy";
        public static readonly string BMP_CONDUIT_FOLDER = "BrowserConduitFolderCollapes";
        public static readonly string BMP_CONDUIT_FOLDER_EXPAND = "BrowserConduitFolderExpand";
        public static readonly string BMP_CONDUIT_SUPPRESSED = "BrowserConduitSuppressed";
        public static readonly string BMP_CONDUIT_HEALTH = "BrowserConduitHealthy";
        public static readonly string BMP_DUCT_FOLDER = "BrowserDuctFolderCollapes";
        public static readonly string BMP_DUCT_FOLDER_EXPAND = "BrowserDuctFolderExpand";
        public static readonly string BMP_DUCT_SUPPRESSED = "BrowserDuctSuppressed";
        public static readonly string BMP_DUCT_HEALTH = "BrowserDuctHealthy";
        public static readonly string BMP_CABLE_TRAY_FOLDER = "BrowserCableTrayFolderCollapes";
        public static readonly string BMP_CABLE_TRAY_FOLDER_EXPAND = "BrowserCableTrayFolderExpand";
        public static readonly string BMP_CABLE_TRAY_SUPPRESSED = "BrowserCableTraySuppressed";
        public static readonly string BMP_CABLE_TRAY_HEALTH = "BrowserCableTrayHealthy";
        public static readonly string BMP_REFERENCEPOINT_FOLDER = "BrowserReferencePointFolderCollapes";

        public static readonly string BMP_REFERENCEPOINT_FOLDER_EXPAND =
            "BrowserReferencePointFolderExpand";

        public static readonly string BMP_REFERENCEPOINT_SUPPRESSED = "BrowserReferencePointSuppressed";
        public static readonly string BMP_REFERENCEPOINT_HEALTH = "BrowserReferencePointHealthy";

        /// <summary>
        /// These name document kinds rather than disciplines: weldment, assembly, part and sheet
        /// metal.
        /// </summary>
        public static readonly string BMP_WELDMENT = "Weldment";
        public static readonly string BMP_ASSEMBLY = "Assembly";
        public static readonly string BMP_PART = "Part";

        public static readonly string BMP_SHEETMETAL = "Sheetmetal";

        /// <summary>
        /// Node IDs for the top ABS group and each discipline group are not consecutive (conduit is
        /// 20, reference point 30), so code must use the field rather than count on from another
        /// ID.
        /// </summary>
        public static readonly int ABS_GROUPS_NODE_ID = 1;
        public static readonly int CABLE_GROUP_NODE_ID = 2;
        public static readonly int CONDUIT_GROUP_NODE_ID = 20;
        public static readonly int ASSEMBLY_GROUP_NODE_ID = 3;
        public static readonly int DUCT_GROUP_NODE_ID = 4;
        public static readonly int PIPE_GROUP_NODE_ID = 5;
        public static readonly int ELECTRICAL_GROUP_NODE_ID = 6;
        public static readonly int REFERENCEPOINT_GROUP_NODE_ID = 30;

        /// <summary>
        /// Client resource IDs for the collapsed group icons, plus one for the top node; they form
        /// a separate set from the node IDs above.
        /// </summary>
        public static readonly int TOP_NODE_CLIENT_RESOURCE_ID = 7;
        public static readonly int ABS_GROUP_CLIENT_RESOURCE_ID = 8;
        public static readonly int CABLE_GROUP_CLIENT_RESOURCE_ID = 9;
        public static readonly int CONDUIT_GROUP_CLIENT_RESOURCE_ID = 21;
        public static readonly int ASSEMBLY_GROUP_CLIENT_RESOURCE_ID = 10;
        public static readonly int DUCT_GROUP_CLIENT_RESOURCE_ID = 11;
        public static readonly int PIPE_GROUP_CLIENT_RESOURCE_ID = 12;
        public static readonly int ELECTRICAL_GROUP_CLIENT_RESOURCE_ID = 13;
        public static readonly int REFERENCEPOINT_GROUP_CLIENT_RESOURCE_ID = 31;
        public static readonly int PP_GROUP_CLIENT_RESOURCE_ID = 32;

        /// <summary>
        /// Plain folders have separate collapsed (37) and expanded (38) resources, and the PP group
        /// has an active (32) and an inactive (39) resource.
        /// </summary>
        public static readonly int PP_GROUPS_NODE_ID = 33;
        public static readonly int PART_GROUP_NODE_ID = 34;
        public static readonly int PART_GROUP_CLIENT_RESOURCE_ID = 35;
        public static readonly int FOLDER_GROUP_NODE_ID = 36;
        public static readonly int FOLDER_GROUP_CLIENT_RESOURCE_ID = 37;
        public static readonly int FOLDER_EXPANDED_GROUP_CLIENT_RESOURCE_ID = 38;
        public static readonly int PP_GROUP_CLIENT_RESOURCE_INACTIVE_ID = 39;

        /// <summary>
        /// For cable, assembly, duct, pipe and electrical, the expanded ID is 1000 plus the
        /// collapsed ID (cable 9 gives 1009). Conduit (21 to 1015) and reference point (31 to 1014)
        /// do not follow this pattern, so look each value up here rather than computing it.
        /// </summary>
        public static readonly int CABLE_GROUP_EXPAND_CLIENT_RESOURCE_ID = 1009;
        public static readonly int CONDUIT_GROUP_EXPAND_CLIENT_RESOURCE_ID = 1015;
        public static readonly int ASSEMBLY_GROUP_EXPAND_CLIENT_RESOURCE_ID = 1010;
        public static readonly int DUCT_GROUP_EXPAND_CLIENT_RESOURCE_ID = 1011;
        public static readonly int PIPE_GROUP_EXPAND_CLIENT_RESOURCE_ID = 1012;
        public static readonly int ELECTRICAL_GROUP_EXPAND_CLIENT_RESOURCE_ID = 1013;
        public static readonly int REFERENCEPOINT_GROUP_EXPAND_CLIENT_RESOURCE_ID = 1014;

        public static readonly int CABLE_CONNECTOR_CLIENT_RESOURCE_ID = 14;
        public static readonly int CONDUIT_CONNECTOR_CLIENT_RESOURCE_ID = 22;
        public static readonly int ASSEMBLY_CONNECTOR_CLIENT_RESOURCE_ID = 15;
        public static readonly int DUCT_CONNECTOR_CLIENT_RESOURCE_ID = 16;
        public static readonly int PIPE_CONNECTOR_CLIENT_RESOURCE_ID = 17;
        public static readonly int ELECTRICAL_CONNECTOR_CLIENT_RESOURCE_ID = 18;
        public static readonly int REFERENCEPOINT_CONNECTOR_CLIENT_RESOURCE_ID = 19;

        /// <summary>
        /// Disabled variants exist for all seven disciplines. Their values do not follow the field
        /// order: conduit is 23 and cable is 24.
        /// </summary>
        public static readonly int DISABLE_CABLE_CONNECTOR_CLIENT_RESOURCE_ID = 24;
        public static readonly int DISABLE_CONDUIT_CONNECTOR_CLIENT_RESOURCE_ID = 23;
        public static readonly int DISABLE_ASSEMBLY_CONNECTOR_CLIENT_RESOURCE_ID = 25;
        public static readonly int DISABLE_DUCT_CONNECTOR_CLIENT_RESOURCE_ID = 26;
        public static readonly int DISABLE_PIPE_CONNECTOR_CLIENT_RESOURCE_ID = 27;
        public static readonly int DISABLE_ELECTRICAL_CONNECTOR_CLIENT_RESOURCE_ID = 28;
        public static readonly int DISABLE_REFERENCEPOINT_CONNECTOR_CLIENT_RESOURCE_ID = 29;

        /// <summary>
        /// Broken variants exist for five disciplines only; assembly and reference point have no
        /// broken connector ID here.
        /// </summary>
        public static readonly int BROKEN_CABLE_CONNECTOR_CLIENT_RESOURCE_ID = 30;
        public static readonly int BROKEN_CONDUIT_CONNECTOR_CLIENT_RESOURCE_ID = 31;
        public static readonly int BROKEN_DUCT_CONNECTOR_CLIENT_RESOURCE_ID = 32;
        public static readonly int BROKEN_PIPE_CONNECTOR_CLIENT_RESOURCE_ID = 33;
        public static readonly int BROKEN_ELECTRICAL_CONNECTOR_CLIENT_RESOURCE_ID = 34;

        /// <summary>
        /// IDs for the VB group and its definition node, plus the broken and disabled resources for
        /// a definition node.
        /// </summary>
        public static readonly int VB_GROUPS_NODE_ID = 40;
        public static readonly int VB_DEFINITION_NODE_ID = 41;
        public static readonly int BROKEN_VB_DEFINITION_NODE_RESOURCE_ID = 42;
        public static readonly int DISABLE_VB_DEFINITION_NODE_RESOURCE_ID = 43;
        
        /// <summary>
        /// The SC group has one node ID and one resource, built-in and custom subgroups that each
        /// have collapsed and expanded resources, and a resource for an unassignable child.
        /// </summary>
        public static readonly int SC_GROUPS_NODE_ID = 44;
        public static readonly int SC_GROUPS_NODE_RESOURCE_ID = 45;
        public static readonly int SC_BUILTIN_GROUP_NODE_RESOURCE_ID = 46;
        public static readonly int SC_BUILTIN_GROUP_NODE_EXPAND_RESOURCE_ID = 47;
        public static readonly int SC_CUSTOM_GROUP_NODE_RESOURCE_ID = 48;
        public static readonly int SC_CUSTOM_GROUP_NODE_EXPAND_RESOURCE_ID = 49;
        public static readonly int SC_UNASSIGNABLE_CHILD_RESOURCE_ID = 50;
    }
}
