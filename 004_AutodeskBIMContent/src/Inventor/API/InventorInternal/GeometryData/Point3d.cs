namespace Autodesk.BIMContent.Inventor.API.InventorInternal.GeometryData
{
    /// <summary>
    /// A point of a connector, kept in its JSON (x, y, z in the document's internal length unit).
    /// </summary>
    public class Point3d
    {
        public Point3d(double x, double y, double z)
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
