/*
 * Keeps this add-in's browser pane nodes for the placement plane and for void bodies in step with
 * the model, setting each node's display symbol and icon. The placement plane path finds the
 * PlacementPlane transformation element, then the add-in's pane by internal name and its group
 * node by label, and chooses an enabled or disabled icon from the work plane's visibility. The
 * void body paths read the document's VoidGeometryManager and ConnectorManager and give each void
 * body a state: suppressed when a connector names its geometry reference, broken when it has no
 * occurrence, otherwise active. That state is stored on the void body, mapped to a node symbol and
 * icon, and bound back to the node. The private AddVoidBodyNode finds or creates the void body
 * record, sets its state and tooltip, and then hands off to the public overload that builds the
 * node.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.Inventor.API.Utility;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Utility;

namespace Autodesk.BIMContent.Inventor.UI
{
    public partial class CeBrowser : IDisposable
    {
        /// <summary>
        /// Gives up quietly at each missing piece (no transformation manager, no placement plane
        /// element, no work plane, pane or group node), so nothing in the browser changes.
        /// </summary>
        public void UpdatePlacementPlaneNodeVisibilityStatus()
        {
            var transformationManager = CeDocumentManager.Instance.Current.TransformationManager;
            if (transformationManager == null)
                return;

            // Any is checked first so the First call below never throws on a manager that has no
            // placement plane.
            if (!transformationManager.Elements.Any(x => x.Value.ElementType == TransformationElementType.PlacementPlane))
                return;

            var transformationElm = transformationManager.Elements.First(x => x.Value.ElementType == TransformationElementType.PlacementPlane);

            var workPlane = transformationElm.Value.DependentEntity as global::Inventor.WorkPlane;
            if (workPlane == null) return;

            global::Inventor.BrowserPane browserPane = null;

            // The first pane whose internal name matches exactly (ordinal compare) is used.
            foreach (global::Inventor.BrowserPane iBrowserPane in document.BrowserPanes)

                if (string.Equals(iBrowserPane.InternalName, CeModelerConstants.BrowserPaneName, StringComparison.Ordinal))
                {
                    browserPane = iBrowserPane;
                    break;
                }

            if (browserPane == null)
                return;

            global::Inventor.BrowserNode parentNode = null;

            // No break here, so if several top nodes carry this label, the last one found wins.
            foreach (global::Inventor.BrowserNode node in browserPane.TopNode.BrowserNodes)
                if (node.BrowserNodeDefinition.Label.Equals("BIM Placement Plane"))
                    parentNode = node;

            if (parentNode == null)
                return;

            // Only client node definitions have a settable icon and display state, so native nodes
            // are left alone.
            if (parentNode.BrowserNodeDefinition is not global::Inventor.ClientBrowserNodeDefinition clientNodeDef)
                return;

            var nodeInfo = new BrowserNodeInfo();

            global::Inventor.ClientNodeResource largeIcon = null, smallIcon = null;

            // Both branches set the same gray symbol; only NodeStatus differs, and that status
            // picks the enabled or disabled icon. Only the large icon is assigned and the small
            // one is discarded.
            if (workPlane.Visible)
            {
                nodeInfo.NodeType = BrowserNodeType.ePlacementPlaneGroupNode;
                nodeInfo.NodeStatus = BrowserNodeStatus.eEnableStatus;
                clientNodeDef.DisplayState = global::Inventor.BrowserNodeDisplayStateEnum.kVisibleGraySymbol;

                BrowserNodeResInfo resInfo = CeBrowserHelper.GetNodeResInfo(CeAddInGlobals.ActiveDocument, nodeInfo);
                CeBrowserHelper.GetClientNodeRes(CeAddInGlobals.ActiveDocument, resInfo, ref largeIcon, ref smallIcon);

                clientNodeDef.Icon = largeIcon;
                return;
            }

            nodeInfo.NodeType = BrowserNodeType.ePlacementPlaneGroupNode;
            nodeInfo.NodeStatus = BrowserNodeStatus.eDisableStatus;
            clientNodeDef.DisplayState = global::Inventor.BrowserNodeDisplayStateEnum.kVisibleGraySymbol;

            {
                BrowserNodeResInfo resInfo = CeBrowserHelper.GetNodeResInfo(CeAddInGlobals.ActiveDocument, nodeInfo);
                CeBrowserHelper.GetClientNodeRes(CeAddInGlobals.ActiveDocument, resInfo, ref largeIcon, ref smallIcon);
                clientNodeDef.Icon = largeIcon;
            }
        }

        /// <summary>
        /// Shows or hides every node held in occurrenceNodes together.
        /// </summary>
        private void EnableOccurrenceNodeChildren(bool enable)
        {
            foreach (var node in occurrenceNodes)
                node.Visible = enable;
        }

        public void UpdateVoidBodyNodeVisibilityStatus()
        {
            var vbGroupNode = GetGroupNode(CeBrowserConstants.VB_GROUPS_NODE_ID);
            if (vbGroupNode == null)
                return;

            // The group node's visibility follows the add-in wide VoidBodyEnabled flag and is
            // refreshed on each call.
            vbGroupNode.Visible = StandardAddInServer.Instance.VoidBodyEnabled;
        }

        // Code for requesting the state of nodes (dirty or not)
        public void UpdateVoidBodyNodeStatus()
        {
            // Unlike the placement plane update, these managers come from the document this
            // browser belongs to, not the current document.
            var voidBodyManager = CeDocumentManager.Instance[document].VoidGeometryManager;
            var connectorManager = CeDocumentManager.Instance[document].ConnectorManager;

            if (voidBodyManager == null || connectorManager == null)
                return;

            var vbGroupNode = GetGroupNode(CeBrowserConstants.VB_GROUPS_NODE_ID);
            if (vbGroupNode == null)
                return;

            // Connectors are copied to a list once so the Any test for each void body does not
            // re-read the dictionary.
            var connectors = connectorManager.Connectors.Values.ToList();

            foreach (var kvp in voidBodyManager.VoidBodies)
            {
                var voidBody = kvp.Value;
                var oldDisplayState = voidBody.DisplayState;

                // Example: a connector whose DependentOccuranceName equals this void body's
                // GeometryReferenceName makes the state suppressed; with no such connector it is
                // active.
                var newDisplayState = connectors.Any(conn => conn.DependentOccuranceName == voidBody.GeometryReferenceName)
                    ? VBNodeDisplayState.eVoidBodySuppressed
                    : VBNodeDisplayState.eVoidBodyActive;

                // Broken takes priority: a void body whose dependent entity is missing or is not a
                // ComponentOccurrence is broken even if a connector refers to it.
                newDisplayState = voidBody.DependentEntity == null || !(voidBody.DependentEntity is global::Inventor.ComponentOccurrence)
                    ? VBNodeDisplayState.eVoidBodyBroken
                    : newDisplayState;

                // Only void bodies whose state changed have their node rebuilt, which keeps
                // repeated calls cheap.
                if (oldDisplayState != newDisplayState)
                {
                    // The new state is stored before the node is looked up, so it is kept even if
                    // no matching node is found and the loop skips ahead.
                    voidBody.DisplayState = newDisplayState;

                    var nodeInfo = new BrowserNodeInfo();
                    CeBrowserNodeInfoHelper.GetBrowserNodeInfo(voidBody, ref nodeInfo);

                    global::Inventor.BrowserNode thisNode = null;
                    // Nodes are matched by label against the VoidBodies dictionary key, and the
                    // first match is used.
                    foreach (global::Inventor.BrowserNode node in vbGroupNode.BrowserNodes)
                        if (node.BrowserNodeDefinition.Label == kvp.Key)
                        {
                            thisNode = node;
                            break;
                        }

                    if (thisNode == null)
                        continue;

                    var clientNodeDef = thisNode.BrowserNodeDefinition as global::Inventor.ClientBrowserNodeDefinition;

                    // Suppressed maps to the suppressed symbol and broken to the error symbol;
                    // active, default and any other value all show the plain visible symbol.
                    switch (voidBody.DisplayState)
                    {
                        case VBNodeDisplayState.eVoidBodyActive:
                            clientNodeDef.DisplayState = global::Inventor.BrowserNodeDisplayStateEnum.kVisibleGraySymbol;
                            break;
                        case VBNodeDisplayState.eVoidBodySuppressed:
                            clientNodeDef.DisplayState = global::Inventor.BrowserNodeDisplayStateEnum.kSuppressedGraySymbol;
                            break;
                        case VBNodeDisplayState.eVoidBodyBroken:
                            clientNodeDef.DisplayState = global::Inventor.BrowserNodeDisplayStateEnum.kErrorGraySymbol;
                            break;
                        case VBNodeDisplayState.eVoidBodyDefault:
                            clientNodeDef.DisplayState = global::Inventor.BrowserNodeDisplayStateEnum.kVisibleGraySymbol;
                            break;
                        default:
                            clientNodeDef.DisplayState = global::Inventor.BrowserNodeDisplayStateEnum.kVisibleGraySymbol;
                            break;
                    }

                    global::Inventor.ClientNodeResource largeIcon = null, smallIcon = null;

                    BrowserNodeResInfo resInfo = CeBrowserHelper.GetNodeResInfo(CeAddInGlobals.ActiveDocument, nodeInfo);
                    CeBrowserHelper.GetClientNodeRes(CeAddInGlobals.ActiveDocument, resInfo, ref largeIcon, ref smallIcon);
                    clientNodeDef.Icon = largeIcon;

                    // Any exception from binding or from the change handler is swallowed so the
                    // remaining void bodies are still updated.
                    try
                    {
                        var bBindNode = CeBrowserHelper.BindNodeToNodeInfo(thisNode, nodeInfo);
                        if (bBindNode && nodeChangeEventsHandler != null) nodeChangeEventsHandler.OnUpdatingVoidBodyNode(nodeInfo.RefId, thisNode);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Returns true only when a node was created and bound to nodeInfo; the change handler is
        /// notified only in that case.
        /// </summary>
        public bool AddVoidBodyNode(BrowserNodeInfo nodeInfo, global::Inventor.ComponentOccurrence componentOccurance)
        {
            global::Inventor.BrowserNode vbGroupNode = null;

            // If GetParentGroupNode throws, vbGroupNode stays null and the method returns false.
            // If only the visibility setters throw, the node is still added.
            try
            {
                vbGroupNode = GetParentGroupNode(BrowserNodeType.eVoidBodyDefinitionNode);

                vbGroupNode.Visible = StandardAddInServer.Instance.VoidBodyEnabled;
                var vbGroupNodeDef = vbGroupNode.BrowserNodeDefinition;
                vbGroupNodeDef.Visible = StandardAddInServer.Instance.VoidBodyEnabled;
            }
            catch
            {
            }

            if (vbGroupNode == null)
                return false;

            // nodeInfo is passed by reference, so the definition step may update it before it is
            // bound below.
            if (CeBrowserHelper.CreateNodeDefinition(document, ref nodeInfo) is not global::Inventor.BrowserNodeDefinition nodeDefinition)
                return false;
            var newNode = CeBrowserHelper.CreateNode(vbGroupNode, nodeDefinition);

            newNode.Visible = true;

            // The occurrence's native browser node is nested under the new void body node, and the
            // occurrence is made transparent. Failures here are ignored, and the node is still
            // bound.
            if (componentOccurance != null)
                try
                {
                    var occurrenceNodeDef = document.BrowserPanes.GetNativeBrowserNodeDefinition(componentOccurance) as global::Inventor.BrowserNodeDefinition;
                    newNode.AddChild(occurrenceNodeDef);

                    if (!componentOccurance.Transparent)
                        componentOccurance.Transparent = true;
                }
                catch
                {
                }

            var bBindNode = CeBrowserHelper.BindNodeToNodeInfo(newNode, nodeInfo);

            if (bBindNode && nodeChangeEventsHandler != null)
                nodeChangeEventsHandler.OnAddingVoidBodyNode(nodeInfo.DisplayName, newNode);

            return bBindNode;
        }

        /// <summary>
        /// An existing void body is reused when its DependentEntity is this exact occurrence;
        /// otherwise a new record is created.
        /// </summary>
        private void AddVoidBodyNode(global::Inventor.ComponentOccurrence vbNodeOccurence)
        {
            var voidBodyManager = CeDocumentManager.Instance[document].VoidGeometryManager;
            var connectorManager = CeDocumentManager.Instance[document].ConnectorManager;

            if (voidBodyManager == null || connectorManager == null) return;

            var vb = voidBodyManager.VoidBodies.Values.FirstOrDefault(voidBody => voidBody.DependentEntity == vbNodeOccurence);

            if (vb == null)
            {
                vb = voidBodyManager.CreateVoidBodyGeometry(vbNodeOccurence);
                // The record keeps just the file name of the referenced document, with the model
                // state part removed from the path first.
                vb.GeometryFilePath = Path.GetFileName(InventorUtils.StripModelStateNameFromDocumentPath(vbNodeOccurence.ReferencedDocumentDescriptor.FullDocumentName));
                vb.Parents = API.InventorInternal.Utils.CollectAllParents(vbNodeOccurence);
            }

            var connectors = connectorManager.Connectors.Values.ToList();

            //Suppressed node also could be connector that reference this void body instance
            var c = connectors.FirstOrDefault(conn => conn.DependentOccuranceName == vb.GeometryReferenceName);

            // The same rules as UpdateVoidBodyNodeStatus apply: suppressed when a connector refers
            // to the void body, otherwise active, and broken when there is no occurrence.
            vb.DisplayState = c != null
                    ? VBNodeDisplayState.eVoidBodySuppressed
                    : VBNodeDisplayState.eVoidBodyActive;

            vb.DisplayState = vbNodeOccurence == null ? VBNodeDisplayState.eVoidBodyBroken : vb.DisplayState;

            var nodeInfo = new BrowserNodeInfo();
            CeBrowserNodeInfoHelper.GetBrowserNodeInfo(vb, ref nodeInfo);

            // The tooltip tells the user which connector stays suppressed until this void body is
            // removed.
            if (c != null) nodeInfo.Tooltip = $"Void Body suppressed\nRemove this void body to unsuppress connector: {c.ConnectorName}";

            AddVoidBodyNode(nodeInfo, vbNodeOccurence);
        }
    }
}
