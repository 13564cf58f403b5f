// Part of the stand-in host (stands in for the host program): transient geometry, the points and
// unit vectors that the add-ins create to keep positions and directions.
using System;

namespace InventorHost
{
    public class TransientGeometry : Inventor.TransientGeometry
    {
        public Inventor.Point CreatePoint(double XCoord, double YCoord, double ZCoord) => new Point(XCoord, YCoord, ZCoord);

        public Inventor.UnitVector CreateUnitVector(double XCoord, double YCoord, double ZCoord) => new UnitVector(XCoord, YCoord, ZCoord);

        public Inventor.Vector CreateVector(double XCoord, double YCoord, double ZCoord) => throw Server.NotInHost(nameof(CreateVector));

        public Inventor.Matrix CreateMatrix() => throw Server.NotInHost(nameof(CreateMatrix));

        public Inventor.Line CreateLine(Inventor.Point RootPoint, Inventor.Vector Direction) => throw Server.NotInHost(nameof(CreateLine));

        public Inventor.Plane CreatePlane(Inventor.Point RootPoint, Inventor.Vector Normal) => throw Server.NotInHost(nameof(CreatePlane));

        public Inventor.Point2d CreatePoint2d(double XCoord, double YCoord) => throw Server.NotInHost(nameof(CreatePoint2d));
    }

    public class Point : Inventor.Point
    {
        public Point(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public double DistanceTo(Inventor.Point Point) => Math.Sqrt(Math.Pow(X - Point.X, 2) + Math.Pow(Y - Point.Y, 2) + Math.Pow(Z - Point.Z, 2));

        public Inventor.Point Copy() => new Point(X, Y, Z);

        public void TranslateBy(Inventor.Vector Vector)
        {
            X += Vector.X;
            Y += Vector.Y;
            Z += Vector.Z;
        }

        public void TransformBy(Inventor.Matrix Matrix) => throw Server.NotInHost(nameof(TransformBy));
    }

    /// <summary>A direction of length one: the components given are scaled to unit length.</summary>
    public class UnitVector : Inventor.UnitVector
    {
        private double x, y, z;

        public UnitVector(double x, double y, double z)
        {
            var length = Math.Sqrt(x * x + y * y + z * z);
            if (length == 0.0)
            {
                throw new ArgumentException("A unit vector needs a non-zero direction");
            }
            this.x = x / length;
            this.y = y / length;
            this.z = z / length;
        }

        public double X { get => x; set => x = value; }

        public double Y { get => y; set => y = value; }

        public double Z { get => z; set => z = value; }

        public Inventor.UnitVector Copy() => new UnitVector(x, y, z);

        public Inventor.UnitVector CrossProduct(Inventor.UnitVector Vector)
        {
            return new UnitVector(y * Vector.Z - z * Vector.Y, z * Vector.X - x * Vector.Z, x * Vector.Y - y * Vector.X);
        }

        public bool IsParallelTo(Inventor.UnitVector Vector)
        {
            return Math.Abs(Math.Abs(x * Vector.X + y * Vector.Y + z * Vector.Z) - 1.0) < 1e-9;
        }

        public Inventor.Vector AsVector() => throw Server.NotInHost(nameof(AsVector));

        public void TransformBy(Inventor.Matrix Matrix) => throw Server.NotInHost(nameof(TransformBy));
    }
}
