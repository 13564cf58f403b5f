/*
 * Builds a custom Placement Plane browser pane for an Inventor document, listing the document's
 * work planes and its component occurrences. RunBrowser stores the document and rebuilds the pane,
 * replacing any existing pane with the same internal name. CanCloseBrowser later hides and deletes
 * that pane. It relies on RunBrowser having set the pane first.
 */
using System;
using Autodesk.BIMContent.Inventor.Common;
using Inventor;

namespace Autodesk.BIMContent.Inventor.UI
{
	internal class CePlacementPlaneBrowserPaneOperator : CeBrowserSpecialPaneOperator
	{
		private readonly CeBrowser browser;

		private Document document;

		private BrowserPane browserPlacementPlane;

		public BrowserPane BrowserPane => browserPlacementPlane;

		public SpecialBrowserType BrowserType => SpecialBrowserType.PlacementPlane;

		public CePlacementPlaneBrowserPaneOperator(CeBrowser browser)
		{
			this.browser = browser;
		}

		public void RunBrowser(Document doc)
		{
			// A null document returns early, leaving any previously stored document and pane
			// untouched.
			if ((object)doc == null)
			{
				return;
			}
			document = doc;
			CreatePlacementPlaneBrowser();
		}

		/// <summary>
		/// Returns true when refresh, hide and delete all succeed; if any step throws, it hides and
		/// deletes again and returns false.
		/// </summary>
		public bool CanCloseBrowser()
		{
			try
			{
				browserPlacementPlane.Refresh();
				browserPlacementPlane.Visible = false;
				browserPlacementPlane.Delete();
				return true;
			}
			catch
			{
				browserPlacementPlane.Visible = false;
				browserPlacementPlane.Delete();
				return false;
			}
		}

		private void CreatePlacementPlaneBrowser()
		{
			dynamic objectCollection = CeAddInGlobals.Application.TransientObjects.CreateObjectCollection();
			// Matching the internal name ordinally finds a pane left by an earlier run, so it is
			// deleted before a new one is created.
			foreach (BrowserPane browserPanes in document.BrowserPanes)
			{
				if (string.Equals(browserPanes.InternalName, CeModelerConstants.BrowserPlacementPlaneName, StringComparison.Ordinal))
				{
					browserPlacementPlane = browserPanes;
					break;
				}
			}
			if (browserPlacementPlane != null)
			{
				CeBrowserHelper.DeleteBrowserPane(browserPlacementPlane);
			}
			browserPlacementPlane = browser.CreateSpecialBrowser(document, "Placement Plane", CeModelerConstants.BrowserPlacementPlaneName);
			dynamic componentDocument = null;
			// Any document that is not an assembly is cast as a part; the dynamic variable
			// resolves ComponentDefinition at runtime for either type.
			if (document is AssemblyDocument)
			{
				componentDocument = document as AssemblyDocument;
			}
			else
			{
				componentDocument = document as PartDocument;
			}
			foreach (dynamic planeObject in componentDocument.ComponentDefinition.WorkPlanes)
			{
				WorkPlane workPlane = planeObject;
				BrowserNodeDefinition browserNodeDefinition = document.BrowserPanes.GetNativeBrowserNodeDefinition((object)workPlane) as BrowserNodeDefinition;
				objectCollection.Add(((BrowserPaneObject)browserPlacementPlane).TopNode.AddChild(browserNodeDefinition));
			}
			foreach (dynamic occurrenceObject in componentDocument.ComponentDefinition.Occurrences)
			{
				ComponentOccurrence occurrence = occurrenceObject;
				BrowserNodeDefinition browserNodeDefinition2 = document.BrowserPanes.GetNativeBrowserNodeDefinition((object)occurrence) as BrowserNodeDefinition;
				BrowserNode occurrenceNode = ((BrowserPaneObject)browserPlacementPlane).TopNode.AddChild(browserNodeDefinition2);
				// Under each occurrence node, only children labelled "Origin" or wrapping a
				// WorkPlane stay visible; the rest are hidden.
				foreach (BrowserNode item in occurrenceNode.BrowserNodes)
				{
					try
					{
						if (item.BrowserNodeDefinition.Label == "Origin" || item.NativeObject != null && item.NativeObject is WorkPlane)
						{
							continue;
						}
					}
					catch
					{
						// If reading the label or native object throws, the child is hidden unless
						// its label is "Origin".
						if (item.BrowserNodeDefinition.Label == "Origin")
						{
							continue;
						}
						item.Visible = false;
					}
					item.Visible = false;
				}
			}
			((BrowserPaneObject)browserPlacementPlane).Activate();
			((BrowserPaneObject)browserPlacementPlane).Visible = true;
		}
	}
}
