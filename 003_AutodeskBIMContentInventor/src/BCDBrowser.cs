using Inventor;

namespace Autodesk.BIMContent.Inventor.BCDBrowser
{
    public enum BrowserNodeType
    {
        eTopDefinitionNode = 0,
        eComponentNode = 1,
        eConnectorGroupsNode = 2,
        ePipeGroupNode = 3,
        eAssemblyGroupNode = 4,
        eElectricalGroupNode = 5,
        eReferencePointGroupNode = 6,
        eCableGroupNode = 7,
        eDuctGroupNode = 8,
        eConduitGroupNode = 9,
        ePlacementPlaneGroupNode = 10,
        eVoidBodyGroupNode = 11,
        eVoidBodyDefinitionNode = 12,
        eLinearConnectorNode = 13,
        eRadialConnectorNode = 14,
        ePipeConnectorNode = 15,
        eRectangularConnectorNode = 16,
        eComponentParameterNode = 17,
        eSubCategoriesGroupNode = 18,
        eBuiltInSubCategoryGroupNode = 19,
        eBuiltInSubCategoryNode = 20,
        eCustomSubCategoryGroupNode = 21,
        eCustomSubCategoryNode = 22,
        ePartGroupNode = 23,
        ePartCategoryNode = 24,
        ePartSubCategoryNode = 25,
        eFolderOriginGroupNode = 26,
        ePlacementPlaneFolderNode = 27,
        eParameterGroupNode = 28,
        eSharedParameterFolderNode = 29,
        eSystemFamilyGroupNode = 30,
        eSystemFamilyFolderNode = 31,
        eSystemFamilyGlobalVariantNode = 32,
        eChildFamilyFolderNode = 33,
        eParameterFolderNode = 34,
        eSubCategoryElementFolderNode = 35,
        ePartSubCategoryGroupNode = 36,
        eIDFamilyFolderNode = 37,
        ePartIndependentFolderNode = 38,
        ePartParameterGroupNode = 39,
        eFreeVariablesGroupNode = 40,
        eFreeVariableNode = 41,
        eFreeVariableFolderNode = 42,
        eMachineLocationGroupNode = 43,
        eMachineLocationParameterGroup = 44,
        eMachineLocationParameterFolder = 45,
        eNamedValuesGroupNode = 46,
        eNamedValueParameterFolderNode = 47,
        eNamedValueValuesGroupNode = 48,
        eNamedValueValueFolderNode = 49,
        eMaterialStateGroupNode = 50,
        eMaterialStateParameterGroupNode = 51,
        eMaterialStateFolderNode = 52,
        eMaterialStateParameterFolderNode = 53,
        eAssemblyNode = 54,
        eRepresentationsGroupNode = 55,
        eUnassignableSubCategoryElement = 56,
        eIDNode = 57,
        eIDsGroupNode = 58,
        ePartParameterFolderNode = 59,
        eExtensionNode = 60,
        eUnknownDefinitionNode = 61,
        eVariableValuesGroupNode = 484
    };

    public enum BrowserNodeStatus
    {
        eDisableStatus,
        eEnableStatus,
        eHideStatus,
        eNodeStatusNotAvailable
    };

    /// <summary>
    /// The enumeration gives node types. A node can be a design data node or a folder 
    /// node which helps categorize other design data nodes.
    /// </summary>
    public enum NodeTypeEnum
    {
        /// <summary>
        /// This node type can be the root node in the browser or part of a folder node.
        /// </summary>
        eDesignDataNode,
        /// <summary>
        /// This node type acts as a folder for categorizing similar design data nodes.
        /// </summary>
        eFolderNode
    }
}

namespace Autodesk.BIMContent.Inventor.Utility
{
    /// <summary>
    /// The resource information of a browser node.
    /// </summary>
    public class BrowserNodeResInfo
    {
        private string displayName;
        private string resBmpID;
        private int clientResID;
        private int nodeDefID;
        private string expandResBmpID;
        private int expandClientResID;

        /// <summary>
        /// The property gets or sets the display name of the node.
        /// </summary>
        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }
        /// <summary>
        /// The property gets or sets the bitmap ID of browser node.
        /// </summary>
        public string ResBmpID
        {
            get { return resBmpID; }
            set { resBmpID = value; }
        }
        /// <summary>
        /// The property gets or sets the browser node client ID.
        /// </summary>
        public int ClientResID
        {
            get { return clientResID; }
            set { clientResID = value; }
        }
        /// <summary>
        /// The property gets or sets the context menu ID.
        /// </summary>
        public int NodeDefID
        {
            get { return nodeDefID; }
            set { nodeDefID = value; }
        }
        /// <summary>
        /// The property gets or sets the browser node expand bitmap ID.
        /// </summary>
        public string ExpandResBmpID
        {
            get { return expandResBmpID; }
            set { expandResBmpID = value; }
        }
        /// <summary>
        /// The property gets or sets the browser node expand client ID.
        /// </summary>
        public int ExpandClientResID
        {
            get { return expandClientResID; }
            set { expandClientResID = value; }
        }

        public BrowserNodeResInfo()
        {
            displayName = null;
            resBmpID = string.Empty;
            clientResID = 0;
            nodeDefID = 0;
            expandResBmpID = string.Empty;
            expandClientResID = -1;
        }
        public bool IsEmpty()
        {
            if (string.IsNullOrEmpty(displayName) || (string.IsNullOrEmpty(resBmpID)) || (clientResID <= 0) || (nodeDefID <= 0))
            {
                return true;
            }

            return false;
        }
    }

    public class BrowserNodeInfo
    {
        private string refId;
        private string displayName;
        private string tooltip;
        private string stateTooltip;
        private BrowserNodeType nodeType;
        private BrowserNodeStatus nodeStatus;

        /// <summary>
        /// The property gets or sets the reference id of the browser node.
        /// </summary>
        public string RefId
        {
            get { return refId; }
            set { refId = value; }
        }
        /// <summary>
        /// The property gets or sets the display name of the browser node.
        /// </summary>
        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }
        /// <summary>
        /// The property gets or sets the tool tip to display on a browser node.
        /// </summary>
        public string Tooltip
        {
            get { return tooltip; }
            set { tooltip = value; }
        }
        /// <summary>
        /// The property gets or sets the tool tip to display on the status icon.
        /// </summary>
        public string StateTooltip
        {
            get { return stateTooltip; }
            set { stateTooltip = value; }
        }
        /// <summary>
        /// The property gets the type of the browser node.
        /// </summary>
        public BrowserNodeType NodeType
        {
            get { return nodeType; }
            set { nodeType = value; }
        }
        /// <summary>
        /// The property gets the status of the browser node.
        /// </summary>
        public BrowserNodeStatus NodeStatus
        {
            get { return nodeStatus; }
            set { nodeStatus = value; }
        }

        public BrowserNodeInfo()
        {
            nodeType = BrowserNodeType.eUnknownDefinitionNode;
            nodeStatus = BrowserNodeStatus.eEnableStatus;
            displayName = string.Empty;
            tooltip = string.Empty;
            stateTooltip = string.Empty;
        }

        /// <summary>
        /// The function checks whether the client node is empty or not.
        /// </summary>
        public bool IsEmpty()
        {
            if ((NodeType == BrowserNodeType.eTopDefinitionNode)      ||
                (NodeType == BrowserNodeType.eConnectorGroupsNode)    ||
                (NodeType == BrowserNodeType.ePipeGroupNode)          ||
                (NodeType == BrowserNodeType.eAssemblyGroupNode)      ||
                (NodeType == BrowserNodeType.eElectricalGroupNode)    ||
                (NodeType == BrowserNodeType.eReferencePointGroupNode)||
                (NodeType == BrowserNodeType.eCableGroupNode)         ||
                (NodeType == BrowserNodeType.eDuctGroupNode)          ||
                (NodeType == BrowserNodeType.eConduitGroupNode)       ||
                (NodeType == BrowserNodeType.ePlacementPlaneGroupNode)||
                (NodeType == BrowserNodeType.eVoidBodyGroupNode)      ||
                (NodeType == BrowserNodeType.eVoidBodyDefinitionNode) ||
                (NodeType == BrowserNodeType.eSubCategoriesGroupNode) ||
                (NodeType == BrowserNodeType.eBuiltInSubCategoryGroupNode) ||
                (NodeType == BrowserNodeType.eCustomSubCategoryGroupNode)   ||
                (NodeType == BrowserNodeType.ePartGroupNode)                ||
                (NodeType == BrowserNodeType.eFolderOriginGroupNode)        ||
                (NodeType == BrowserNodeType.eUnassignableSubCategoryElement))
            {
                return false;
            }

            else if (string.IsNullOrEmpty(refId) ||
                    (NodeType == default(BrowserNodeType)) ||
                    string.IsNullOrEmpty(displayName))
            {
                return true;
            }

            return false;
        }
    }
}
