/*
 * Dialog outcomes. Error is -1, so implicit numbering puts OK at 0 and No at 3.
 */
namespace Autodesk.BIMContent.Inventor.Services;

public enum DialogResults
{
	Error = -1,
	OK,
	Cancel,
	Yes,
	No
}
