/*
 * Provides thin factory wrappers around the Inventor application's TransientGeometry and
 * TransientObjects, which are reached through FwGlobalUtils.InventorServer on every access. The
 * wrappers create points, vectors, matrices, planes, lines, colors and object collections. They
 * also build point arrays from flat coordinate arrays. Nothing is cached, so each call asks the
 * server object again.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.InventorAddins.Common
{
    public static class FwTransientDataUtils
    {
        public static Inventor.TransientGeometry TransientGeometry
        {
            get { return FwGlobalUtils.InventorServer.TransientGeometry; }
        }
        public static Inventor.TransientObjects TransientObjects
        {
            get { return FwGlobalUtils.InventorServer.TransientObjects; }
        }

        public static Inventor.ObjectCollection CreateObjectCollection()
        {
            // Type.Missing stands in for the omitted optional argument of the COM method, which
            // gives an empty collection.
            return TransientObjects.CreateObjectCollection(System.Type.Missing);
        }
        public static Inventor.ObjectCollection CreateObjectCollection(params object[] invObjs)
        {
            // The cast selects the IEnumerable overload, so this params overload does not call
            // itself.
            return CreateObjectCollection((System.Collections.IEnumerable)invObjs);
        }
        public static Inventor.ObjectCollection CreateObjectCollection(System.Collections.IEnumerable objs)
        {
            // Items are added in enumeration order, one Add call each.
            Inventor.ObjectCollection invObjs = CreateObjectCollection();
            foreach (object obj in objs)
            {
                invObjs.Add(obj);
            }
            return invObjs;
        }

        public static Inventor.Color CreateColor(byte r, byte g, byte b, double opacity = 1.0)
        {
            // opacity defaults to 1.0 when the caller omits it.
            return TransientObjects.CreateColor(r, g, b, opacity);
        }

        public static Inventor.Point2d CreatePoint2d(double x, double y)
        {
            return TransientGeometry.CreatePoint2d(x, y);
        }

        public static Inventor.Point CreatePoint(double x, double y, double z)
        {
            return TransientGeometry.CreatePoint(x, y, z);
        }

        public static Inventor.Point CreatePoint(double[] coords)
        {
            // Returns null rather than throwing when coords does not hold exactly three values.
            if (coords.Length != 3)
                return null;
            return CreatePoint(coords[0], coords[1], coords[2]);
        }

        public static Inventor.Point[] CreatePointsFrom2d(double[] coords)
        {
            // Values are read as x,y pairs with z set to 0, so {1,2,3,4} gives (1,2,0) and
            // (3,4,0). Empty or odd-length input returns null.
            if (coords.Length == 0 || (coords.Length % 2) != 0)
                return null;
            int cnt = coords.Length/2;
            Inventor.Point[] points = new Inventor.Point[cnt];
            for(int i=0; i<cnt; i++)
            {
                points[i] = CreatePoint(coords[2 * i], coords[2 * i + 1], 0.0);
            }
            return points;
        }

        public static Inventor.Point[] CreatePoints(double[] coords)
        {
            // Values are read as x,y,z triples, so {1,2,3,4,5,6} gives (1,2,3) and (4,5,6). Empty
            // input, or a length that is not a multiple of 3, returns null.
            if (coords.Length == 0 || (coords.Length % 3) != 0)
                return null;
            int cnt = coords.Length / 3;
            Inventor.Point[] points = new Inventor.Point[cnt];
            for (int i = 0; i < cnt; i++)
            {
                points[i] = CreatePoint(coords[3 * i], coords[3 * i + 1], coords[3 * i + 2]);
            }
            return points;
        }

        public static Inventor.Vector CreateVector(double x, double y, double z)
        {
            return TransientGeometry.CreateVector(x, y, z);
        }

        public static Inventor.UnitVector CreateUnitVector(double x, double y, double z)
        {
            return TransientGeometry.CreateUnitVector(x, y, z);
        }

        public static Inventor.Matrix CreateMatrix()
        {
            return TransientGeometry.CreateMatrix();
        }

        public static Inventor.Matrix CreateIdentityMatrix()
        {
            Inventor.Matrix matrix = TransientGeometry.CreateMatrix();
            // SetToIdentity is applied explicitly, so the result is identity whatever CreateMatrix
            // starts with.
            matrix.SetToIdentity();
            return matrix;
        }

        public static Inventor.Matrix CreateRotationMatrix(double angle, Inventor.Vector axis, Inventor.Point center)
        {
            Inventor.Matrix matrix = TransientGeometry.CreateMatrix();
            // The axis and center define the rotation line, and angle is passed to SetToRotation
            // unchanged.
            matrix.SetToRotation(angle, axis, center);
            return matrix;
        }

        public static Inventor.Plane CreatePlane(Inventor.Point point, Inventor.Vector vector)
        {
            return TransientGeometry.CreatePlane(point, vector);
        }

        public static Inventor.Line CreateLine(Inventor.Point point, Inventor.Vector vector)
        {
            return TransientGeometry.CreateLine(point, vector);
        }
    }
}
