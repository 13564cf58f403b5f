/*
 * Design states numbered 1 to 3; the default value 0 matches no member.
 */
namespace Autodesk.BIMContent.Inventor.Utility
{
	public enum DesignStatusProperty
	{
		WorkInProgress	= 1,
		Pending				= 2,
		Released			= 3
	};
}
