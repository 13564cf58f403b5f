/*
 * Defines the special browser pane kinds and an operator that runs a pane and says whether it may
 * close.
 */
using Inventor;

namespace Autodesk.BIMContent.Inventor.UI
{
	public enum SpecialBrowserType
	{
		PlacementPlane,
		VoidBody,
		SubCategoryAssigment,
	}

	interface CeBrowserSpecialPaneOperator
	{
		void RunBrowser(Document doc);

		bool CanCloseBrowser();

		BrowserPane BrowserPane { get; }
		
		SpecialBrowserType BrowserType { get; }
	}
}
