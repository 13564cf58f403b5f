/*
 * Provides three-component double values for 3D math: CaTriple holds a fixed three-slot array, and
 * CaVector and CaPoint build on it with coordinate access and arithmetic. Vector operators give
 * dot (*), cross (^), sums, differences and scaling, while point operators combine points and
 * vectors and subtracting two points yields a CaVector. Equality, zero tests and several geometric
 * checks go through CaDoubleTrait, which compares against a fixed absolute tolerance rather than
 * exact equality. Every operator allocates a new object, so no inputs are changed; Reverse and
 * Normalize are the only methods that change the vector in place.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.BIMContent.Inventor.Utility
{
    /// <summary>
    /// Static tolerance helpers; every test is absolute, so the same 1e-6 margin applies whether
    /// the values are near 1 or near 1e6.
    /// </summary>
    public sealed class CaDoubleTrait
    {
        private static readonly double TOLERANCE = 0.000001;
        /// <summary>
        /// Tighter tolerance used where a squared quantity is tested, such as the product of two
        /// squared lengths in CaVector.AngleTo.
        /// </summary>
        private static readonly double TOLERANCE2 = 0.000000000001;

        public static bool IsZero(double t)
        {
            return System.Math.Abs(t) <= TOLERANCE;
        }

        /// <summary>
        /// Same test as IsZero but with 1e-12, so 1e-8 counts as zero for IsZero and not for
        /// IsZero2.
        /// </summary>
        public static bool IsZero2(double t)
        {
            return System.Math.Abs(t) <= TOLERANCE2;
        }

        /// <summary>
        /// True when the two values differ by at most 1e-6; for example 1.0000005 equals 1.0 but
        /// 1.000002 does not.
        /// </summary>
        public static bool Equals(double t1,double t2)
        {
            return System.Math.Abs(t1-t2) <= TOLERANCE;
        }
    }

    /// <summary>
    /// Base for points and vectors; the array is created with three zeros and keeps length three
    /// for the life of the object until Dispose.
    /// </summary>
    public class CaTriple : IDisposable
    {
        protected double[] array;

        public CaTriple()
        {
            array= new double[3];
        }

        public bool IsZero()
        {
            return CaDoubleTrait.IsZero(array[0])
                && CaDoubleTrait.IsZero(array[1])
                && CaDoubleTrait.IsZero(array[2]);
        }

        public void Assign(double x, double y,double z)
        {
            array[0] = x;
            array[1] = y;
            array[2] = z;
        }

        /// <summary>
        /// Bounds-checked access to the three slots; any index outside 0 to 2 throws
        /// ArgumentException instead of IndexOutOfRangeException.
        /// </summary>
        public double this[int index]
        {
            get
            {
                if (index<3 && index>=0)
                    return array[index];
                throw new ArgumentException();
            }
            set
            {
                if(index<3 && index>=0)
                    array[index] = value;
                else
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Drops the array, so any later read, write, comparison or arithmetic on this object
        /// throws NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            array = null;
        }

        /// <summary>
        /// Checks reference identity first, then compares each component within 1e-6; a CaVector
        /// and a CaPoint with the same values compare equal, because both pass the CaTriple cast.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            CaTriple cmp = obj as CaTriple;
            if(cmp == null)
                return false;
            return CaDoubleTrait.IsZero(array[0] - cmp.array[0]) && CaDoubleTrait.IsZero(array[1]-cmp.array[1]) && CaDoubleTrait.IsZero(array[2]-cmp.array[2]);
        }

        public override int GetHashCode()
        {
            // Equals compares within TOLERANCE, so triples that compare equal may hold different
            // values; every triple therefore shares one hash code.
            int hash = 0;

            return hash;
        }
    }


    /// <summary>
    /// Direction or offset in 3D; X, Y and Z map to array slots 0, 1 and 2, and constructors given
    /// fewer values leave the rest at zero.
    /// </summary>
    [Serializable]
    public class CaVector:CaTriple,ICoord
    {

        public  CaVector():base(){}
        public  CaVector(double x):base()
        {
            array[0] = x;
        }
        public  CaVector(double x, double y):base()
        {
            array[0] = x;
            array[1] = y;
        }
        public CaVector(double x,double y, double z):base()
        {
            array[0] = x;
            array[1] = y;
            array[2] = z;
        }

        /// <summary>
        /// Copies all three values of rhs into this object's own array, so later changes to either
        /// vector do not affect the other.
        /// </summary>
        public CaVector(CaVector rhs):base()
        {
            rhs.array.CopyTo(this.array,0);  
        }



        public double X
        {
            get { return array[0]; }
            set {array[0] = value;}
        }

        public double Y
        {
            get { return array[1]; }
            set { array[1] = value; }
        }

        public double Z
        {
            get { return array[2]; }
            set { array[2] = value; }
        }

        public double Length
        {
            get{ return System.Math.Sqrt(array[0]*array[0]+array[1]*array[1]+array[2]*array[2]); }
        }


        /// <summary>
        /// Squared length, avoiding the square root; for (3,4,0) Mode is 25 while Length is 5.
        /// </summary>
        public double Mode
        {
            get{ return array[0]*array[0]+array[1]*array[1]+array[2]*array[2]; }
        }


        public void Reverse()
        {
            array[0] = -array[0];
            array[1] = -array[1];
            array[2] = -array[2];
        }


        /// <summary>
        /// Tests the raw dot product against 1e-6 without normalizing, so long vectors need a
        /// smaller angle error to pass than unit vectors.
        /// </summary>
        public bool PerpendicularTo(CaVector r)
        {
            return CaDoubleTrait.IsZero(this.array[0]*r.array[0] + array[1]*r.array[1] + array[2]*r.array[2]);
        }

        /// <summary>
        /// Returns the angle in radians between 0 and pi; the dot product is divided by the square
        /// root of the product of squared lengths, and is clamped to [-1, 1] so rounding cannot
        /// push Acos out of range. For (1,0,0) and (0,1,0) the dot is 0 and the result is pi/2. If
        /// either vector is near zero, the product falls within 1e-12 and 0 is returned.
        /// </summary>
        public double AngleTo(CaVector r)
        {
            double l = this.Mode * r.Mode;
            if(CaDoubleTrait.IsZero2(l))
                return 0;
            else
                return System.Math.Acos(System.Math.Max(-1.0, System.Math.Min(1.0, (this.array[0]*r.array[0] + this.array[1]*r.array[1]+ this.array[2]*r.array[2])/System.Math.Sqrt(l))));
        }

        /// <summary>
        /// Scales to unit length in place; a length within 1e-6 of zero sets all three components
        /// to zero instead of dividing by it.
        /// </summary>
        public  void Normalize()
        {
            double l = this.Length;
            if(!CaDoubleTrait.IsZero(l))
            {
                this.X /= l;
                this.Y /= l;
                this.Z /= l;
            }
            else
            {
                this.X = this.Y = this.Z = 0;	
            }
        }


        public static CaVector operator -(CaVector l)
        {
            return new CaVector(-l.array[0] , -l.array[1] , -l.array[2]);
        }

        public static CaVector operator +(CaVector l , CaVector r)
        {
            return new CaVector(l.array[0] + r.array[0],
                l.array[1] + r.array[1],
                l.array[2] + r.array[2]);
        }

        public static CaVector operator -(CaVector l , CaVector r)
        {
            return new CaVector(l.array[0] - r.array[0],
                l.array[1] - r.array[1],
                l.array[2] - r.array[2]);
        }

        public static CaVector operator *(CaVector l , double scale)
        {
            return new CaVector(l.array[0] * scale,
                l.array[1] *scale,
                l.array[2] *scale );
        }

        public static CaVector operator *(double scale , CaVector l)
        {
            return new CaVector(l.array[0] * scale,
                l.array[1] *scale,
                l.array[2] *scale );
        }


        /// <summary>
        /// Dot product of two vectors, returned as a double.
        /// </summary>
        public static double operator *(CaVector l , CaVector r)
        {
            return l.array[0] * r.array[0]+ l.array[1] * r.array[1] + l.array[2] * r.array[2];
        }

        /// <summary>
        /// Cross product; for (1,0,0) ^ (0,1,0) the components give (0*0-0*1, 0*0-1*0, 1*1-0*0) =
        /// (0,0,1).
        /// </summary>
        public static CaVector operator ^ (CaVector l , CaVector r)
        {
            return new CaVector( l.array[1] * r.array[2] - l.array[2] * r.array[1] ,
                    l.array[2] * r.array[0] - l.array[0] * r.array[2] ,
                    l.array[0] * r.array[1] - l.array[1] * r.array[0] );
        }
    };


    /// <summary>
    /// Position in 3D with the same slot layout and constructor defaults as CaVector.
    /// </summary>
    [Serializable]
    public class CaPoint:CaTriple,ICoord
    {
        public CaPoint():base(){ }
        public CaPoint(double x):base()
        {
            array[0] = x;
        }
        public CaPoint(double x, double y):base()
        {
            array[0] = x;
            array[1] = y;
        }
        public CaPoint(double x, double y, double z):base()
        {
            array[0] = x;
            array[1] = y;
            array[2] = z;
        }


        public double X
        {
            get { return array[0]; }
            set {array[0] = value;}
        }

        public double Y
        {
            get { return array[1]; }
            set { array[1] = value; }
            }

        public double Z
        {
            get { return array[2]; }
            set { array[2] = value; }
            }



        /// <summary>
        /// Euclidean distance between the two points; for (0,0,0) and (3,4,0) the result is 5.
        /// </summary>
        public double DistanceTo(CaPoint r)
        {
            return System.Math.Sqrt(System.Math.Pow(this.array[0]-r.array[0],2)
                + System.Math.Pow(this.array[1]-r.array[1],2)
                + System.Math.Pow(this.array[2]-r.array[2],2));
        }

        public static CaPoint operator +(CaPoint l , CaPoint r)
        {
            return new CaPoint(l.array[0] + r.array[0] , l.array[1] + r.array[1] , l.array[2] + r.array[2]);
        }

        public static CaPoint operator +(CaPoint l , CaVector r)
        {
            return new CaPoint(l.array[0] + r.X , l.array[1] + r.Y , l.array[2] + r.Z);
        }

        public static CaPoint operator +(CaVector l , CaPoint r)
        {
            return new CaPoint(l.X + r.array[0] , l.Y + r.array[1] , l.Z + r.array[2]);
        }

        /// <summary>
        /// Difference of two points gives the displacement vector from r to l, for example (5,1,0)
        /// - (2,1,0) = (3,0,0).
        /// </summary>
        public static CaVector operator -(CaPoint l , CaPoint r)
        {
            return new CaVector(l.array[0] - r.array[0],
                l.array[1] -r.array[1],
                l.array[2] - r.array[2]);
        }


        public static CaPoint operator *(CaPoint l , double scale)
        {
            return new CaPoint(l.array[0] * scale , l.array[1] * scale , l.array[2] * scale );
       }
        public static CaPoint operator *(double scale , CaPoint l)
        {
            return new CaPoint(l.array[0] * scale , l.array[1] * scale , l.array[2] * scale );
        }
    }
}
