/*
 * Manages the add-in's browser panes for one Inventor document. It builds connector nodes and
 * placement plane groups in the main pane, opens and closes special panes through one operator
 * object per pane type, and starts inline rename of a pending node by selecting it and sending F2
 * to the main window. The constructor caches the document and browser pane event sources, and
 * creates the interaction events and the graphics context that connector graphics are refreshed
 * through. Special pane operators are created in RunSpecialBrowser, kept in a list and removed in
 * CanCloseSpecialBrowser. The add placement plane methods disable the placement plane command
 * until RemovePlacementPlaneNodes deletes the group and enables it again.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using Autodesk.BIMContent.Inventor.API;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.ConnectorRequest;
using Autodesk.BIMContent.Inventor.Graphics;
using Autodesk.BIMContent.Inventor.Main;
using Autodesk.BIMContent.Inventor.Properties;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;
using Autodesk.BIMContent.Inventor.Properties.InventorInternal;
using Autodesk.BIMContent.Inventor.Utility.InventorInternal;
using Autodesk.BIMContent.Inventor.Utility.NetFramework;
using System;

namespace Autodesk.BIMContent.Inventor.UI
{
    public partial class CeBrowser : IDisposable
    {
        #region Class Members
        #region Private
        private readonly global::Inventor.Document document;
        private readonly DocumentEvents documentEvents;
        private readonly BrowserPanesEvents browserEvents;
        private IBrowserNodeChangeEventsHandler nodeChangeEventsHandler;
        private bool isSuspendOnChange;
        private BrowserPane browserPane;
        
        private bool browserPaneEventsRegistered;
        private BrowserPane eventsPane;
        private bool documentEventsRegistered;
        

        private readonly List<BrowserNode> occurrenceNodes;
        private readonly List<BrowserNode> occurrencePaternChildrenNodes;
        /// <summary>
        /// Client resource for the icon of pattern children that cannot be assigned. The
        /// constructor fills it through a ref argument to CeBrowserHelper.GetClientNodeRes.
        /// </summary>
        private readonly ClientNodeResource unassignableNodeRes;
        /// <summary>
        /// Items handed to the next void body or subcategory assignment operator. RunSpecialBrowser
        /// sets this to null after every run, so a later run never reuses an earlier selection.
        /// </summary>
        private ObjectCollection itemsToSelectOnBrowserStart;
        /// <summary>
        /// Fallback subcategory name, used when RunSpecialBrowser gets a null or empty nodeName for
        /// a subcategory assignment pane.
        /// </summary>
        private string assignSubCategoryName;
        private CeGraphicsContext graphicsContext;
        private CeGraphicsConnector graphicsConnector;
        private InteractionEvents interactionEvents;
        private bool showConnector;

        /// <summary>
        /// Operators of the special panes opened by RunSpecialBrowser. CanCloseSpecialBrowser
        /// removes an operator after asking it whether its pane can close.
        /// </summary>
        private readonly List<CeBrowserSpecialPaneOperator> specialBrowserSpecialPane;

        /// <summary>
        /// 待重命名的 node
        /// </summary>
        private ClientBrowserNodeDefinition pendingRenameNode;
        
        /// <summary>
        /// 是否正在处理新建子类别的确认（防止重复触发使用）
        /// </summary>
        private bool isConfirmingNewSubCategory;
        
        /// <summary>
        /// 是否正在处理重命名验证（防止重复触发使用）
        /// </summary>
        private bool isProcessingRenameValidation;

        /// <summary>
        /// Reentrancy guard that is true only while TriggerInlineRenameForPendingNode runs. It
        /// stops a nested call from sending a second F2 key.
        /// </summary>
        private bool isTriggeringInlineRename;
        #endregion Private

        #region Internal
        // Tell the placement plane and BIM properties panels to refresh.
        internal delegate void PlacementPlaneUpdateHandler();
        internal delegate void BIMPropertiesUpdateHandler();
        internal event PlacementPlaneUpdateHandler OnUpdatePlacementPlane;
        internal event BIMPropertiesUpdateHandler
            OnBIMPropertiesParametersUpdate;
        #endregion Internal

        #region Public
        public bool ShowConnector
        {
            get { return showConnector; }
            // Setting the value to true only stores the flag. Setting it to false also destroys
            // any existing connector graphics and refreshes the context, so hidden connectors
            // leave nothing drawn on screen.
            set
            {
                showConnector = value;
                //clear connector, AddConnector will create node and graphic
                if (graphicsConnector != null && !showConnector)
                {
                    graphicsConnector.DestroyGraphics();
                    graphicsConnector = null;
                    graphicsContext.Update();
                }
            }
        }

        internal List<CeBrowserSpecialPaneOperator> SpecialBrowserPaneOperators { get { return specialBrowserSpecialPane; } }
        internal string AssignSubCategoryName { get { return assignSubCategoryName; } }

        /// <summary>
        /// Resets both inputs of the assignment environment, so the next subcategory assignment
        /// pane starts with no name fallback and no pre-selection.
        /// </summary>
        internal void ClearAssignEnvironmentContext()
        {
            assignSubCategoryName = string.Empty;
            itemsToSelectOnBrowserStart = null;
        }

        /// <summary>
        /// Storing a node also sets the new subcategory confirmation flag, and
        /// ClearPendingRenameNode resets both together. The node and the flag therefore change as a
        /// pair.
        /// </summary>
        public void SetPendingRenameNode(ClientBrowserNodeDefinition node)
        {
            this.pendingRenameNode = node;
            this.isConfirmingNewSubCategory = true;
        }

        public void ClearPendingRenameNode()
        {
            this.pendingRenameNode = null;
            this.isConfirmingNewSubCategory = false;
        }

        /// <summary>
        /// 激活浏览器面板（如果有的话）
        /// </summary>
        public void ActivateBrowserPane()
        {
            // The pane is looked up once and cached. If GetCeBrowserPane returns null, it is tried
            // again on the next call, and nothing is activated this time.
            if (browserPane == null)
            {
                browserPane = GetCeBrowserPane(false);
            }

            if (browserPane != null)
            {
                browserPane.Activate();
            }
        }

        /// <summary>
        /// Starts inline rename by simulating F2 on the pending node. It returns at once if a
        /// rename is already being triggered, if no node is pending, or if there is no active
        /// document select set.
        /// </summary>
        public void TriggerInlineRenameForPendingNode()
        {
            if (isTriggeringInlineRename)
                return;

            if (pendingRenameNode == null)
            {
                return;
            }

            SelectSet selectSet = CeAddInGlobals.ActiveDocument?.SelectSet;
            if (selectSet == null)
            {
                return;
            }

            try
            {
                // The finally block clears this flag on every exit, including the early return
                // when no main window handle is found.
                isTriggeringInlineRename = true;

                // 先选中节点
                selectSet.Select(pendingRenameNode);

                // 激活浏览器面板
                ActivateBrowserPane();

                // 获取 Inventor 主窗口句柄
                IntPtr hwnd = CeUtils.GetMainWindow();
                if (hwnd == IntPtr.Zero)
                {
                    return;
                }

                // 将 Inventor 窗口置于前台
                NativeMethods.SetForegroundWindow(hwnd);
                // Pumps the message queue so the window activation and the selection are processed
                // before the synthetic key events arrive.
                System.Windows.Forms.Application.DoEvents();

                // 发送 F2 键来触发重命名
                NativeMethods.keybd_event(0x71, 0, 0u, UIntPtr.Zero);  // VK_F2 按下
                // The key down and key up events differ only in the flags argument: 0 for the
                // press and 2 for the release.
                NativeMethods.keybd_event(0x71, 0, 2u, UIntPtr.Zero);  // VK_F2 释放
            }
            finally
            {
                isTriggeringInlineRename = false;
            }
        }

        #endregion Public
        #endregion Class Members

        #region Constructors
        public CeBrowser(global::Inventor.Document document)
        {
            this.document = document;
            graphicsConnector = null;
            // The interaction events are created before the graphics context because the context
            // receives them in its constructor.
            interactionEvents = CeAddInGlobals.Application.CommandManager.CreateInteractionEvents();
            graphicsContext = new CeGraphicsContext(this.document, interactionEvents);
            documentEvents = this.document.DocumentEvents;
            browserEvents = this.document.BrowserPanes.BrowserPanesEvents;
            showConnector = true;
            occurrenceNodes = new List<BrowserNode>();
            occurrencePaternChildrenNodes = new List<BrowserNode>();

            specialBrowserSpecialPane = new List<CeBrowserSpecialPaneOperator>();

            var myNodeRes = new BrowserNodeResInfo
            {
                DisplayName = "Unassignable patern child",
                ResBmpID = Resources.RES_UnassignableToSubCategory,
                ClientResID = CeBrowserConstants.SC_UNASSIGNABLE_CHILD_RESOURCE_ID,
                NodeDefID = CeUtils.GetBrowserNodeRefID()
            };
            // The resource is filled through the ref argument of the call below. The import root
            // resource from the same call is not kept.
            unassignableNodeRes = null;

            ClientNodeResource importRoot = null;
            CeBrowserHelper.GetClientNodeRes(this.document, myNodeRes, ref unassignableNodeRes, ref importRoot);
        }
        #endregion Constructors

        #region Special Browser (Void Body)

        public void RunSpecialBrowser(global::Inventor.Document doc, SpecialBrowserType type)
        {
            RunSpecialBrowser(doc, type, null);
        }

        /// <summary>
        /// Picks the operator class that matches the pane type. An unknown type creates no operator
        /// and nothing is added to the list, but the pending selection is still cleared. For
        /// subcategory assignment, an empty nodeName falls back to assignSubCategoryName.
        /// </summary>
        public void RunSpecialBrowser(global::Inventor.Document doc, SpecialBrowserType type, string nodeName)
        {
            CeBrowserSpecialPaneOperator browserOperator = null;
            if (type == SpecialBrowserType.VoidBody)
                browserOperator = new CeVoidBodyBrowserPaneOperator(this, itemsToSelectOnBrowserStart);
            else if (type == SpecialBrowserType.PlacementPlane)
                browserOperator = new CePlacementPlaneBrowserPaneOperator(this);
            else if(type == SpecialBrowserType.SubCategoryAssigment)
                browserOperator = new CeSubCategoryAssignmentBrowserPaneOperator(this, itemsToSelectOnBrowserStart, string.IsNullOrEmpty(nodeName) ? assignSubCategoryName : nodeName);

            if (browserOperator != null)
                specialBrowserSpecialPane.Add(browserOperator);

            browserOperator?.RunBrowser(doc);
            itemsToSelectOnBrowserStart = null; 
        }

        public bool CanCloseSpecialBrowser(SpecialBrowserType type)
        {
            var isClosed = false;
            // Only the first operator of the given type is handled. If none is open, the method
            // returns false.
            var closingBrowser = specialBrowserSpecialPane.Where(el => el.BrowserType == type)?.FirstOrDefault();
            if (closingBrowser == null)
                return isClosed;

            isClosed = closingBrowser.CanCloseBrowser();
            // The operator is removed whether or not it reports that it can close, so a second
            // call for the same type returns false.
            specialBrowserSpecialPane.Remove(closingBrowser);
            return isClosed;
        }

        /// <summary>
        /// Creates a hidden tree pane in doc. Its top node definition is built from this browser's
        /// own document, not from doc. Returns null when doc is null or no definition could be
        /// created.
        /// </summary>
        public BrowserPane CreateSpecialBrowser(global::Inventor.Document doc, string nodeName, string strInternalID)
        {
            if (doc == null)
                return null;

            var activeDocumentNodeInfo = new BrowserNodeInfo();
            activeDocumentNodeInfo.NodeType = BrowserNodeType.eTopDefinitionNode;
            var definition =
                CeBrowserHelper.CreateNodeDefinition(document, ref activeDocumentNodeInfo) as
                    BrowserNodeDefinition;
            if (definition == null)
                return null;

            var specialBrowserPane = doc.BrowserPanes.AddTreeBrowserPane(nodeName, strInternalID, definition);
            specialBrowserPane.Visible = false;
            return specialBrowserPane;
        }

        /// <summary>
        /// Searches the placement plane pane by ordinal internal name and checks its top level
        /// nodes only. It selects the first WorkPlane node whose name equals plane.Name, and does
        /// nothing if the pane or a match is missing.
        /// </summary>
        public void SelectPlacementPlaneNode(WorkPlane plane)
        {
            if (plane == null)
                return;

            BrowserPane pane = null;
            foreach (BrowserPane browserPane in document.BrowserPanes)
            {
                if (!string.Equals(browserPane.InternalName, CeModelerConstants.BrowserPlacementPlaneName,
                    StringComparison.Ordinal)) continue;

                pane = browserPane;
                break;
            }

            if (pane == null)
                return;

            var rootNode = pane.TopNode;
            foreach (BrowserNode node in rootNode.BrowserNodes)
            {
                if (node.NativeObject is WorkPlane == false)
                    continue;

                if (plane.Name.Equals((node.NativeObject as WorkPlane).Name))
                {
                    node.DoSelect();
                    break;
                }
            }
        }

        #endregion Special Browser (Void Body)

        #region Connector
        public bool AddConnectorNode(BrowserNodeInfo nodeInfo)
        {
            return AddConnectorNode(nodeInfo, null);
        }

        /// <summary>
        /// With no parent given, the node goes under the group node for its node type, and the
        /// method fails if there is no such group. The handler is told about the new node only
        /// after a successful binding, and it receives the node's RefId.
        /// </summary>
        public bool AddConnectorNode(BrowserNodeInfo nodeInfo, BrowserNode parentNode)
        {
            if (nodeInfo.IsEmpty() || document == null)
                return false;

            if (parentNode == null)
            {
                parentNode = GetParentGroupNode(nodeInfo.NodeType);
                if (parentNode == null)
                    return false;
            }

            var definition =
                CeBrowserHelper.CreateNodeDefinition(document, ref nodeInfo) as
                    BrowserNodeDefinition;
            if (definition == null)
                return false;

            var result = CeBrowserHelper.CreateNode(parentNode, definition);
            result.Visible = true;

            if (CeBrowserHelper.BindNodeToNodeInfo(result, nodeInfo))
            {
                if (nodeChangeEventsHandler != null)
                    nodeChangeEventsHandler.OnAddingConnectorNode(nodeInfo.RefId, result);
                return true;
            }

            // When binding fails, both the created node and its client definition are deleted.
            // This keeps a half-built connector node out of the tree, and the method returns
            // false.
            if (result != null)
                result.Delete();

            var nodeDef = definition as ClientBrowserNodeDefinition;
            nodeDef?.Delete();

            return false;
        }

        //update connector node's icon when import instance or group and group type=instance
        private void UpdateConnectorNodeByReferenceName(string dependencyName)
        {
            // Iterates over a list copy of the connector values rather than the live collection.
            var connectors = CeDocumentManager.Instance[document].ConnectorManager.Connectors.Values.ToList();
            foreach (var connector in connectors)
            {
                if (connector.DependentPositionEntity != null)
                {
                    // A connector matches when the top parent name of its dependent position
                    // entity equals dependencyName. It is then marked out of sync, its description
                    // is cleared, and the UI manager is notified to refresh it.
                    var paramName = Utils.GetReferenceObjectTopParentName(connector.DependentPositionEntity);
                    if (dependencyName.Equals(paramName))
                    {
                        connector.DisplayState = BrowserNodeDisplayStateEnum.kBrowserNodeDisplayStateDefault |
                                     BrowserNodeDisplayStateEnum.kBrowserNodeDisplayStateOutOfSynch;
                        connector.ConnectorDescription = string.Empty;

                        CeDocumentManager.Instance.GetDocumentUIManager(document).OnEditingConnector(connector);
                    }
                }
            }
        }
        #endregion

        #region Placement Plane

        /// <summary>
        /// Uses the first WorkPlane element already registered in the transformation manager. First
        /// throws InvalidOperationException if there is none, so a placement plane must be
        /// registered before this overload is called.
        /// </summary>
        public void AddPlacementPlaneNodes()
        {
            BrowserPane browser = null;
            foreach (BrowserPane browserPane in document.BrowserPanes)
            {
                if (!string.Equals(browserPane.InternalName, CeModelerConstants.BrowserPaneName,
                    StringComparison.Ordinal)) continue;

                browser = browserPane;
                break;
            }

            if (browser == null)
                return;

            var rootNode = browser.TopNode;
            var transformationManager = CeDocumentManager.Instance[document].TransformationManager;
            var plane = transformationManager.Elements.Values.First(
                x => x.ElementType == API.Revit.TransformationElementType.WorkPlane).DependentEntity as WorkPlane;

            AddPlacementPlaneGroup(document, rootNode, plane);
            
            // Disable panel buttons
            CeUIManager.Instance[CeModelerConstants.BIMPlacementPlaneCommand].Enabled = false;
        }

        /// <summary>
        /// Registers the plane, the normal flip and the orientation angle in the transformation
        /// manager before building the browser group. Unlike the other overload, it does not need
        /// an earlier registration.
        /// </summary>
        public void AddPlacementPlaneNodes(WorkPlane plane, bool flipNormal, double angle)
        {
            BrowserPane browser = null;
            foreach (BrowserPane browserPane in document.BrowserPanes)
            {
                if (!string.Equals(browserPane.InternalName, CeModelerConstants.BrowserPaneName,
                    StringComparison.Ordinal)) continue;

                browser = browserPane;
                break;
            }

            if (browser == null)
                return;

            var rootNode = browser.TopNode;
            var manager = CeDocumentManager.Instance[document].TransformationManager;

            manager.AddPlacementPlane(plane);
            manager.FlipPlaneNormal = flipNormal;
            manager.PlaneOrientationAngle = angle;

            AddPlacementPlaneGroup(document, rootNode, plane);
            
            // Disable panel buttons
            CeUIManager.Instance[CeModelerConstants.BIMPlacementPlaneCommand].Enabled = false;
        }

        /// <summary>
        /// Removes the "BIM Placement Plane" group and all its children from the main pane. The
        /// loop has no break, so if several top level nodes carry that label, the last one is
        /// removed.
        /// </summary>
        public void RemovePlacementPlaneNodes(PlacementPlaneRequest requestType)
        {
            BrowserPane browser = null;
            foreach (BrowserPane browserPane in document.BrowserPanes)
            {
                if (!string.Equals(browserPane.InternalName, CeModelerConstants.BrowserPaneName,
                    StringComparison.Ordinal)) continue;

                browser = browserPane;
                break;
            }

            if (browser == null)
                return;

            var rootNode = browser.TopNode;
            BrowserNode placementNode = null;
            foreach (BrowserNode node in rootNode.BrowserNodes)
            {
                if (node.BrowserNodeDefinition.Label.Equals("BIM Placement Plane"))
                {
                    placementNode = node;
                }
            }

            if (placementNode == null)
                return;

            CeBrowserHelper.RemoveNodeWithChild(placementNode);

            //Handle needed updates after placement plane removed
            if (requestType == PlacementPlaneRequest.RemovePlacementPlane)
                UpdatePlacementStatus();

            //Enable panel buttons
            CeUIManager.Instance[CeModelerConstants.BIMPlacementPlaneCommand].Enabled = true;

            // Enable node children
            EnableOccurrenceNodeChildren(true);
            occurrenceNodes.Clear();
        }
        #endregion Placement Plane

        #region Dynamic Resources
        /// <summary>
        /// Icons and bitmaps held in lists on this instance, so they stay referenced for as long as
        /// this CeBrowser object.
        /// </summary>
        private readonly List<System.Drawing.Icon> dynamicIconReferences = new List<System.Drawing.Icon>();
        private readonly List<System.Drawing.Bitmap> dynamicBitmapReferences = new List<System.Drawing.Bitmap>();
        #endregion Dynamic Resources
    }
}
