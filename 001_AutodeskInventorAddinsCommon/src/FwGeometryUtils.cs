/*
 * Pulls geometric data out of Inventor API objects: curve evaluators and their end points or
 * chord-tolerance strokes, a single representative point or direction vector for a selected model
 * object, and a bounding box over the surface bodies reachable from an object. GetBoundingBox
 * drives the private recursive getBodies, which walks documents, definitions, occurrences and work
 * surfaces and adds bodies to one shared list, wrapping bodies found under an occurrence in
 * geometry proxies on the way back up. Points and vectors are created through
 * FwTransientDataUtils. The point, vector and evaluator lookups return null for objects they do
 * not handle rather than throwing.
 */
using System;
using Inventor;

namespace Autodesk.InventorAddins.Common
{
    public static class FwGeometryUtils
    {
        /// <summary>
        /// Late-bound access lets any curve type that exposes an Evaluator property be passed in;
        /// if the runtime binder or the property throws, the caller gets null and must check for
        /// it.
        /// </summary>
        public static Curve2dEvaluator GetCurve2dEvaluator(dynamic curve2d)
        {
            try
            {
                return curve2d.Evaluator;
            }
            catch(Exception)
            {
                return null;
            }
        }

        public static CurveEvaluator GetCurveEvaluator(dynamic curve)
        {
            try
            {
                return curve.Evaluator;
            }
            catch(Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Both arrays are allocated before the call because the evaluator fills them through ref;
        /// the 2D overload sizes them for x,y and the 3D overload below for x,y,z.
        /// </summary>
        public static void GetEndPoints(Curve2dEvaluator evaluator, out double[] start, out double[] end)
        {
            start = new double[2];
            end = new double[2];
            evaluator.GetEndPoints(ref start, ref end);
        }

        public static void GetEndPoints(CurveEvaluator evaluator, out double[] start, out double[] end)
        {
            start = new double[3];
            end = new double[3];
            evaluator.GetEndPoints(ref start, ref end);
        }

        /// <summary>
        /// Strokes the whole parameter range from GetParamExtents, so the polyline runs from one
        /// end of the curve to the other with chord deviation bounded by chordTol.
        /// </summary>
        public static Point[] GetCurve2dStrokes(Curve2dEvaluator evaluator, double chordTol)
        {
            double minParm, maxParm;
            evaluator.GetParamExtents(out minParm, out maxParm);

            int nPoints = 0;
            double[] pts = new double[1];
            // The placeholder array is replaced by the out argument, which holds the coordinates
            // flat as x0,y0,x1,y1,...; nPoints of 0 yields an empty result array.
            evaluator.GetStrokes(minParm, maxParm, chordTol, out nPoints, out pts);

            Point[] strokes = new Point[nPoints];
            for(int i = 0; i < nPoints; ++i)
            {
                // Point i reads pair 2i and 2i+1, e.g. nPoints 3 uses pts[0..5], and z is fixed at
                // 0 so 2D strokes stay in the sketch plane.
                strokes[i] = FwTransientDataUtils.CreatePoint(pts[2 * i], pts[2 * i + 1], 0.0);
            }

            return strokes;
        }

        public static Point[] GetCurveStrokes(CurveEvaluator evaluator, double chordTol)
        {
            double minParm, maxParm;
            evaluator.GetParamExtents(out minParm, out maxParm);

            int nPoints = 0;
            double[] pts = new double[1];
            evaluator.GetStrokes(minParm, maxParm, chordTol, out nPoints, out pts);

            Point[] strokes = new Point[nPoints];
            for(int i = 0; i < nPoints; ++i)
            {
                // Same unpacking as the 2D case but in triples: point 2 reads pts[6], pts[7],
                // pts[8].
                strokes[i] = FwTransientDataUtils.CreatePoint(pts[3 * i], pts[3 * i + 1], pts[3 * i + 2]);
            }

            return strokes;
        }

        /// <summary>
        /// Tests types in a fixed order and returns the first match, so for each object kind one
        /// characteristic point is chosen: the point itself, a root point, a center, a midpoint or
        /// an origin; null or unhandled types give null.
        /// </summary>
        public static Point GetModelObjectPoint(object modelObject)
        {
            if(modelObject is Point)
            {
                return (Point)modelObject;
            }
            if(modelObject is WorkPoint)
            {
                return ((WorkPoint)modelObject).Point;
            }
            if(modelObject is SketchPoint)
            {
                return ((SketchPoint)modelObject).Geometry3d;
            }
            if(modelObject is SketchPoint3D)
            {
                return ((SketchPoint3D)modelObject).Geometry;
            }
            if(modelObject is Vertex)
            {
                return ((Vertex)modelObject).Point;
            }
            if(modelObject is VertexProxy)
            {
                return ((VertexProxy)modelObject).Point;
            }
            if(modelObject is Line)
            {
                return ((Line)modelObject).RootPoint;
            }
            if(modelObject is Circle)
            {
                return ((Circle)modelObject).Center;
            }
            if(modelObject is Arc3d)
            {
                return ((Arc3d)modelObject).Center;
            }
            // A bounded segment gives its midpoint, whereas an infinite Line above only offers its
            // root point.
            if(modelObject is LineSegment)
            {
                return ((LineSegment)modelObject).MidPoint;
            }
            if(modelObject is EllipticalArc)
            {
                return ((EllipticalArc)modelObject).Center;
            }
            if(modelObject is EllipseFull)
            {
                return ((EllipseFull)modelObject).Center;
            }
            // Edges recurse on their underlying curve geometry, so an edge on a circle yields the
            // circle's center and an edge whose curve type is not listed here yields null.
            if(modelObject is Edge)
            {
                return GetModelObjectPoint((object)((Edge)modelObject).Geometry);
            }
            if(modelObject is EdgeProxy)
            {
                // The proxy's Geometry is fetched by the helper below and then resolved through
                // the same type tests.
                return GetModelObjectPoint(GetGeometryFromProxyObject(modelObject));
            }
            if(modelObject is UserCoordinateSystem)
            {
                return ((UserCoordinateSystem)modelObject).Origin.Point;
            }
            return null;
        }

        /// <summary>
        /// Returns a characteristic direction: the normal for planes, circles and arcs, the axis
        /// for cylinders, and the direction for lines; anything else, including faces or edges of
        /// other geometry types, falls through to null.
        /// </summary>
        public static Vector GetModelObjectVector(object modelObject)
        {
            if(modelObject is Face)
            {
                Face face = modelObject as Face;
                if(face.Geometry is Plane)
                {
                    // PointOnFace supplies a point known to lie on the face, so GetNormalAtPoint
                    // has a valid foot; the normal array is overwritten by the evaluator and its
                    // initial values only size it to three components.
                    Point pt = face.PointOnFace;
                    double[] foot = { pt.X, pt.Y, pt.Z };
                    double[] normal = { pt.X, pt.Y, pt.Z };
                    face.Evaluator.GetNormalAtPoint(ref foot, ref normal);
                    return FwTransientDataUtils.CreateVector(normal[0], normal[1], normal[2]);
                }
                if(face.Geometry is Cylinder)
                {
                    return ((Cylinder)(object)face.Geometry).AxisVector.AsVector();
                }
            }
            else if(modelObject is Edge)
            {
                Edge edge = modelObject as Edge;
                if(edge.Geometry is Line)
                {
                    return ((Line)(object)edge.Geometry).Direction.AsVector();
                }
                if(edge.Geometry is LineSegment)
                {
                    return ((LineSegment)(object)edge.Geometry).Direction.AsVector();
                }
                if(edge.Geometry is Circle)
                {
                    return ((Circle)(object)edge.Geometry).Normal.AsVector();
                }
                if(edge.Geometry is Arc3d)
                {
                    return ((Arc3d)(object)edge.Geometry).Normal.AsVector();
                }
            }
            else if(modelObject is SketchLine)
            {
                return ((SketchLine)modelObject).Geometry3d.Direction.AsVector();
            }
            else if(modelObject is SketchCircle)
            {
                return ((SketchCircle)modelObject).Geometry3d.Normal.AsVector();
            }
            else if(modelObject is WorkAxis)
            {
                return ((WorkAxis)modelObject).Line.Direction.AsVector();
            }
            else if(modelObject is WorkPlane)
            {
                WorkPlane plane = modelObject as WorkPlane;
                Point pt;
                UnitVector vn, vu;
                // GetPosition gives a point on the work plane, which serves as the foot for the
                // normal query below exactly as in the face case.
                plane.GetPosition(out pt, out vn, out vu);
                double[] foot = { pt.X, pt.Y, pt.Z };
                double[] normal = { pt.X, pt.Y, pt.Z };
                plane.Plane.Evaluator.GetNormalAtPoint(ref foot, ref normal);
                return FwTransientDataUtils.CreateVector(normal[0], normal[1], normal[2]);
            }
            return null;
        }

        /// <summary>
        /// Only edge and face proxies are resolved; any other object gives null, which
        /// GetModelObjectPoint then maps to null.
        /// </summary>
        private static object GetGeometryFromProxyObject(object obj)
        {
            if(obj is EdgeProxy)
            {
                return ((EdgeProxy)obj).Geometry;
            }
            if(obj is FaceProxy)
            {
                return ((FaceProxy)obj).Geometry;
            }
            return null;
        }

        /// <summary>
        /// Recursively appends every surface body reachable from modelObj to bodies; Inventor
        /// collections are 1-based, hence the loops from 1 to Count. Work surfaces are skipped when
        /// invisible unless bGetInvisibleModel is true, and suppressed occurrences are always
        /// skipped.
        /// </summary>
        private static void getBodies(object modelObj, ref System.Collections.Generic.List<SurfaceBody> bodies, bool bGetInvisibleModel = true)
        {
            // A null list is treated as nothing to fill, so the whole recursion becomes a no-op.
            if(bodies == null)
            {
                return;
            }
            if(modelObj is SurfaceBody)
            {
                bodies.Add(modelObj as SurfaceBody);
            }
            else if(modelObj is SurfaceBodies)
            {
                SurfaceBodies sbs = modelObj as SurfaceBodies;
                int nCount = sbs.Count;
                for(int i = 1; i <= nCount; ++i)
                {
                    bodies.Add(sbs[i]);
                }
            }
            else if(modelObj is WorkSurfaceProxy)
            {
                WorkSurfaceProxy sp = modelObj as WorkSurfaceProxy;
                ComponentOccurrence co = sp.ContainingOccurrence;
                SurfaceBodies sbs = sp.SurfaceBodies;
                if(sbs != null)
                {
                    int nCount = sbs.Count;
                    for(int i = 1; i <= nCount; ++i)
                    {
                        object spSb;
                        // Each body of a work surface seen through an occurrence is wrapped in
                        // that occurrence's context so its geometry is in assembly space; proxies
                        // that come back null are not added.
                        co.CreateGeometryProxy(sbs[i], out spSb);
                        if(spSb != null)
                        {
                            bodies.Add(spSb as SurfaceBody);
                        }
                    }
                }
            }
            else if(modelObj is WorkSurface)
            {
                WorkSurface ws = modelObj as WorkSurface;
                SurfaceBodies sbs = ws.SurfaceBodies;
                if(sbs != null)
                {
                    getBodies(sbs, ref bodies, bGetInvisibleModel);
                }
            }
            else if(modelObj is WorkSurfaces)
            {
                WorkSurfaces wss = modelObj as WorkSurfaces;
                int nCount = wss.Count;
                for(int i = 1; i <= nCount; ++i)
                {
                    WorkSurface ws = wss[i];
                    if(bGetInvisibleModel || ws.Visible)
                    {
                        getBodies(ws, ref bodies, bGetInvisibleModel);
                    }
                }
            }
            else if(modelObj is PartComponentDefinition)
            {
                PartComponentDefinition pcd = modelObj as PartComponentDefinition;
                getBodies(pcd.SurfaceBodies, ref bodies, bGetInvisibleModel);
                // A part definition contributes its own bodies, any occurrences and its work
                // surfaces; the assembly and flat pattern branches below skip work surfaces.
                getBodies(pcd.Occurrences, ref bodies, bGetInvisibleModel);
                getBodies(pcd.WorkSurfaces, ref bodies, bGetInvisibleModel);
            }
            else if(modelObj is AssemblyComponentDefinition)
            {
                AssemblyComponentDefinition acd = modelObj as AssemblyComponentDefinition;
                getBodies(acd.SurfaceBodies, ref bodies, bGetInvisibleModel);
                getBodies(acd.Occurrences, ref bodies, bGetInvisibleModel);
            }
            else if(modelObj is FlatPattern)
            {
                FlatPattern fp = modelObj as FlatPattern;
                getBodies(fp.SurfaceBodies, ref bodies, bGetInvisibleModel);
                getBodies(fp.Occurrences, ref bodies, bGetInvisibleModel);
            }
            else if(modelObj is ComponentOccurrencesEnumerator)
            {
                ComponentOccurrencesEnumerator coe = modelObj as ComponentOccurrencesEnumerator;
                int nCount = coe.Count;
                for(int i = 1; i <= nCount; ++i)
                {
                    getBodies(coe[i], ref bodies, bGetInvisibleModel);
                }
            }
            else if(modelObj is ComponentOccurrences)
            {
                ComponentOccurrences cos = modelObj as ComponentOccurrences;
                int nCount = cos.Count;
                for(int i = 1; i <= nCount; ++i)
                {
                    getBodies(cos[i], ref bodies, bGetInvisibleModel);
                }
            }
            else if(modelObj is ComponentOccurrence)
            {
                ComponentOccurrence co = modelObj as ComponentOccurrence;
                if(!co.Suppressed)
                {
                    // Definition bodies and sub-occurrence bodies are gathered into a local list
                    // so that all of them can be proxied through this occurrence at the end.
                    System.Collections.Generic.List<SurfaceBody> sbs = new System.Collections.Generic.List<SurfaceBody>();
                    getBodies(co.Definition.SurfaceBodies, ref sbs, bGetInvisibleModel);

                    ComponentDefinition cd = co.Definition;
                    if(cd is PartComponentDefinition)
                    {
                        WorkSurfaces wss = (cd as PartComponentDefinition).WorkSurfaces;
                        int nCount = wss.Count;
                        for(int j = 1; j <= nCount; ++j)
                        {
                            WorkSurface ws = wss[j];
                            if(bGetInvisibleModel || ws.Visible)
                            {
                                object spWs;
                                // Work surfaces are proxied here and recursed straight into
                                // bodies, not sbs, because the WorkSurfaceProxy branch already
                                // wraps their bodies in this occurrence's context.
                                co.CreateGeometryProxy(ws, out spWs);
                                getBodies(spWs, ref bodies, bGetInvisibleModel);
                            }
                        }
                    }

                    getBodies(co.SubOccurrences, ref sbs, bGetInvisibleModel);

                    // Every body in sbs, including ones already proxied by a sub-occurrence, goes
                    // through this occurrence's CreateGeometryProxy, so each nesting level wraps
                    // the results once more on the way up.
                    foreach(SurfaceBody sb in sbs)
                    {
                        object spSb;
                        co.CreateGeometryProxy(sb, out spSb);
                        bodies.Add(spSb as SurfaceBody);
                    }
                }
            }
            else if(modelObj is Document)
            {
                // Only part and assembly documents are followed; other document types add nothing.
                if(modelObj is PartDocument)
                {
                    PartDocument pd = modelObj as PartDocument;
                    getBodies(pd.ComponentDefinition, ref bodies, bGetInvisibleModel);
                }
                else if(modelObj is AssemblyDocument)
                {
                    AssemblyDocument ad = modelObj as AssemblyDocument;
                    getBodies(ad.ComponentDefinition, ref bodies, bGetInvisibleModel);
                }
            }
        }

        /// <summary>
        /// Returns null for a null input, for an object with no reachable bodies, or when any API
        /// call in the walk throws.
        /// </summary>
        public static Box GetBoundingBox(object obj, bool bGetInvisibleModel = true)
        {
            if(obj == null)
            {
                return null;
            }

            Box bbox = null;
            try
            {
                System.Collections.Generic.List<SurfaceBody> sbs = new System.Collections.Generic.List<SurfaceBody>();
                getBodies(obj, ref sbs, bGetInvisibleModel);

                Box box = null;
                foreach(SurfaceBody sb in sbs)
                {
                    // The first body's range box seeds the result and later boxes only grow it.
                    if(box == null)
                    {
                        box = sb.RangeBox;
                    }
                    else
                    {
                        Box box2 = sb.RangeBox;
                        // The union is built by extending with the other box's corners; e.g. box
                        // (0,0,0)-(1,1,1) and body box (2,-1,0)-(3,0.5,1): the min corner gives
                        // (0,-1,0)-(2,1,1), then the max corner gives (0,-1,0)-(3,1,1).
                        if(!box.Contains(box2.MinPoint))
                        {
                            box.Extend(box2.MinPoint);
                        }
                        if(!box.Contains(box2.MaxPoint))
                        {
                            box.Extend(box2.MaxPoint);
                        }
                    }
                }
                return box;
            }
            catch(Exception)
            {
            }

            // Reached only after an exception, so the result is null.
            return bbox;
        }
    }
}
