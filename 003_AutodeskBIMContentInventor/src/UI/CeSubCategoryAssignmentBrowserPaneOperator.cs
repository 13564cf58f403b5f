/*
 * Builds and tears down a special Inventor browser pane that lists a document's assignable
 * geometry (occurrences, occurrence patterns, sketches and solid bodies) for element assignment.
 * RunBrowser must run first: it stores the document, resolves the unassignable icon resource and
 * then rebuilds the pane, replacing any existing pane with the same internal name. While the pane
 * is built, native node definitions that get an icon override, a tooltip or bold text are recorded
 * in three collections. RefreshTooltips re-reads those tooltip entries later, and CanCloseBrowser
 * uses all three to undo the changes before deleting the pane.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Inventor;
using Autodesk.BIMContent.Inventor.API.Utility;

namespace Autodesk.BIMContent.Inventor.UI;

internal class CeSubCategoryAssignmentBrowserPaneOperator : CeBrowserSpecialPaneOperator
{
    /// <summary>
    /// Supplies CreateSpecialBrowser, which makes the pane this operator fills.
    /// </summary>
    private readonly CeBrowser browser;
    private Document? document;
    private BrowserPane? subCategoryAssigmentBrowser;
    /// <summary>
    /// Objects whose names are shown in bold when the pane is built; null means nothing is
    /// highlighted.
    /// </summary>
    private readonly ObjectCollection? itemsToSelect;
    private readonly string? nodeName;
    /// <summary>
    /// Stays null if resource lookup in RunBrowser failed, so applying it then clears the override
    /// icon instead of setting one.
    /// </summary>
    private ClientNodeResource? unassignableNodeRes;
    /// <summary>
    /// Definitions shared with the native model browser, so their icon changes must be undone in
    /// ResetAssignBrowserNodes; a HashSet keeps one entry when several rules flag the same node.
    /// </summary>
    private HashSet<NativeBrowserNodeDefinition>? nativeNodesToOverrideIcon;
    /// <summary>
    /// Keyed by the geometry object rather than the node, so RefreshTooltips can ask again whether
    /// that object is active.
    /// </summary>
    private Dictionary<object, NativeBrowserNodeDefinition>? nodesWithTooltips;
    private HashSet<BrowserNodeDefinition>? nodesWithBoldState;

    internal ObjectCollection? ItemsToSelect => itemsToSelect;

    /// <summary>
    /// Throws only when used before RunBrowser has created the pane.
    /// </summary>
    public BrowserPane BrowserPane => subCategoryAssigmentBrowser!;

    public SpecialBrowserType BrowserType => SpecialBrowserType.SubCategoryAssigment;

    public CeSubCategoryAssignmentBrowserPaneOperator(CeBrowser browser, ObjectCollection? itemsToSelect = null, string? nodeName = null)
    {
        this.browser = browser;
        this.itemsToSelect = itemsToSelect;
        this.nodeName = nodeName;
        // Starting empty lets the reset and refresh loops run safely even if the pane was never
        // filled.
        nativeNodesToOverrideIcon = [];
        nodesWithTooltips = [];
        nodesWithBoldState = [];
    }

    public void RunBrowser(Document doc)
    {
        // A null document leaves every field unchanged and creates no pane.
        if (doc == null)
            return;
        document = doc;
        var unassignableChildRes = new Utility.BrowserNodeResInfo
        {
            DisplayName = "Unassignable pattern child",
            ResBmpID = Properties.Resources.RES_UnassignableToSubCategory,
            ClientResID = Common.CeBrowserConstants.SC_UNASSIGNABLE_CHILD_RESOURCE_ID,
            NodeDefID = Utility.CeUtils.GetBrowserNodeRefID()
        };
        // Cleared first so a failed lookup below cannot leave an icon from an earlier run in
        // place.
        unassignableNodeRes = null;
        ClientNodeResource? defaultChildRes = null;
        try
        {
            // Failures are swallowed, so the pane is still built, only without the unassignable
            // icon.
            CeBrowserHelper.GetClientNodeRes(document, unassignableChildRes, ref unassignableNodeRes, ref defaultChildRes);
        }
        catch { }

        // create a new browser Pane
        CreateSubCategoryAssignBrowser();
    }


    /// <summary>
    /// Always deletes the pane; the result is false when undoing the node changes or the refresh
    /// threw, which leaves any unrestored native nodes as they were.
    /// </summary>
    public bool CanCloseBrowser()
    {
        try
        {
            ResetAssignBrowserNodes();
            subCategoryAssigmentBrowser!.Refresh();
            subCategoryAssigmentBrowser.Visible = false;
            subCategoryAssigmentBrowser.Delete();
            return true;
        }
        catch
        {
            subCategoryAssigmentBrowser!.Visible = false;
            subCategoryAssigmentBrowser.Delete();
            return false;
        }
    }

    /// <summary>
    /// Does nothing before RunBrowser has run. Entries are never removed here, so a node that later
    /// becomes inactive again gets its tooltip back on the next call.
    /// </summary>
    public void RefreshTooltips()
    {
        if (document == null || subCategoryAssigmentBrowser == null)
            return;

        foreach (var kvp in nodesWithTooltips!)
        {
            try
            {
                bool isActive = InventorUtils.IsSubCategoryGeometryActive(kvp.Key);
                // An active object clears the tooltip; an inactive one gets the unassignable text.
                kvp.Value.ToolTipText = isActive ? string.Empty : Properties.Resources.RES_UNASSIGNABLE_TO_SUBCATEGORY_TOOLTIP;
            }
            catch (Exception ex)
            {
                // One failing object is logged and skipped so the remaining tooltips are still
                // updated.
                Logger.Warn($"RefreshOccurrenceTooltip failed for occurrence '{kvp.Key}': {ex.Message}");
            }
        }
    }

    /// <summary>
    /// Runs once, after every node has been collected, so the icon is set in a single pass.
    /// </summary>
    private void ApplyUnassignableResource()
    {
        foreach (var node in nativeNodesToOverrideIcon!)
        {
            node.OverrideStateIcon = unassignableNodeRes;
        }
    }

    /// <summary>
    /// Undoes every change made to shared native definitions and empties each collection, so
    /// calling it twice has no further effect.
    /// </summary>
    private void ResetAssignBrowserNodes()
    {
        // nodes with OverrideStateIcon info
        foreach (var node in nativeNodesToOverrideIcon!)
        {
            node.OverrideStateIcon = null;
            node.OverrideExpandedIcon = null;
        }
        nativeNodesToOverrideIcon.Clear();
        // nodes with tooltips
        foreach (var node in nodesWithTooltips!.Values)
        {
            node.ToolTipText = string.Empty;
        }
        nodesWithTooltips.Clear();
        // nodes with bold state
        foreach (var node in nodesWithBoldState!)
        {
            node.DisplayState = BrowserNodeDisplayStateEnum.kBrowserNodeDefaultOn;
        }
        nodesWithBoldState.Clear();
    }

    private void CreateSubCategoryAssignBrowser()
    {
        //check if node browser exist and delete it
        subCategoryAssigmentBrowser = null;
        // Only the first pane with the matching internal name is taken and then deleted, so at
        // most one assignment pane exists after the rebuild.
        foreach (BrowserPane browserPane in document!.BrowserPanes)
        {
            if (string.Equals(browserPane.InternalName, Common.CeModelerConstants.BrowserSubCategoryAssignmentName))
            {
                subCategoryAssigmentBrowser = browserPane;
                break;
            }
        }
        if (subCategoryAssigmentBrowser != null)
            CeBrowserHelper.DeleteBrowserPane(subCategoryAssigmentBrowser);
        string windowTitle = "Element Assignment";
        // For example, nodeName "Wall" gives the title "Element Assignment Wall"; null or empty
        // keeps the plain title.
        if (!string.IsNullOrEmpty(nodeName))
            windowTitle += " " + nodeName;
        subCategoryAssigmentBrowser = browser.CreateSpecialBrowser(document, windowTitle, Common.CeModelerConstants.BrowserSubCategoryAssignmentName);
        dynamic specialNodes = CeAddInGlobals.Application!.TransientObjects.CreateObjectCollection();
        SelectSet selectionSet = CeAddInGlobals.ActiveDocument!.SelectSet;
        subCategoryAssigmentBrowser.Activate();
        subCategoryAssigmentBrowser.Visible = true;
        var selectedComponentNames = new List<string>();

        // An exception while reading names or collecting nodes ends that work early, but nodes
        // already added to specialNodes are still styled below.
        try
        {
            if (itemsToSelect != null)
            {
                foreach (var item in itemsToSelect)
                {
                    if (item != null)
                    {
                        var name = InventorUtils.GetSubCategoryGeometryName(item);
                        selectedComponentNames.Add(name);
                    }
                }
            }

            CollectOccurences(document, specialNodes);
        }
        catch
        {

        }

        // Each collected node hides its folders and starts in normal text; a node whose label
        // equals one of the selected names is made bold and recorded so the reset can restore it.
        foreach (var node in (IEnumerable)specialNodes)
        {
            BrowserNode node1 = (BrowserNode)node;
            try
            {
                foreach (BrowserNode item in node1.BrowserFolders)
                {
                    item.Visible = false;
                }
                node1.BrowserNodeDefinition.DisplayState = BrowserNodeDisplayStateEnum.kBrowserNodeDefaultOn;
                // Matching is by exact label text, so two nodes with the same label are both shown
                // in bold.
                if (selectedComponentNames.Any(x => x == node1.BrowserNodeDefinition.Label))
                {
                    node1.BrowserNodeDefinition.DisplayState = BrowserNodeDisplayStateEnum.kBrowserNodeBoldTextOn;
                    nodesWithBoldState!.Add(node1.BrowserNodeDefinition);
                }
            }
            catch
            {
            }
        }

    }

    /// <summary>
    /// Assemblies add top-level non-pattern occurrences, then each occurrence pattern, then planar
    /// sketches; parts add occurrences, 2D and 3D sketches, then solid bodies. Other document types
    /// add nothing, though the icon pass still runs.
    /// </summary>
    private void CollectOccurences(Document doc, dynamic specialNodes)
    {
        DocumentTypeEnum docType = doc.DocumentType;
        if (docType == DocumentTypeEnum.kAssemblyDocumentObject)
        {
            AssemblyDocument assemblyDocument = (AssemblyDocument)doc;
            ObjectCollection occCollection = specialNodes;
            foreach (ComponentOccurrence oc in assemblyDocument.ComponentDefinition.Occurrences)
            {
                // Pattern members are skipped here because ProcessPatternOccurrence adds them
                // through their pattern node.
                if (!oc.IsPatternElement)
                    AddNode(oc, null, occCollection);
            }
            foreach (OccurrencePattern pattern in assemblyDocument.ComponentDefinition.OccurrencePatterns)
            {
                ProcessPatternOccurrence(pattern, occCollection);
            }
            foreach (PlanarSketch sketch in assemblyDocument.ComponentDefinition.Sketches)
            {
                AddNode(sketch, null, occCollection);
            }
        }
        else if (docType == DocumentTypeEnum.kPartDocumentObject)
        {
            PartDocument partDocument = (PartDocument)doc;
            ObjectCollection occCollection = specialNodes;
            foreach (ComponentOccurrence oc in partDocument.ComponentDefinition.Occurrences)
            {
                AddNode(oc, null, occCollection);
            }
            foreach (object sketch in partDocument.ComponentDefinition.Sketches)
            {
                AddNode(sketch, null, occCollection);
            }
            foreach (object sketch in partDocument.ComponentDefinition.Sketches3D)
            {
                AddNode(sketch, null, occCollection);
            }
            GetSolidBodiesNodesFromModelBrowser(occCollection);
        }

        ApplyUnassignableResource();
    }

    /// <summary>
    /// Walks an occurrence tree: part occurrences are passed to AddNode under the given parent,
    /// while assembly occurrences get a group node and their unsuppressed children are visited
    /// recursively with it as parent.
    /// </summary>
    private void ProcessOccurrence(AssemblyDocument assemblyDocument, ComponentOccurrence occ, ObjectCollection occCollection, BrowserNode? parent)
    {
        if (occ.DefinitionDocumentType == DocumentTypeEnum.kPartDocumentObject)
        {
            try
            {
                AddNode(occ, parent, occCollection);
            }

            catch (Exception)
            {
                //Do nothing no valid Occurrence
            }
        }
        else if (occ.DefinitionDocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
        {
            try
            {
                var groupNode = AddGroupNode(occ);

                // Suppressed sub-occurrences and their whole subtrees are left out.
                foreach (ComponentOccurrence subOccurrence in occ.Definition.Occurrences)
                {
                    if (!subOccurrence.Suppressed)
                        ProcessOccurrence(assemblyDocument, subOccurrence, occCollection, groupNode);
                }
            }

            catch
            {
                //Do nothing no valid Occurrence
            }

        }
    }

    /// <summary>
    /// Adds a pattern node at the top level and, unlike AddNode, keeps its children visible so each
    /// pattern member stays listed.
    /// </summary>
    private void ProcessPatternOccurrence(OccurrencePattern pattern, ObjectCollection occCollection)
    {
        BrowserNodeDefinition nodeDef = document!.BrowserPanes.GetNativeBrowserNodeDefinition(pattern) as BrowserNodeDefinition;
        if (nodeDef == null)
            return;

        nodeDef.Visible = true;

        var nodePatternParent = subCategoryAssigmentBrowser!.TopNode.AddChild(nodeDef);
        var nativeNodeDefinition = nodePatternParent.BrowserNodeDefinition as NativeBrowserNodeDefinition;

        bool isActive = InventorUtils.IsSubCategoryGeometryActive(pattern);
        if (!isActive)
        {
            nativeNodeDefinition!.ToolTipText = Properties.Resources.RES_UNASSIGNABLE_TO_SUBCATEGORY_TOOLTIP;
            nodesWithTooltips![pattern] = nativeNodeDefinition;
            // The pattern's own icon is overridden only when an icon resource was found.
            if (unassignableNodeRes != null)
                nativeNodesToOverrideIcon!.Add(nativeNodeDefinition);
        }

        // Every native child definition is flagged, so pattern members always get the unassignable
        // icon whether or not the pattern is active.
        foreach (BrowserNode childNode in nodePatternParent.BrowserNodes)
        {
            if (childNode.BrowserNodeDefinition is NativeBrowserNodeDefinition childDef)
            {
                nativeNodesToOverrideIcon!.Add(childDef);
            }
        }

        foreach (BrowserNode childNode in nodePatternParent.BrowserNodes)
        {
            childNode.Visible = true;
        }

        occCollection.Add(nodePatternParent);
    }

    /// <summary>
    /// Adds the object's native definition directly under the pane's top node; with a non-null
    /// parent nothing is added. The icon is overridden when the object is an invalid type,
    /// inactive, or a consumed planar sketch.
    /// </summary>
    private void AddNode(object occurrence, BrowserNode? parent, dynamic specialNodes)
    {
        BrowserNodeDefinition nodeDef = document!.BrowserPanes.GetNativeBrowserNodeDefinition(occurrence) as BrowserNodeDefinition;
        // An object without a native definition is skipped rather than treated as a failure.
        if (nodeDef == null)
            return;
        nodeDef.Visible = true;
        if (parent == null)
        {
            BrowserNode nodeOcc = subCategoryAssigmentBrowser!.TopNode.AddChild(nodeDef);
            var nativeNodeDefinition = nodeOcc.BrowserNodeDefinition as NativeBrowserNodeDefinition; 
            if (!InventorUtils.IsValidSubCategoryGeometryType(occurrence))
            {
                nativeNodesToOverrideIcon!.Add(nativeNodeDefinition);
            }

            bool isActive = InventorUtils.IsSubCategoryGeometryActive(occurrence);
            if (!isActive)
            {
                nativeNodeDefinition!.ToolTipText = Properties.Resources.RES_UNASSIGNABLE_TO_SUBCATEGORY_TOOLTIP;
                // Indexer assignment keeps one entry per object, replacing any earlier one.
                nodesWithTooltips![occurrence] = nativeNodeDefinition;
                nativeNodesToOverrideIcon!.Add(nativeNodeDefinition);
            }

            if (occurrence is PlanarSketch pSketch && pSketch.Consumed)
                nativeNodesToOverrideIcon!.Add(nativeNodeDefinition);

            // Child nodes are hidden so only the object itself is shown in the pane.
            foreach (BrowserNode item in nodeOcc.BrowserNodes)
            {
                item.Visible = false;
            }

            specialNodes.Add(nodeOcc);
        }
    }

    /// <summary>
    /// Copies solid bodies from the part's "Model" pane, taking only children of top nodes whose
    /// label contains "Solid Bodies".
    /// </summary>
    private void GetSolidBodiesNodesFromModelBrowser(dynamic specialNodes)
    {
        if (!(document is PartDocument partDocument))
            return;

        BrowserPane modelBrowser = partDocument.BrowserPanes["Model"];
        if (modelBrowser == null)
            return;

        foreach (BrowserNode topNode in modelBrowser.TopNode.BrowserNodes)
        {
            if (topNode.BrowserNodeDefinition.Label.Contains("Solid Bodies"))
            {
                foreach (BrowserNode node in topNode.BrowserNodes)
                {
                    // Non-solid bodies are skipped; added bodies get no tooltip, icon or bold
                    // tracking.
                    if (node.NativeObject is SurfaceBody surfaceBody && surfaceBody.IsSolid)
                    {
                        BrowserNode nodeSc = subCategoryAssigmentBrowser!.TopNode.AddChild(node.BrowserNodeDefinition);
                        specialNodes.Add(nodeSc);
                    }
                }
            }
        }
    }

    private BrowserNode AddGroupNode(ComponentOccurrence occurrence)
    {
        // Type.Missing passes no options, and the resulting group node hides its children so that
        // ProcessOccurrence can add the chosen sub-occurrences itself.
        BrowserNodeDefinition nodeDef = document!.BrowserPanes.GetNativeBrowserNodeDefinitionWithOptions(occurrence, Type.Missing) as BrowserNodeDefinition;
        BrowserNode nodeGroup = subCategoryAssigmentBrowser!.TopNode.AddChild(nodeDef);
        foreach (BrowserNode item in nodeGroup.BrowserNodes)
        {
            item.Visible = false;
        }
        return nodeGroup;
    }
}
