/*
 * Builds and later removes a "Void body" browser pane that lists the solid-bearing part
 * occurrences of a part or assembly document. RunBrowser must run first: it stores the document,
 * replaces any pane with the same internal name, fills the pane, and disables the void body
 * command. CanCloseBrowser later reverts the marker state set on nodes and deletes the pane. The
 * constructor's optional occurrence list decides which nodes are marked and expanded.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using System.Linq;
using Inventor;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using BIMContent.Parameters.Common;
using System.Windows.Forms;
using Autodesk.BIMContent.Inventor.Common;

#endregion
namespace Autodesk.BIMContent.Inventor.UI
{
	internal class CeVoidBodyBrowserPaneOperator : CeBrowserSpecialPaneOperator
	{
		private CeBrowser browser = null;
		private Document document = null;
		private BrowserPane browserVoidBody = null;
		/// <summary>
		/// Occurrences to highlight in the pane. When this is null, no node gets the marker display
		/// state.
		/// </summary>
		private ObjectCollection itemsToSelect;
		public BrowserPane BrowserPane => browserVoidBody;
		public SpecialBrowserType BrowserType => SpecialBrowserType.VoidBody;

		public CeVoidBodyBrowserPaneOperator(CeBrowser browser, ObjectCollection itemsToSelect = null)
		{
			this.browser = browser;
			this.itemsToSelect = itemsToSelect;
		}

		/// <summary>
		/// A null doc does nothing, so the pane is never created.
		/// </summary>
		public void RunBrowser(Document doc)
		{
			if (doc == null) return;

			document = doc;

			CreateVoidBodyBrowser();

			// Disable Commands
			ButtonDefinition btnVoidBody = CeUIManager.Instance[CeModelerConstants.BIMVoidBodyCommand];
			btnVoidBody.Enabled = false;
		}

		/// <summary>
		/// Returns true only when the reset and deletion succeed. If the reset throws, the pane is
		/// still hidden and deleted, but false is returned.
		/// </summary>
		public bool CanCloseBrowser()
		{
            try
            {
				ResetVoidBrowserNodes(browserVoidBody.TopNode);
				// change the node display state back to normal, when the pane is closed.
				browserVoidBody.Refresh();
				browserVoidBody.Visible = false;
				browserVoidBody.Delete();
				return true;
			}
			catch (Exception)
			{
				browserVoidBody.Visible = false;
				browserVoidBody.Delete();
			}

			return false;
		}

		/// <summary>
		/// Walks the node tree depth-first and turns the IgnorePartitionTreeDisplayState marker
		/// back to normal. Nodes in any other state are left alone.
		/// </summary>
		private void ResetVoidBrowserNodes(BrowserNode topNode)
		{
			if (topNode == null)
				return;

			if(topNode.BrowserNodeDefinition.DisplayState == BrowserNodeDisplayStateEnum.kAEDbiIgnorePartitionTreeDisplayState)
			{
				topNode.BrowserNodeDefinition.DisplayState = BrowserNodeDisplayStateEnum.kAEDbiNormalStatus;
			}

			foreach(BrowserNode childNode in topNode.BrowserNodes)
			{
				ResetVoidBrowserNodes(childNode);
			}	
		}

        private void CreateVoidBodyBrowser()
		{
			// A leftover pane with the same internal name goes to
			// CeBrowserHelper.DeleteBrowserPane before a new pane is created.
			browserVoidBody = null;
			foreach(BrowserPane oPane in document.BrowserPanes)
			{
				if (!string.Equals(oPane.InternalName, CeModelerConstants.BrowserVoidBodyName))
					continue;

				browserVoidBody = oPane;
				break;
			}
			if(browserVoidBody != null)
			{
				CeBrowserHelper.DeleteBrowserPane(browserVoidBody);
			}

			browserVoidBody = browser.CreateSpecialBrowser(document,
				"Void body",
				CeModelerConstants.BrowserVoidBodyName);

			var transientOccurences = CeAddInGlobals.Application.TransientObjects.CreateObjectCollection();
			SelectSet voidBodySelection = CeAddInGlobals.ActiveDocument.SelectSet;

			// Activate Pane and display 
			browserVoidBody.Activate();
			browserVoidBody.Visible = true;

			// Each entry pairs an occurrence name with its parent's display name, or an empty
			// string at top level. For example, "Bolt:1" inside "Sub:1" gives (Bolt:1, Sub:1).
			var selectedItems = new List<KeyValuePair<string, string>>();

			// Failures while reading the list or collecting nodes are swallowed; whatever was
			// already collected is still processed.
			try
			{
				if(itemsToSelect != null)
				{
					foreach(ComponentOccurrence comp in itemsToSelect)
					{
						if (comp != null)
						{
							selectedItems.Add(new KeyValuePair<string, string>(comp.Name, comp.ParentOccurrence == null ? string.Empty : comp.ParentOccurrence._DisplayName));
						}
					}
				}

				CollectSolidOccurences(document, transientOccurences);
			}
			catch { }

			// Each collected node has its children hidden, is selected, and is set to normal
			// state. A failure skips only that node.
			foreach (BrowserNode node in transientOccurences)
            {
				try
				{
					// Hide all child nodes.
					foreach (BrowserNode childNode in node.BrowserNodes)
					{
						childNode.Visible = false;
					}

					node.DoSelect();
					node.BrowserNodeDefinition.DisplayState = BrowserNodeDisplayStateEnum.kAEDbiNormalStatus;

					// A node whose label matches a listed name gets the marker state. It is
					// expanded only when its parent node's label also equals the recorded parent
					// name.
					if (selectedItems.Any(kvp => kvp.Key == node.BrowserNodeDefinition.Label))
					{
						node.BrowserNodeDefinition.DisplayState = BrowserNodeDisplayStateEnum.kAEDbiIgnorePartitionTreeDisplayState;
						if (selectedItems.Any(kvp =>  kvp.Key == node.BrowserNodeDefinition.Label && ((node.Parent as BrowserNode).BrowserNodeDefinition as BrowserNodeDefinition).Label == kvp.Value))
						{
							node.Expanded = true;
						}
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// For assemblies, the unsuppressed occurrences of every component definition are processed
		/// with no parent. Parts add their solid-bearing occurrences under the top node. Other
		/// document types add nothing.
		/// </summary>
		private void CollectSolidOccurences(Document doc, ObjectCollection occCollection)
        {
            switch (doc.DocumentType)
            {
                case DocumentTypeEnum.kAssemblyDocumentObject:
					AssemblyDocument assemblyDoc = doc as AssemblyDocument;
					foreach (ComponentDefinition def in assemblyDoc.ComponentDefinitions)
					{
						foreach (ComponentOccurrence occ in def.Occurrences)
						{
							if (occ.Suppressed == false)
							{
								ProcessOccurrence(assemblyDoc, occ, occCollection, null);
							}
						}
					}

					break;
                case DocumentTypeEnum.kPartDocumentObject:
					PartDocument partDoc = doc as PartDocument;
					foreach (ComponentOccurrence occ in (partDoc.ComponentDefinition as PartComponentDefinition).Occurrences)
					{
						if (occ.HasSolidBody())
						{
							AddNode(occ, null, occCollection);
						}
					}
                    break;
                default:
                    break;
            }
		}

        /// <summary>
        /// A part occurrence is added only if it has a solid body. A subassembly gets a group node,
        /// and its unsuppressed children and pattern members are added beneath that node.
        /// </summary>
        private void ProcessOccurrence(AssemblyDocument assemblyDocument, ComponentOccurrence occ, ObjectCollection occCollection, BrowserNode parent)
        {
			if(occ.DefinitionDocumentType == DocumentTypeEnum.kPartDocumentObject)
            {
                try
                {
					if(occ.HasSolidBody())  
						AddNode(occ, parent, occCollection);
                }
                catch (Exception){

                }
            }
			else if(occ.DefinitionDocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
            {
                try
                {
					// Pass parent in order to show the hierarchy structure
					var nestedParent  = AddGroupNode(occ);
					foreach (ComponentOccurrence childOcc in occ.Definition.Occurrences)
					{
						if (childOcc.Suppressed == false)
						{
							ProcessOccurrence(assemblyDocument, childOcc, occCollection, nestedParent);
						}
					}

					// Recursively process any pattern occurrences.
					ProcessPatternOccurrence(occ.Definition.Document as AssemblyDocument, occCollection, nestedParent);
                }
                catch { }
			}

		}

        /// <summary>
        /// Every non-null component of every pattern element is added under parent. A failure stops
        /// only the current pattern.
        /// </summary>
        private void ProcessPatternOccurrence(AssemblyDocument assemblyDocument, ObjectCollection occCollection, BrowserNode parent)
		{
			if(assemblyDocument.ComponentDefinition?.OccurrencePatterns == null)
			{
				return;
			}

			foreach(OccurrencePattern pattern in assemblyDocument.ComponentDefinition?.OccurrencePatterns)
			{
				try
				{
					foreach(OccurrencePatternElement element in pattern.OccurrencePatternElements)
					{
						foreach(ComponentOccurrence occ in element.Components)
						{
							if (occ == null)
								continue;

							AddNode(occ, parent, occCollection);
						}
					}
				}
				catch 
				{
				}
			}

		}

		/// <summary>
		/// With no parent, the native definition becomes a new top-node child, and that new node is
		/// collected. With a parent, each node under it that references the definition is made
		/// visible and collected, and another child with that definition is added. An occurrence
		/// with no native definition is skipped.
		/// </summary>
		private void AddNode(ComponentOccurrence occurrence, BrowserNode parent, dynamic specialNodes)
        {
			// Get the native BrowserNodeDefinition for the component occurrence
			BrowserNodeDefinition nodeDefinition = document.BrowserPanes.GetNativeBrowserNodeDefinition(occurrence) as BrowserNodeDefinition;
			if (nodeDefinition == null)
				return;
			// Create BrowserNode and add it to the void body pane
			nodeDefinition.Visible = true;
            if(parent == null)
            {
				BrowserNode vbNode = browserVoidBody.TopNode.AddChild(nodeDefinition);
				specialNodes.Add(vbNode);
			}
			else
            {	// We can have more than one Referenced occurrences with the same NativeBrowserNodeDefinition
				// Therefore we need to add all of those occurrences
				// which will all be refered by the same BrowserNodeDefinition
				// This will keep the hierarchy structure.
				foreach (BrowserNode node in parent.AllReferencedNodes(nodeDefinition))
				{
					node.Visible = true;
					specialNodes.Add(node);
					BrowserNode vbNode = parent.AddChild(node.BrowserNodeDefinition);
					vbNode.Visible = true;
				}
			}
        }
		/// <summary>
		/// The group node's existing children are hidden, so only the nodes AddNode shows or adds
		/// remain visible.
		/// </summary>
		private BrowserNode AddGroupNode(ComponentOccurrence occurrence)
		{
			BrowserNodeDefinition nodeDefinition = document.BrowserPanes.GetNativeBrowserNodeDefinitionWithOptions(occurrence) as BrowserNodeDefinition;
			BrowserNode vbNode = browserVoidBody.TopNode.AddChild(nodeDefinition);
			foreach(BrowserNode childNode in vbNode.BrowserNodes)
			{
				childNode.Visible = false;
			}
			return vbNode;
		}
    }
}
