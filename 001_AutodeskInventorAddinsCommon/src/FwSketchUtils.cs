/*
 * Extension and helper methods for Inventor sketches cover four jobs: testing whether sketches or
 * entities count as curves, reading names and transforms, tessellating sketch curves into point
 * contours, and rebuilding contours as connected 3D sketch lines. For tessellation, the code
 * collects each curve's Geometry object and passes the list to Contour2dsBuilder or
 * ContoursBuilder. Those builders return one point array per contour at the given chord tolerance.
 * CreateProfiles goes the opposite way, turning such point arrays back into chains of SketchLine3D
 * that share endpoints. Transforms combine the global transform from FwAssemblyUtils with the
 * sketch's own sketch-to-model transform.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.InventorAddins.Common
{
    public static class FwSketchUtils
    {
        // PlanarSketch extension
        public static bool ContainSketchCurve(this Inventor.PlanarSketch sketch)
        {
            // Returns true at the first curve entity. An empty sketch, or one holding only points
            // and construction lines, returns false.
            foreach(Inventor.SketchEntity entity in sketch.SketchEntities)
            {
                if (entity.IsSketchCurve())
                    return true;
            }
            return false;
        }

        // Sketch3D extension
        public static bool ContainSketchCurve(this Inventor.Sketch3D sketch)
        {
            foreach (Inventor.SketchEntity3D entity in sketch.SketchEntities3D)
            {
                if (entity.IsSketchCurve())
                    return true;
            }
            return false;
        }

        // SketchEntity extension
        public static bool IsSketchCurve(this Inventor.SketchEntity entity)
        {
            // Only points and construction lines are excluded. Any other entity counts as a curve
            // whatever its Construction flag, so construction arcs and circles are included.
            if (entity is Inventor.SketchPoint)
                return false;
            if (entity is Inventor.SketchLine && (entity as Inventor.SketchLine).Construction)
                return false;
            return true;
        }

        // SketchEntity3D extension
        public static bool IsSketchCurve(this Inventor.SketchEntity3D entity)
        {
            // Mirrors the 2D rule: only 3D points and 3D construction lines are excluded.
            if (entity is Inventor.SketchPoint3D)
                return false;
            if (entity is Inventor.SketchLine3D && (entity as Inventor.SketchLine3D).Construction)
                return false;
            return true;
        }

        public static string GetName(object sketch)
        {
            // Returns null for anything that is not a PlanarSketch or a Sketch3D, including single
            // sketch entities.
            if (sketch is Inventor.PlanarSketch)
                return (sketch as Inventor.PlanarSketch).Name;
            else if (sketch is Inventor.Sketch3D)
                return (sketch as Inventor.Sketch3D).Name;
            return null;
        }
        public static Inventor.Matrix GetTransformation(object sketch)
        {
            // csm2 is computed as csm1 times csm2, so a sketch point first goes through
            // SketchToModelTransform and then through the global transform.
            var csm1 = FwAssemblyUtils.GetGlobalTransformation(sketch);
            var csm2 = FwTransientDataUtils.CreateIdentityMatrix();
            object native = FwAssemblyUtils.GetNativeObject(sketch);
            // SketchToModelTransform is read from the native object. When that object is not a
            // PlanarSketch (for example a 3D sketch), csm2 stays identity and the result is just
            // the global transform.
            if (native is Inventor.PlanarSketch)
                csm2 = (native as Inventor.PlanarSketch).SketchToModelTransform;
            csm2.PreMultiplyBy(csm1);
            return csm2;
        }

        public static Inventor.UnitVector GetNormal(this Inventor.PlanarSketch sketch)
        {
            // The sketch's local Z axis (0,0,1) is sent through SketchToModelTransform to give the
            // plane normal in model coordinates. As a unit vector it takes only the rotation part,
            // not the translation.
            Inventor.UnitVector normal = FwTransientDataUtils.CreateUnitVector(0.0, 0.0, 1.0);
            normal.TransformBy(sketch.SketchToModelTransform);
            return normal;
        }

        // tessellation
        public static Inventor.Point[][] GetSketchPoints(this Inventor.PlanarSketch sketch, double chordTol)
        {
            // A null sketch yields null rather than an empty array. The entity-list overloads
            // below do no null check.
            if (sketch == null)
                return null;
            // GetCurves2d supplies the geometry of non-construction lines first, then arcs,
            // circles, ellipses, elliptical arcs, spline kinds and equation curves, in that order.
            Contour2dsBuilder builder = new Contour2dsBuilder(sketch.GetCurves2d());
            return builder.GetContoursStrokes(chordTol);
        }

        public static Inventor.Point[][] GetSketchPoints(this Inventor.Sketch3D sketch, double chordTol)
        {
            if (sketch == null)
                return null;
            ContoursBuilder builder = new ContoursBuilder(sketch.GetCurves());
            return builder.GetContoursStrokes(chordTol);
        }

        public static Inventor.Point[][] GetSketchEntitiesPoints(IList<Inventor.SketchEntity> entities, double chordTol)
        {
            // Entities whose Geometry cannot be read are dropped by GetCurve. Construction lines
            // are not filtered out here, unlike in the whole-sketch overload.
            Contour2dsBuilder builder = new Contour2dsBuilder(GetCurves2d(entities));
            return builder.GetContoursStrokes(chordTol);
        }

        public static Inventor.Point[][] GetSketchEntitiesPoints(IList<Inventor.SketchEntity3D> entities, double chordTol)
        {
            ContoursBuilder builder = new ContoursBuilder(GetCurves(entities));
            return builder.GetContoursStrokes(chordTol);
        }

        public static Inventor.Sketch3D CreateSketch3D(Inventor.Document invDoc)
        {
            // Only part documents get a new 3D sketch. Any other document type returns null, so
            // callers must check the result.
            if (invDoc is Inventor.PartDocument)
                return (invDoc as Inventor.PartDocument).ComponentDefinition.Sketches3D.Add();
            return null;
        }
        public static void CreateProfiles(this Inventor.Sketch3D sketch, Inventor.Point[][] contours)
        {
            // Example of a closed square contour p0,p1,p2,p3,p4 with p4 at p0. Steps i=1..3 add
            // lines p0-p1, p1-p2 and p2-p3, each after the first starting from the previous line's
            // end point. At i=4, the last step, p4 lies within 1e-3 of p0, so the closing line
            // runs back to head. A contour of two points draws nothing, because its only segment
            // is the last one while start is still null.
            foreach(Inventor.Point[] contour in contours)
            {
                Inventor.SketchPoint3D start = null;
                Inventor.SketchPoint3D head = null;
                for(int i=1; i<contour.Length; i++)
                {
                    // A squared distance of 1e-6 means segments shorter than 1e-3 are skipped. If
                    // the first segment is short, start stays null and the next long segment
                    // begins a fresh chain from contour[i-1].
                    if (DistanceSquared(contour[i - 1], contour[i]) > 1.0e-6)
                    {
                        if (i < contour.Length - 1)
                        {
                            Inventor.SketchLine3D line = null;
                            // Only the first line of a chain is built from two raw points; its
                            // start point is kept as head so the chain can later close onto it.
                            if (start == null)
                            {
                                line = sketch.SketchLines3D.AddByTwoPoints(contour[i - 1], contour[i], true);
                                head = line.StartSketchPoint;
                            }
                            else
                            {
                                line = sketch.SketchLines3D.AddByTwoPoints(start, contour[i], false);
                            }
                            // The SketchPoint3D, not the Point, is carried forward, so consecutive
                            // lines share one sketch point and form a connected chain.
                            start = line.EndSketchPoint;
                        }
                        else if (start != null && head != null)
                        {
                            // The last segment either closes the loop onto the shared head point,
                            // when the final point is near contour[0], or ends at a new point and
                            // leaves the chain open. If that last segment is short it is skipped
                            // entirely, which also leaves the chain open.
                            if (DistanceSquared(contour[i], contour[0]) < 1.0e-6)
                                sketch.SketchLines3D.AddByTwoPoints(start, head, false);
                            else
                                sketch.SketchLines3D.AddByTwoPoints(start, contour[i], false);
                        }
                    }
                }
            }
        }

        // unexposed method
        private static double DistanceSquared(Inventor.Point point1, Inventor.Point point2)
        {
            // Squared Euclidean distance. No square root is taken, so callers compare against
            // squared thresholds such as 1e-6.
            return (point1.X - point2.X)*(point1.X - point2.X) 
                 + (point1.Y - point2.Y)*(point1.Y - point2.Y) 
                 + (point1.Z - point2.Z)*(point1.Z - point2.Z);
        }
        private static IList<object> GetCurves2d(this Inventor.PlanarSketch sketch)
        {
            // Each typed collection is walked separately, so the list is grouped by entity kind
            // rather than kept in sketch order. Only lines are checked for the Construction flag.
            IList<object> entities = new List<object>();
            foreach(Inventor.SketchLine entity in sketch.SketchLines)
            {
                if (entity.Construction)
                    continue;
                entities.Add(entity.Geometry);
            }
            foreach(Inventor.SketchArc entity in sketch.SketchArcs)
            {
                entities.Add(entity.Geometry);
            }
            foreach (Inventor.SketchCircle entity in sketch.SketchCircles)
            {
                entities.Add(entity.Geometry);
            }
            foreach (Inventor.SketchEllipse entity in sketch.SketchEllipses)
            {
                entities.Add(entity.Geometry);
            }
            foreach (Inventor.SketchEllipticalArc entity in sketch.SketchEllipticalArcs)
            {
                entities.Add(entity.Geometry);
            }
            foreach (Inventor.SketchControlPointSpline entity in sketch.SketchControlPointSplines)
            {
                entities.Add(entity.Geometry);
            }
            foreach (Inventor.SketchFixedSpline entity in sketch.SketchFixedSplines)
            {
                entities.Add(entity.Geometry);
            }
            foreach (Inventor.SketchSpline entity in sketch.SketchSplines)
            {
                entities.Add(entity.Geometry);
            }
            foreach (Inventor.SketchEquationCurve entity in sketch.SketchEquationCurves)
            {
                entities.Add(entity.Geometry);
            }
            return entities;
        }
        private static IList<object> GetCurves2d(IList<Inventor.SketchEntity> entities)
        {
            // Keeps the input order and skips any entity for which GetCurve returns null.
            IList<object> entities2 = new List<object>();
            foreach (Inventor.SketchEntity entity in entities)
            {
                object curve = GetCurve(entity);
                if (curve != null)
                    entities2.Add(curve);
            }
            return entities2;
        }

        private static IList<object> GetCurves(this Inventor.Sketch3D sketch)
        {
            // Same ordering and construction-line rule as GetCurves2d, applied to the 3D
            // collections.
            IList<object> entities = new List<object>();
            foreach (Inventor.SketchLine3D entity in sketch.SketchLines3D)
            {
                if (entity.Construction)
                    continue;
                entities.Add(entity.Geometry);
            }
            foreach (Inventor.SketchArc3D entity in sketch.SketchArcs3D)
            {
                entities.Add(entity.Geometry);
            }
            foreach (Inventor.SketchCircle3D entity in sketch.SketchCircles3D)
            {
                entities.Add(entity.Geometry);
            }
            foreach (Inventor.SketchEllipse3D entity in sketch.SketchEllipses3D)
            {
                entities.Add(entity.Geometry);
            }
            foreach (Inventor.SketchEllipticalArc3D entity in sketch.SketchEllipticalArcs3D)
            {
                entities.Add(entity.Geometry);
            }
            foreach (Inventor.SketchControlPointSpline3D entity in sketch.SketchControlPointSplines3D)
            {
                entities.Add(entity.Geometry);
            }
            foreach (Inventor.SketchFixedSpline3D entity in sketch.SketchFixedSplines3D)
            {
                entities.Add(entity.Geometry);
            }
            foreach (Inventor.SketchSpline3D entity in sketch.SketchSplines3D)
            {
                entities.Add(entity.Geometry);
            }
            foreach (Inventor.SketchEquationCurve3D entity in sketch.SketchEquationCurves3D)
            {
                entities.Add(entity.Geometry);
            }
            return entities;
        }
        private static IList<object> GetCurves(IList<Inventor.SketchEntity3D> entities)
        {
            IList<object> entities2 = new List<object>();
            foreach (Inventor.SketchEntity3D entity in entities)
            {
                object curve = GetCurve(entity);
                if (curve != null)
                    entities2.Add(curve);
            }
            return entities2;
        }

        private static object GetCurve(object entity)
        {
            try
            {
                // Late binding lets one helper serve both 2D and 3D entities. An entity with no
                // Geometry member, or whose access throws, yields null instead of an exception.
                return (entity as dynamic).Geometry;
            }
            catch(Exception) {}
            return null;
        }
    }
}
