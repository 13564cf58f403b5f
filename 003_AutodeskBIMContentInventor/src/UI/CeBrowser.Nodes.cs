using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

using Inventor;
using Autodesk.BIMContent.Inventor.API;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.ConnectivityEngine;
using Autodesk.BIMContent.Inventor.Graphics;
using Autodesk.BIMContent.Inventor.ImageLibrary;
using Autodesk.BIMContent.Inventor.Telemetry;
using Autodesk.BIMContent.Inventor.Utility;

namespace Autodesk.BIMContent.Inventor.UI
{
	public partial class CeBrowser : IDisposable
	{
        /// <summary>
        /// Adds void body nodes to bim definition 
        /// </summary>
        /// <param name="vbNodeOccurrences">void body occurrence objects to add to bim definition</param>
        public void AddVoidBodyNodes(List<ComponentOccurrence> vbNodeOccurrences)
		{
			// Without a void geometry manager nothing is added and the document is not serialized.
			CeVoidGeometryManager? voidGeometryManager = CeDocumentManager.Instance[document].VoidGeometryManager;
			if (voidGeometryManager is null)
				return;
			foreach (var vbNodeOccurrence in vbNodeOccurrences)
			{
				if (vbNodeOccurrence is null)
					continue;
				// A failing occurrence is skipped so the rest of the list is still added.
				try
				{
					AddVoidBodyNode(vbNodeOccurrence);
				}
				catch { }
			}
			// Serialized once after the whole batch, also when every occurrence failed or the list
			// was empty.
			CeDocumentManager.Instance[document].SerializeDocument(document);
		}

        /// <summary>
        /// Adds void body nodes from serialization framework objects
        /// </summary>
        private void AddVoidBodyNodesInit()
        {
			CeVoidGeometryManager? voidGeometryManager = CeDocumentManager.Instance[document].VoidGeometryManager;
			CeConnectorManager? connectorManager = CeDocumentManager.Instance[document].ConnectorManager;

            if (voidGeometryManager is null || connectorManager is null)
				return;

			// Rebuilds void body nodes from the serialized void geometry manager; nothing is added
			// when either the void geometry manager or the connector manager is absent.
			foreach (CeVoidGeometryElement vb in voidGeometryManager.VoidBodies.Values)
            {
                try
                {
					// The connector list is rebuilt for every void body; with no connectors
					// FirstOrDefault returns null and every body with an entity shows as Enabled.
					List<CeConnector> connectors = connectorManager.Connectors.Values.ToList();
					CeConnector? voidBodyReferencedBy = connectors.FirstOrDefault(conn => conn.DependentOccuranceName == vb.GeometryReferenceName);
					// A connector whose DependentOccuranceName matches this body's
					// GeometryReferenceName means the body is suppressed, so it shows as Disabled;
					// otherwise Enabled.
					vb.DisplayState = (voidBodyReferencedBy != null) ? VBNodeDisplayState.Disabled : VBNodeDisplayState.Enabled;
					// A missing dependent entity overrides both: the body shows as Invalid even
					// when a connector references it, so this assignment must stay after the line
					// above.
					vb.DisplayState = vb.DependentEntity == null ? VBNodeDisplayState.Invalid : vb.DisplayState;

					BrowserNodeInfo vbNodeInfo = new();
					CeBrowserNodeInfoHelper.GetBrowserNodeInfo(vb, ref vbNodeInfo);
					if(voidBodyReferencedBy != null)
                    {
						// The tooltip names the suppressed connector so the user knows which void
						// body to remove to restore it.
						vbNodeInfo.Tooltip = $"Void Body suppressed\nRemove this void body to unsuppress connector: {voidBodyReferencedBy.ConnectorName}";
					}
					ComponentOccurrence? vbOccurrence = vb.DependentEntity as ComponentOccurrence;
					// vbOccurrence is null when the dependent entity is missing or is not a
					// ComponentOccurrence; the node is still added so the Invalid state is
					// visible.
					AddVoidBodyNode(vbNodeInfo, vbOccurrence);
				}
				catch { }
			}
		}

		private void RemoveVoidBodyNode(string elementName)
		{
			BrowserNode? parentNode = null;
			try
			{
				// Any failure to find the void body group leaves the method without changes.
				parentNode = GetParentGroupNode(BrowserNodeType.eVoidBodyDefinitionNode);
			}
			catch { }
			if (parentNode is null)
				return;

			string nodeId = string.Empty;
			foreach (BrowserNode bn in parentNode.BrowserNodes)
			{
				if (elementName.Equals(bn.BrowserNodeDefinition.Label))
				{
					//Should be, at most, a single node which is the void body. This node needs to be found and updated.
					foreach (BrowserNode subNode in bn.BrowserNodes)
					{
						// Only the first child label is taken; nodeId stays empty when the
						// matching node has no children.
						nodeId = subNode.BrowserNodeDefinition.Label;
						break;
					}
					//If for some reason this void body was suppressing a connector, we need to unsuppress it
					UpdateConnectorNodeByReferenceName(nodeId);
					// The loop breaks right after deleting, so the BrowserNodes collection is not
					// enumerated after it changes, and only the first node with a matching label
					// is removed.
					DeleteVoidBodyNode(bn);
					break;
				}
			}
			//If all the nodes were removed, we can hide the browser pane.
			if (parentNode.BrowserNodes.Count == 0)
			{
				parentNode.Visible = false;
			}
		}

		/// <summary>
		/// A null itemsToSelect keeps whatever selection was stored before.
		/// </summary>
		public void RemoveVoidBodyNodes(List<string> elementNames, ObjectCollection? itemsToSelect = null)
		{
			//Store selection list (will be selected on browser pane start)
			if (itemsToSelect is not null)
				itemsToSelectOnBrowserStart = itemsToSelect;

			foreach (string name in elementNames)
			{
				RemoveVoidBodyNode(name);
			}
			// Serialized once after all names are processed, including names that matched no node.
			CeDocumentManager.Instance[document].SerializeDocument(document);
		}

		public bool UpdateVoidBodyNode(BrowserNodeInfo nodeInfo, BrowserNode node)
        {
            // False means nothing was updated: empty info, no document, a null node or a node
            // whose definition is not a client definition.
            if (nodeInfo.IsEmpty() || document is null || node is null)
                return false;

            BrowserNodeDefinition browserNodeDef = node.BrowserNodeDefinition;
            if (browserNodeDef is not ClientBrowserNodeDefinition clientNodeDef)
                return false;

            // Update display name.
            if (!string.Equals(clientNodeDef.Label, nodeInfo.DisplayName))
                clientNodeDef.SetLabel(nodeInfo.DisplayName);

            // Update tooltip.
            if (!string.Equals(clientNodeDef.ToolTipText, nodeInfo.Tooltip))
                clientNodeDef.ToolTipText = nodeInfo.Tooltip;

            // Update icon.
            ClientNodeResource? normalNodeRes = null;
            ClientNodeResource? expandedNodeRes = null;
            // The icon is replaced only when a normal resource is resolved; otherwise the current
            // icon stays.
            BrowserNodeResInfo resInfo = CeBrowserHelper.GetNodeResInfo(document, nodeInfo);
            if (!resInfo.IsEmpty())
                CeBrowserHelper.GetClientNodeRes(document, resInfo, ref normalNodeRes, ref expandedNodeRes);
            if (normalNodeRes is not null)
                clientNodeDef.Icon = normalNodeRes;

            // Update the state.
            if (CeBrowserHelper.GetNodeStatus(node) != nodeInfo.NodeStatus)
            {
                switch (nodeInfo.NodeStatus)
                {
                    case BrowserNodeStatus.eEnableStatus:
                        clientNodeDef.DisplayState = BrowserNodeDisplayStateEnum.kBrowserNodeDispStateNormal;
                        break;
                    case BrowserNodeStatus.eDisableStatus:
                        clientNodeDef.DisplayState = BrowserNodeDisplayStateEnum.kBrowserNodeDispStateDisabled;
                        break;
                    case BrowserNodeStatus.eSickStatus:
                        clientNodeDef.DisplayState = BrowserNodeDisplayStateEnum.kBrowserNodeDispStateInvalid;
                        break;
                    default:
                        break;
                }
            }

            // Update the state tooltip.
            if (nodeInfo.NodeStatus == BrowserNodeStatus.eSickStatus && !string.IsNullOrEmpty(nodeInfo.StateTooltip) && !string.Equals(clientNodeDef.StateIconToolTipText, nodeInfo.StateTooltip))
                clientNodeDef.StateIconToolTipText = nodeInfo.StateTooltip;

            return true;
        }

		/// <summary>
		/// Deletes void body node from browser.
		/// </summary>
		/// <param name="node">Void body node</param>
		/// <returns>True if successful</returns>
		public bool DeleteVoidBodyNode(BrowserNode node)
        {
            // A missing node or definition counts as already deleted and returns true without
            // raising the event.
            if (node is null || node.BrowserNodeDefinition is null)
                return true;

            // Assumes a client definition object; any other definition type makes browserNodeDef
            // null and Delete throws.
            ClientBrowserNodeDefinitionObject browserNodeDef = (node.BrowserNodeDefinition as ClientBrowserNodeDefinitionObject)!;
            string elementName = node.BrowserNodeDefinition.Label;

            // Raise void body node deletion event
            if (nodeChangeEventsHandler is not null)
                nodeChangeEventsHandler.OnDeletingVoidBodyNode(elementName, node);

            // Destroy node.
            browserNodeDef.Delete();

            return true;
        }


        /// <summary>
        /// The implementation of IDisposable.
        /// </summary>
        public void Dispose()
        {
            // Handle events
            EndEvents();
            // EndEvents runs first so handlers are detached before the references they may use are
            // cleared.
            interactionEvents = null;

            // Handle graphics context
            graphicsContext = null;

            // Reset browser pane ref.
            browserPane = null;
        }

        #region Methods
        /// <summary>
        /// Shows or dehides the custom browser pane.
        /// </summary>
        /// <param name="enable">True to show and False to hide the pane.</param>
        /// <param name="fromSuspendResume">True if this method is called by CeAddInCommandBase.Suspend or CeAddInCommandBase.Resume methods</param>
        public void EnableBrowserPane(bool enable, bool fromSuspendResume)
        {
            // Suspend or resume calls never re-create or hide the pane; they only start or stop
            // events. An explicit disable hides it.
            bool disablePane = !enable && !fromSuspendResume;
            bool getPane = !fromSuspendResume && enable;

            // Get the BrowserPane.
            if (getPane)
                browserPane = GetCeBrowserPane(getPane);

            // Update the visibility of the BrowserPane.
            if (enable)
            {
                CeBrowserHelper.ShowBrowserPane(document, browserPane);
                StartEvents();
            }
            else
            {
                if (browserPane is not null && disablePane)
                    CeBrowserHelper.HideBrowserPane(browserPane);

                EndEvents();
            }
        }

        /// <summary>
        /// Updates the user defined node with definition and data from the input BrowserNodeInfo objct.
        /// </summary>
        /// <param name="nodeInfo">BrowserNodeInfo objct contains node information.</param>
        /// <param name="node">BrowserNode object we want update it.</param>
        /// <returns></returns>
        public bool UpdateConnectorNode(BrowserNodeInfo nodeInfo, BrowserNode node)
        {
            if (nodeInfo.IsEmpty() || document is null || node is null)
                return false;

            BrowserNodeDefinition browserNodeDef = node.BrowserNodeDefinition;
            if (browserNodeDef is not ClientBrowserNodeDefinition clientNodeDef)
                return false;

            // Update display name.
            if (!string.Equals(clientNodeDef.Label, nodeInfo.DisplayName))
                clientNodeDef.SetLabel(nodeInfo.DisplayName);

            // Update tooltip.
            if (!string.Equals(clientNodeDef.ToolTipText, nodeInfo.Tooltip))
                clientNodeDef.ToolTipText = nodeInfo.Tooltip;

            // Update icon.
            ClientNodeResource? normalNodeRes = null;
            ClientNodeResource? expandedNodeRes = null;
            BrowserNodeResInfo resInfo = CeBrowserHelper.GetNodeResInfo(document, nodeInfo);
            if (!resInfo.IsEmpty())
                CeBrowserHelper.GetClientNodeRes(document, resInfo, ref normalNodeRes, ref expandedNodeRes);
            if (normalNodeRes is not null)
                clientNodeDef.Icon = normalNodeRes;

            // Update the state.
            if (CeBrowserHelper.GetNodeStatus(node) != nodeInfo.NodeStatus)
            {
                switch (nodeInfo.NodeStatus)
                {
                    case BrowserNodeStatus.eEnableStatus:
                        clientNodeDef.DisplayState = BrowserNodeDisplayStateEnum.kBrowserNodeDispStateNormal;
                        break;
                    case BrowserNodeStatus.eDisableStatus:
                        clientNodeDef.DisplayState = BrowserNodeDisplayStateEnum.kBrowserNodeDispStateDisabled;
                        break;
                    case BrowserNodeStatus.eSickStatus:
                        clientNodeDef.DisplayState = BrowserNodeDisplayStateEnum.kBrowserNodeDispStateInvalid;
                        break;
                    default:
                        break;
                }
            }

            // Update the state tooltip.
            if (nodeInfo.NodeStatus == BrowserNodeStatus.eSickStatus && !string.IsNullOrEmpty(nodeInfo.StateTooltip) && !string.Equals(clientNodeDef.StateIconToolTipText, nodeInfo.StateTooltip))
                clientNodeDef.StateIconToolTipText = nodeInfo.StateTooltip;

            return true;
        }

        /// <summary>
        /// Used to update group node when the Document is no longer active.
        /// NOTE:   UpdateGroupNodes is called at every addole which happens even when the Document is closing or opening.
        ///         The open/close events are never firing though.
        /// </summary>
        public void UpdateGroupNodes()
        {
            // Every group type is refreshed in turn; the last entry depends on the document kind
            // and falls back to eInvalid for documents that are neither assembly nor part.
            UpdateGroupNode(BrowserNodeType.eTopDefinitionNode, document);
            UpdateGroupNode(BrowserNodeType.eConnectorGroupsNode, document);
            UpdateGroupNode(BrowserNodeType.ePipeGroupNode, document);
            UpdateGroupNode(BrowserNodeType.eElectricalGroupNode, document);
            UpdateGroupNode(BrowserNodeType.eConduitGroupNode, document);
            UpdateGroupNode(BrowserNodeType.eDuctGroupNode, document);
            UpdateGroupNode(BrowserNodeType.eCableGroupNode, document);
            UpdateGroupNode(BrowserNodeType.eVoidBodyGroupNode, document);
            UpdateGroupNode(BrowserNodeType.eFolderOriginGroupNode, document);
            UpdateGroupNode(document is AssemblyDocument ? BrowserNodeType.eOccurrence : document is PartDocument ? BrowserNodeType.eSolid : BrowserNodeType.eInvalid, document);
        }

        private void UpdateGroupNode(BrowserNodeType type, Document doc)
        {
            BrowserNodeInfo groupInfo = new()
            {
                NodeType = type
            };
            CeBrowserHelper.UpdateNodeDefinition(doc, groupInfo);
        }

        /// <summary>
        /// Deletes connector node from browser.
        /// </summary>
        /// <param name="node">Connector node</param>
        /// <returns>True if successful</returns>
        public bool DeleteConnectorNode(BrowserNode node)
        {
            // A null node counts as deleted, and no deletion event is raised.
            if (node is null)
                return true;

            string nodeId = CeBrowserHelper.GetNodeId(node);

            // Raise connector node deletion event
            if (nodeChangeEventsHandler is not null)
                nodeChangeEventsHandler.OnDeletingConnectorNode(nodeId, node);

            ClientBrowserNodeDefinitionObject browserNodeDef = (node.BrowserNodeDefinition as ClientBrowserNodeDefinitionObject)!;

            // Destroy node and its definition.
            node.Delete();
            browserNodeDef.Delete();

            return true;
        }

        /// <summary>
        /// Sets the handler notified about node changes.
        /// </summary>
        public IBrowserNodeChangeEventsHandler NodeChangeEventsHandler
        {
            set
            {
                // Setting the same handler again is a no-op; null is accepted and silences all
                // node events.
                if (nodeChangeEventsHandler != value)
                    nodeChangeEventsHandler = value;
            }
        }

        /// <summary>
        /// Raises update events for all connector and void body nodes.
        /// </summary>
        public void RefreshBIMNodes()
        {
            int[] connectorGroupIds = new int[]
            {
                CeBrowserConstants.PIPE_GROUP_NODE_ID,
                CeBrowserConstants.CABLE_GROUP_NODE_ID,
                CeBrowserConstants.ELECTRICAL_GROUP_NODE_ID,
                CeBrowserConstants.CONDUIT_GROUP_NODE_ID,
                CeBrowserConstants.DUCT_GROUP_NODE_ID
            };

            // Update connector nodes.
            foreach (int groupId in connectorGroupIds)
            {
                // Missing connector groups are skipped, but the void body group is used without a
                // null check.
                BrowserNode? groupNode = GetGroupNode(groupId);
                if (groupNode is null)
                    continue;

                foreach (BrowserNode connectorNode in groupNode.BrowserNodes)
                {
                    string nodeId = CeBrowserHelper.GetNodeId(connectorNode);
                    if (nodeChangeEventsHandler is not null)
                        nodeChangeEventsHandler.OnUpdatingConnectorNode(nodeId, connectorNode);
                }
            }

            // Update void body nodes.
            BrowserNode voidBodyGroupNode = GetGroupNode(CeBrowserConstants.VB_GROUPS_NODE_ID);
            foreach (BrowserNode voidBodyNode in voidBodyGroupNode.BrowserNodes)
            {
                string nodeId = CeBrowserHelper.GetNodeId(voidBodyNode);
                if (nodeChangeEventsHandler is not null)
                    nodeChangeEventsHandler.OnUpdatingVoidBodyNode(nodeId, voidBodyNode);
            }
        }

        public BrowserNode AddSubCategory(CeSubCategoryInfo scInfo, BrowserNodeType nodeType, ref ClientNodeResource nodeRes, ref ClientNodeResource expandNodeRes)
        {
			BrowserNode? parentNode = null;
			try
			{
				// Any failure to find the parent leaves parentNode null, so no node is added and
				// null is returned.
				parentNode = GetParentGroupNode(nodeType);
			}
			catch { }

			BrowserNodeInfo categoryInfo = new()
            {
                DisplayName = scInfo.Name,
                NodeType = nodeType,
                RefId = scInfo.Name
            };

            // nodeRes and expandNodeRes are passed by reference so callers can reuse the resources
            // across calls.
            if (CeBrowserHelper.CreateNodeDefinition(document, ref categoryInfo, ref nodeRes, ref expandNodeRes) is not BrowserNodeDefinition browserNodeDef)
                return null;

            BrowserNode categoryNode = parentNode?.AddChild(browserNodeDef);
            if (categoryNode is null)
                return null;

            // The node is bound to its info and its type saved so later lookups by type find it.
            CeBrowserHelper.BindNodeToNodeInfo(categoryNode, categoryInfo);
			CeBrowserHelper.SaveNodeType(categoryNode, categoryInfo.NodeType);

            return categoryNode;
        }
        #endregion

        #region Private Methods
        private BrowserPane GetCeBrowserPane(bool bCreate = true)
        {
            BrowserPane? browserPane = null;
            foreach (BrowserPane pane in document.BrowserPanes)
            {
                // Ordinal comparison keeps the match exact and culture independent.
                if (string.Equals(pane.InternalName, CeModelerConstants.BrowserPaneName, StringComparison.Ordinal))
                {
                    browserPane = pane;
                    break;
                }
            }

            // With bCreate true an existing pane of the same internal name is deleted and a fresh
            // one built; with false the found pane, or null, is returned.
            if (bCreate)
            {
                if (browserPane is not null)
                    CeBrowserHelper.DeleteBrowserPane(browserPane);

                browserPane = CreateCeBrowserPane(document, CeModelerConstants.BrowserPaneName);
            }

            return browserPane;
        }

        private BrowserPane CreateCeBrowserPane(Document doc, string strInternalID)
        {
            if (doc is null)
                return null;

            // Create the node info
            BrowserNodeInfo topNodeInfo = new()
            {
                NodeType = BrowserNodeType.eTopDefinitionNode
            };

            // Build the root node.
            if (CeBrowserHelper.CreateNodeDefinition(doc, ref topNodeInfo) is not BrowserNodeDefinition bd)
                return null;

            // Create a transient BrowserPane.
            BrowserPane browserPane = doc.BrowserPanes.AddTransientTreeBrowserPane("BIM Definition", strInternalID, bd);
            // The new pane starts hidden; EnableBrowserPane shows it.
            browserPane.Visible = false;

            // NOTE: For some unknown reason, declaring BrowserNode class variable on top as a class member inside 
            //  the class definition and trying to use it here as browserTopNode ( i.e. browserTopNode = browserPane.TopNode )
            //  somehow holds a wrong BrowserNodeDefinition which it cannot find from the BrowserPane.
            //  With out resetting every time and define it as a local variable in this function, 
            //  it seems it will not be able to find the right definition.
            BrowserNode browserTopNode = browserPane.TopNode;
            // The type is saved on the top node before children are added so lookups by type can
            // find the root.
            CeBrowserHelper.SaveNodeType(browserTopNode, topNodeInfo.NodeType);

            // Add Connector Groups
            AddConnectorGroups(doc, browserTopNode);

            // Add SubCategories
            AddSubCategoriesGroup(doc, browserTopNode);

            AddVoidBodyGroup(doc, browserTopNode);

			AddSystemOfCoordinateAndPointElements(browserTopNode);

			return browserPane;
        }

        private void AddSubcategoriesNodesInit()
        {
            CeParametersManager? parametersManager = CeDocumentManager.Instance[document].ParametersManager;
            if (parametersManager is null)
                return;

            // categoryId is null when no category is set; built-in subcategories are then filtered
            // with a null category id.
            string? categoryId = parametersManager.RevitCategory?.TypeId;
            // Cleared before the rebuild so pattern children from an earlier pass are not kept.
            occurrencePaternChildrenNodes.Clear();
            IEnumerable<CeSubCategoryInfo> customSubCategories = parametersManager.GetAllSubCategories();

            // res1 and res2 are shared by all built-in subcategory nodes, res3 and res4 by all
            // custom ones, so each resource is created once and reused.
            ClientNodeResource? res1 = null;
            ClientNodeResource? res2 = null;
            ClientNodeResource? res3 = null;
            ClientNodeResource? res4 = null;
            foreach (CeSubCategoryInfo scInfo in customSubCategories)
            {
                try
                {
                    // Only built-in subcategories are checked for category compatibility; custom
                    // ones are always added.
                    if (!scInfo.IsCustom)
                        if (!CeSubCategoryCompatibilityManager.Instance.IsSubcategoryCompatibleWithCategory(scInfo.TypeId, categoryId, scInfo.IsCustom))
                            continue;

                    BrowserNode? categoryNode = null;

                    if(scInfo.IsCustom)
                    {
                        categoryNode = AddSubCategory(scInfo, BrowserNodeType.eCustomSubCategoryGroupNode, ref res3, ref res4);
                    }
                    else
                    {
                        categoryNode = AddSubCategory(scInfo, BrowserNodeType.eBuiltInSubCategoryGroupNode, ref res1, ref res2);
                    }

                    // categoryNode is null when AddSubCategory failed; the AddChild call then
                    // throws and the inner catch skips that geometry element.
                    foreach (CeSubCategoryGeometryElement geometryElement in scInfo.GeometryElementReferences.Values)
                    {
                        object? geometryReferenceObject = geometryElement?.DependentEntity;
                        try
                        {
                            // In order to find out surface reference, we need to first find out body definition
                            // in PartDocument and use SolidBodyReferenceId ( body name ) to find the surface reference.
                            if (geometryReferenceObject is SurfaceBody surfaceReference)
                            {
                                BrowserNodeDefinition? surfaceNodereference = GetSurfaceBodyNodeDefinition(surfaceReference);
                                if(surfaceNodereference != null)
                                {
                                    BrowserNode? nodeReference = categoryNode.AddChild(surfaceNodereference);
                                }
                            }
                            else if (document.BrowserPanes.GetNativeBrowserNodeDefinition(geometryReferenceObject) is BrowserNodeDefinition nativeNodeDef)
                            {
                                BrowserNode? geometryReferenceNode = categoryNode.AddChild(nativeNodeDef);

                                // Connector Manager elements of type ComponentOccurenceReference need a special mitigation to enable or disable browser pane nodes to reflect de state of occurrence elements
                                // These mitigations exist only to support occurrence patterns compatibility with subcategory
                                if (geometryReferenceObject is OccurrencePattern occPattern)
                                {
                                    foreach (BrowserNode node in geometryReferenceNode.BrowserNodes)
                                    {
                                        // These pattern children are later given the unassignable
                                        // state icon by ApplyUnassignableResource.
                                        occurrencePaternChildrenNodes.Add(node);
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
                catch { }
            }
        }
        private BrowserNodeDefinition GetSurfaceBodyNodeDefinition(SurfaceBody surfaceReference)
        {
            PartDocument? partDocument = document as PartDocument;
            if (partDocument is null)
                return null;

            // Only part documents are searched, in the pane named "Model" under the top-level node
            // whose label contains "Solid Bodies".
            BrowserPane browserPane = partDocument.BrowserPanes["Model"];
            if (browserPane is null)
                return null;

            foreach (BrowserNode nativeNode in browserPane.TopNode.BrowserNodes)
            {
                if (nativeNode.BrowserNodeDefinition.Label.Contains("Solid Bodies"))
                {
                    foreach (BrowserNode bodyNode in nativeNode.BrowserNodes)
                    {
                        // Bodies are matched by name, so the first body with the same name is
                        // returned.
                        if(bodyNode.NativeObject is SurfaceBody body && body.Name.Equals(surfaceReference.Name))
                        {
                            return bodyNode.BrowserNodeDefinition;
                        }
                    }

                }
            }
            return null;
        }

		private void AddConnectorGroupNode(BrowserNodeType type, Document doc, BrowserNode parentNode, ref BrowserNode browserNode)
        {
            BrowserNodeInfo groupInfo = new()
            {
                NodeType = type
            };

            if (CeBrowserHelper.CreateNodeDefinition(doc, ref groupInfo) is BrowserNodeDefinition bd)
            {
                browserNode = parentNode.AddChild(bd);
                CeBrowserHelper.SaveNodeType(browserNode, type);
            }
        }

        private void AddPlacementPlaneParentGroupNode(BrowserNodeType type, Document doc, BrowserNode parentNode, ref BrowserNode browserNode, string displayName)
        {
            BrowserNodeInfo groupInfo = new()
            {
                NodeType = type,
                DisplayName = displayName
            };

            if (CeBrowserHelper.CreateNodeDefinition(doc, ref groupInfo) is BrowserNodeDefinition bd)
            {
                browserNode = parentNode.AddChild(bd);
                CeBrowserHelper.SaveNodeType(browserNode, type);
            }
		}

        /// <summary>
        /// Adds Transformation node for Revit Project Family saving from Inventor.
        /// This node has no user function, but just a safety measure that is supposed to inform the user that there is a coordinate transformation.
        /// If the synchronization of Parameter table fails ( hence the removal of custom parameters, a revert back to revision 0 is required ), 
        /// transformation should be also be reverted back.
        /// </summary>
        /// <param name="topNode">Document top node.</param>
        private void AddSystemOfCoordinateAndPointElements(BrowserNode topNode)
        {
			CeTransformationManager transformationManager = CeDocumentManager.Instance[document].TransformationManager;
			foreach (CeTransformationElement transformationElement in transformationManager.Elements.Values)
            {
                if (transformationElement.DependentEntity is not null)
                {
                    // The project origin is shown through placement plane nodes; other
                    // transformation elements with an entity are added under the top node as their
                    // native node.
                    if (transformationElement.ElementType == TransformationElementType.Origin_RevitProject)
                    {
                        AddPlacementPlaneNodes();
                    }
                    else
                    {
                        if (document.BrowserPanes.GetNativeBrowserNodeDefinition(transformationElement.DependentEntity) is NativeBrowserNodeDefinition nativeNodeDef && nativeNodeDef is BrowserNodeDefinition browserNodeDef)
                            topNode.AddChild(browserNodeDef);
                    }
                }                
            }
        }

		/// <summary>
		/// Adds a placement plane node to show the family placement plane has been saved
		/// </summary>
		/// <param name="topNode">Document top node.</param>
		private void AddPlacementPlaneElement(BrowserNode topNode)
		{
			CeTransformationManager transformationManager = CeDocumentManager.Instance[document].TransformationManager;
			foreach (CeTransformationElement transformationElement in transformationManager.Elements.Values)
			{
				if (transformationElement.DependentEntity is not null)
				{
					if (transformationElement.ElementType == TransformationElementType.Origin_RevitProject)
					{
						if (document.BrowserPanes.GetNativeBrowserNodeDefinition(transformationElement.DependentEntity) is NativeBrowserNodeDefinition nativeNodeDef && nativeNodeDef is BrowserNodeDefinition browserNodeDef)
							topNode.AddChild(browserNodeDef);
					}
				}
			}
		}

		internal void SetupAssignEnvironment(SelectSet selectSet, string categoryName)
        {
            // Store selection set
            if (selectSet is null)
                return;
            // The selection is copied into a new collection so the stored list is kept apart from
            // the live select set.
            ObjectCollection collection = CeAddInGlobals.Application.TransientObjects.CreateObjectCollection();

            foreach (object o in selectSet)
            {
                collection.Add(o);

            }

            // Keep the selection to select it on browser pane start
            itemsToSelectOnBrowserStart = collection;
            assignSubCategoryName = categoryName;

        }

        private void ApplyUnassignableResource(bool apply)
        {
            // Apply or remove the unassignable state icon
            if (unassignableNodeRes is not null)
            {
                foreach (var node in occurrencePaternChildrenNodes)
                {
                    ((node.BrowserNodeDefinition as NativeBrowserNodeDefinition)!).OverrideStateIcon = apply ? unassignableNodeRes : null;
                }
            }
        }


        #endregion
    }
}
