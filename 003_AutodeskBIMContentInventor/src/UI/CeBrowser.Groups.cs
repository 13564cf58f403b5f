/*
 * Builds and refreshes the group nodes of the add-in's browser pane for a document: a placement
 * plane group, a connector groups node with five subgroups, a subcategories group and a void body
 * group. GetGroupNode is the shared lookup behind most of this. It finds a group node by client ID
 * under the top node or under the connector groups node, deleting same-ID nodes of the wrong type
 * and creating the group when none matches. The subcategory refresh path records which nodes were
 * expanded or selected, deletes and re-adds the children, then restores expansion and can queue a
 * rename. The UCS and insertion point handlers rename the object, add its native node, register it
 * with the transformation manager and serialize the document.
 */
using System;
using System.Collections.Generic;
using Inventor;
using Autodesk.BIMContent.Inventor.Utility;
using System.Linq;
using Autodesk.BIMContent.Inventor.UI;
using Autodesk.BIMContent.BCD;
using Autodesk.BIMContent.Inventor.Properties;
using System.Windows.Forms;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.API.Services.RevitBehavior;
using static Autodesk.BIMContent.Inventor.UI.CeErrorDialog;
using Autodesk.BIMContent.Inventor.API.Utility;
using Autodesk.BIMContent.Inventor.API.Services.FamilyConfiguration;
using Autodesk.BIMContent.Inventor.API.Services.ParameterManagement;
using Autodesk.BIMContent.Inventor.API.Services.AssemblyManagement;
using Autodesk.BIMContent.Inventor.Applications.ViewSetup;
using Autodesk.BIMContent.Inventor.API.Services;
using Autodesk.BIMContent.Inventor.API.InventorInternal;

namespace Autodesk.BIMContent.Inventor.UI
{
    public partial class CeBrowser : IDisposable
    {
        #region Private methods
        /// <summary>
        /// Shows a work plane under the placement plane group, inside a parent node named after the
        /// document. A proxy plane from a sub-occurrence brings in the whole occurrence node, and
        /// every sibling node other than the plane is collected in occurrenceNodes. A plane owned
        /// by the document itself is instead placed under a folder origin group. Returns early,
        /// adding nothing further, when either the group node or the parent node cannot be
        /// obtained.
        /// </summary>
        private void AddPlacementPlaneGroup(Document doc, BrowserNode parentNode, WorkPlane plane)
        {
            BrowserNode? contentSetsPlaneGroupNode = null;
            // AddConnectorGroupNode hands the group node back through the ref argument; if it
            // stays null the method stops here.
            AddConnectorGroupNode(BrowserNodeType.ePlacementPlaneGroupNode, doc, parentNode, ref contentSetsPlaneGroupNode);

            if (contentSetsPlaneGroupNode is null)
                return;

            var planeParentNode = GetPlacementPlaneParentNode(doc, contentSetsPlaneGroupNode, plane);

            if (planeParentNode is null)
                return;

            // Cleared on every call, so the list only ever holds nodes from the plane handled by
            // the latest call.
            occurrenceNodes.Clear();

            if (plane is WorkPlaneProxy planeProxy)
            {
                // The native definition of the containing occurrence brings that occurrence's full
                // browser subtree, including its Origin folder, under the parent node.
                var containingOccNativeDef = doc.BrowserPanes.GetNativeBrowserNodeDefinition(planeProxy.ContainingOccurrence);
                var containingOccBrowserDef = containingOccNativeDef as BrowserNodeDefinition;
                var containingOccNode = planeParentNode.AddChild(containingOccBrowserDef);

                foreach (BrowserNode childNode in containingOccNode.BrowserNodes)
                {
                    // Matched by the exact label "Origin". Its children are checked one by one
                    // against the plane's name rather than being treated as a single folder.
                    if (childNode.BrowserNodeDefinition.Label == "Origin")
                    {
                        bool bIsTransformed = false;

                        foreach (BrowserNode originChildNode in childNode.BrowserNodes)
                        {
                            // Example: an Origin folder holding XY, XZ and YZ Plane with the plane
                            // named "XZ Plane". XZ is made visible, XY and YZ go into
                            // occurrenceNodes, and the Origin folder itself is skipped below.
                            if (originChildNode.BrowserNodeDefinition.Label == plane.Name)
                            {
                                bIsTransformed = true;
                                originChildNode.Visible = true;
                            }
                            else
                            {
                                occurrenceNodes.Add(originChildNode);
                            }
                        }

                        // When the plane was found inside Origin, the folder node is not
                        // collected, so it stays alongside the visible plane. When the plane was
                        // not found there, the folder is collected as well as each of its
                        // children.
                        if (bIsTransformed)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        // Outside Origin, a child whose native object is a work plane with the
                        // same name is the plane itself and is left out. Children that are not
                        // work planes give a null name and are collected.
                        if ((childNode.NativeObject as WorkPlane)?.Name == plane.Name)
                            continue;
                    }

                    occurrenceNodes.Add(childNode);
                }
            }
            else
            {
                BrowserNode? folderOriginGroupNode = null;
                // For a plane of the document itself, the plane's native node goes into a folder
                // origin group created beneath the parent node. Nothing is added if either the
                // group or the definition is missing.
                AddConnectorGroupNode(BrowserNodeType.eFolderOriginGroupNode, doc, planeParentNode, ref folderOriginGroupNode);

                var nativeDef = document.BrowserPanes.GetNativeBrowserNodeDefinition(plane);
                var browserNodeDef = nativeDef as BrowserNodeDefinition;
                if (browserNodeDef != null && folderOriginGroupNode != null)
                {
                    folderOriginGroupNode.AddChild(browserNodeDef);
                }
            }
        }

        /// <summary>
        /// Creates the connector groups node under the given parent, then the pipe, electrical,
        /// conduit, duct and cable subgroups beneath it. The subgroup nodes returned through ref
        /// are not used further. None of the subgroups are created when the connector groups node
        /// itself comes back null.
        /// </summary>
        private void AddConnectorGroups(Document doc, BrowserNode parentNode)
        {
            BrowserNode? connectorGroupsNode = null;
            AddConnectorGroupNode(BrowserNodeType.eConnectorGroupsNode, doc, parentNode, ref connectorGroupsNode);

            if (connectorGroupsNode != null)
            {
                BrowserNode? electricalParameterGroupsNode = null;
                AddConnectorGroupNode(BrowserNodeType.ePipeGroupNode, doc, connectorGroupsNode, ref electricalParameterGroupsNode);
                
                BrowserNode? electricalEquipmentGroupsNode = null;
                AddConnectorGroupNode(BrowserNodeType.eElectricalGroupNode, doc, connectorGroupsNode, ref electricalEquipmentGroupsNode);
                
                BrowserNode? electricalFixtureGroupsNode = null;
                AddConnectorGroupNode(BrowserNodeType.eConduitGroupNode, doc, connectorGroupsNode, ref electricalFixtureGroupsNode);
               
                BrowserNode? luminaireParameterGroupsNode = null;
                AddConnectorGroupNode(BrowserNodeType.eDuctGroupNode, doc, connectorGroupsNode, ref luminaireParameterGroupsNode);

                BrowserNode? mechanicalFlowParameterGroupsNode = null;
                AddConnectorGroupNode(BrowserNodeType.eCableGroupNode, doc, connectorGroupsNode, ref mechanicalFlowParameterGroupsNode);
            }
        }

        private void AddSubCategoriesGroup(Document doc, BrowserNode parentNode)
        {
            // Just skip if subcategory assignment is disabled (legacy method)
            if (!StandardAddInServer.Instance.SubcategoryAssignmentEnabled)
                return;
            // A document without a parameters manager gets no subcategories group.
            var subcategoriesManager = CeDocumentManager.Instance[doc].ParametersManager;
            if (subcategoriesManager == null)
                return;

            var subCategoriesGroupNodeType = BrowserNodeType.eSubCategoriesGroupNode;
            BrowserNodeInfo nodeInfo = new BrowserNodeInfo();
            nodeInfo.NodeType = subCategoriesGroupNodeType;
            // The label carries the current Revit category name and ends in an empty name when
            // there is no category. GetGroupNode and UpdateSubCategories build the same label, so
            // all three keep the group's text consistent.
            nodeInfo.DisplayName = $"Subcategories: {subcategoriesManager.RevitCategory?.Name}";
            // The display name doubles as the reference ID, so the ID changes whenever the
            // category changes.
            nodeInfo.RefId = nodeInfo.DisplayName;

            var oSubcategories = CeBrowserHelper.CreateNodeDefinition(doc, ref nodeInfo) as BrowserNodeDefinition;
            if (oSubcategories == null)
                return;
            var oSubcategoriesNode = parentNode.AddChild(oSubcategories);
            // Binding the info and saving the node type let the node's type be read back later,
            // for example by CeBrowserHelper.GetNodeType inside GetGroupNode.
            CeBrowserHelper.BindNodeToNodeInfo(oSubcategoriesNode, nodeInfo);
            CeBrowserHelper.SaveNodeType(oSubcategoriesNode, subCategoriesGroupNodeType);
            oSubcategories.Visible = true;

            // The child subcategory nodes are filled in only after the group node exists.
            AddSubcategoriesNodesInit();
        }

        /// <summary>
        /// Adds the void body group under the given parent and then fills in its children. Unlike
        /// the subcategories group it sets no display name, and its definition starts hidden. It
        /// does nothing when the document has no void geometry manager or when no node definition
        /// is created.
        /// </summary>
        private void AddVoidBodyGroup(Document doc, BrowserNode parentNode) 
        {
            var VoidBodyGroupManager = CeDocumentManager.Instance[doc].VoidGeometryManager;

            if (VoidBodyGroupManager == null)
                return;

            var oVoidBodesGroupNodeType = BrowserNodeType.eVoidBodyGroupNode;
            BrowserNodeInfo oNodeInfo = new BrowserNodeInfo();
            oNodeInfo.NodeType = oVoidBodesGroupNodeType;

            BrowserNodeDefinition oVoidBodies = CeBrowserHelper.CreateNodeDefinition(doc, ref oNodeInfo) as BrowserNodeDefinition;
            if (oVoidBodies == null)
                return;
            BrowserNode oVoidBodesNode = parentNode.AddChild(oVoidBodies);
            CeBrowserHelper.SaveNodeType(oVoidBodesNode, oVoidBodesGroupNodeType);
            oVoidBodies.Visible = false;

            AddVoidBodyNodesInit();
        }

        /// <summary>
        /// Returns the group node with the given client ID, creating it when absent. Reference
        /// point, void body and subcategory groups sit directly under the pane's top node. Every
        /// other ID is looked up under the child whose ID is ABS_GROUPS_NODE_ID, and that node is
        /// created with the connector groups type if it is missing. A same-ID child is matched when
        /// its stored type is a valid group type and equals the type expected for the ID. If the
        /// expected type is invalid, any valid group type matches.
        /// </summary>
        private BrowserNode GetGroupNode(int nodeID)
        {
            if (browserPane == null)
            {
                // The pane is fetched lazily with create set to false, so this call does not ask
                // for a new pane.
                browserPane = GetCeBrowserPane(false);
            }

            var oOptionalInfo = new BrowserNodeInfo();

            // For reference point groups, always use the top node (same pattern as InsertionPoint and UCS)
            BrowserNode topNode;
            if (nodeID == CeBrowserConstants.REFERENCEPOINT_GROUP_NODE_ID ||
                nodeID == CeBrowserConstants.VB_GROUPS_NODE_ID ||
                nodeID == CeBrowserConstants.SC_GROUPS_NODE_ID)
            {
                // Use BrowserPane.TopNode directly - this is the reliable browser API
                topNode = browserPane.TopNode;
            }
            else
            {
                // For other nodes, find or create the connector groups node first
                topNode = null;
                foreach (BrowserNode oChildNode in browserPane.TopNode.BrowserNodes)
                {
                    var clientNodeDef = oChildNode.BrowserNodeDefinition as ClientBrowserNodeDefinition;
                    int? nodeId = clientNodeDef?.Id;
                    // A child without a client definition gives a null ID, which never equals the
                    // constant.
                    if (nodeId == CeBrowserConstants.ABS_GROUPS_NODE_ID)
                    {
                        topNode = oChildNode;
                        break;
                    }
                }

                // If ConnectorGroups not found, create it
                if (topNode == null)
                {
                    oOptionalInfo.NodeType = BrowserNodeType.eConnectorGroupsNode;
                    // Uses the document field rather than a parameter, so the group is always
                    // built for the document this browser belongs to.
                    BrowserNodeDefinition connectorGroupsDef = CeBrowserHelper.CreateNodeDefinition(document, ref oOptionalInfo) as BrowserNodeDefinition;
                    topNode = browserPane.TopNode.AddChild(connectorGroupsDef);
                    CeBrowserHelper.SaveNodeType(topNode, BrowserNodeType.eConnectorGroupsNode);
                }
            }

            // CLEANUP: Check if an incorrect browser node exists before creating a new one
            // This handles cases where nodes were registered under wrong browser spaces
            // Look for existing node of ANY type at this specific ID
            BrowserNode oIncorrectBrowserNode = null;

            // Get the expected node type for this ID
            var expectedNodeType = CeBrowserHelper.GetGroupNodeTypeByID(nodeID);
            if (expectedNodeType == BrowserNodeType.eInvalidNodeType)
            {
                // The lookup still continues. With an invalid expected type, any valid group node
                // carrying this ID is accepted, and a newly created node gets no saved type.
                Logger.Warn($"GetGroupNode called with unrecognized nodeID: {nodeID}. This may indicate a missing case in GetGroupNodeTypeByID.");
            }

            // Search ALL children to find incorrect nodes (wrong type or wrong ID)
            List<BrowserNode> incorrectNodes = new List<BrowserNode>();
            foreach (BrowserNode oChildNode in topNode.BrowserNodes)
            {
                var clientNodeDef = oChildNode.BrowserNodeDefinition as ClientBrowserNodeDefinition;

                // Check if this node has the nodeID we're looking for but wrong type
                if (clientNodeDef != null && clientNodeDef.Id == nodeID)
                {
                    // Found a node with the correct ID, check if type is correct
                    var uNodeType = CeBrowserHelper.GetNodeType(oChildNode);
                    bool bUseOfGetGroupNodeValid = CeBrowserHelper.IsValidGroupNodeType(uNodeType);
                    bool bCorrectNodeTypeFound = (expectedNodeType == BrowserNodeType.eInvalidNodeType) || (uNodeType == expectedNodeType);
                    // A match ends the scan. Only same-ID nodes seen before the match are queued
                    // for deletion, and any duplicates after it are left in place.
                    if (bCorrectNodeTypeFound && bUseOfGetGroupNodeValid)
                    {
                        // If the type also matches, this is an exact match - we can break immediately
                        oIncorrectBrowserNode = oChildNode;
                        break;
                    }
                    // Same ID but an invalid or unexpected type: the node is deleted below, and a
                    // correct node is created if no match is found.
                    incorrectNodes.Add(oChildNode);
                }
            }

            // Clean up all incorrect nodes found
            foreach (BrowserNode oBrowserNode in incorrectNodes)
            {
                // Each node is cleaned up in its own try block, so one failed deletion only logs a
                // warning and the rest still run.
                try
                {
                    var clientNodeDef = oBrowserNode.BrowserNodeDefinition as ClientBrowserNodeDefinition;

                    // Delete the browser node type attribute before deleting the node
                    if (clientNodeDef != null)
                    {
                        // The inner try lets the node and its definition still be deleted when
                        // removing the type attribute fails.
                        try
                        {
                            var oAttributeSets = clientNodeDef.AttributeSets;
                            // The node type is stored in a transient attribute set whose name
                            // includes the add-in client ID. Removing that attribute keeps the
                            // stale type from being read back later.
                            string sAttributeSetName = $"BIM-Content-{CeAddInGlobals.ClientID}-transient";
                            if (oAttributeSets.get_NameIsUsed(sAttributeSetName))
                            {
                                var oNodeTypeAttributeSet = oAttributeSets.get_Item(sAttributeSetName);
                                if (oNodeTypeAttributeSet.get_NameIsUsed(CeBrowserConstants.ATTRIBUTE_NAME_BROWSERNODE_TYPE))
                                {
                                    oNodeTypeAttributeSet.get_Item(CeBrowserConstants.ATTRIBUTE_NAME_BROWSERNODE_TYPE).Delete();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Warn($"Failed to delete browser node type attribute for node ID {nodeID}", ex);
                        }
                    }

                    // Then delete the browser node
                    if (oBrowserNode != null)
                        oBrowserNode.Delete();

                    // Finally delete the node definition if it exists
                    if (clientNodeDef != null)
                        clientNodeDef.Delete();
                }
                catch (Exception ex)
                {
                    Logger.Warn($"Failed to cleanup incorrect browser node with ID {nodeID}", ex);
                }
            }

            //Get or create
            if (oIncorrectBrowserNode == null)
            {
                // A new node gets the expected type. When that type is invalid it still gets a
                // node, but no type is saved for it.
                oOptionalInfo.NodeType = expectedNodeType;
                // The subcategories group has no fixed label: it takes the one AddSubCategoriesGroup gives it.
                if (nodeID == CeBrowserConstants.SC_GROUPS_NODE_ID)
                    oOptionalInfo.DisplayName = $"Subcategories: {CeDocumentManager.Instance[document].ParametersManager?.RevitCategory?.Name}";
                // The document field is used here too, so the group belongs to this browser's
                // document and not to whichever document is active.
                BrowserNodeDefinition oValuesSubGroup = CeBrowserHelper.CreateNodeDefinition(document, ref oOptionalInfo) as BrowserNodeDefinition;
                oIncorrectBrowserNode = topNode.AddChild(oValuesSubGroup);
                if (expectedNodeType != BrowserNodeType.eInvalidNodeType)
                    CeBrowserHelper.SaveNodeType(oIncorrectBrowserNode, expectedNodeType);
            }
            // Despite its name, oIncorrectBrowserNode holds either the matching node found above
            // or the node just created.
            return oIncorrectBrowserNode;
        }

        /// <summary>
        /// Finds a subcategory child by its label, using an exact, case-sensitive match. Returns
        /// null for an empty name or when no child matches. Going through GetGroupNode means the
        /// subcategories group is created if it does not exist yet.
        /// </summary>
        internal BrowserNode GetSubcategoryNodeByName(string subCategoryName)
        {
            if (string.IsNullOrEmpty(subCategoryName))
                return null;

            BrowserNode scGroupNode = GetGroupNode(CeBrowserConstants.SC_GROUPS_NODE_ID);
            if (scGroupNode == null)
                return null;

            foreach (BrowserNode childNode in scGroupNode.BrowserNodes)
            {
                if (childNode.BrowserNodeDefinition is ClientBrowserNodeDefinition clientDef &&
                    string.Equals(clientDef.Label, subCategoryName, StringComparison.Ordinal))
                {
                    return childNode;
                }
            }

            return null;
        }

        /// <summary>
        /// Gives the display name used for subcategory geometry. Occurrences, planar sketches,
        /// occurrence patterns and 3D sketches return their Name. An occurrence with no referenced
        /// document descriptor returns null, as does any other object and null.
        /// </summary>
        private static string GetSubCategoryGeometryDisplayName(object node)
        {
            if (node == null)
                return null;

            if (node is ComponentOccurrence occurrence)
            {
                return occurrence.ReferencedDocumentDescriptor == null ? null : occurrence.Name;
            }
            if (node is PlanarSketch planarSketch)
            {
                return planarSketch.Name;
            }
            if (node is OccurrencePattern occurrencePattern)
            {
                return occurrencePattern.Name;
            }
            if (node is Sketch3D sketch3D)
            {
                return sketch3D.Name;
            }
            return null;
        }
        #endregion

        #region Internal methods
        internal BrowserPane GetBIMDefinitionBrowserPane(bool create = true)
        {
            // Passes straight through to GetCeBrowserPane. By default it asks for the pane to be
            // created.
            return GetCeBrowserPane(create);
        }

        /// <summary>
        /// Picks the parent node type from the kind of document: assembly, part, or
        /// eInvalidNodeType for anything else. The node is labelled with the document's display
        /// name, and a null plane gives null without creating anything.
        /// </summary>
        private BrowserNode GetPlacementPlaneParentNode(Document doc, BrowserNode groupNode, WorkPlane plane)
        {
            if (plane == null)
                return null;

            var partOrAsm = doc is AssemblyDocument ? BrowserNodeType.ePlacementPlaneParentAssemblyNode :
                            doc is PartDocument ? BrowserNodeType.ePlacementPlaneParentPartNode :
                            BrowserNodeType.eInvalidNodeType;

            BrowserNode? folderGroupNode = null;
            AddPlacementPlaneParentGroupNode(partOrAsm, doc, groupNode, ref folderGroupNode, doc.DisplayName);
            return folderGroupNode;
        }

        private BrowserNode GetParentGroupNode(BrowserNodeType nodeType)
        {
            // Maps the node type to the ID of its parent group, so the parent is found, cleaned up
            // or created by GetGroupNode.
            return GetGroupNode(CeBrowserHelper.GetParentNodeID(nodeType));
        }

        public void SetPlacementPlaneUpdateHandler(object helper)
        {
            // A handler is attached only when none is attached yet, so a second call while one is
            // set is ignored. A helper that is not a PlacementPlaneUpdateHandler throws
            // InvalidCastException from the cast.
            if (OnUpdatePlacementPlane == null)
            {
                OnUpdatePlacementPlane += (PlacementPlaneUpdateHandler)helper;
            }
        }

        public void RemovePlacementPlaneUpdateHandler(object helper)
        {
            // Does nothing when no handler is attached; otherwise the given delegate is removed.
            if (OnUpdatePlacementPlane != null)
            {
                OnUpdatePlacementPlane -= (PlacementPlaneUpdateHandler)helper;
            }
        }

        public void SetBIMPropertiesParametersViewUpdateHandler(object helper)
        {
            // Same pattern as the placement plane handler: at most one handler is added through
            // this method, and the helper must be a BIMPropertiesUpdateHandler.
            if (OnBIMPropertiesParametersUpdate == null)
            {
                OnBIMPropertiesParametersUpdate += (BIMPropertiesUpdateHandler)helper;
            }
        }

        public void RemoveBIMPropertiesParametersViewUpdateHandler(object helper)
        {
            if (OnBIMPropertiesParametersUpdate != null)
            {
                OnBIMPropertiesParametersUpdate -= (BIMPropertiesUpdateHandler)helper;
            }
        }

        /// <summary>
        /// Raises the BIM properties update if a handler is attached and is silent otherwise.
        /// </summary>
        public void UpdateBIMPropertiesParametersView()
        {
            if (OnBIMPropertiesParametersUpdate == null)
            {
                return;
            }

            OnBIMPropertiesParametersUpdate();
        }

        /// <summary>
        /// Forwards a placement plane update to the attached handler. With no handler attached, a
        /// document that has a Revit behavior type is switched to generic behavior and the active
        /// document is serialized. A document without one is left as it is.
        /// </summary>
        public void UpdatePlacementStatus()
        {
            if (OnUpdatePlacementPlane == null) 
            {
                // If there are no properties with revit behavior then the use doesn't want to use this
                // and so we should preserve the symbol
                if (RevitBuiltInUtils.GetRevitBehavior(CeDocumentManager.Instance.Current.ParametersManager.BehaviorTypeFileName) == null )
                {
                    return;
                }
                CeDocumentManager.Instance.Current.ParametersManager.SetBehaviourToGeneric(CeAddInGlobals.ActiveDocument);
                CeDocumentManager.Instance.Current.SerializeDocument(CeAddInGlobals.ActiveDocument);
            }
            if (OnUpdatePlacementPlane != null)
            {
                OnUpdatePlacementPlane();
            }
        }

        public void ExpandSubCategoriesGroup()
        {
            BrowserNode scGroupNode = GetGroupNode(CeBrowserConstants.SC_GROUPS_NODE_ID);
            if (scGroupNode != null)
            {
                scGroupNode.Expanded = true;
            }
        }

        /// <summary>
        /// These overloads default to no new label, then to renaming the new subcategory, then to
        /// no extra labels to keep expanded.
        /// </summary>
        public void UpdateSubCategoriesAndRestoreState()
        {
            UpdateSubCategoriesAndRestoreState(string.Empty);
        }

        public void UpdateSubCategoriesAndRestoreState(string newSCLabel)
        {
            UpdateSubCategoriesAndRestoreState(newSCLabel, true);
        }

        public void UpdateSubCategoriesAndRestoreState(string newSCLabel, bool triggerRenameForNewSubCategory)
        {
            UpdateSubCategoriesAndRestoreState(newSCLabel, triggerRenameForNewSubCategory, null);
        }

        /// <summary>
        /// Rebuilds the subcategory nodes, refreshes the pane and then restores expansion. A child
        /// is expanded again when its label was recorded before the rebuild or is in
        /// labelsToKeepExpanded. The child whose label equals newSCLabel, ignoring case, is
        /// expanded and can be queued for renaming.
        /// </summary>
        public void UpdateSubCategoriesAndRestoreState(string newSCLabel, bool triggerRenameForNewSubCategory, IEnumerable<string> labelsToKeepExpanded)
        {
            UpdateSubCategories(out List<string> expandedLabels);

            // Merge in labels the caller wants to keep expanded
            if (labelsToKeepExpanded != null)
            {
                foreach (string keepLabel in labelsToKeepExpanded)
                {
                    // Empty labels and duplicates are skipped, so each label appears at most once
                    // in the merged list.
                    if (!string.IsNullOrEmpty(keepLabel) && !expandedLabels.Contains(keepLabel))
                    {
                        expandedLabels.Add(keepLabel);
                    }
                }
            }

            if (browserPane == null)
            {
                browserPane = GetCeBrowserPane(false);
            }

            if (browserPane != null)
            {
                try
                {
                    // A failed refresh is ignored so that expansion can still be restored
                    // afterwards.
                    browserPane.Refresh();
                }
                catch { }
            }

            var scGroupNode = GetGroupNode(CeBrowserConstants.SC_GROUPS_NODE_ID);
            if (scGroupNode == null)
                return;

            // The group is expanded when anything is to be restored or a new subcategory was
            // named. Its own FullPath is in the list if it was expanded before the rebuild.
            if (expandedLabels.Any() || !string.IsNullOrEmpty(newSCLabel))
            {
                scGroupNode.Expanded = true;
            }

            // Restore state for each child subcategory node
            foreach (BrowserNode child in scGroupNode.BrowserNodes)
            {
                string label = (child.BrowserNodeDefinition as ClientBrowserNodeDefinition)?.Label;

                // This check is exact and case-sensitive, unlike the case-insensitive comparison
                // used for newSCLabel below.
                if (!string.IsNullOrEmpty(label) && expandedLabels.Contains(label))
                {
                    try { child.Expanded = true; }
                    catch { }
                }

                if (!string.IsNullOrEmpty(newSCLabel) && string.Equals(newSCLabel, label, StringComparison.OrdinalIgnoreCase))
                {
                    try { child.Expanded = true; }
                    catch { }

                    // CustomNodeRename uses the queued node when the selection does not hold
                    // exactly one item, which lets the rename start without the user selecting the
                    // node.
                    if (triggerRenameForNewSubCategory)
                    {
                        // Prepare browser rename flow for the new record and start edit immediately
                        SetPendingRenameNode(child.BrowserNodeDefinition as ClientBrowserNodeDefinition);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the children of the subcategories group and returns what should be expanded
        /// again. The list holds the group's FullPath if it was expanded, the label of each
        /// expanded child and every selected subcategory name not already listed. The group is
        /// relabelled for the current category, all children and their definitions are deleted, and
        /// AddSubcategoriesNodesInit adds them again. The list stays empty when the feature is off,
        /// there is no parameters manager, or there is no group node.
        /// </summary>
        public void UpdateSubCategories(out List<string> expandedLabels)
        {
            expandedLabels = new List<string>();

            // Just skip if subcategory assignment is disabled (legacy method)
            if (!StandardAddInServer.Instance.SubcategoryAssignmentEnabled)
                return;

            var subcategoriesManager = CeDocumentManager.Instance[document].ParametersManager;
            if (subcategoriesManager == null)
                return;

            var scGroupNode = GetGroupNode(CeBrowserConstants.SC_GROUPS_NODE_ID);
            if (scGroupNode == null)
                return;

            if (scGroupNode.Expanded)
            {
                expandedLabels.Add(scGroupNode.FullPath);
            }
            var defGroupNode = scGroupNode.BrowserNodeDefinition as ClientBrowserNodeDefinition;
            if (defGroupNode == null)
                return;

            // Update group node label to reflect new category
            (defGroupNode).SetLabel($"Subcategories: {subcategoriesManager.RevitCategory?.Name}");


            // Check if any child node is expanded; then save their labels for restoration after refresh
            foreach (BrowserNode child in scGroupNode.BrowserNodes)
            {
                try
                {
                    if ((child.Expanded))
                    {
                        // A child without a client definition adds a null entry here.
                        expandedLabels.Add((child.BrowserNodeDefinition as ClientBrowserNodeDefinition)?.Label);

                    }
                }
                catch { }
            }

            try
            {
                // Selected subcategories are added to the list so those nodes are expanded again
                // after the rebuild. A failure here is only logged.
                var statu = GetBrowserSelectStatus();
                if (statu?.SelectedSubCategories != null)
                {
                    foreach (var st in statu.SelectedSubCategories)
                    {
                        if (!string.IsNullOrEmpty(st) && !expandedLabels.Contains(st))
                        {
                            expandedLabels.Add(st);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Warn("Could not set status: " + ex.Message);
            }

            // The children are copied into a list first, so deleting them does not change the
            // collection being enumerated.
            var childBrowserNodes = new List<BrowserNode>();
            foreach (BrowserNode bn in scGroupNode.BrowserNodes)
            {
                childBrowserNodes.Add(bn);
            }
            foreach (var childNode in childBrowserNodes)
            {
                try
                {
                    var childDef = childNode.BrowserNodeDefinition as ClientBrowserNodeDefinition;

                    // Delete the node first, since it references the node definition
                    if (childNode != null)
                        childNode.Delete();

                    // Then delete the node definition if it exists
                    if (childDef != null)
                        childDef.Delete();
                }
                catch (Exception ex)
                {
                    Logger.Warn("Failed to delete subcategory browser node during refresh", ex);
                }
            }

            AddSubcategoriesNodesInit();
        }

        #region Browser event handlers
        /// <summary>
        /// Handles a newly created UCS. The last UCS in the collection is taken as the new one. If
        /// a UCS already has the reserved name, the user chooses whether to replace the old one or
        /// discard the new one. When kept, the new UCS takes the reserved name, its native node
        /// goes under the top node, and it is registered with the transformation manager by name.
        /// The document is then serialized. Returns false when no UCS exists or the new one is
        /// discarded.
        /// </summary>
        private bool OnUCSCreate()
        {
            UserCoordinateSystems oUCSCollection = CeUtils.GetUCSCollection(document);
            var oUCSCount = oUCSCollection.Count;
            if (oUCSCount < 1)
                return false;

            // Inventor collections are 1-based, so index Count is the last element. With three
            // UCSs, oUCS is the third.
            UserCoordinateSystem oUCS = oUCSCollection[oUCSCount];

            foreach (UserCoordinateSystem oWP in oUCSCollection)
            {
                if (oWP.Name == Resources.Browser_UCS_Name)
                {
                    if (CeUtils.ShowWarningMessage(Resources.Browser_UCS_Name) == DialogResult.Yes)
                        oWP.Delete(false, false);
                    else
                    {
                        // On No the new UCS is deleted instead of the old one, and the reserved
                        // name stays with the existing UCS.
                        oUCS.Delete(false, false);
                        return false;
                    }
                    break;
                }
            }

            if (oUCS == null)
                return false;

            oUCS.Name = Resources.Browser_UCS_Name;
            BrowserPanes oBrowserPanes = document.BrowserPanes;
            NativeBrowserNodeDefinition oNativeDefinition = oBrowserPanes.GetNativeBrowserNodeDefinition(oUCS);

            if (oNativeDefinition == null)
                return false;

            BrowserNodeDefinition oBrowserNodeDef = oNativeDefinition as BrowserNodeDefinition;

            if (oBrowserNodeDef != null)
            {
                // If TopNode is null or reading it throws, the pane is fetched again before the
                // node is added.
                try
                {
                    if (browserPane.TopNode == null)
                    {
                        browserPane = GetCeBrowserPane(false);
                    }
                }
                catch
                {
                    browserPane = GetCeBrowserPane(false);
                }
                browserPane.TopNode.AddChild(oBrowserNodeDef);
                Autodesk.BIMContent.Inventor.API.InventorInternal.CeTransformationManager transformationManager = CeDocumentManager.Instance[document].TransformationManager;
                // Keyed by the reserved name, so a later UCS with that name replaces the element
                // stored for this key.
                transformationManager.Elements[oUCS.Name] = new CeTransformationElement(oUCS);
                CeDocumentManager.Instance[document].SerializeDocument(document);
            }

            return true;
        }

        /// <summary>
        /// Handles a newly created work point in the same way as OnUCSCreate, but under the
        /// reserved insertion point name, which is compared ignoring case. A declined replacement
        /// deletes the new point and returns false. Otherwise the point is renamed, added under the
        /// top node, registered with the transformation manager and serialized.
        /// </summary>
        private bool OnInsPointCreate()
        {
            WorkPoints oWPCollection = CeUtils.GetWorkPointsCollection(document);
            var oWPCount = oWPCollection.Count;
            if (oWPCount < 1)
                return false;

            WorkPoint oWPInsPoint = oWPCollection[oWPCount];

            //ignore the core surface work point
            foreach (WorkPoint oWP in oWPCollection)
            {
                // The last non-construction point wins, because each match overwrites the previous
                // one. With points 1 to 3 where only point 1 is not construction, point 1 is
                // chosen. If every point is construction, the last point is kept.
                if (!oWP.Construction)
                    oWPInsPoint = oWP;
            }

            foreach (WorkPoint oWP in oWPCollection)
            {
                if (Resources.Browser_InsertionPoint_Name.Equals(oWP.Name, StringComparison.OrdinalIgnoreCase))
                {
                    if (CeUtils.ShowWarningMessage(Resources.Browser_InsertionPoint_Name) == DialogResult.Yes)
                        oWP.Delete(false);
                    else
                    {
                        //delete the new point instead of the old point
                        oWPInsPoint.Delete(false);
                        return false;
                    }
                    break;
                }
            }

            if (oWPInsPoint == null)
                return false;

            oWPInsPoint.Name = Resources.Browser_InsertionPoint_Name;
            BrowserPanes oBrowserPanes = document.BrowserPanes;
            NativeBrowserNodeDefinition oNativeDefinition = oBrowserPanes.GetNativeBrowserNodeDefinition(oWPInsPoint);

            if (oNativeDefinition == null)
                return false;

            // The node is added under the pane's top node, and this handler does not fetch the
            // pane again first.
            browserPane.TopNode.AddChild(oNativeDefinition as BrowserNodeDefinition);
            Autodesk.BIMContent.Inventor.API.InventorInternal.CeTransformationManager transformationManager = CeDocumentManager.Instance[document].TransformationManager;
            transformationManager.Elements[oWPInsPoint.Name] = new CeTransformationElement(oWPInsPoint);
            CeDocumentManager.Instance[document].SerializeDocument(document);

            return true;
        }

        /// <summary>
        /// Starts a custom rename. With exactly one selected item, that item is renamed if it is a
        /// client node definition, and any queued rename is dropped. With any other selection
        /// count, the node queued by UpdateSubCategoriesAndRestoreState is used. The queue is
        /// cleared before processing so the node is renamed only once. A successful rename of the
        /// queued node re-sorts the custom subcategories.
        /// </summary>
        private bool CustomNodeRename()
        {
            SelectSet selSet = CeAddInGlobals.ActiveDocument.SelectSet;
            if (selSet.Count != 1)
            {
                if (pendingRenameNode is null)
                    return false;

                var pendingNode = pendingRenameNode;
                pendingRenameNode = null;
                bool result = ProcessNodeRename(pendingNode);
                if (result)
                {
                    var doc = CeDocumentManager.Instance?[document];
                    if (doc?.ParametersManager is { } mgr)
                    {
                        mgr.SortCustomSubCategories();
                    }
                }
                return result;
            }

            // SelectSet is 1-based, so this is the single selected item.
            var node = selSet[1];
            var oDefinition = node as ClientBrowserNodeDefinition;
            pendingRenameNode = null;

            if (oDefinition == null)
                return false;
            return ProcessNodeRename(oDefinition);
        }
        #endregion
        #endregion
    }
}
