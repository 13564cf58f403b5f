/*
 * Manages the add-in's own nodes in Inventor browser panes. GetNodeResInfo maps a BrowserNodeInfo
 * (node type, status and display name) to resource info: bitmap ids, client resource ids and a
 * node definition id. GetClientNodeRes then finds or adds matching entries in the document's
 * ClientNodeResources and loads their icons from bitmap files. CreateNodeDefinition and
 * UpdateNodeDefinition use those resources to reuse or create a ClientBrowserNodeDefinition and
 * set its icon, display state and tooltips. CreateNode and InsertNode attach definitions to the
 * tree, and BindNodeToNodeInfo stores the ref id, type and status as attributes that GetNodeId,
 * GetNodeType and GetNodeStatus read back. Deletion, pane visibility, refresh helpers and
 * node-type predicates complete the set.
 */
using System;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;
using MID.Inventor.Common.Utils;

namespace Autodesk.BIMContent.Inventor.UI
{
    /// <summary>
    /// Keeps no state of its own: every member works only on its arguments, the document's
    /// BrowserPanes collections, attributes on the nodes, and values from CeAddInGlobals and
    /// CeBrowserConstants.
    /// </summary>
    internal static class CeBrowserHelper
    {
        /// <summary>
        /// Delete Browser node by recursive calling when the node is ClientBrowserNodeDefinition,
        /// currently support built in node and custom node
        /// </summary>
        /// <param name="browserNode"></param>
        public static void DeleteBrowserNode(BrowserNode browserNode, bool bDeleteSelf = true)
        {
            // A null node is a no-op, so callers can pass lookups that may have failed.
            if (browserNode == null)
                return;
            // Only client-defined nodes are handled. For a built-in node the cast yields null and
            // the method returns, so that node and its whole subtree are left alone.
            ClientBrowserNodeDefinition clientDef = browserNode.BrowserNodeDefinition as ClientBrowserNodeDefinition;
            if (clientDef == null)
                return;
            // Children are processed before the root's own definition is deleted, so the tree is
            // torn down depth-first. The recursive calls use the default bDeleteSelf = true, so
            // every client descendant's definition is deleted.
            var childNodes = browserNode.BrowserNodes;
            // propvide recursive call in case subnode is just a group node
            foreach (BrowserNode childNode in childNodes)
            {
                DeleteBrowserNode(childNode);
            }
            // The flag affects only the root. DeleteBrowserPane passes false so it can delete the
            // top node's definition itself, after the pane is gone.
            if (bDeleteSelf)
                clientDef.Delete();
        }

        /// <summary>
        /// Get the node resource according the res information.
        /// This function will get node resource with defined cliend id \ node id, node icon and expand node icon.
        /// </summary>
        /// <param name="doc">Instance of the Document which this node belongs to</param>
        /// <param name="nodeResInfo">The information for node res</param>
        /// <param name="nodeResource">Out node resource for the node icon</param>
        /// <param name="expandNodeResource">Out node resource for the node expand icon</param>
        /// <returns>True if get the node resource</returns>
        public static bool GetClientNodeRes(Document doc, BrowserNodeResInfo nodeResInfo,
            ref ClientNodeResource nodeResource, ref ClientNodeResource expandNodeResource)
        {
            // Returning false here leaves the caller's ref arguments untouched. They are reset to
            // null only once the inputs pass this check.
            if (doc == null || nodeResInfo.IsEmpty())
                return false;

            var clientNodeResources = doc.BrowserPanes.ClientNodeResources;

            // Resetting both outputs means a resource the caller passed in is never mistaken for a
            // match found in the collection.
            nodeResource = null;
            expandNodeResource = null;
            // Inventor collections are 1-based, so the index runs from 1 to Count inclusive.
            for (int i = 1; i <= clientNodeResources.Count; ++i)
            {
                // Only resources registered under this add-in's client id count. Resources of
                // other clients may reuse the same numeric ids.
                if (clientNodeResources[i].ClientId == CeAddInGlobals.ClientID)
                {
                    // The main icon is matched by ClientResID. The expand icon is matched in the
                    // same pass, so one scan fills both outputs.
                    if (clientNodeResources[i].Id == nodeResInfo.ClientResID)
                    {
                        nodeResource = clientNodeResources[i];
                    }

                    // not all node res need to be defined expand icon
                    if (!string.IsNullOrEmpty(nodeResInfo.ExpandResBmpID) && clientNodeResources[i].Id == nodeResInfo.ExpandClientResID)
                    {
                        expandNodeResource = clientNodeResources[i];
                    }
                }

                // The loop stops early once both resources are found. When the node has no expand
                // icon, expandNodeResource stays null and the whole collection is scanned.
                if (nodeResource != null && expandNodeResource != null)
                    break;
            }

            // block icon need to be created firstly
            var res = string.Format(CeAddInGlobals.ResourceTemplatePath, nodeResInfo.ResBmpID);

            // The bitmap path comes from filling ResourceTemplatePath with ResBmpID and resolving
            // it with ResourceUtils.GetResPath. If a resource already exists, its icon is reloaded
            // on every call. Otherwise a new resource is added under ClientID and ClientResID. In
            // both branches the Bitmap is disposed once converted to an IPictureDisp, and a
            // missing or unreadable file throws instead of returning false.
            if (nodeResource != null)
            {
                using (var bmp = new System.Drawing.Bitmap(ResourceUtils.GetResPath(res)))
                    nodeResource.Icon = AxHostPictureConverter.ImageToPictureDisp(bmp);
            }
            else
            {
                using (var bmp = new System.Drawing.Bitmap(ResourceUtils.GetResPath(res)))
                {
                    var icon = AxHostPictureConverter.ImageToPictureDisp(bmp);
                    // The returned resource becomes the output, so nodeResource is non-null on
                    // every path that reaches the return.
                    nodeResource = clientNodeResources.Add(CeAddInGlobals.ClientID, nodeResInfo.ClientResID, icon);
                }
            }

            // Expand icons are handled only when a bitmap id is set and ExpandClientResID is above
            // -1. For a pipe group, the first call adds both PIPE_GROUP_CLIENT_RESOURCE_ID and
            // PIPE_GROUP_EXPAND_CLIENT_RESOURCE_ID. Later calls find both in the scan and only
            // refresh their icons. A part group sets no expand bitmap, so expandNodeResource comes
            // back null.
            if (!string.IsNullOrEmpty(nodeResInfo.ExpandResBmpID) && nodeResInfo.ExpandClientResID > -1)
            {
                var expandRes = string.Format(CeAddInGlobals.ResourceTemplatePath, nodeResInfo.ExpandResBmpID);
                if (expandNodeResource != null)
                {
                    using (var expandBmp = new System.Drawing.Bitmap(ResourceUtils.GetResPath(expandRes)))
                        expandNodeResource.Icon = AxHostPictureConverter.ImageToPictureDisp(expandBmp);
                }
                else
                {
                    using (var expandBmp = new System.Drawing.Bitmap(ResourceUtils.GetResPath(expandRes)))
                    {
                        var expandIcon = AxHostPictureConverter.ImageToPictureDisp(expandBmp);
                        expandNodeResource = clientNodeResources.Add(CeAddInGlobals.ClientID, nodeResInfo.ExpandClientResID, expandIcon);
                    }
                }
            }
            // True is returned on every path past the first guard. Callers still check
            // nodeResource for null.
            return true;
        }

        /// <summary>
        /// Get node id from the attribute of the BrowserNode, the return id could be empty string if node is default function node or something wrong happen in the attribute read out
        /// </summary>
        /// <param name="browserNode">Inventor Browser Node</param>
        /// <returns>Node id</returns>
        public static string GetNodeId(BrowserNode browserNode)
        {
            // Reads the ref id attribute that BindNodeToNodeInfo writes with SaveAttribute.
            string nodeId = string.Empty;

            bool success = CeUtils.LoadAttribute(browserNode, CeBrowserConstants.ATTRIBUTE_NAME_CONNECTOR_REFID, true,
                ref nodeId);
            // On a failed load the method returns an empty string, whatever LoadAttribute may have
            // left in nodeId.
            if (!success)
                return string.Empty;

            return nodeId;
        }

        /// <summary>
        /// Same lookup as the overload above, but it reads the attribute through the node
        /// definition instead of a node instance.
        /// </summary>
        public static string GetNodeId(ClientBrowserNodeDefinition nodeDef)
        {
            string nodeId = string.Empty;

            bool success = CeUtils.LoadAttribute(nodeDef, CeBrowserConstants.ATTRIBUTE_NAME_CONNECTOR_REFID, true,
                ref nodeId);
            if (!success)
                return string.Empty;

            return nodeId;
        }

        /// <summary>
        /// Remove node and its children nodes if any
        /// </summary>
        /// <param name="node">Node to delete</param>
        public static void RemoveNodeWithChild(BrowserNode node)
        {
            // Unlike DeleteBrowserNode, this deletes BrowserNode instances and also removes
            // built-in nodes. A built-in node is deleted at once without visiting its children. A
            // client node has its children removed depth-first, and then the node itself. A null
            // node throws.
            if (node.BrowserNodeDefinition.BuiltIn)
            {
                node.Delete();
                return;
            }

            var children = node.BrowserNodes;
            foreach (BrowserNode childNode in children)
            {
                RemoveNodeWithChild(childNode);
            }

            node.Delete();
        }

        /// <summary>
        /// Convert Node ID to Node Type
        /// </summary>
        /// <param name="nodeID">Node ID</param>
        /// <returns>Node Type</returns>
        public static BrowserNodeType GetGroupNodeTypeByID(int nodeID)
        {
            // This is the reverse of the NodeDefID values that GetNodeResInfo gives the seven
            // group types listed. Any other id, including the connector-groups, placement-plane,
            // assembly, part and folder group ids, yields eUnknownDefinitionNode.
            BrowserNodeType nodeType = BrowserNodeType.eUnknownDefinitionNode;
            if (nodeID == CeBrowserConstants.PIPE_GROUP_NODE_ID)
            {
                nodeType = BrowserNodeType.ePipeGroupNode;
            }
            else if (nodeID == CeBrowserConstants.ELECTRICAL_GROUP_NODE_ID)
            {
                nodeType = BrowserNodeType.eElectricalGroupNode;
            }
            else if (nodeID == CeBrowserConstants.CABLE_GROUP_NODE_ID)
            {
                nodeType = BrowserNodeType.eCableGroupNode;
            }
            else if (nodeID == CeBrowserConstants.CONDUIT_GROUP_NODE_ID)
            {
                nodeType = BrowserNodeType.eConduitGroupNode;
            }
            else if (nodeID == CeBrowserConstants.DUCT_GROUP_NODE_ID)
            {
                nodeType = BrowserNodeType.eDuctGroupNode;
            }
            else if (nodeID == CeBrowserConstants.VB_GROUPS_NODE_ID)
            {
                nodeType = BrowserNodeType.eVoidBodyGroupNode;
            }
            else if (nodeID == CeBrowserConstants.SC_GROUPS_NODE_ID)
            {
                nodeType = BrowserNodeType.eSubCategoriesGroupNode;
            }

            return nodeType;
        }

        /// <summary>
        /// Get top node def resource id by the document type
        /// </summary>
        /// <param name="doc">Document Object</param>
        /// <returns>Resource Id</returns>
        public static string GetTopNodeDefResourceID(Document doc)
        {
            // A null document gives null. A document that passes this check but has an unmatched
            // definition type gives an empty string.
            if (doc == null)
                return null;

            string topNodeResourceId = string.Empty;
            // Only part and assembly documents get a component definition here.
            ComponentDefinition compDef = null;
            if (doc is PartDocument)
                compDef = (doc as PartDocument).ComponentDefinition as ComponentDefinition;
            else if (doc is AssemblyDocument)
                compDef = (doc as AssemblyDocument).ComponentDefinition as ComponentDefinition;
            // The switch uses the definition's type, not the document's class. Sheet-metal parts
            // and weldments live in part and assembly documents but have their own definition
            // types, so they get their own bitmaps.
            switch (compDef.Type)
            {
                case ObjectTypeEnum.kPartComponentDefinitionObject:
                    topNodeResourceId = Properties.Resources.RES_Emb_part;
                    break;
                case ObjectTypeEnum.kAssemblyComponentDefinitionObject:
                    topNodeResourceId = Properties.Resources.RES_Emb_assembly;
                    break;
                case ObjectTypeEnum.kSheetMetalComponentDefinitionObject:
                    topNodeResourceId = Properties.Resources.RES_Emb_SheetMetal;
                    break;
                case ObjectTypeEnum.kWeldmentComponentDefinitionObject:
                    topNodeResourceId = Properties.Resources.RES_Emb_Weldment;
                    break;
                // Any other definition type leaves the id empty, and GetNodeResInfo passes that on
                // as ResBmpID.
                default:
                    break;
            }
            return topNodeResourceId;
        }

        /// <summary>
        /// Get browser node resource info according to its node information
        /// </summary>
        /// <param name="doc">Instance of the Document which this node belongs to</param>
        /// <param name="nodeInfo">Browser node information</param>
        /// <returns>BrowserNode resource information</returns>
        public static BrowserNodeResInfo GetNodeResInfo(Document doc, BrowserNodeInfo nodeInfo)
        {
            // An empty input gives a default-constructed result. Every caller tests the result
            // with IsEmpty before going on.
            BrowserNodeResInfo nodeResInfo = new BrowserNodeResInfo();
            if (nodeInfo.IsEmpty())
                return nodeResInfo;

            // The caller's display name is copied first. Several cases below then replace it with
            // a fixed label.
            nodeResInfo.DisplayName = nodeInfo.DisplayName;
            // Node types without a case keep only the copied display name, and the result's
            // IsEmpty decides whether callers go on. Those types include reference-point groups
            // and subcategory parameter and object nodes.
            switch (nodeInfo.NodeType)
            {
                // The top node takes its bitmap from the document's definition type and its label
                // from the document's own DisplayName. Its definition id comes from
                // CeUtils.GetBrowserNodeRefID, like the per-item definition nodes below.
                case BrowserNodeType.eTopDefinitionNode: // Top Node
                    nodeResInfo.ResBmpID = GetTopNodeDefResourceID(doc);
                    nodeResInfo.DisplayName = (doc as Document).DisplayName;
                    nodeResInfo.ClientResID = CeBrowserConstants.TOP_NODE_CLIENT_RESOURCE_ID;
                    nodeResInfo.NodeDefID = CeUtils.GetBrowserNodeRefID();
                    break;
                // The connector groups node uses fixed ids, so every document's pane looks up the
                // same definition id.
                case BrowserNodeType.eConnectorGroupsNode: // Connectors Node
                    nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_browser_abs;
                    nodeResInfo.DisplayName = "MEP System Connections";
                    nodeResInfo.ClientResID = CeBrowserConstants.ABS_GROUP_CLIENT_RESOURCE_ID;
                    nodeResInfo.NodeDefID = CeBrowserConstants.ABS_GROUPS_NODE_ID;
                    break;
                // Active and inactive states use different client resource ids, so both icons can
                // exist side by side in the resource collection. The definition id stays fixed, so
                // UpdateNodeDefinition can switch one definition between them.
                case BrowserNodeType.ePlacementPlaneGroupNode:
                    nodeResInfo.DisplayName = "BIM Placement Plane";
                    if (nodeInfo.NodeStatus == BrowserNodeStatus.eDisableStatus)
                    {
                        nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_workplane_inactive;
                        nodeResInfo.ClientResID = CeBrowserConstants.PP_GROUP_CLIENT_RESOURCE_INACTIVE_ID;
                    }
                    else
                    {
                        nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_workplane;
                        nodeResInfo.ClientResID = CeBrowserConstants.PP_GROUP_CLIENT_RESOURCE_ID;
                    }
                    nodeResInfo.NodeDefID = CeBrowserConstants.PP_GROUPS_NODE_ID;
                    break;
                // VB_GROUPS_NODE_ID serves as both the client resource id and the definition id of
                // the void body group.
                case BrowserNodeType.eVoidBodyGroupNode:
                    nodeResInfo.DisplayName = "Void Bodies";
                    nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_VoidBody_Group;
                    nodeResInfo.ClientResID = CeBrowserConstants.VB_GROUPS_NODE_ID;
                    nodeResInfo.NodeDefID = CeBrowserConstants.VB_GROUPS_NODE_ID;
                    break;
                // Status picks the icon. Sick gives the broken bitmap and disabled gives the
                // suppressed bitmap. Every other status, including eUnknownStatus, falls to the
                // default, which reuses the void body group bitmap.
                case BrowserNodeType.eVoidBodyDefinitionNode:
                    switch (nodeInfo.NodeStatus)
                    {
                        case BrowserNodeStatus.eSickStatus:
                            nodeResInfo.ClientResID = CeBrowserConstants.BROKEN_VB_DEFINITION_NODE_RESOURCE_ID;
                            nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_VB_Node_Broken;
                            break;
                        case BrowserNodeStatus.eDisableStatus:
                            nodeResInfo.ClientResID = CeBrowserConstants.DISABLE_VB_DEFINITION_NODE_RESOURCE_ID;
                            nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_VB_Node_Suppressed;
                            break;
                        default:
                            nodeResInfo.ClientResID = CeBrowserConstants.VB_DEFINITION_NODE_ID;
                            nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_VoidBody_Group;
                            break;
                    }
                    nodeResInfo.DisplayName = nodeInfo.DisplayName;
                    nodeResInfo.NodeDefID = CeUtils.GetBrowserNodeRefID();
                    break;
                // The top subcategories group keeps the caller's label and has no expand icon.
                case BrowserNodeType.eSubCategoriesGroupNode:
                    nodeResInfo.DisplayName = nodeInfo.DisplayName;
                    nodeResInfo.NodeDefID = CeBrowserConstants.SC_GROUPS_NODE_ID;
                    nodeResInfo.ClientResID = CeBrowserConstants.SC_GROUPS_NODE_RESOURCE_ID;
                    nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_Subcategories;
                    break;
                // Built-in and custom subcategory groups each have their own collapsed and
                // expanded resource pairs. They get per-node definition ids from
                // GetBrowserNodeRefID.
                case BrowserNodeType.eBuiltInSubCategoryGroupNode:
                    nodeResInfo.DisplayName = nodeInfo.DisplayName;
                    nodeResInfo.NodeDefID = CeUtils.GetBrowserNodeRefID();
                    nodeResInfo.ClientResID = CeBrowserConstants.SC_BUILTIN_GROUP_NODE_RESOURCE_ID;
                    nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_Subcategory_Builtin;
                    nodeResInfo.ExpandClientResID = CeBrowserConstants.SC_BUILTIN_GROUP_NODE_EXPAND_RESOURCE_ID;
                    nodeResInfo.ExpandResBmpID = Properties.Resources.RES_Emb_Subcategory_Builtin_Expand;
                    break;
                case BrowserNodeType.eCustomSubCategoryGroupNode:
                    nodeResInfo.DisplayName = nodeInfo.DisplayName;
                    nodeResInfo.NodeDefID = CeUtils.GetBrowserNodeRefID();
                    nodeResInfo.ClientResID = CeBrowserConstants.SC_CUSTOM_GROUP_NODE_RESOURCE_ID;
                    nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_Subcategory_Custom;
                    nodeResInfo.ExpandClientResID = CeBrowserConstants.SC_CUSTOM_GROUP_NODE_EXPAND_RESOURCE_ID;
                    nodeResInfo.ExpandResBmpID = Properties.Resources.RES_Emb_Subcategory_Custom_Expand;
                    break;
                // The same client resource id and bitmap serve both the normal and the expanded
                // state.
                case BrowserNodeType.eUnassignableSubCategoryElement:
                    nodeResInfo.DisplayName = nodeInfo.DisplayName;
                    nodeResInfo.NodeDefID = CeUtils.GetBrowserNodeRefID();
                    nodeResInfo.ClientResID = CeBrowserConstants.SC_UNASSIGNABLE_CHILD_RESOURCE_ID;
                    nodeResInfo.ResBmpID = Properties.Resources.RES_UnassignableToSubCategory;
                    nodeResInfo.ExpandClientResID = CeBrowserConstants.SC_UNASSIGNABLE_CHILD_RESOURCE_ID;
                    nodeResInfo.ExpandResBmpID = Properties.Resources.RES_UnassignableToSubCategory;
                    break;
                // The connector group cases (pipe, electrical, conduit, duct, cable) share one
                // pattern: a fixed label, a fixed definition id, and separate collapsed and
                // expanded bitmaps with their own client resource ids.
                case BrowserNodeType.ePipeGroupNode:
                    nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_Browser_Pipe_Folder_Collapes;
                    nodeResInfo.DisplayName = "Pipe";
                    nodeResInfo.ClientResID = CeBrowserConstants.PIPE_GROUP_CLIENT_RESOURCE_ID;
                    nodeResInfo.NodeDefID = CeBrowserConstants.PIPE_GROUP_NODE_ID;
                    nodeResInfo.ExpandResBmpID = Properties.Resources.RES_Emb_Browser_Pipe_Folder_Expand;
                    nodeResInfo.ExpandClientResID = CeBrowserConstants.PIPE_GROUP_EXPAND_CLIENT_RESOURCE_ID;
                    break;
                // The connector definition cases share one pattern: status chooses among broken,
                // suppressed and healthy icons, and any status other than sick or disabled gets
                // the healthy one. The display name stays as the caller supplied it.
                case BrowserNodeType.ePipeDefinitionNode:
                    switch (nodeInfo.NodeStatus)
                    {
                        case BrowserNodeStatus.eSickStatus:
                            nodeResInfo.ClientResID = CeBrowserConstants.BROKEN_PIPE_CONNECTOR_CLIENT_RESOURCE_ID;
                            nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_Browser_Pipe_Broken;
                            break;
                        case BrowserNodeStatus.eDisableStatus:
                            nodeResInfo.ClientResID = CeBrowserConstants.DISABLE_PIPE_CONNECTOR_CLIENT_RESOURCE_ID;
                            nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_Browser_Pipe_Suppressed;
                            break;
                        default:
                            nodeResInfo.ClientResID = CeBrowserConstants.PIPE_CONNECTOR_CLIENT_RESOURCE_ID;
                            nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_browser_pipe_healthy;
                            break;
                    }
                    nodeResInfo.NodeDefID = CeUtils.GetBrowserNodeRefID();
                    break;
                // An empty caller label falls back to "Assembly". The expanded state reuses the
                // same bitmap under a separate client resource id.
                case BrowserNodeType.eAssemblyGroupNode:
                    nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_assembly;
                    nodeResInfo.DisplayName = nodeInfo.DisplayName.Equals(string.Empty) ? "Assembly" : nodeInfo.DisplayName;
                    nodeResInfo.ClientResID = CeBrowserConstants.ASSEMBLY_GROUP_CLIENT_RESOURCE_ID;
                    nodeResInfo.NodeDefID = CeBrowserConstants.ASSEMBLY_GROUP_NODE_ID;
                    nodeResInfo.ExpandResBmpID = Properties.Resources.RES_Emb_assembly;
                    nodeResInfo.ExpandClientResID = CeBrowserConstants.ASSEMBLY_GROUP_EXPAND_CLIENT_RESOURCE_ID;
                    break;
                // Part groups set no expand fields, so GetClientNodeRes skips the expand branch
                // for them.
                case BrowserNodeType.ePartGroupNode:
                    nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_part;
                    nodeResInfo.DisplayName = nodeInfo.DisplayName.Equals(string.Empty) ? "Part" : nodeInfo.DisplayName;
                    nodeResInfo.ClientResID = CeBrowserConstants.PART_GROUP_CLIENT_RESOURCE_ID;
                    nodeResInfo.NodeDefID = CeBrowserConstants.PART_GROUP_NODE_ID;
                    break;
                // The Origin folder has a fixed label and separate collapsed and expanded folder
                // bitmaps.
                case BrowserNodeType.eFolderOriginGroupNode:
                    nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_folder;
                    nodeResInfo.DisplayName = "Origin";
                    nodeResInfo.ClientResID = CeBrowserConstants.FOLDER_GROUP_CLIENT_RESOURCE_ID;
                    nodeResInfo.NodeDefID = CeBrowserConstants.FOLDER_GROUP_NODE_ID;
                    nodeResInfo.ExpandResBmpID = Properties.Resources.RES_Emb_folder_expanded;
                    nodeResInfo.ExpandClientResID = CeBrowserConstants.FOLDER_EXPANDED_GROUP_CLIENT_RESOURCE_ID;
                    break;
                // Both branches load the same bitmap and differ only in client resource id. The
                // suppressed look therefore comes from the display state that CreateNodeDefinition
                // or UpdateNodeDefinition sets.
                case BrowserNodeType.eAssemblyDefinitionNode:
                    if (nodeInfo.NodeStatus == BrowserNodeStatus.eDisableStatus)
                    {
                        nodeResInfo.ClientResID = CeBrowserConstants.DISABLE_ASSEMBLY_CONNECTOR_CLIENT_RESOURCE_ID;
                        nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_assembly;
                    }
                    else
                    {
                        nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_assembly;
                        nodeResInfo.ClientResID = CeBrowserConstants.ASSEMBLY_CONNECTOR_CLIENT_RESOURCE_ID;
                    }
                    nodeResInfo.NodeDefID = CeUtils.GetBrowserNodeRefID();
                    break;
                // Fixed label "Electrical". It uses the same collapsed/expanded resource pattern
                // as the pipe group.
                case BrowserNodeType.eElectricalGroupNode:
                    nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_Browser_Electrical_Folder_Collapes;
                    nodeResInfo.DisplayName = "Electrical";
                    nodeResInfo.ClientResID = CeBrowserConstants.ELECTRICAL_GROUP_CLIENT_RESOURCE_ID;
                    nodeResInfo.NodeDefID = CeBrowserConstants.ELECTRICAL_GROUP_NODE_ID;
                    nodeResInfo.ExpandResBmpID = Properties.Resources.RES_Emb_Browser_Electrical_Folder_Expand;
                    nodeResInfo.ExpandClientResID = CeBrowserConstants.ELECTRICAL_GROUP_EXPAND_CLIENT_RESOURCE_ID;
                    break;
                // Electrical connectors map status to icon in the same way as pipe connectors,
                // with their own resource ids.
                case BrowserNodeType.eElectricalDefinitionNode:
                    switch (nodeInfo.NodeStatus)
                    {
                        case BrowserNodeStatus.eSickStatus:
                            nodeResInfo.ClientResID = CeBrowserConstants.BROKEN_ELECTRICAL_CONNECTOR_CLIENT_RESOURCE_ID;
                            nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_Browser_Electrical_Broken;
                            break;
                        case BrowserNodeStatus.eDisableStatus:
                            nodeResInfo.ClientResID = CeBrowserConstants.DISABLE_ELECTRICAL_CONNECTOR_CLIENT_RESOURCE_ID;
                            nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_Browser_Electrical_Suppressed;
                            break;
                        default:
                            nodeResInfo.ClientResID = CeBrowserConstants.ELECTRICAL_CONNECTOR_CLIENT_RESOURCE_ID;
                            nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_browser_electrical_healthy;
                            break;
                    }
                    nodeResInfo.NodeDefID = CeUtils.GetBrowserNodeRefID();
                    break;
                // Fixed label "Conduit". It uses the same group resource pattern.
                case BrowserNodeType.eConduitGroupNode:
                    nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_Browser_Conduit_Folder_Collapes;
                    nodeResInfo.DisplayName = "Conduit";
                    nodeResInfo.ClientResID = CeBrowserConstants.CONDUIT_GROUP_CLIENT_RESOURCE_ID;
                    nodeResInfo.NodeDefID = CeBrowserConstants.CONDUIT_GROUP_NODE_ID;
                    nodeResInfo.ExpandResBmpID = Properties.Resources.RES_Emb_Browser_Conduit_Folder_Expand;
                    nodeResInfo.ExpandClientResID = CeBrowserConstants.CONDUIT_GROUP_EXPAND_CLIENT_RESOURCE_ID;
                    break;
                // Conduit connector status mapping follows the same three-way pattern.
                case BrowserNodeType.eConduitDefinitionNode:
                    switch (nodeInfo.NodeStatus)
                    {
                        case BrowserNodeStatus.eSickStatus:
                            nodeResInfo.ClientResID = CeBrowserConstants.BROKEN_CONDUIT_CONNECTOR_CLIENT_RESOURCE_ID;
                            nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_Browser_Conduit_Broken;
                            break;
                        case BrowserNodeStatus.eDisableStatus:
                            nodeResInfo.ClientResID = CeBrowserConstants.DISABLE_CONDUIT_CONNECTOR_CLIENT_RESOURCE_ID;
                            nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_Browser_Conduit_Suppressed;
                            break;
                        default:
                            nodeResInfo.ClientResID = CeBrowserConstants.CONDUIT_CONNECTOR_CLIENT_RESOURCE_ID;
                            nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_browser_conduit_healthy;
                            break;
                    }
                    nodeResInfo.NodeDefID = CeUtils.GetBrowserNodeRefID();
                    break;
                // Fixed label "Duct". It uses the same group resource pattern.
                case BrowserNodeType.eDuctGroupNode:
                    nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_Browser_Duct_Folder_Collapes;
                    nodeResInfo.DisplayName = "Duct";
                    nodeResInfo.ClientResID = CeBrowserConstants.DUCT_GROUP_CLIENT_RESOURCE_ID;
                    nodeResInfo.NodeDefID = CeBrowserConstants.DUCT_GROUP_NODE_ID;
                    nodeResInfo.ExpandResBmpID = Properties.Resources.RES_Emb_Browser_Duct_Folder_Expand;
                    nodeResInfo.ExpandClientResID = CeBrowserConstants.DUCT_GROUP_EXPAND_CLIENT_RESOURCE_ID;
                    break;
                // Duct connector status mapping follows the same three-way pattern.
                case BrowserNodeType.eDuctDefinitionNode:
                    switch (nodeInfo.NodeStatus)
                    {
                        case BrowserNodeStatus.eSickStatus:
                            nodeResInfo.ClientResID = CeBrowserConstants.BROKEN_DUCT_CONNECTOR_CLIENT_RESOURCE_ID;
                            nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_Browser_Duct_Broken;
                            break;
                        case BrowserNodeStatus.eDisableStatus:
                            nodeResInfo.ClientResID = CeBrowserConstants.DISABLE_DUCT_CONNECTOR_CLIENT_RESOURCE_ID;
                            nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_Browser_Duct_Suppressed;
                            break;
                        default:
                            nodeResInfo.ClientResID = CeBrowserConstants.DUCT_CONNECTOR_CLIENT_RESOURCE_ID;
                            nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_browser_duct_healthy;
                            break;
                    }
                    nodeResInfo.NodeDefID = CeUtils.GetBrowserNodeRefID();
                    break;
                // The cable group is labelled "Cable Tray". It uses the same group resource
                // pattern.
                case BrowserNodeType.eCableGroupNode:
                    nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_Browser_Cable_Folder_Collapes;
                    nodeResInfo.DisplayName = "Cable Tray";
                    nodeResInfo.ClientResID = CeBrowserConstants.CABLE_GROUP_CLIENT_RESOURCE_ID;
                    nodeResInfo.NodeDefID = CeBrowserConstants.CABLE_GROUP_NODE_ID;
                    nodeResInfo.ExpandResBmpID = Properties.Resources.RES_Emb_Browser_Cable_Folder_Expand;
                    nodeResInfo.ExpandClientResID = CeBrowserConstants.CABLE_GROUP_EXPAND_CLIENT_RESOURCE_ID;
                    break;
                // Cable connector status mapping follows the same three-way pattern.
                case BrowserNodeType.eCableDefinitionNode:
                    switch (nodeInfo.NodeStatus)
                    {
                        case BrowserNodeStatus.eSickStatus:
                            nodeResInfo.ClientResID = CeBrowserConstants.BROKEN_CABLE_CONNECTOR_CLIENT_RESOURCE_ID;
                            nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_Browser_Cable_Broken;
                            break;
                        case BrowserNodeStatus.eDisableStatus:
                            nodeResInfo.ClientResID = CeBrowserConstants.DISABLE_CABLE_CONNECTOR_CLIENT_RESOURCE_ID;
                            nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_Browser_Cable_Suppressed;
                            break;
                        default:
                            nodeResInfo.ClientResID = CeBrowserConstants.CABLE_CONNECTOR_CLIENT_RESOURCE_ID;
                            nodeResInfo.ResBmpID = Properties.Resources.RES_Emb_browser_cable_healthy;
                            break;
                    }
                    nodeResInfo.NodeDefID = CeUtils.GetBrowserNodeRefID();
                    break;
            }
            return nodeResInfo;
        }

        /// <summary>
        /// Convert node type to parent node id
        /// </summary>
        /// <param name="nodeType">Node Type</param>
        /// <returns>Parent Node ID</returns>
        public static int GetParentNodeID(BrowserNodeType nodeType)
        {
            // Zero means no parent group is known. For example, ePipeDefinitionNode maps to
            // PIPE_GROUP_NODE_ID, and GetGroupNodeTypeByID turns that id back into ePipeGroupNode.
            // Subcategory parameter and object nodes both map to the top subcategories group.
            int parentNodeID = 0;
            switch (nodeType)
            {
                case BrowserNodeType.ePipeDefinitionNode:
                    parentNodeID = CeBrowserConstants.PIPE_GROUP_NODE_ID;
                    break;
                case BrowserNodeType.eElectricalDefinitionNode:
                    parentNodeID = CeBrowserConstants.ELECTRICAL_GROUP_NODE_ID;
                    break;
                case BrowserNodeType.eDuctDefinitionNode:
                    parentNodeID = CeBrowserConstants.DUCT_GROUP_NODE_ID;
                    break;
                case BrowserNodeType.eCableDefinitionNode:
                    parentNodeID = CeBrowserConstants.CABLE_GROUP_NODE_ID;
                    break;
                case BrowserNodeType.eConduitDefinitionNode:
                    parentNodeID = CeBrowserConstants.CONDUIT_GROUP_NODE_ID;
                    break;
                case BrowserNodeType.eVoidBodyDefinitionNode:
                    parentNodeID = CeBrowserConstants.VB_GROUPS_NODE_ID;
                    break;
                case BrowserNodeType.eSubCategoryParameterNode:
                case BrowserNodeType.eSubCategoryObjectNode:
                    parentNodeID = CeBrowserConstants.SC_GROUPS_NODE_ID;
                    break;
                default:
                    break;
            }
            return parentNodeID;
        }

        /// <summary>
        /// Create a new Browser node definition by node information and browser node resources
        /// </summary>
        /// <param name="doc">Instance of the Document which this node belongs to</param>
        /// <param name="nodeInfo">Information of this definition node</param>
        /// <returns>Browser node definition with specified resources and nodeinfo</returns>
        public static ClientBrowserNodeDefinition CreateNodeDefinition(Document doc, ref BrowserNodeInfo nodeInfo)
        {
            // The pipeline runs in order: resource info from GetNodeResInfo, then client resources
            // from GetClientNodeRes, then the definition lookup or creation. Any step that yields
            // nothing returns null.
            if (doc == null || nodeInfo.IsEmpty())
                return null;

            // prepare the node resource
            var nodeResInfo = GetNodeResInfo(doc, nodeInfo);
            if (nodeResInfo.IsEmpty())
                return null;

            ClientNodeResource nodeRes = null;
            ClientNodeResource expandNodeRes = null;
            // A main icon resource is required. A missing expand resource is allowed.
            if (!GetClientNodeRes(doc, nodeResInfo, ref nodeRes, ref expandNodeRes) || nodeRes == null)
                return null;

            // Create node definition
            // Create built in node definition firstly
            var nodeDefinition = doc.BrowserPanes.GetClientBrowserNodeDefinition(
                    CeUtils.GetGuidId(typeof(StandardAddInServer)), nodeResInfo.NodeDefID);
            // An existing definition with this add-in's GUID and NodeDefID is reused, so fixed
            // group ids always resolve to one definition per document. A reused definition keeps
            // its existing label and icon, because only CreateBrowserNodeDefinition receives the
            // display name and nodeRes. The Type.Missing arguments leave the optional parameters
            // at their defaults.
            if (nodeDefinition == null)
                nodeDefinition = doc.BrowserPanes.CreateBrowserNodeDefinition(
                    nodeResInfo.DisplayName,
                    nodeResInfo.NodeDefID,
                    nodeRes, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            if (nodeDefinition != null)
            {
                // The expanded icon is set only when one was resolved. Otherwise the definition
                // keeps its current expanded icon.
                if (expandNodeRes != null)
                {
                    nodeDefinition.ExpandedIcon = expandNodeRes;
                }

                // Only disabled and sick statuses change the display state. Any other status
                // leaves a reused definition in whatever state it already had.
                if (nodeInfo.NodeStatus == BrowserNodeStatus.eDisableStatus)
                {
                    nodeDefinition.DisplayState = BrowserNodeDisplayStateEnum.kClientProvidedSuppressed;
                }
                else if (nodeInfo.NodeStatus == BrowserNodeStatus.eSickStatus)
                {
                    nodeDefinition.DisplayState = BrowserNodeDisplayStateEnum.kClientProvidedError;
                    // The state icon tooltip is set only for the error state, and only when text
                    // is supplied.
                    if (!string.IsNullOrEmpty(nodeInfo.StateTooltip))
                        nodeDefinition.StateIconToolTipText = nodeInfo.StateTooltip;
                }
                // An empty tooltip leaves the definition's current tooltip in place rather than
                // clearing it.
                if (!string.IsNullOrEmpty(nodeInfo.Tooltip))
                    nodeDefinition.ToolTipText = nodeInfo.Tooltip;
            }

            return nodeDefinition;
        }

        /// <summary>
        /// Create a new Browser node definition by node information and browser node resources
        /// </summary>
        /// <param name="doc">Instance of the Document which this node belongs to</param>
        /// <param name="nodeInfo">Information of this definition node</param>
        /// <param name="nodeRes">Node resource of the node</param>
        /// <param name="expandNodeRes">Node resource of expand node</param>
        /// <returns>Browser node definition with specified resources and nodeinfo</returns>
        public static ClientBrowserNodeDefinition CreateNodeDefinition(Document doc, ref BrowserNodeInfo nodeInfo,
            ref ClientNodeResource nodeRes, ref ClientNodeResource expandNodeRes)
        {
            // Same result as the overload above, but it lets the caller cache client resources
            // across calls through the ref parameters.
            if (doc == null || nodeInfo.IsEmpty())
                return null;

            // prepare the node resource
            var nodeResInfo = GetNodeResInfo(doc, nodeInfo);
            if (nodeResInfo.IsEmpty())
                return null;

            // If node resources are not ready, create new ones
            if (nodeRes == null || expandNodeRes == null)
            {
                // The lookup runs only when either cached resource is null, and its results flow
                // back to the caller. For a part group, expandNodeRes always comes back null, so
                // each call repeats the scan and reloads the bitmap. When both are supplied, they
                // are used without checking them against nodeResInfo.
                if (!GetClientNodeRes(doc, nodeResInfo, ref nodeRes, ref expandNodeRes) || nodeRes == null)
                    return null;
            }

            // Create node definition
            // Create built in node definition firstly
            var nodeDefinition = doc.BrowserPanes.GetClientBrowserNodeDefinition(
                    CeUtils.GetGuidId(typeof(StandardAddInServer)), nodeResInfo.NodeDefID);
            // Definitions are reused or created and then styled exactly as in the first overload.
            if (nodeDefinition == null)
                nodeDefinition = doc.BrowserPanes.CreateBrowserNodeDefinition(
                    nodeResInfo.DisplayName,
                    nodeResInfo.NodeDefID,
                    nodeRes, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            if (nodeDefinition != null)
            {
                if (expandNodeRes != null)
                {
                    nodeDefinition.ExpandedIcon = expandNodeRes;
                }

                if (nodeInfo.NodeStatus == BrowserNodeStatus.eDisableStatus)
                {
                    nodeDefinition.DisplayState = BrowserNodeDisplayStateEnum.kClientProvidedSuppressed;
                }
                else if (nodeInfo.NodeStatus == BrowserNodeStatus.eSickStatus)
                {
                    nodeDefinition.DisplayState = BrowserNodeDisplayStateEnum.kClientProvidedError;
                    if (!string.IsNullOrEmpty(nodeInfo.StateTooltip))
                        nodeDefinition.StateIconToolTipText = nodeInfo.StateTooltip;
                }
                if (!string.IsNullOrEmpty(nodeInfo.Tooltip))
                    nodeDefinition.ToolTipText = nodeInfo.Tooltip;
            }

            return nodeDefinition;
        }

        /// <summary>
        /// Update node definition according to the BrowserNodeInfo
        /// </summary>
        /// <param name="doc">Instance of the Document which this node belongs to</param>
        /// <param name="nodeInfo">BrowserNode Information</param>
        public static void UpdateNodeDefinition(Document doc, BrowserNodeInfo nodeInfo)
        {
            // Refreshes an existing definition after a node's status or info changes. It does not
            // create one.
            if (doc == null || nodeInfo.IsEmpty())
                return;

            // get the node resource
            var nodeResInfo = GetNodeResInfo(doc, nodeInfo);
            if (nodeResInfo.IsEmpty())
                return;

            ClientNodeResource nodeRes = null;
            ClientNodeResource expandNodeRes = null;
            // Resolving resources also reloads their bitmaps, so updated icon files take effect.
            if (!GetClientNodeRes(doc, nodeResInfo, ref nodeRes, ref expandNodeRes) || nodeRes == null)
                return;

            var nodeDefinition = doc.BrowserPanes.GetClientBrowserNodeDefinition(
                    CeUtils.GetGuidId(typeof(StandardAddInServer)), nodeResInfo.NodeDefID);
            // With no matching definition the call does nothing. A definition must first have been
            // made through CreateNodeDefinition.
            if (nodeDefinition == null)
                return;

            // Unlike the create path, the main icon is reassigned here. For example, a pipe
            // connector going from healthy to eSickStatus switches from
            // PIPE_CONNECTOR_CLIENT_RESOURCE_ID to BROKEN_PIPE_CONNECTOR_CLIENT_RESOURCE_ID, and
            // its display state below becomes the error state.
            if (nodeRes != null)
            {
                nodeDefinition.Icon = nodeRes;
            }

            if (expandNodeRes != null)
            {
                nodeDefinition.ExpandedIcon = expandNodeRes;
            }

            // As in creation, statuses other than disabled and sick leave the display state
            // unchanged.
            if (nodeInfo.NodeStatus == BrowserNodeStatus.eDisableStatus)
            {
                nodeDefinition.DisplayState = BrowserNodeDisplayStateEnum.kClientProvidedSuppressed;
            }
            else if (nodeInfo.NodeStatus == BrowserNodeStatus.eSickStatus)
            {
                nodeDefinition.DisplayState = BrowserNodeDisplayStateEnum.kClientProvidedError;
                if (!string.IsNullOrEmpty(nodeInfo.StateTooltip))
                    nodeDefinition.StateIconToolTipText = nodeInfo.StateTooltip;
            }

            if (!string.IsNullOrEmpty(nodeInfo.Tooltip))
                nodeDefinition.ToolTipText = nodeInfo.Tooltip;
        }

        /// <summary>
        /// Add node to parent node
        /// </summary>
        /// <param name="parentNode">Parent Node to be set</param>
        /// <param name="newNodeDef">Node Definition to be added</param>
        /// <returns>BrowserNode object</returns>
        public static BrowserNode CreateNode(BrowserNode parentNode, BrowserNodeDefinition newNodeDef)
        {
            // Null arguments give null. Otherwise AddChild attaches a new node for the definition
            // under parentNode.
            if (parentNode == null || newNodeDef == null)
                return null;

            BrowserNode newNode = parentNode.AddChild(newNodeDef);
            return newNode;
        }

        /// <summary>
        /// Insert node to parent
        /// </summary>
        /// <param name="parentNode">Parent Node</param>
        /// <param name="newNodeDef">Node definition</param>
        /// <param name="insertBeforeNode">The node to insert before</param>
        /// <returns>Instance of the inserted node</returns>
        public static BrowserNode InsertNode(BrowserNode parentNode, BrowserNodeDefinition newNodeDef, BrowserNode insertBeforeNode)
        {
            BrowserNode insertedNode = null;
            // All three arguments are required. Any null returns null without touching the tree.
            if (parentNode == null || newNodeDef == null || insertBeforeNode == null)
                return insertedNode;

            insertedNode = parentNode.InsertChild(newNodeDef, insertBeforeNode, true);
            return insertedNode;
        }

        /// <summary>
        /// Bind browser node with the nodeinfo
        /// </summary>
        /// <param name="node">Node instance</param>
        /// <param name="nodeInfo">BrowserNode information for binding</param>
        public static bool BindNodeToNodeInfo(BrowserNode node, BrowserNodeInfo nodeInfo)
        {
            // Writes the node's identity as attributes, which GetNodeId, GetNodeType and
            // GetNodeStatus read back.
            if (node == null || nodeInfo.IsEmpty())
                return false;

            // connector id of the node
            if (!CeUtils.SaveAttribute(node, CeBrowserConstants.ATTRIBUTE_NAME_CONNECTOR_REFID, true, nodeInfo.RefId))
                return false;

            // save node type information
            SaveNodeType(node, nodeInfo.NodeType);

            // save node status information
            SaveNodeStatus(node, nodeInfo.NodeStatus);

            // The return values of the type and status saves are not checked, so true only
            // guarantees that the ref id was saved.
            return true;
        }

        /// <summary>
        /// Delete the whole BrowserPane
        /// </summary>
        /// <param name="browserPane">BrowserPane object</param>
        public static void DeleteBrowserPane(BrowserPane browserPane)
        {
            // A null pane, or a pane without a top node, is left as is.
            if (browserPane != null)
            {
                var pTopNode = browserPane.TopNode;
                if (pTopNode != null)
                {
                    // Client descendants' definitions are deleted first, while the top node's
                    // definition is kept so it can be removed once the pane itself is deleted.
                    DeleteBrowserNode(pTopNode, false);
                    browserPane.Delete();

                    // The top node reference obtained before the pane was deleted supplies the
                    // definition deleted last.
                    var clientDef = (pTopNode.BrowserNodeDefinition as ClientBrowserNodeDefinition);
                    clientDef.Delete();
                }
            }
        }

        /// <summary>
        /// Hide the whole BrowserPane
        /// </summary>
        /// <param name="browserPane">BrowserPane object</param>
        public static void HideBrowserPane(BrowserPane browserPane)
        {
            // Only acts on a visible pane, so repeated calls do nothing after the first.
            if (browserPane != null && browserPane.Visible)
            {
                browserPane.Visible = false;
                // refresh the top node to hide client node
                Document doc = CeAddInGlobals.Application.ActiveDocument;
                // Without an active document there is no pane to refresh, but the pane stays
                // hidden.
                if (doc == null)
                    return;
                // Collapsing and then re-expanding the active pane's top node leaves it expanded.
                // The refresh targets the application's active document, which need not own
                // browserPane.
                doc.BrowserPanes.ActivePane.TopNode.Expanded = false;
                doc.BrowserPanes.ActivePane.TopNode.Expanded = true;
            }
        }

        /// <summary>
        /// Show the client node
        /// </summary>
        public static void ShowBrowserPane(Document document, BrowserPane browserPane)
        {
            // The pane is shown even when no document is active.
            if (browserPane == null)
                return;

            browserPane.Visible = true;

            Document doc = CeAddInGlobals.Application.ActiveDocument;
            if (doc == null)
                return;

            // The refresh runs only when the passed document is not the active one.
            if (doc != document)
            {
                RefreshParentDocBrowsers(document);
            }
        }

        /// <summary>
        /// Refresh the parent browser after edit done
        /// </summary>
        /// <param name="doc"></param>
        public static void RefreshParentDocBrowsers(Document doc)
        {
            // Walks the documents that doc references, refreshing each one's active pane and
            // recursing into its own references. A document reached through several paths is
            // refreshed once per path.
            if (doc != null)
            {
                var refDocsenu = doc.ReferencedDocuments;
                foreach (Document refDoc in refDocsenu)
                {
                    if (refDoc != null)
                    {
                        refDoc.BrowserPanes.ActivePane.Refresh();
                        RefreshParentDocBrowsers(refDoc);
                    }
                }
            }
        }

        /// <summary>
        /// Return the part/model tree which is the assistant node of my CE node
        /// </summary>
        /// <param name="doc">Document document of current Top level block</param>
        /// <returns>The part tree or model tree</returns>
        public static BrowserPane GetModelPane(Document doc)
        {
            if (doc == null)
                return null;

            // The pane's internal name is chosen from the document type. Only assembly and part
            // documents have a mapped name.
            DocumentTypeEnum dtype = doc.DocumentType;
            string strBrowserPaneIntName = string.Empty;

            switch (dtype)
            {
                case DocumentTypeEnum.kAssemblyDocumentObject:
                    strBrowserPaneIntName = CeBrowserConstants.ASSEMBLY_MODEL_BROWSERPANE_INTERNALNAME;
                    break;
                case DocumentTypeEnum.kPartDocumentObject:
                    strBrowserPaneIntName = CeBrowserConstants.PART_MODEL_BRPWSERPANE_INTERNALNAME;
                    break;
                default:
                    break;
            }

            // The BrowserPanes indexer takes the internal name chosen above.
            var pane = doc.BrowserPanes[strBrowserPaneIntName];
            return pane;
        }

        /// <summary>
        /// No null check: a null node throws. A built-in definition casts to null and is passed on
        /// as such.
        /// </summary>
        public static BrowserNodeType GetNodeType(BrowserNode browserNode)
        {
            return GetNodeType(browserNode.BrowserNodeDefinition as ClientBrowserNodeDefinition);
        }

        public static BrowserNodeType GetNodeType(ClientBrowserNodeDefinition nodeDef)
        {
            BrowserNodeType nodeType = BrowserNodeType.eUnknownDefinitionNode;
            string strNodeTyepAttr = string.Empty;
            // When the attribute loads, TryParse accepts a member name or integer text. On a parse
            // failure TryParse writes default(BrowserNodeType) into nodeType. When the load fails,
            // eUnknownDefinitionNode is kept.
            if (CeUtils.LoadAttribute(nodeDef, CeBrowserConstants.ATTRIBUTE_NAME_BROWSERNODE_TYPE, true,
                ref strNodeTyepAttr))
                Enum.TryParse<BrowserNodeType>(strNodeTyepAttr, out nodeType);

            return nodeType;
        }

        /// <summary>
        /// The status attribute is read as the enum member's name or integer text. A missing or
        /// unparsable value gives eUnknownStatus.
        /// </summary>
        public static BrowserNodeStatus GetNodeStatus(BrowserNode browserNode)
        {
            BrowserNodeStatus nodeStatus = BrowserNodeStatus.eUnknownStatus;
            string nodeStatusAttr = string.Empty;
            if (CeUtils.LoadAttribute(browserNode, CeBrowserConstants.ATTRIBUTE_NAME_BROWSERNODE_STATUS, true,
                ref nodeStatusAttr))
            {
                // A separate variable is needed because TryParse overwrites its out argument even
                // when parsing fails.
                BrowserNodeStatus nStatus;
                if (Enum.TryParse<BrowserNodeStatus>(nodeStatusAttr, out nStatus))
                    nodeStatus = nStatus;
            }

            return nodeStatus;
        }

        /// <summary>
        /// Save node type
        /// </summary>
        /// <param name="browserNode"></param>
        /// <param name="type"></param>
        public static void SaveNodeType(BrowserNode browserNode, BrowserNodeType type)
        {
            if (browserNode == null)
                return;

            // Formatting an enum with "{0}" gives its member name, or its number for an undefined
            // value, which is the text GetNodeType parses back.
            string strNodeTypeAttr = string.Format("{0}", type);
            CeUtils.SaveAttribute(browserNode,
                CeBrowserConstants.ATTRIBUTE_NAME_BROWSERNODE_TYPE, true, strNodeTypeAttr);
        }

        /// <summary>
        /// Save node status
        /// </summary>
        /// <param name="browserNode"></param>
        /// <param name="status"></param>
        public static void SaveNodeStatus(BrowserNode browserNode, BrowserNodeStatus status)
        {
            if (browserNode == null)
                return;

            // Stores the status as its enum name, in the form GetNodeStatus reads back.
            string strNodeStatus = string.Format("{0}", status);
            CeUtils.SaveAttribute(browserNode,
                CeBrowserConstants.ATTRIBUTE_NAME_BROWSERNODE_STATUS, true, strNodeStatus);
        }

        /// <summary>
        /// Judge if the node type is connector group node
        /// </summary>
        /// <param name="type">BrowserNodeType</param>
        /// <returns>true if the node type belong to connector group</returns>
        public static bool IsConnectorGroupNode(BrowserNodeType type)
        {
            // The five connector group kinds. The parent eConnectorGroupsNode and the void body
            // group are not included.
            return (type == BrowserNodeType.ePipeGroupNode ||
                type == BrowserNodeType.eElectricalGroupNode ||
                type == BrowserNodeType.eConduitGroupNode ||
                type == BrowserNodeType.eDuctGroupNode ||
                type == BrowserNodeType.eCableGroupNode);
        }

        /// <summary>
        /// Judge if the node type is connector definition node
        /// </summary>
        /// <param name="type">BrowserNodeType</param>
        /// <returns>true if the node type belong to connector definition</returns>
        public static bool IsConnectorDefinitionNode(BrowserNodeType type)
        {
            // The five connector definition kinds, matching the types that GetParentNodeID maps to
            // connector group ids.
            return (type == BrowserNodeType.ePipeDefinitionNode ||
                type == BrowserNodeType.eElectricalDefinitionNode ||
                type == BrowserNodeType.eConduitDefinitionNode ||
                type == BrowserNodeType.eDuctDefinitionNode ||
                type == BrowserNodeType.eCableDefinitionNode);
        }

        /// <summary>
        /// Judge if the node type belongs to placement plane group node
        /// </summary>
        /// <param name="type">BrowserNodeType</param>
        /// <returns>true if the node type belong to placement plane group nodes</returns>
        public static bool IsPlacementPlaneNode(BrowserNodeType type)
        {
            // The Origin folder group counts as a placement plane node alongside the placement
            // plane group.
            return (type == BrowserNodeType.ePlacementPlaneGroupNode || type == BrowserNodeType.eFolderOriginGroupNode);
        }

        /// <summary>
        /// Judge if the BrowserNodeType belong to part or assembly node type
        /// </summary>
        /// <param name="type">BrowserNodeType</param>
        public static bool IsPartOrAssemblyNode(BrowserNodeType type)
        {
            // True for exactly the assembly and part group types.
            return (type == BrowserNodeType.eAssemblyGroupNode || type == BrowserNodeType.ePartGroupNode);
        }

        /// <summary>
        /// Judge if the BrowserNodeType is VoidBody definition node
        /// </summary>
        /// <param name="type">BrowserNodeType</param>
        public static bool IsVoidBodyNode(BrowserNodeType type)
        {
            // Only void body definition nodes, not their group.
            return (type == BrowserNodeType.eVoidBodyDefinitionNode);
        }

        /// <summary>
        /// Judge if the BrowserNodeType is VoidBody Group node
        /// </summary>
        /// <param name="type">BrowserNodeType</param>
        public static bool IsVoidBodyGroupNode(BrowserNodeType type)
        {
            // Only the void body group, not its definitions.
            return (type == BrowserNodeType.eVoidBodyGroupNode);
        }

        /// <summary>
        /// Judge if the type belongs to Assembly or Part group node
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsAsmOrPartNode(BrowserNodeType type)
        {
            // Gives the same result as IsPartOrAssemblyNode for every input.
            return (type == BrowserNodeType.ePartGroupNode || type == BrowserNodeType.eAssemblyGroupNode);
        }

        public static bool IsSubCategoriesTopGroupNode(BrowserNodeType type)
        {
            // Only the top subcategories group. The groups beneath it are covered by
            // IsSubCategoryGroupNode.
            return (type == BrowserNodeType.eSubCategoriesGroupNode);
        }

        public static bool IsSubCategoryGroupNode(BrowserNodeType type)
        {
            // Built-in and custom subcategory groups, excluding the top subcategories group.
            return (type == BrowserNodeType.eBuiltInSubCategoryGroupNode ||
                    type == BrowserNodeType.eCustomSubCategoryGroupNode);
        }

        public static bool IsValidGroupNodeType(BrowserNodeType type)
        {
            // Lists every group-level type, including eReferencePointGroupNode, which
            // GetNodeResInfo has no case for. Definition node types and
            // eUnassignableSubCategoryElement give false.
            return (type == BrowserNodeType.eTopDefinitionNode ||
                type == BrowserNodeType.eConnectorGroupsNode ||
                type == BrowserNodeType.ePipeGroupNode ||
                type == BrowserNodeType.eElectricalGroupNode ||
                type == BrowserNodeType.eConduitGroupNode ||
                type == BrowserNodeType.eDuctGroupNode ||
                type == BrowserNodeType.eCableGroupNode ||
                type == BrowserNodeType.eVoidBodyGroupNode ||
                type == BrowserNodeType.eSubCategoriesGroupNode ||
                type == BrowserNodeType.eAssemblyGroupNode ||
                type == BrowserNodeType.ePartGroupNode ||
                type == BrowserNodeType.eReferencePointGroupNode ||
                type == BrowserNodeType.ePlacementPlaneGroupNode ||
                type == BrowserNodeType.eFolderOriginGroupNode ||
                type == BrowserNodeType.eBuiltInSubCategoryGroupNode ||
                type == BrowserNodeType.eCustomSubCategoryGroupNode);
        }
    }
}
