/*
 * Redraws Inventor views through FwGlobalUtils.InventorApplication: it can fit or update the
 * active view, or update every view of one document. A missing view or a null document does
 * nothing.
 */
namespace Autodesk.InventorAddins.Common
{
	public static class FwViewUtils
	{
		public static void FitActiveView()
		{
			Inventor.View view = FwGlobalUtils.InventorApplication.ActiveView;
			if (view != null)
			{
				view.Fit(true);
			}
		}

		public static void UpdateActiveView()
		{
			Inventor.View view = FwGlobalUtils.InventorApplication.ActiveView;
			if (view != null)
			{
				view.Update();
			}
		}

		public static void UpdateViews(Inventor.Document invDoc)
		{
			if (invDoc != null)
			{
				foreach (Inventor.View invView in invDoc.Views)
				{
					invView.Update();
				}
			}
		}
	}
}
