/*
 * Geometry kinds numbered 0 to 12; Count, set to 13, equals the number of members before it.
 */
namespace Autodesk.BIMContent.Inventor.Utility
{
	public enum FaceShapeType
	{
		Center = 0,
		Surface = 1,
		Undefined = 2,
		Edge = 3,
		Point = 4,
		Face = 5,
		Direction = 6,
		PtVertexSketchMidPoint = 7,
		PtIntersectiom3Planes = 8,
		PtIntersection2Lines = 9,
		PtIntersectionPlaneLine = 10,
		PtTorusCenter = 11,
		PtCenterSphere = 12,
		Count = 13
	};
}
