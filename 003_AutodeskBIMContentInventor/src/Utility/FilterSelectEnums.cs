/*
 * A read-write 3D coordinate contract and three shape kinds.
 */
namespace Autodesk.BIMContent.Inventor.Utility
{
	public interface ICoord
	{
		double X { get; set; }

		double Y { get; set; }

		double Z { get; set; }
	}

	public enum ShapeType
	{
		Circular, Oval, Retangular
	}
}
