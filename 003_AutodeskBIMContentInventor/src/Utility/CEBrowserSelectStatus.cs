/*
 * Records what is selected in a browser tree: flags for individual node kinds, lists of selected
 * item names, a count of selected connector group nodes, and the last node type. The constructor
 * starts with empty lists, false flags and an unknown node type. Callers set these while walking a
 * selection, then read the derived IsOnly properties, which combine the connector-related flags
 * and counts.
 */
using System.Collections.Generic;

namespace Autodesk.BIMContent.Inventor.Utility
{
    public class CeBrowserSelectStatus
    {
        public CeBrowserSelectStatus()
        {
            SelectedConnectors = new List<string>();
            SelectedVoidsGeometries = new List<string>();
            SelectedSubCategories = new List<string>();
            SelectedSubCategoryGeomNodes = new List<string>();
            TopNodeSelected = false;
            ConnectorsNodeSelected = false;
            ReferencePointsGroupNodeSelected = false;
            SelectedConnectorGroupNodeCount = 0;
            ExistUnsupportedNodes = false;
            PlacementPlaneNodeSelected = false;
            VoidBodyNodeSelected = false;
            LastSelectedBrowserNodeType = BrowserNodeType.eUnknownDefinitionNode;
        }

        public bool TopNodeSelected { get; set; }
        public bool ConnectorsNodeSelected { get; set; }
        public bool PlacementPlaneNodeSelected { get; set; }
        public bool VoidBodyNodeSelected { get; set; }
        public bool SubCategoriesTopNodeSelected { get; set; }
        public bool SubCategoryNodeSelected { get; set; }
        public bool SubCategoryGeomItemSelected { get; set; }
        public bool SubCategorySuppressedGeomItemSelected { get; set; }
        public bool ParentAssignedToSubCategory { get; set; }
        public bool ChildAssignedToSubCategory { get; set; }
        public bool HasAssignableSubCategoryGeomItems { get; set; }
        /// <summary>
        /// Computed from SelectedConnectors, so it always matches that list and needs no separate
        /// update.
        /// </summary>
        public int SelectedConnectorCount { get { return SelectedConnectors.Count; } }
        public bool ReferencePointsGroupNodeSelected { get; set; }
        public int SelectedConnectorGroupNodeCount { get; set; }
        public bool ExistUnsupportedNodes { get; set; }
        /// <summary>
        /// Callers can add to these lists but cannot replace them, and the constructor makes each
        /// one non-null.
        /// </summary>
        public List<string> SelectedConnectors { get; private set; }
        public List<string> SelectedVoidsGeometries { get; private set; }
        public List<string> SelectedSubCategories { get; private set; }
        public List<string> SelectedSubCategoryGeomNodes { get; private set; }
        public bool SelectedBuiltInNode { get; set; }
        public BrowserNodeType LastSelectedBrowserNodeType { get; set; }

        public bool IsOnlyTopNodeSelected
        {
            get
            {
                // True only when the top node is selected and no connector-related node is; top
                // node plus one connector gives false. The placement plane, void body and
                // subcategory flags are not checked.
                return (TopNodeSelected && !ReferencePointsGroupNodeSelected && !ConnectorsNodeSelected && SelectedConnectorGroupNodeCount == 0 && SelectedConnectorCount == 0);
            }
        }

        public bool IsOnlyOneConnectorGroupNodeSelected
        {
            get
            {
                // A selection holding two group nodes also gives false.
                return (!ConnectorsNodeSelected && !TopNodeSelected && !ReferencePointsGroupNodeSelected && SelectedConnectorGroupNodeCount == 1 && SelectedConnectorCount == 0);    // not ">0" to prevent setting of reference points for nodes which have both
            }
        }
        public bool IsOnlyConnectorDefinitionSelected
        {
            get
            {
                // Needs at least one connector and no group node, so one connector with one group
                // node gives false.
                return (!ConnectorsNodeSelected && !TopNodeSelected && !ReferencePointsGroupNodeSelected && SelectedConnectorGroupNodeCount == 0 && SelectedConnectorCount > 0);
            }
        }
        public bool IsOnlyPlacementPlaneGroupSelected
        {
            get
            {
                // Returns the flag alone; no other selection state is checked.
                return PlacementPlaneNodeSelected;
            }
        }
        public bool IsOnlyVoidBodySelected
        {
            get
            {
                // Returns the flag alone, like the placement plane check above.
                return VoidBodyNodeSelected;
            }
        }
    }
}
