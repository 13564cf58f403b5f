/*
 * Geometry helpers for the Inventor add-in that work on Inventor API objects. One method maps a
 * picked entity, such as a face, edge, work feature or line, to a direction unit vector, and
 * another builds a local CaMatrix frame from a document's ground-plane front and up directions.
 * Others fetch the file name of the part that owns a face or edge, test whether a set of line
 * segments forms a regular outline and average its vertices, and make evenly spaced points on a
 * circle or arc in the XY plane. Unit vectors and points are created through the Inventor
 * TransientGeometry factory, reached either through CeAddInGlobals.Application or a passed-in
 * object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventor;

namespace Autodesk.BIMContent.Inventor.Utility
{
    public static class MathUtilities
    {
        /// <summary>
        /// 获取连接点方向
        /// </summary>
        /// <param name="dependentEntity"></param>
        /// <returns></returns>
        public static UnitVector GetConnectionPointDirection(object dependentEntity)
        {
            // Spheres and tori have no single axis here, so they fall through to the (1,0,0)
            // default at the end.
            if (dependentEntity is Sphere || dependentEntity is Torus)
            {

            }
            else if (dependentEntity is Face)
            {
                Face face = (Face)dependentEntity;
                if (face == null)
                {
                    return CeAddInGlobals.Application.TransientGeometry.CreateUnitVector(1, 0, 0);
                }
                else if (face.SurfaceType == SurfaceTypeEnum.kUnknownSurface || face.SurfaceType == SurfaceTypeEnum.kBSplineSurface)
                {

                }
                else
                {
                    Plane surf = face.Geometry as Plane;
                    if (surf != null)
                    {
                        return surf.Normal;
                    }
                }

            }
            else if (dependentEntity is Edge)
            {
                Edge edge = (Edge)dependentEntity;
                // Only circles, full ellipses and circular arcs return a direction, their plane
                // normal; straight, elliptical-arc, spline, polyline and unknown curves break out
                // to the default.
                switch (edge.GeometryType)
                {
                    case CurveTypeEnum.kUnknownCurve:
                    case CurveTypeEnum.kLineCurve:
                    case CurveTypeEnum.kLineSegmentCurve:
                    case CurveTypeEnum.kEllipticalArcCurve:
                    case CurveTypeEnum.kBSplineCurve:
                    case CurveTypeEnum.kPolylineCurve:
                        break;
                    case CurveTypeEnum.kCircleCurve:
                        global::Inventor.Circle circle = (global::Inventor.Circle)edge.Geometry;
                        if (circle == null)
                        {

                        }
                        else
                        {
                            return circle.Normal;
                        }
                        break;
                    case CurveTypeEnum.kEllipseFullCurve:
                        global::Inventor.EllipseFull ellipse = (global::Inventor.EllipseFull)edge.Geometry;
                        if (ellipse == null)
                        {

                        }
                        else
                        {
                            return ellipse.Normal;
                        }
                        break;
                    case CurveTypeEnum.kCircularArcCurve:
                        global::Inventor.Arc3d arc = (global::Inventor.Arc3d)edge.Geometry;
                        if (arc == null)
                        {

                        }
                        else
                        {
                            return arc.Normal;
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (dependentEntity is WorkAxis)
            {
                global::Inventor.WorkAxis WorkAxis = (global::Inventor.WorkAxis)dependentEntity;
                global::Inventor.Point TranPoint;
                global::Inventor.Point MidPoint;
                // GetSize returns two points on the axis; the direction is taken from the first
                // point to the second and normalized before becoming a unit vector.
                WorkAxis.GetSize(out TranPoint, out MidPoint);
                Vector v = CeAddInGlobals.Application.TransientGeometry.CreateVector(
                    MidPoint.X - TranPoint.X,
                    MidPoint.Y - TranPoint.Y,
                    MidPoint.Z - TranPoint.Z);
                v.Normalize();
                return CeAddInGlobals.Application.TransientGeometry.CreateUnitVector(v.X, v.Y, v.Z);
            }
            else if (dependentEntity is Plane)
            {
                global::Inventor.Plane plane = (global::Inventor.Plane)dependentEntity;
                return plane.Normal;
            }
            else if (dependentEntity is WorkPlane)
            {
                global::Inventor.WorkPlane WorkPlane = (global::Inventor.WorkPlane)dependentEntity;
                return WorkPlane.Plane.Normal;
            }
            else if (dependentEntity is Line)
            {
                global::Inventor.Line line = (global::Inventor.Line)dependentEntity;
                return line.Direction;

            }
            else if (dependentEntity is SketchLine)
            {
                global::Inventor.SketchLine skline = (global::Inventor.SketchLine)dependentEntity;
                return skline.Geometry3d.Direction;

            }

            return CeAddInGlobals.Application.TransientGeometry.CreateUnitVector(1, 0, 0);//随便给一个值，如果找不到，不影响插入后的操作
        }
        /// <summary>
        /// 将前方向转换为默认微件加载坐标系定义
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="centerPoint"></param>
        /// <returns></returns>
        public static UnitVector GetDirectionFromPoint(Document doc, Point centerPoint)
        {
            PartDocument partDoc = doc as PartDocument;
            AssemblyDocument assemblyDoc = doc as AssemblyDocument;
            UnitVector ucsv = null;
            DisplaySettings displaySettings = null;
            if (partDoc != null)
            {
                displaySettings = partDoc.DisplaySettings;
            }
            else if (assemblyDoc != null)
            {
                displaySettings = assemblyDoc.DisplaySettings;
            }
            if (displaySettings != null)
            {
                GroundPlaneSettings groundPlaneSettings = displaySettings.GroundPlaneSettings;
                UnitVector vFrontDirection = groundPlaneSettings.FrontDirection;
                UnitVector vUpDirection = groundPlaneSettings.UpDirection;

                // Builds a frame whose origin is centerPoint, with the X axis as front cross up,
                // the Y axis as front and the Z axis as up. For front (0,-1,0) and up (0,0,1) the
                // X axis works out to (-1,0,0). The frame stays in a local CaMatrix.
                CaMatrix matrix = new CaMatrix();
                matrix.Origin.X = centerPoint.X;
                matrix.Origin.Y = centerPoint.Y;
                matrix.Origin.Z = centerPoint.Z;

                CaVector v2 = new CaVector(vUpDirection.X, vUpDirection.Y, vUpDirection.Z);
                CaVector v1 = new CaVector(vFrontDirection.X, vFrontDirection.Y, vFrontDirection.Z);
                CaVector v3 = v1 ^ v2;
                matrix.SetAxis(0, v3);
                matrix.SetAxis(1, v1);
                matrix.SetAxis(2, v2);

                return ucsv;
            }
            return ucsv;
        }
        /// <summary>
        /// 双浮点数比较是否相等
        /// </summary>
        /// <param name="l"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        public static bool DoubleEqual(double l, double r)
        {
            // Absolute tolerance of 1e-10, much tighter than the 1e-6 used by CaDoubleTrait.
            return Math.Abs(l - r) <= 1e-10;
        }
        /// <summary>
        /// 获取参照对象的名称
        /// </summary>
        /// <param name="dependentEntity"></param>
        /// <returns></returns>
        public static string GetReferenceObjectName(object dependentEntity)
        {
            if (dependentEntity is Face)
            {
                Face faAtt = (Face)dependentEntity;
                // Face and edge take the same path: entity, then parent SurfaceBody, then that
                // body's parent, which must be a ComponentOccurrence for a name to be found.
                SurfaceBody body = faAtt.Parent as SurfaceBody;
                object surfaceParent = body.Parent;
                if (surfaceParent is ComponentOccurrence)
                {
                    ComponentOccurrence occ = surfaceParent as ComponentOccurrence;
                    ComponentDefinition compDef = occ.Definition;
                    Document partDoc = compDef.Document as Document;
                    if (partDoc != null)
                    {
                        string fullName = partDoc.DisplayName;
                        return System.IO.Path.GetFileNameWithoutExtension(fullName);
                    }
                }
            }
            else if (dependentEntity is Edge)
            {
                Edge smEntity = (Edge)dependentEntity;
                SurfaceBody body = smEntity.Parent as SurfaceBody;
                object surfaceParent = body.Parent;
                if (surfaceParent is ComponentOccurrence)
                {
                    ComponentOccurrence occ = surfaceParent as ComponentOccurrence;
                    ComponentDefinition compDef = occ.Definition;
                    Document partDoc = compDef.Document as Document;
                    if (partDoc != null)
                    {
                        string fullName = partDoc.DisplayName;
                        return System.IO.Path.GetFileNameWithoutExtension(fullName);
                    }
                }
            }
            else if (dependentEntity is EdgeCollection)
            {
                EdgeCollection eClection = dependentEntity as EdgeCollection;
                // Inventor collections start at index 1, so this takes the first edge, and the
                // name is worked out from that edge alone.
                object eEntity = eClection[1];
                return GetReferenceObjectName(eEntity);
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取多个线段围成的多边形质心
        /// </summary>
        /// <param name="lineSegments"></param>
        /// <returns></returns>
        private static global::Inventor.Point GetPolygonCenter(Application application, List<LineSegment> lineSegments)
        {
            bool IsPolygon = false;
            // With four segments, the shape passes if some pairing of opposite sides has equal
            // lengths and segment 0 is perpendicular to a side it is not paired with. The order of
            // the list decides which pairing is tried first.
            if (lineSegments.Count == 4)
            {
                if (DoubleEqual(lineSegments[0].StartPoint.DistanceTo(lineSegments[0].EndPoint),
                    lineSegments[1].StartPoint.DistanceTo(lineSegments[1].EndPoint)) &&
                    DoubleEqual(lineSegments[2].StartPoint.DistanceTo(lineSegments[2].EndPoint),
                    lineSegments[3].StartPoint.DistanceTo(lineSegments[3].EndPoint)) &&
                    lineSegments[0].Direction.IsPerpendicularTo(lineSegments[2].Direction))
                {
                    IsPolygon = true;
                }
                else if (DoubleEqual(lineSegments[0].StartPoint.DistanceTo(lineSegments[0].EndPoint),
                    lineSegments[2].StartPoint.DistanceTo(lineSegments[2].EndPoint)) &&
                    DoubleEqual(lineSegments[1].StartPoint.DistanceTo(lineSegments[1].EndPoint),
                    lineSegments[3].StartPoint.DistanceTo(lineSegments[3].EndPoint)) &&
                    lineSegments[0].Direction.IsPerpendicularTo(lineSegments[1].Direction))
                {
                    IsPolygon = true;
                }
                else if (DoubleEqual(lineSegments[0].StartPoint.DistanceTo(lineSegments[0].EndPoint),
                    lineSegments[3].StartPoint.DistanceTo(lineSegments[3].EndPoint)) &&
                    DoubleEqual(lineSegments[1].StartPoint.DistanceTo(lineSegments[1].EndPoint),
                    lineSegments[2].StartPoint.DistanceTo(lineSegments[2].EndPoint)) &&
                    lineSegments[0].Direction.IsPerpendicularTo(lineSegments[1].Direction))
                {
                    IsPolygon = true;
                }
            }
            else if (lineSegments.Count > 4 || lineSegments.Count == 3)
            {
                IsPolygon = true;
                double s_distance = lineSegments[0].StartPoint.DistanceTo(lineSegments[0].EndPoint);
                foreach (var line in lineSegments)
                {
                    if (!DoubleEqual(s_distance, line.StartPoint.DistanceTo(line.EndPoint)))
                    {
                        IsPolygon = false;
                        break;
                    }
                }
            }
            Point footPoint = null;
            if (IsPolygon)
            {
                // Each vertex of a closed loop is the endpoint of two segments, so summing both
                // endpoints of every segment and dividing by 2n gives the vertex average. For a
                // square (0,0),(2,0),(2,2),(0,2), the X sum is 2*(0+2+2+0)=8, and 8/8=1, so the
                // center is (1,1).
                footPoint = application.TransientGeometry.CreatePoint(0, 0, 0);
                foreach (var line in lineSegments)
                {
                    footPoint.X += (line.StartPoint.X + line.EndPoint.X);
                    footPoint.Y += (line.StartPoint.Y + line.EndPoint.Y);
                    footPoint.Z += (line.StartPoint.Z + line.EndPoint.Z);
                }
                footPoint.X = footPoint.X / (2 * lineSegments.Count);
                footPoint.Y = footPoint.Y / (2 * lineSegments.Count);
                footPoint.Z = footPoint.Z / (2 * lineSegments.Count);
            }
            return footPoint;
        }
        /// <summary>
        /// 获取两个线段的关系的余玄值
        /// </summary>
        /// <param name="line1"></param>
        /// <param name="line2"></param>
        /// <returns></returns>
        private static double GetCosValueforTwoLines(LineSegment line1, LineSegment line2)
        {
            double dotproduct = Math.Abs(line1.Direction.X * line2.Direction.X + line1.Direction.Y * line2.Direction.Y + line1.Direction.Z * line2.Direction.Z);
            double sitaproduct = Math.Sqrt(Math.Pow(line1.Direction.X, 2) + Math.Pow(line1.Direction.Y, 2) + Math.Pow(line1.Direction.Z, 2)) * Math.Sqrt(Math.Pow(line2.Direction.X, 2) + Math.Pow(line2.Direction.Y, 2) + Math.Pow(line2.Direction.Z, 2));
            return dotproduct / sitaproduct;
        }
        /// <summary>
        /// 获取指定线段相邻的线段
        /// </summary>
        /// <param name="line"></param>
        /// <param name="lineSegments"></param>
        /// <returns></returns>
        private static List<LineSegment> GetAdjacentLines(LineSegment line, List<LineSegment> lineSegments)
        {
            List<LineSegment> AdjacentLines = new List<LineSegment>();
            foreach (var l in lineSegments)
            {
                if ((line.StartPoint.X == l.StartPoint.X && line.StartPoint.Y == l.StartPoint.Y && line.StartPoint.Z == l.StartPoint.Z)
                    || (line.StartPoint.X == l.EndPoint.X && line.StartPoint.Y == l.EndPoint.Y && line.StartPoint.Z == l.EndPoint.Z)
                    || (line.EndPoint.X == l.StartPoint.X && line.EndPoint.Y == l.StartPoint.Y && line.EndPoint.Z == l.StartPoint.Z)
                    || (line.EndPoint.X == l.EndPoint.X && line.EndPoint.Y == l.EndPoint.Y && line.EndPoint.Z == l.EndPoint.Z))
                {
                    AdjacentLines.Add(l);
                }
            }
            return AdjacentLines;
        }

        /// <summary>
        /// 计算圆的点坐标
        /// </summary>
        /// <param name="dRadius"></param>
        /// <param name="iSegments"></param>
        /// <returns></returns>
        public static List<global::Inventor.Point> CalculateCirclePoints(TransientGeometry transientGeometry, double dRadius, int iSegments)
        {
            var result = new List<global::Inventor.Point>();
            double dRadian = (2 * Math.PI) / iSegments;
            for (long i = 0; i <= iSegments; i++)
            {
                double dCurRadian = dRadian * (i);
                double xPoint = dRadius * Math.Cos(dCurRadian);
                double yPoint = dRadius * Math.Sin(dCurRadian);
                result.Add(transientGeometry.CreatePoint(xPoint, yPoint, 0));
            }
            return result;
        }

        /// <summary>
        /// 计算弧的点坐标
        /// </summary>
        /// <param name="dRadius"></param>
        /// <param name="lStart"></param>
        /// <param name="lEnd"></param>
        /// <param name="dDistance"></param>
        /// <param name="lSegments"></param>
        /// <returns></returns>
        public static List<global::Inventor.Point> CalculateArcPoints(TransientGeometry transientGeometry, double dRadius, long lStart, long lEnd, double dDistance, long lSegments)
        {
            var result = new List<global::Inventor.Point>();
            double dRadian = (2 * Math.PI) / lSegments;
            for (long i = lStart; i <= lEnd; i++)
            {
                double dCurRadian = dRadian * (i);
                double xPoint = (dRadius * Math.Cos(dCurRadian)) + dDistance;
                double yPoint = (dRadius * Math.Sin(dCurRadian));
                result.Add(transientGeometry.CreatePoint(xPoint, yPoint, 0));
            }
            return result;
        }
    }
}
