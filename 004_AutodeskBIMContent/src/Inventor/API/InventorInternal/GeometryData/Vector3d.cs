namespace Autodesk.BIMContent.Inventor.API.InventorInternal.GeometryData
{
    /// <summary>
    /// A direction of a connector, kept in its JSON (x, y, z components).
    /// </summary>
    public class Vector3d
    {
        public Vector3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }
    }
}
