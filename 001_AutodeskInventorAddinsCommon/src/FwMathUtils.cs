/*
 * Small vector and matrix helpers around a shared Tolerance: identity tests that let point and
 * contour transforms skip work, component-wise array comparison, a perpendicular-vector picker and
 * point rotation about an axis.
 */
using System;
using Inventor;

namespace Autodesk.InventorAddins.Common
{
    public static class FwMathUtils
    {
        public const double Tolerance = 1.0e-6;

        public static bool IsIdentity(this Matrix mat)
        {
            if(mat == null)
            {
                return false;
            }

            return mat.IsEqualTo(FwTransientDataUtils.CreateIdentityMatrix(), Tolerance);
        }

        /// <summary>
        /// Arrays of different length are unequal; otherwise every component must differ by no more
        /// than tolerance.
        /// </summary>
        public static bool AreEqual(double[] pt1, double[] pt2, double tolerance = Tolerance)
        {
            if(pt1.Length != pt2.Length)
            {
                return false;
            }

            for(int i = 0; i < pt1.Length; ++i)
            {
                if(Math.Abs(pt1[i] - pt2[i]) > tolerance)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Transforms the points in place and does nothing for a null or identity matrix.
        /// </summary>
        public static void TransformBy(this Point[] points, Matrix mat)
        {
            if(mat != null && !mat.IsIdentity())
            {
                Array.ForEach(points, pt => pt.TransformBy(mat));
            }
        }

        public static void TransformBy(this Point[][] contours, Matrix mat)
        {
            if(mat != null && !mat.IsIdentity())
            {
                Array.ForEach(contours, contour => contour.TransformBy(mat));
            }
        }

        private static Vector m_vectX = FwTransientDataUtils.CreateVector(1.0, 0.0, 0.0);
        
        private static Vector m_vectY = FwTransientDataUtils.CreateVector(0.0, 1.0, 0.0);

        /// <summary>
        /// A near-zero input returns the shared static m_vectX itself. Otherwise X is tried first
        /// and Y only when vect is parallel to X: (1,0,0)×X is zero, so (1,0,0)×Y = (0,0,1).
        /// </summary>
        public static Vector GetPerpVector(Vector vect)
        {
            if(vect.Length < Tolerance)
            {
                return m_vectX;
            }

            Vector v = vect.CrossProduct(m_vectX);
            if(v.Length < Tolerance)
            {
                v = vect.CrossProduct(m_vectY);
            }

            v.Normalize();
            return v;
        }

        /// <summary>
        /// The given point is modified in place and the same instance is returned.
        /// </summary>
        public static Point RotatePoint(Point point, double angle, Vector axis, Point center)
        {
            Matrix mat = FwTransientDataUtils.CreateRotationMatrix(angle, axis, center);
            point.TransformBy(mat);
            return point;
        }
    }
}
