/*
 * Browser node states numbered 0 to 3, with unknown as 0.
 */
namespace Autodesk.BIMContent.Inventor.Utility
{
	public enum BrowserNodeStatus
	{
		eUnknownStatus							= 0,
		eEnableStatus								= 1,
		eSickStatus									= 2,
		eDisableStatus							= 3
	};
}
