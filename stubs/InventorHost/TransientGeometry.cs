// Part of the stand-in host (stands in for the host program): transient geometry with real vector and
// matrix math (database units: cm, radians): points, vectors, unit vectors, 4x4 matrices, lines,
// planes, boxes and the analytic curves and surfaces that model faces and edges carry.
// A member that no add-in reaches throws NotSupportedException plainly.
using System;
using System.Linq;

namespace InventorHost
{
    public partial class TransientGeometry : Inventor.TransientGeometry
    {
        public Inventor.Point CreatePoint(double XCoord, double YCoord, double ZCoord) => new Point(XCoord, YCoord, ZCoord);

        public Inventor.Point2d CreatePoint2d(double XCoord, double YCoord) => new Point2d { X = XCoord, Y = YCoord };

        public Inventor.UnitVector CreateUnitVector(double XCoord, double YCoord, double ZCoord) => new UnitVector(XCoord, YCoord, ZCoord);

        public Inventor.Vector CreateVector(double XCoord, double YCoord, double ZCoord) => new Vector(XCoord, YCoord, ZCoord);

        public Inventor.Matrix CreateMatrix() => new Matrix();

        public Inventor.Line CreateLine(Inventor.Point RootPoint, Inventor.Vector Direction) => new Line(RootPoint.Copy(), Direction.AsUnitVector());

        public Inventor.Plane CreatePlane(Inventor.Point RootPoint, Inventor.Vector Normal) => new Plane(RootPoint.Copy(), Normal.AsUnitVector());

        public Inventor.Arc3d CreateArc3d(Inventor.Point Center, Inventor.UnitVector Normal, Inventor.UnitVector ReferenceVector, double Radius, double StartAngle, double SweepAngle)
            => new Arc3d(Center.Copy(), Normal.Copy(), ReferenceVector.Copy(), Radius, StartAngle, SweepAngle);
    }

    public partial class Point : Inventor.Point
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

        public Inventor.Vector VectorTo(Inventor.Point Point) => new Vector(Point.X - X, Point.Y - Y, Point.Z - Z);

        public void TransformBy(Inventor.Matrix Matrix)
        {
            var m = (Matrix)Matrix;
            var r = m.Apply(X, Y, Z, 1);
            X = r[0];
            Y = r[1];
            Z = r[2];
        }

        public bool IsEqualTo(Inventor.Point Point, double Tolerance = 1e-9) => DistanceTo(Point) <= Tolerance;

        public override string ToString() => $"({X:0.###}, {Y:0.###}, {Z:0.###})";
    }

    public partial class Point2d : Inventor.Point2d
    {
        public double X { get; set; }

        public double Y { get; set; }
    }

    /// <summary>A free vector: length and direction.</summary>
    public partial class Vector : Inventor.Vector
    {
        public Vector(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);

        public Inventor.Vector Copy() => new Vector(X, Y, Z);

        public Inventor.Vector CrossProduct(Inventor.Vector Vector) => new Vector(Y * Vector.Z - Z * Vector.Y, Z * Vector.X - X * Vector.Z, X * Vector.Y - Y * Vector.X);

        public double DotProduct(Inventor.Vector Vector) => X * Vector.X + Y * Vector.Y + Z * Vector.Z;

        public void Normalize()
        {
            var length = Length;
            if (length == 0.0) throw new InvalidOperationException("A zero vector has no direction");
            ScaleBy(1.0 / length);
        }

        public void ScaleBy(double Scale)
        {
            X *= Scale;
            Y *= Scale;
            Z *= Scale;
        }

        public void ScaleBy(object[] Scale) => ScaleBy(Convert.ToDouble(Scale[0]));

        public Inventor.UnitVector AsUnitVector() => new UnitVector(X, Y, Z);

        public double AngleTo(Inventor.Vector Vector) => Angle(X, Y, Z, Vector.X, Vector.Y, Vector.Z);

        public bool IsEqualTo(Inventor.Vector Vector, double Tolerance = 1e-9) => Math.Abs(X - Vector.X) <= Tolerance && Math.Abs(Y - Vector.Y) <= Tolerance && Math.Abs(Z - Vector.Z) <= Tolerance;

        public bool IsParallelTo(Inventor.Vector Vector, double Tolerance = 1e-9) => Math.Abs(Math.Sin(AngleTo(Vector))) <= Tolerance;

        public bool IsPerpendicularTo(Inventor.Vector Vector, double Tolerance = 1e-9) => Math.Abs(Math.Cos(AngleTo(Vector))) <= Tolerance;

        public void TransformBy(Inventor.Matrix Matrix)
        {
            var r = ((Matrix)Matrix).Apply(X, Y, Z, 0);
            X = r[0];
            Y = r[1];
            Z = r[2];
        }

        internal static double Angle(double ax, double ay, double az, double bx, double by, double bz)
        {
            var la = Math.Sqrt(ax * ax + ay * ay + az * az);
            var lb = Math.Sqrt(bx * bx + by * by + bz * bz);
            if (la == 0.0 || lb == 0.0) throw new InvalidOperationException("A zero vector has no angle");
            return Math.Acos(Math.Max(-1.0, Math.Min(1.0, (ax * bx + ay * by + az * bz) / (la * lb))));
        }

        public override string ToString() => $"<{X:0.###}, {Y:0.###}, {Z:0.###}>";
    }

    /// <summary>A direction of length one: the components given are scaled to unit length.</summary>
    public partial class UnitVector : Inventor.UnitVector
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

        public double DotProduct(Inventor.UnitVector Vector) => x * Vector.X + y * Vector.Y + z * Vector.Z;

        public bool IsParallelTo(Inventor.UnitVector Vector) => IsParallelTo(Vector, 1e-9);

        public bool IsParallelTo(Inventor.UnitVector Vector, double Tolerance)
        {
            return Math.Abs(Math.Abs(x * Vector.X + y * Vector.Y + z * Vector.Z) - 1.0) < Math.Max(Tolerance, 1e-9);
        }

        public bool IsPerpendicularTo(Inventor.UnitVector Vector, double Tolerance = 1e-9) => Math.Abs(DotProduct(Vector)) < Math.Max(Tolerance, 1e-9);

        public double AngleTo(Inventor.UnitVector Vector) => Vector3Angle(Vector);

        private double Vector3Angle(Inventor.UnitVector v) => InventorHost.Vector.Angle(x, y, z, v.X, v.Y, v.Z);

        public bool IsEqualTo(Inventor.UnitVector Vector, double Tolerance = 1e-9) => Math.Abs(x - Vector.X) <= Tolerance && Math.Abs(y - Vector.Y) <= Tolerance && Math.Abs(z - Vector.Z) <= Tolerance;

        public Inventor.Vector AsVector() => new Vector(x, y, z);

        public void TransformBy(Inventor.Matrix Matrix)
        {
            var r = ((Matrix)Matrix).Apply(x, y, z, 0);
            var u = new UnitVector(r[0], r[1], r[2]);
            x = u.x;
            y = u.y;
            z = u.z;
        }

        public override string ToString() => $"<{x:0.###}, {y:0.###}, {z:0.###}>";
    }

    /// <summary>A 4x4 homogeneous transform, row-major, acting on column vectors (p' = M p).</summary>
    public partial class Matrix : Inventor.Matrix
    {
        private double[,] m = Identity();

        public Matrix()
        {
            Cell = new Inventor.IndexedProperty<int, int, double>((r, c) => m[r - 1, c - 1], (r, c, v) => m[r - 1, c - 1] = v);
        }

        public Inventor.IndexedProperty<int, int, double> Cell { get; }

        public Inventor.Vector Translation
        {
            get => new Vector(m[0, 3], m[1, 3], m[2, 3]);
            set { m[0, 3] = value.X; m[1, 3] = value.Y; m[2, 3] = value.Z; }
        }

        private static double[,] Identity()
        {
            var i = new double[4, 4];
            for (int k = 0; k < 4; k++) i[k, k] = 1.0;
            return i;
        }

        internal double[] Apply(double x, double y, double z, double w)
        {
            var v = new[] { x, y, z, w };
            var r = new double[4];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    r[i] += m[i, j] * v[j];
            return r;
        }

        private static double[,] Multiply(double[,] a, double[,] b)
        {
            var r = new double[4, 4];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k < 4; k++)
                        r[i, j] += a[i, k] * b[k, j];
            return r;
        }

        public void SetToIdentity() => m = Identity();

        public Inventor.Matrix Copy()
        {
            var c = new Matrix();
            c.m = (double[,])m.Clone();
            return c;
        }

        /// <summary>This = Matrix * this: the given transform applied after this one.</summary>
        public void PreMultiplyBy(Inventor.Matrix Matrix) => m = Multiply(((Matrix)Matrix).m, m);

        /// <summary>This = this * Matrix: the given transform applied before this one.</summary>
        public void PostMultiplyBy(Inventor.Matrix Matrix) => m = Multiply(m, ((Matrix)Matrix).m);

        public void TransformBy(Inventor.Matrix Matrix) => PreMultiplyBy(Matrix);

        public bool IsEqualTo(Inventor.Matrix Matrix, double Tolerance = 1e-9)
        {
            var o = ((Matrix)Matrix).m;
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    if (Math.Abs(m[i, j] - o[i, j]) > Tolerance) return false;
            return true;
        }

        public void SetTranslation(Inventor.Vector Translation, bool ResetRotation = false)
        {
            if (ResetRotation) m = Identity();
            this.Translation = Translation;
        }

        public void SetCoordinateSystem(Inventor.Point Origin, Inventor.Vector XAxis, Inventor.Vector YAxis, Inventor.Vector ZAxis)
        {
            m = Identity();
            var axes = new[] { XAxis, YAxis, ZAxis };
            for (int c = 0; c < 3; c++)
            {
                m[0, c] = axes[c].X;
                m[1, c] = axes[c].Y;
                m[2, c] = axes[c].Z;
            }
            m[0, 3] = Origin.X;
            m[1, 3] = Origin.Y;
            m[2, 3] = Origin.Z;
        }

        /// <summary>Rotation by Angle (radians, right hand) about the axis through Center (Rodrigues).</summary>
        public void SetToRotation(double Angle, Inventor.Vector Axis, Inventor.Point Center)
        {
            var u = Axis.AsUnitVector();
            double c = Math.Cos(Angle), s = Math.Sin(Angle), t = 1 - c;
            double x = u.X, y = u.Y, z = u.Z;
            m = Identity();
            m[0, 0] = t * x * x + c; m[0, 1] = t * x * y - s * z; m[0, 2] = t * x * z + s * y;
            m[1, 0] = t * x * y + s * z; m[1, 1] = t * y * y + c; m[1, 2] = t * y * z - s * x;
            m[2, 0] = t * x * z - s * y; m[2, 1] = t * y * z + s * x; m[2, 2] = t * z * z + c;
            // keeps Center fixed: T = C - R C
            var rc = Apply(Center.X, Center.Y, Center.Z, 0);
            m[0, 3] = Center.X - rc[0];
            m[1, 3] = Center.Y - rc[1];
            m[2, 3] = Center.Z - rc[2];
        }

        /// <summary>Gauss-Jordan inverse; a singular matrix is refused.</summary>
        public void Invert()
        {
            var a = (double[,])m.Clone();
            var inv = Identity();
            for (int col = 0; col < 4; col++)
            {
                int pivot = Enumerable.Range(col, 4 - col).OrderByDescending(r => Math.Abs(a[r, col])).First();
                if (Math.Abs(a[pivot, col]) < 1e-12) throw new InvalidOperationException("The matrix is singular");
                for (int k = 0; k < 4; k++)
                {
                    (a[col, k], a[pivot, k]) = (a[pivot, k], a[col, k]);
                    (inv[col, k], inv[pivot, k]) = (inv[pivot, k], inv[col, k]);
                }
                double d = a[col, col];
                for (int k = 0; k < 4; k++) { a[col, k] /= d; inv[col, k] /= d; }
                for (int r = 0; r < 4; r++)
                {
                    if (r == col) continue;
                    double f = a[r, col];
                    for (int k = 0; k < 4; k++) { a[r, k] -= f * a[col, k]; inv[r, k] -= f * inv[col, k]; }
                }
            }
            m = inv;
        }

        public void PutMatrixData(ref double[] MatrixData)
        {
            for (int i = 0; i < 16; i++) m[i / 4, i % 4] = MatrixData[i];
        }

        public void GetMatrixData(ref double[] MatrixData)
        {
            MatrixData = new double[16];
            for (int i = 0; i < 16; i++) MatrixData[i] = m[i / 4, i % 4];
        }

        internal double[] Data => Enumerable.Range(0, 16).Select(i => m[i / 4, i % 4]).ToArray();
    }

    public partial class Line : Inventor.Line
    {
        public Line(Inventor.Point rootPoint, Inventor.UnitVector direction)
        {
            RootPoint = rootPoint;
            Direction = direction;
        }

        public Inventor.Point RootPoint { get; }

        public Inventor.UnitVector Direction { get; }
    }

    public partial class LineSegment : Inventor.LineSegment
    {
        public LineSegment(Inventor.Point start, Inventor.Point end)
        {
            StartPoint = start;
            EndPoint = end;
        }

        public Inventor.Point StartPoint { get; }

        public Inventor.Point EndPoint { get; }

        public Inventor.Point MidPoint => new Point((StartPoint.X + EndPoint.X) / 2, (StartPoint.Y + EndPoint.Y) / 2, (StartPoint.Z + EndPoint.Z) / 2);

        public Inventor.UnitVector Direction => StartPoint.VectorTo(EndPoint).AsUnitVector();

        public double Length => StartPoint.DistanceTo(EndPoint);
    }

    public partial class Plane : Inventor.Plane
    {
        public Plane(Inventor.Point rootPoint, Inventor.UnitVector normal)
        {
            RootPoint = rootPoint;
            Normal = normal;
        }

        public Inventor.Point RootPoint { get; }

        public Inventor.UnitVector Normal { get; }

        /// <summary>Signed distance along the normal.</summary>
        public double SignedDistance(Inventor.Point p) => RootPoint.VectorTo(p).AsUnitVectorSafeDot(Normal);

        /// <summary>
        /// The distance comes back wrapped in a one-element object array, while Inventor's
        /// Plane.DistanceTo returns the Double itself.
        /// </summary>
        public object[] DistanceTo(Inventor.Point Point) => new object[] { Math.Abs(SignedDistance(Point)) };

        /// <summary>Where the line meets the plane; null when they are parallel.</summary>
        public Inventor.Point IntersectWithLine(Inventor.Line Line, double Tolerance = 1e-9)
        {
            var d = Line.Direction;
            double denom = d.X * Normal.X + d.Y * Normal.Y + d.Z * Normal.Z;
            if (Math.Abs(denom) < Tolerance) return null;
            double t = -SignedDistance(Line.RootPoint) / denom;
            return new Point(Line.RootPoint.X + t * d.X, Line.RootPoint.Y + t * d.Y, Line.RootPoint.Z + t * d.Z);
        }

        public Inventor.SurfaceEvaluator Evaluator => new SurfaceEvaluator(this);
    }

    internal static class VectorMath
    {
        public static double AsUnitVectorSafeDot(this Inventor.Vector v, Inventor.UnitVector u) => v.X * u.X + v.Y * u.Y + v.Z * u.Z;
    }

    public partial class Box : Inventor.Box
    {
        public Box(Inventor.Point min, Inventor.Point max)
        {
            MinPoint = min;
            MaxPoint = max;
        }

        public Inventor.Point MinPoint { get; set; }

        public Inventor.Point MaxPoint { get; set; }

        public bool Contains(Inventor.Point Point) =>
            Point.X >= MinPoint.X && Point.X <= MaxPoint.X && Point.Y >= MinPoint.Y && Point.Y <= MaxPoint.Y && Point.Z >= MinPoint.Z && Point.Z <= MaxPoint.Z;

        public void Extend(Inventor.Point Point)
        {
            MinPoint = new Point(Math.Min(MinPoint.X, Point.X), Math.Min(MinPoint.Y, Point.Y), Math.Min(MinPoint.Z, Point.Z));
            MaxPoint = new Point(Math.Max(MaxPoint.X, Point.X), Math.Max(MaxPoint.Y, Point.Y), Math.Max(MaxPoint.Z, Point.Z));
        }

        public Inventor.Box Copy() => new Box(MinPoint.Copy(), MaxPoint.Copy());
    }

    public partial class Circle : Inventor.Circle
    {
        public Inventor.Point Center { get; set; }

        public Inventor.UnitVector Normal { get; set; }

        public double Radius { get; set; }
    }

    public partial class Arc3d : Inventor.Arc3d
    {
        public Arc3d(Inventor.Point center, Inventor.UnitVector normal, Inventor.UnitVector reference, double radius, double startAngle, double sweepAngle)
        {
            Center = center;
            Normal = normal;
            ReferenceVector = reference;
            Radius = radius;
            StartAngle = startAngle;
            SweepAngle = sweepAngle;
        }

        public Inventor.Point Center { get; }

        public Inventor.UnitVector Normal { get; }

        public Inventor.UnitVector ReferenceVector { get; }

        public double Radius { get; }

        public double StartAngle { get; }

        public double SweepAngle { get; }

        public Inventor.Point StartPoint => At(StartAngle);

        public Inventor.Point EndPoint => At(StartAngle + SweepAngle);

        private Inventor.Point At(double angle)
        {
            var x = ReferenceVector;
            var y = Normal.CrossProduct(x);
            double c = Radius * Math.Cos(angle), s = Radius * Math.Sin(angle);
            return new Point(Center.X + c * x.X + s * y.X, Center.Y + c * x.Y + s * y.Y, Center.Z + c * x.Z + s * y.Z);
        }
    }

    public partial class Cylinder : Inventor.Cylinder
    {
        public Inventor.Point BasePoint { get; set; }

        public Inventor.UnitVector AxisVector { get; set; }
    }

    public partial class Cone : Inventor.Cone
    {
        public Inventor.Point BasePoint { get; set; }

        public Inventor.UnitVector AxisVector { get; set; }
    }

    public partial class Sphere : Inventor.Sphere
    {
        public Inventor.Point CenterPoint { get; set; }
    }

    public partial class Torus : Inventor.Torus
    {
        public Inventor.Point CenterPoint { get; set; }

        public Inventor.UnitVector AxisVector { get; set; }
    }

    /// <summary>Normals and range of a face's surface.</summary>
    public partial class SurfaceEvaluator : Inventor.SurfaceEvaluator
    {
        private readonly object surface;
        private readonly Inventor.Box range;

        public SurfaceEvaluator(object surface, Inventor.Box range = null)
        {
            this.surface = surface;
            this.range = range;
        }

        public Inventor.Box RangeBox => range ?? throw new NotSupportedException("An unbounded surface has no range box");

        public void GetNormalAtPoint(ref double[] Points, ref double[] Normals)
        {
            Normals = new double[Points.Length];
            for (int i = 0; i + 2 < Points.Length; i += 3)
            {
                var p = new Point(Points[i], Points[i + 1], Points[i + 2]);
                // Only planes, spheres, cylinders, cones and tori get a normal here, and other
                // surfaces such as B-spline ones throw, unlike Inventor's evaluator. For a cone or
                // a torus, Radial gives the direction straight out from the axis. Inventor instead
                // gives the true surface normal, which on a cone leans by the half-angle and on a
                // torus points out from the tube's center circle.
                Inventor.Vector n = surface switch
                {
                    Plane pl => pl.Normal.AsVector(),
                    Sphere sp => sp.CenterPoint.VectorTo(p),
                    Cylinder cy => Radial(cy.BasePoint, cy.AxisVector, p),
                    Cone co => Radial(co.BasePoint, co.AxisVector, p),
                    Torus to => Radial(to.CenterPoint, to.AxisVector, p),
                    _ => throw new NotSupportedException("No normal for " + surface?.GetType().Name),
                };
                n.Normalize();
                Normals[i] = n.X;
                Normals[i + 1] = n.Y;
                Normals[i + 2] = n.Z;
            }
        }

        private static Inventor.Vector Radial(Inventor.Point basePoint, Inventor.UnitVector axis, Inventor.Point p)
        {
            var v = basePoint.VectorTo(p);
            var along = axis.AsVector();
            along.ScaleBy(v.X * axis.X + v.Y * axis.Y + v.Z * axis.Z);
            return new Vector(v.X - along.X, v.Y - along.Y, v.Z - along.Z);
        }
    }
}
