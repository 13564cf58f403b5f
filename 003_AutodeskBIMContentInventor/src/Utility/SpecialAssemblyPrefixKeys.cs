/*
 * Six prefix keys, numbered implicitly 0 to 5.
 */
namespace Autodesk.BIMContent.Inventor.Utility
{
	public enum SpecialAssemblyPrefixKeys
	{
		DerivedSubtractAll, DerivedExcludeAll, DerivedIntersect, DerivedBoundingBox,
		DerivedIndividualDefined, DerivedIncludeAll
	}
}
