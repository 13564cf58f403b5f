/*
 * Browser node kinds, numbered implicitly from eUnknownDefinitionNode at 0. Each later member is
 * one more than the one before, so eUnassignableSubCategoryElement is 25.
 */
namespace Autodesk.BIMContent.Inventor.Utility
{
	public enum BrowserNodeType
	{
		eUnknownDefinitionNode = 0,
		eTopDefinitionNode,
		eConnectorGroupsNode,
		eCableGroupNode,
		eConduitGroupNode,
		eAssemblyGroupNode,
		eDuctGroupNode,
		ePipeGroupNode,
		eCableDefinitionNode,
		eConduitDefinitionNode,
		eAssemblyDefinitionNode,
		eDuctDefinitionNode,
		ePipeDefinitionNode,
		eElectricalGroupNode,
		eElectricalDefinitionNode,
		eReferencePointGroupNode,
		eReferencePointDefinitionNode,
		ePlacementPlaneGroupNode,
		ePartGroupNode,
		eFolderOriginGroupNode,
		eVoidBodyGroupNode,
		eVoidBodyDefinitionNode,
		eSubCategoriesGroupNode,
		eBuiltInSubCategoryGroupNode,
		eCustomSubCategoryGroupNode,
		eUnassignableSubCategoryElement,
		/// <summary>
		/// The aliases reuse existing values: eOccurrence and ePlacementPlaneParentAssemblyNode
		/// both equal eAssemblyGroupNode (5). Because of this they cannot be separate case labels
		/// in one switch, ToString may report either name, and inserting a member above would shift
		/// every value.
		/// </summary>
		eInvalidNodeType = eUnknownDefinitionNode, eInvalid = eInvalidNodeType, eOccurrence = eAssemblyGroupNode, eSolid = ePartGroupNode,
		eSubCategoryObjectNode = eCustomSubCategoryGroupNode, eSubCategoryParameterNode = eBuiltInSubCategoryGroupNode,
		ePlacementPlaneParentAssemblyNode = eAssemblyGroupNode, ePlacementPlaneParentPartNode = ePartGroupNode
	};
}
