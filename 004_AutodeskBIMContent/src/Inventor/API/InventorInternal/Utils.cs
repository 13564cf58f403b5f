/*
 * Helpers that turn Inventor geometry and documents into values for internal parameters: center
 * points, connection directions, parent name chains, lengths and text values. For assemblies with
 * several model states, the work point and work plane lookups first swap in the document chosen by
 * GetDataDocument. GetCenterPoint is the main geometric path. It dispatches on entity type and
 * falls back to edge-based centers through GetEdgeCollection, GetCenterOfEdge and
 * GetCenterPointForEdgeCollection. For two or three entities it builds a temporary intersection
 * work point inside a transaction that it then aborts. Value helpers normalize strings with
 * CheckParameterValueByErrors, then convert between document length units and centimeters, using
 * the application held by APIGlobals.Server.
 */
using Autodesk.BIMContent.BCD.Model;
using Inventor;
using Document = Inventor.Document;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using ParameterDataType = Autodesk.BIMContent.BCD.Model.ParameterDataType;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    /// <summary>
    /// Contains utilits of Inventor for creating internal parameters
    /// </summary>
    internal static class Utils
    {
        /// <summary>
        /// Separators between a number and its unit text, a normal space and a no-break space, so
        /// "12.5 mm" splits into "12.5" and "mm" before parsing.
        /// </summary>
        private static readonly char[] ValueWithUnitSplitChars = new[] { ' ', '\u00A0' };

        //The method was added because we have the case for the customer when the internal params calculate not 
        //for deliverables, but for data (BIMContent - core rel\18 - core\265)
        private static Document GetDataDocument(Document doc)
        {
            // Picks the document whose model-state data should be read. Non-assemblies and
            // assemblies with at most one model state are returned as is. Otherwise the first user
            // model state's factory document wins, and the primary state's member document is used
            // only when no user state exists.
            if (!(doc is AssemblyDocument))
            {
                return doc;
            }

            var assemDoc = (doc as AssemblyDocument);
            var parentDef = assemDoc.ComponentDefinition;
            if (parentDef == null)
            {
                // A null definition leaves no model states to read, so the input document is kept.
                return doc;
            }

            var modelStates = parentDef.ModelStates;
            // With a single model state there is nothing to choose, so the input document already
            // holds the data.
            if (modelStates.Count <= 1)
            {
                return doc;
            }

            ModelState activeModelState = null;
            ModelState generatedModelState = null;

            // One pass records the primary state and the first user state, and the loop stops as
            // soon as both are known, so later user states are never considered.
            foreach (ModelState modelState in modelStates)
            {
                if (modelState == null)
                {
                    continue;
                }

                if (modelState.ModelStateType == ModelStateTypeEnum.kPrimaryModelStateType)
                {
                    generatedModelState = modelState;
                }
                else if (activeModelState == null && modelState.ModelStateType == ModelStateTypeEnum.kUserModelStateType)
                {
                    activeModelState = modelState;
                }

                if (generatedModelState != null && activeModelState != null)
                {
                    break;
                }
            }

            // Because of the else-if, a user state without a factory document does not fall back
            // to the primary state; the input document is returned instead.
            if (activeModelState != null)
            {
                var factoryDocument = activeModelState.FactoryDocument;
                if (factoryDocument != null)
                {
                    return factoryDocument;
                }
            }
            else if (generatedModelState != null)
            {
                var memberDocument = generatedModelState.MemberDocument;
                if (memberDocument != null)
                {
                    return memberDocument;
                }
            }

            return doc;
        }

        internal static WorkPoints GetWorkPointsCollection(Document doc)
        {
            // Assemblies are redirected through GetDataDocument, so work points come from the
            // model-state data document; parts use their own definition, and any other document
            // type returns null.
            var aDoc = (doc as AssemblyDocument);
            var pDoc = (doc as PartDocument);

            WorkPoints workPoints = null;
            if (aDoc != null)
            {
                //BIMCONTENT-18: Rel\17 - CORE\256:  Document Property
                aDoc = GetDataDocument(doc) as AssemblyDocument;
                // The redirected document is cast back, and if it is not an assembly the result
                // stays null.
                if (aDoc != null)
                {
                    workPoints = aDoc.ComponentDefinition.WorkPoints;
                }
            }
            else
            {
                if (pDoc != null)
                {
                    workPoints = pDoc.ComponentDefinition.WorkPoints;
                }
            }

            return workPoints;
        }

        internal static WorkPlanes GetWorkPlanesCollection(Document doc)
        {
            // Same lookup as GetWorkPointsCollection but for work planes: assemblies go through
            // GetDataDocument, parts are read directly, and anything else gives null.
            var aDoc = (doc as AssemblyDocument);
            var pDoc = (doc as PartDocument);

            WorkPlanes workPlanes = null;
            if (aDoc != null)
            {
                aDoc = GetDataDocument(doc) as AssemblyDocument;
                if (aDoc != null)
                {
                    workPlanes = aDoc.ComponentDefinition.WorkPlanes;
                }
            }
            else if (pDoc != null)
            {
                workPlanes = pDoc.ComponentDefinition.WorkPlanes;
            }

            return workPlanes;
        }

        internal static UserCoordinateSystems GetUCSCollection(Document doc)
        {
            // Unlike the work point and work plane lookups, the passed document is used directly
            // without model-state redirection; documents that are neither part nor assembly give
            // null.
            UserCoordinateSystems ucss = null;
            var aDoc = (doc as AssemblyDocument);
            var pDoc = (doc as PartDocument);
            if (aDoc != null)
            {
                ucss = aDoc.ComponentDefinition.UserCoordinateSystems;
            }
            else if (pDoc != null)
            {
                ucss = pDoc.ComponentDefinition.UserCoordinateSystems;
            }

            return ucss;
        }

        /// <summary>
        /// Get display name of dependent entity
        /// </summary>
        /// <param name="dependentEntity">dependent entity</param>
        /// <returns>display name of dependent entity</returns>
        internal static string GetReferenceObjectName(object dependentEntity)
        {
            // When the grandparent of the face or edge (its Parent's Parent) is a
            // ComponentOccurrence, that occurrence's display name is returned; otherwise the
            // method falls through to an empty string.
            if (dependentEntity is Face)
            {
                var face = (Face)dependentEntity;
                var faceParent = face.Parent.Parent;
                if ((faceParent is ComponentOccurrence))
                {
                    return (faceParent as ComponentOccurrence)._DisplayName;
                }
            }
            else if (dependentEntity is Edge)
            {
                var edge = (Edge)dependentEntity;
                var edgeParent = edge.Parent.Parent;
                if ((edgeParent is ComponentOccurrence))
                {
                    return (edgeParent as ComponentOccurrence)._DisplayName;
                }
            }
            else if (dependentEntity is EdgeCollection)
            {
                // Only the first member of the edge collection decides the name, read at index 1
                // because Inventor collections are 1-based.
                return GetReferenceObjectName((dependentEntity as EdgeCollection)[1]);
            }

            return string.Empty;
        }
        /// <summary>
        /// Get display name of dependent entity
        /// </summary>
        /// <param name="dependentEntity">dependent entity</param>
        /// <returns>display name of dependent entity</returns>
        internal static string GetReferenceObjectTopParentName(object dependentEntity)
        {

            // Same lookup as GetReferenceObjectName, but climbs ParentOccurrence links to the
            // outermost occurrence. Example: an edge in occurrence C nested as A > B > C yields A,
            // and if C has no parent occurrence C's own name is returned.
            if (dependentEntity is Face)
            {
                var face = (Face)dependentEntity;
                var faceParent = face.Parent.Parent;
                if ((faceParent is ComponentOccurrence))
                {
                    var compOccurrence = faceParent as ComponentOccurrence;
                    var currentParent = compOccurrence.ParentOccurrence;
                    // The null-conditional stops the climb at the occurrence whose
                    // ParentOccurrence is null, which is the top-level one.
                    while (currentParent?.ParentOccurrence != null)
                    {
                        currentParent = currentParent.ParentOccurrence;
                    }
                    if (currentParent != null)
                    {
                        return currentParent._DisplayName;
                    }
                    else
                    {
                        return compOccurrence._DisplayName;
                    }
                }

            }
            else if (dependentEntity is Edge)
            {
                var edge = (Edge)dependentEntity;
                var edgeParent = edge.Parent.Parent;
                if ((edgeParent is ComponentOccurrence))
                {
                    var compOccurrence = edgeParent as ComponentOccurrence;
                    var currentOccurrence = compOccurrence.ParentOccurrence;
                    while (currentOccurrence?.ParentOccurrence != null)
                    {
                        currentOccurrence = currentOccurrence.ParentOccurrence;
                    }
                    if (currentOccurrence != null)
                    {
                        return currentOccurrence._DisplayName;
                    }
                    else
                    {
                        return compOccurrence._DisplayName;
                    }
                }
            }
            else if (dependentEntity is EdgeCollection)
            {
                // Recurses on the first edge, so a collection follows the same Face and Edge rules
                // as a single entity.
                return GetReferenceObjectTopParentName((dependentEntity as EdgeCollection)[1]);
            }

            return string.Empty;
        }

        /// <summary>
        /// Get center point of dependent entity
        /// </summary>
        /// <param name="doc">design document</param>
        /// <param name="dependentEntity">dependent entity</param>
        /// <returns>center point</returns>
        internal static Point GetCenterPoint(_Document doc, object dependentEntity)
        {
            // Any exception while reading geometry, including a failed cast further down, is
            // swallowed by the outer catch and becomes a null point.
            try
            {
                Edge edge = null;
                EdgeCollection edgeCollection = null;
                Point centerPoint = null;

                if (dependentEntity == null)
                {
                    return null;
                }

                // Analytic sphere and torus geometry carries its own center, which is returned
                // directly.
                if (dependentEntity is Sphere sphere)
                {
                    return sphere.CenterPoint;
                }
                if (dependentEntity is Torus torus)
                {
                    return torus.CenterPoint;
                }
                if (dependentEntity is Face face)
                {
                    if (face.SurfaceType == SurfaceTypeEnum.kTorusSurface ||
                        face.SurfaceType == SurfaceTypeEnum.kSphereSurface)
                    {
                        return face.Geometry?.CenterPoint;
                    }
                    else if (face.SurfaceType == SurfaceTypeEnum.kPlaneSurface)
                    {
                        // For a plane, the root point only supplies a Point to copy; its
                        // coordinates are replaced by the middle of the face's range box. Example:
                        // min (0, 0, 0) and max (10, 4, 2) give (5, 2, 1).
                        var point = face.Geometry?.RootPoint as Point;
                        if (point != null)
                        {
                            var result = point.Copy();
                            var range = face.Evaluator.RangeBox;
                            result.X = (range.MaxPoint.X + range.MinPoint.X) * 0.5;
                            result.Y = (range.MaxPoint.Y + range.MinPoint.Y) * 0.5;
                            result.Z = (range.MaxPoint.Z + range.MinPoint.Z) * 0.5;
                            return result;
                        }
                    }
                    // Other faces, and planar faces without a root point, fall back to their
                    // edges. A single-edge boundary yields that edge's center; otherwise edge
                    // midpoints are averaged. Example: a face bounded by two single-circle loops
                    // reports no single edge, GetEdgeCollection picks one circle, and averaging
                    // that one circle gives its center.
                    edgeCollection = GetEdgeCollection(dependentEntity, out edge);
                    centerPoint = GetCenterOfEdge(edge);
                    if (centerPoint is object)
                    {
                        return centerPoint;
                    }
                    else if (edgeCollection is object && edgeCollection.Count > 0)
                    {
                        centerPoint = GetCenterPointForEdgeCollection(edgeCollection);
                        return centerPoint;
                    }
                    return null;
                }
                // Point-like entities return their stored position; sketch points use their 3D
                // geometry rather than 2D sketch coordinates.
                if (dependentEntity is WorkPoint workPoint)
                {
                    return workPoint.Point;
                }
                if (dependentEntity is Vertex vertex)
                {
                    return vertex.Point;
                }
                if (dependentEntity is SketchPoint sketchPoint)
                {
                    return sketchPoint.Geometry3d;
                }
                if (dependentEntity is SketchPoint3D sketchPoint3D)
                {
                    return sketchPoint3D.Geometry;
                }
                // Two or three selected entities are intersected by a temporary work point. Each
                // entity is classed as line-like (isEdge) or not, because that decides which
                // WorkPoints method applies. Anything unrecognized is cast to WorkPlane, and a
                // failing cast here reaches the outer catch and returns null.
                if (dependentEntity is ObjectCollection objectCollection)
                {
                    WorkPoint tempWorkPoint = null;
                    dynamic firstEntity = null;
                    bool isEdge = false;
                    // Inventor collections are 1-based, so index 1 is the first selected entity.
                    object firstObj = objectCollection[1];
                    if (firstObj is Face firstFace)
                    {
                        firstEntity = firstFace;
                        // A sphere or torus face gives its center and a planar face its root
                        // point. This value is the answer only when the collection holds one
                        // entity or when the later work point is not created.
                        if (firstFace.SurfaceType == SurfaceTypeEnum.kTorusSurface ||
                            firstFace.SurfaceType == SurfaceTypeEnum.kSphereSurface)
                        {
                            centerPoint = firstFace.Geometry?.CenterPoint;
                        }
                        else if (firstFace.SurfaceType == SurfaceTypeEnum.kPlaneSurface)
                        {
                            centerPoint = firstFace.Geometry?.RootPoint;
                        }
                    }
                    else if (firstObj is Sketch firstSketch)
                    {
                        firstEntity = firstSketch;
                    }
                    else if (firstObj is Edge firstEdge)
                    {
                        isEdge = true;
                        firstEntity = firstEdge;
                        centerPoint = GetCenterOfEdge(firstEdge);
                    }
                    else if (firstObj is WorkAxis firstAxis)
                    {
                        isEdge = true;
                        firstEntity = firstAxis;
                    }
                    else if (firstObj is SketchLine firstLine2d)
                    {
                        isEdge = true;
                        firstEntity = firstLine2d;
                    }
                    else if (firstObj is SketchLine3D firstLine3d)
                    {
                        isEdge = true;
                        firstEntity = firstLine3d;
                    }
                    else
                    {
                        firstEntity = (WorkPlane)objectCollection[1];
                    }

                    // A single entity returns the value computed above, which stays null for
                    // sketches, work axes, sketch lines and work planes.
                    if (objectCollection.Count == 1)
                    {
                        return centerPoint;
                    }

                    dynamic secondEntity = null;
                    bool isEdge2 = false;
                    // The second entity is classified the same way, but no center is computed from
                    // it.
                    object secondObj = objectCollection[2];
                    if (secondObj is Face secondFace)
                    {
                        secondEntity = secondFace;
                    }
                    else if (secondObj is Sketch secondSketch)
                    {
                        secondEntity = secondSketch;
                    }
                    else if (secondObj is Edge secondEdge)
                    {
                        isEdge2 = true;
                        secondEntity = secondEdge;
                    }
                    else if (secondObj is WorkAxis secondAxis)
                    {
                        isEdge2 = true;
                        secondEntity = secondAxis;
                    }
                    else if (secondObj is SketchLine secondLine2d)
                    {
                        isEdge2 = true;
                        secondEntity = secondLine2d;
                    }
                    else if (secondObj is SketchLine3D secondLine3d)
                    {
                        isEdge2 = true;
                        secondEntity = secondLine3d;
                    }
                    else
                    {
                        secondEntity = (WorkPlane)objectCollection[2];
                    }

                    // The transaction wraps the temporary work point, so aborting it below rolls
                    // back the point after its coordinates are read.
                    Transaction transaction = APIGlobals.Server.TransactionManager.StartTransaction(doc, "temp");
                    try
                    {
                        WorkPoints workPoints = GetWorkPointsCollection(doc);
                        // Exactly three entities are treated as three planes; any other count of
                        // two or more uses only the first two entities.
                        if (objectCollection.Count == 3)
                        {
                            dynamic thirdEntity = null;
                            object thirdObj = objectCollection[3];
                            if (thirdObj is Face)
                            {
                                thirdEntity = (Face)objectCollection[3];
                            }
                            else if (thirdObj is Sketch)
                            {
                                thirdEntity = (Sketch)objectCollection[3];
                            }
                            else
                            {
                                thirdEntity = (WorkPlane)objectCollection[3];
                            }
                            tempWorkPoint = workPoints.AddByThreePlanes(firstEntity,
                                                                        secondEntity,
                                                                        thirdEntity,
                                                                        true);
                        }
                        else
                        {
                            // Two line-like entities intersect as lines. With one line-like
                            // entity, it is passed first as the curve and the other as the entity.
                            // Two non-line entities create no point, so the first entity's earlier
                            // value is kept.
                            if (isEdge && isEdge2)
                            {
                                tempWorkPoint = workPoints.AddByTwoLines(firstEntity, secondEntity, true);
                            }
                            else if (isEdge)
                            {
                                tempWorkPoint = workPoints.AddByCurveAndEntity(firstEntity,
                                                                               secondEntity,
                                                                               Type.Missing, true);
                            }
                            else if (isEdge2)
                            {
                                tempWorkPoint = workPoints.AddByCurveAndEntity(secondEntity,
                                                                               firstEntity,
                                                                               Type.Missing, true);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // create work point exception
                    }

                    // If creation failed or was skipped, centerPoint still holds the first
                    // entity's value computed before the transaction.
                    if (tempWorkPoint is object)
                    {
                        centerPoint = tempWorkPoint.Point;
                    }
                    // Abort runs whether or not creation succeeded, so the temporary work point is
                    // rolled back in every case.
                    transaction.Abort();

                    return centerPoint;
                }
                // A bare edge uses GetCenterOfEdge, so edge types other than circle, ellipse, arc
                // and line segment give null.
                if (dependentEntity is Edge edge2)
                {
                    edge = edge2;
                    centerPoint = GetCenterOfEdge(edge);
                    return centerPoint;
                }
                // Remaining sketch entities have no defined center here and return null.
                if (dependentEntity is SketchEntity)
                {
                    centerPoint = null;
                    return centerPoint;
                }
            }
            catch (Exception)
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Averages per-edge midpoints. Each arc, elliptical arc, line segment or B-spline
        /// contributes the average of its start and end points, and a circle contributes its
        /// center. The sums are divided by the full edge count. Example: a segment from (0,0,0) to
        /// (4,0,0) plus a circle centered at (0,2,0) give (2,0,0) and (0,2,0), so the result is (1,
        /// 1, 0).
        /// </summary>
        internal static Point GetCenterPointForEdgeCollection(EdgeCollection edgeCollection)
        {
            double x = 0, y = 0, z = 0;
            foreach (Edge edge in edgeCollection)
            {
                Point firstPoint = null, secondPoint = null;
                switch (edge.GeometryType)
                {
                    case CurveTypeEnum.kCircularArcCurve:
                        var arc = (Arc3d)edge.Geometry;
                        if (arc is object)
                        {
                            firstPoint = arc.StartPoint;
                            secondPoint = arc.EndPoint;
                        }
                        break;
                    case CurveTypeEnum.kEllipticalArcCurve:
                        var ellipicalArc = edge.Geometry as EllipticalArc;
                        if (ellipicalArc is object)
                        {
                            firstPoint = ellipicalArc.StartPoint;
                            secondPoint = ellipicalArc.EndPoint;
                        }
                        break;
                    case CurveTypeEnum.kLineSegmentCurve:
                        var ls = edge.Geometry as LineSegment;
                        if (ls is object)
                        {
                            firstPoint = ls.StartPoint;
                            secondPoint = ls.EndPoint;
                        }
                        break;
                    case CurveTypeEnum.kCircleCurve:
                        var circle = edge.Geometry as Circle;
                        if (circle is object)
                        {
                            firstPoint = circle.Center;
                            secondPoint = circle.Center;
                        }
                        break;
                    case CurveTypeEnum.kBSplineCurve:
                        var bsplineSegment = edge.Geometry as BSplineCurve;
                        if (bsplineSegment is object)
                        {
                            var curveEvaluator = bsplineSegment.Evaluator;
                            if (curveEvaluator is object)
                            {
                                // GetEndPoints fills flat XYZ arrays, which are copied into new
                                // transient points so they can be averaged like the other cases.
                                double[] firstPointArr = new double[3];
                                double[] secondPointArr = new double[3];
                                curveEvaluator.GetEndPoints(ref firstPointArr, ref secondPointArr);
                                firstPoint = APIGlobals.Server.TransientGeometry.CreatePoint(0, 0, 0);
                                secondPoint = APIGlobals.Server.TransientGeometry.CreatePoint(0, 0, 0);
                                firstPoint.X = firstPointArr[0];
                                firstPoint.Y = firstPointArr[1];
                                firstPoint.Z = firstPointArr[2];
                                secondPoint.X = secondPointArr[0];
                                secondPoint.Y = secondPointArr[1];
                                secondPoint.Z = secondPointArr[2];
                            }
                        }
                        break;
                    default:
                        break;
                }
                // Edges whose geometry cast gave null or whose type is not listed leave both
                // points null and add nothing to the sums.
                if (firstPoint is object && secondPoint is object)
                {
                    x += (firstPoint.X + secondPoint.X) / 2;
                    y += (firstPoint.Y + secondPoint.Y) / 2;
                    z += (firstPoint.Z + secondPoint.Z) / 2;
                }
            }

            // With an empty collection these divisions are 0/0 and produce NaN coordinates;
            // GetCenterPoint only calls this with at least one edge.
            double finalX = x / edgeCollection.Count;
            double finalY = y / edgeCollection.Count;
            double finalZ = z / edgeCollection.Count;
            var centerPoint = APIGlobals.Server.TransientGeometry.CreatePoint(0, 0, 0);
            centerPoint.X = finalX;
            centerPoint.Y = finalY;
            centerPoint.Z = finalZ;

            return centerPoint;
        }

        /// <summary>
        /// Full circles, full ellipses, circular arcs and elliptical arcs return their center, and
        /// line segments return their midpoint. Every other curve type, including B-splines,
        /// returns null, which sends callers to their fallbacks.
        /// </summary>
        private static Point GetCenterOfEdge(Edge edge)
        {
            if (edge is null)
            {
                return null;
            }

            switch (edge.GeometryType)
            {
                case CurveTypeEnum.kCircleCurve:
                    return ((Circle)edge.Geometry)?.Center;
                case CurveTypeEnum.kEllipseFullCurve:
                    return ((EllipseFull)edge.Geometry)?.Center;
                case CurveTypeEnum.kCircularArcCurve:
                    return ((Arc3d)edge.Geometry)?.Center;
                case CurveTypeEnum.kEllipticalArcCurve:
                    return (edge.Geometry as EllipticalArc)?.Center;
                case CurveTypeEnum.kLineSegmentCurve:
                    return (edge.Geometry as LineSegment)?.MidPoint;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Chooses one boundary loop of a face and copies its edges into a new transient
        /// EdgeCollection. The out edge is set only when the face has one loop made of one edge.
        /// Non-faces, faces with no usable loop and any exception give null.
        /// </summary>
        internal static EdgeCollection GetEdgeCollection(object dependentEntity, out Edge edge)
        {
            edge = null;
            Edges edges = null;
            try
            {
                if (!(dependentEntity is Face))
                {
                    return null;
                }
                var face = (Face)dependentEntity;
                if (face is null)
                {
                    return null;
                }

                // One loop: its edges are used, and if it has a single edge that edge is also
                // reported so the caller can take its exact center.
                if (face.EdgeLoops.Count == 1)
                {
                    if (face.EdgeLoops[1].Edges.Count == 1)
                    {
                        edge = face.EdgeLoops[1].Edges[1];
                    }
                    edges = face.EdgeLoops[1].Edges;
                }
                else
                {
                    var sourceEdges = new List<EdgeLoop>();
                    foreach (EdgeLoop item in face.EdgeLoops)
                    {
                        sourceEdges.Add(item);
                    }
                    // With several loops, the loop with the most edges is used. When every loop is
                    // a single edge, edge count cannot choose, so the loop with the greatest total
                    // length is taken instead. A face with no loops makes Max throw, which the
                    // catch turns into null.
                    int itemMaxCount = sourceEdges.Max(y => y.Edges.Count);
                    if (itemMaxCount == 1)
                    {
                        // find the longest edge
                        edges = GetLongestEdge(face);
                    }
                    else
                    {
                        // First() always finds a match because itemMaxCount is the count of one of
                        // these loops; on ties the earliest loop is used.
                        edges = sourceEdges.Where(x => x.Edges.Count == itemMaxCount).First().Edges;
                    }
                }
                if (edges is object && edges.Count > 0)
                {
                    // Type.Missing omits the optional argument, so the collection starts empty and
                    // is filled from the chosen loop.
                    var edgeCollection = APIGlobals.Server.TransientObjects.CreateEdgeCollection(Type.Missing);
                    foreach (Edge item in edges)
                    {
                        edgeCollection.Add(item);
                    }
                    return edgeCollection;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a unit direction for a connection point: normals for planar faces, circles,
        /// ellipses, arcs, planes and work planes, and the line direction for work axes, lines and
        /// sketch lines. Spheres, tori, non-planar faces, other edges and unrecognized objects get
        /// (1, 0, 0). Objects of type SketchEntity return null before any other check.
        /// </summary>
        internal static UnitVector GetConnectionPointDirection(object dependentEntity)
        {
            if (dependentEntity is SketchEntity)
            {
                return null;
            }
            if (dependentEntity is Sphere ||
                dependentEntity is Torus)
            {
                return GetDefaultDirection();
            }
            if (dependentEntity is Face face)
            {
                if (face.SurfaceType == SurfaceTypeEnum.kTorusSurface ||
                    face.SurfaceType == SurfaceTypeEnum.kSphereSurface)
                {
                    return GetDefaultDirection();
                }
                // A planar face gives its normal; a cylindrical or other curved face falls back to
                // the default direction.
                if (face.Geometry is Plane facePlane)
                {
                    return facePlane.Normal;
                }
                return GetDefaultDirection();
            }
            if (dependentEntity is Edge edge)
            {
                switch (edge.GeometryType)
                {
                    case CurveTypeEnum.kCircleCurve:
                        {
                            Circle circle = (Circle)edge.Geometry;
                            if (circle is null)
                            {
                                return GetDefaultDirection();
                            }
                            return circle.Normal;
                        }
                    case CurveTypeEnum.kEllipseFullCurve:
                        {
                            EllipseFull ellipseFull = (EllipseFull)edge.Geometry;
                            if (ellipseFull == null)
                            {
                                return GetDefaultDirection();
                            }
                            return ellipseFull.Normal;
                        }
                    case CurveTypeEnum.kCircularArcCurve:
                        {
                            var arc = (Arc3d)edge.Geometry;
                            if (arc is null)
                            {
                                return GetDefaultDirection();
                            }
                            return arc.Normal;
                        }
                    default:
                        return GetDefaultDirection();
                }
            }
            if (dependentEntity is WorkAxis axis)
            {
                // The axis direction runs from the first to the second point reported by GetSize,
                // normalized and rebuilt as a UnitVector. Example: (0,0,0) to (0,0,5) gives
                // (0,0,1).
                Point pointOne, pointTwo;
                axis.GetSize(out pointOne, out pointTwo);
                Vector vector = APIGlobals.Server.TransientGeometry.CreateVector(pointTwo.X - pointOne.X,
                                                                                 pointTwo.Y - pointOne.Y,
                                                                                 pointTwo.Z - pointOne.Z);
                vector.Normalize();
                return APIGlobals.Server.TransientGeometry.CreateUnitVector(vector.X, vector.Y, vector.Z);
            }
            if (dependentEntity is Plane plane)
            {
                return plane.Normal;
            }
            if (dependentEntity is WorkPlane workPlane)
            {
                return workPlane.Plane.Normal;
            }
            if (dependentEntity is Line line)
            {
                return line.Direction;
            }
            if (dependentEntity is SketchLine sketchLine)
            {
                return sketchLine.Geometry3d.Direction;
            }

            return GetDefaultDirection();
        }

        private static UnitVector GetDefaultDirection()
        {
            // The global X axis, (1, 0, 0), is the shared fallback direction.
            return APIGlobals.Server.TransientGeometry.CreateUnitVector(1, 0, 0);
        }

        /// <summary>
        /// Get longest edge from long-edge-face
        /// </summary>
        /// <param name="face">long-edge-face</param>
        /// <returns>longest longEdgeFace</returns>
        internal static Edges GetLongestEdge(Face face)
        {
            // Returns the edges of the whole loop with the greatest total length. Because the
            // comparison is strict and starts at zero, the first loop wins ties, and null is
            // returned when every loop measures zero.
            Edges longestEdges = null;
            double longestLength = 0.0d;
            foreach (EdgeLoop edgeLoop in face.EdgeLoops)
            {
                double edgesLength = 0;
                foreach (Edge edge in edgeLoop.Edges)
                {
                    double edgeLength = 0;
                    var eval = edge.Evaluator;
                    if (eval is object)
                    {
                        // Length is measured between the parameter extents, so each edge counts in
                        // full.
                        eval.GetParamExtents(out double min_parm, out double max_param);
                        eval.GetLengthAtParam(min_parm, max_param, out edgeLength);
                        edgesLength += edgeLength;
                    }
                }
                if (longestLength < edgesLength)
                {
                    longestLength = edgesLength;
                    longestEdges = edgeLoop.Edges;
                }
            }
            return longestEdges;
        }

        internal static object GetLengthUnitFromValue(UnitsOfMeasure uom, dynamic value)
        {
            var val = value;
            val = CheckParameterValueByErrors(val);
            return ConvertSystemToCm(uom, Convert.ToDouble(val));
        }

        internal static object GetThermalUnitFromValue(dynamic value, string type)
        {
            // The unit key is checked before the null test, so an unknown type throws even for a
            // null or empty value.
            var val = value;
            val = CheckParameterValueByErrors(val);
            var dictionary = new Dictionary<string, string>
            {
                { "squareMeterKelvinsPerWatt", "(m²·K)/W" },
                { "wattsPerSquareMeterKelvin", "W/(m²·K)" }
            };
            if (!dictionary.ContainsKey(type))
            {
                throw new NotImplementedException("There is no correct unit for thermal parameter.");
            }

            // Null and empty strings skip formatting and are returned as given; parsing leaves
            // these unchanged, so testing the original value is equivalent.
            if (value == null || (value is string valueString && string.IsNullOrEmpty(valueString)))
            {
                return value;
            }
            // Formats the number with the current culture, followed by the unit symbol. Example:
            // 0.35 with wattsPerSquareMeterKelvin gives "0.35 W/(m²·K)" under a dot-decimal
            // culture.
            return string.Format("{0} {1}", Convert.ToDouble(val), dictionary[type]);
        }

        /// <summary>
        /// Checks the value for errors when using comma as separator and add dot if necessary
        /// </summary>
        /// <param name="value">Value to check.</param>
        public static object CheckParameterValueByErrors(object value)
        {
            //Workaround for Inventor RT #6003
            //Having these checks within the read/write to Autodesk.iLogicComponent
            //parameters would break the contract towards suppliers, 
            //but do no harm for suppliers which are not able to enter localized values.
            var valueString = value as string;
            // Only strings are processed; numbers and other values come back untouched. The string
            // is split on spaces and no-break spaces, and the first piece that parses wins: "12.5
            // mm" yields 12.5 and "mm 3" yields 3. If no piece parses, the original string is
            // returned.
            if (valueString != null)
            {
                var entries = valueString.Split(
                    ValueWithUnitSplitChars,
                    StringSplitOptions.RemoveEmptyEntries);

                foreach (var entry in entries)
                {
                    double parsedDouble;
                    // The invariant culture is tried first, so a dot is always a decimal point;
                    // the current culture is the fallback for comma decimals. Grouping separators
                    // are not accepted under the invariant culture, so "1,5" falls through to the
                    // current culture.
                    if (double.TryParse(
                            entry,
                            NumberStyles.Any & ~NumberStyles.AllowThousands /* to avoid exception when value is empty string or white space */
                            , CultureInfo.InvariantCulture,
                            out parsedDouble)
                        ||
                        double.TryParse(
                            entry,
                            NumberStyles.Any /* to avoid exception when value is empty string or white space */
                            , CultureInfo.CurrentCulture,
                            out parsedDouble))
                    {
                        value = parsedDouble;
                        break;
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Converts units of measure from system to centimeter.
        /// </summary>
        /// <param name="uom">Units of measure.</param>
        /// <param name="length">the length</param>
        /// <returns>string value.</returns>
        internal static double ConvertSystemToCm(UnitsOfMeasure uom, double length)
        {
            // The value is read in the document's current length unit and expressed in
            // centimeters.
            return uom.ConvertUnits(length, uom.LengthUnits, UnitsTypeEnum.kCentimeterLengthUnits);
        }

        internal static double ConvertCmToSystem(UnitsOfMeasure uom, double length)
        {
            // Inverse of ConvertSystemToCm: centimeters back into the document's length unit.
            return uom.ConvertUnits(length, UnitsTypeEnum.kCentimeterLengthUnits, uom.LengthUnits);
        }

        internal static object ConvertValueToSpecifiedType(ParameterDataType type, dynamic value)
        {
            if (type == ParameterDataType.Int32)
            {
                // Convert.ToInt32 rounds a double to the nearest integer with ties to even, so 2.5
                // becomes 2 and 3.5 becomes 4; strings must hold an integer.
                return Convert.ToInt32(value);
            }
            else if (type == ParameterDataType.Float)
            {
                // when Invariant Culture "1.72E305" is parsed 
                // to double - 1.72E+305, in other cultures it 
                // returns Infinity
                if (Convert.ToString(value, CultureInfo.InvariantCulture)?.EndsWith("."))
                {
                    // A value whose invariant text ends in a dot, such as "3.", is rejected rather
                    // than parsed as 3.
                    throw new ArgumentException("Incomplete decimal part.");
                }

                // Parsing with the invariant culture makes the dot the decimal point regardless of
                // the user's locale.
                return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            // Every other data type is passed through unchanged.
            return value;
        }

        internal static object SetLengthUnitToSystemValue(UnitsOfMeasure uom, dynamic value)
        {
            // The value is taken as centimeters, converted to the document unit and joined with
            // that unit's name. This gives "number unit" text that CheckParameterValueByErrors can
            // split again; the number is formatted with the current culture.
            var length = ConvertCmToSystem(uom, Convert.ToDouble(value));
            var str = uom.GetStringFromType(uom.LengthUnits);
            return string.Format("{0} {1}", length, str);
        }

        internal static Stream GetResPath(string resPath)
        {
            // Looks up an embedded resource of this assembly by its full manifest name; a name
            // that matches nothing yields null.
            var a = Assembly.GetExecutingAssembly();
            return a.GetManifestResourceStream(resPath);
        }

        /// <summary>
        /// Collects all available parent display names in correct order 
        /// from current component occurrence to root document
        /// </summary>
        /// <param name="compOcc">current component occurrence</param>
        /// <returns>the list of parents</returns>
        internal static List<string> CollectAllParents(ComponentOccurrence compOcc)
        {
            // Starts at the parent occurrence, not at compOcc itself, and follows
            // ParentOccurrence, so the list runs from the nearest parent to the top-level
            // occurrence. Example: for C inside A > B > C the list is [B, A], and a top-level
            // occurrence gives an empty list.
            var listOfParents = new List<string>();
            if (compOcc is null)
            {
                return listOfParents;
            }
            object parent = compOcc.ParentOccurrence;
            while (parent is object)
            {
                var displayName = GetParentName(parent);
                if (!string.IsNullOrEmpty(displayName))
                {
                    listOfParents.Add(displayName);
                }
                parent = GetParent(parent);
            }
            return listOfParents;
        }

        /// <summary>
        /// Collects all available parent display names in correct order 
        /// from current planar sketch to root document
        /// </summary>
        /// <param name="sketch">current planar sketch</param>
        /// <returns>the list of parents</returns>
        internal static List<string> CollectAllParents(PlanarSketch sketch)
        {
            var listOfParents = new List<string>();
            if (sketch is null)
            {
                return listOfParents;
            }
            // Starts from the sketch's Parent and climbs with GetParent. Null or empty names are
            // skipped but the walk continues, and it ends at the first parent GetParent does not
            // recognize.
            var parent = sketch.Parent;
            while (parent is object)
            {
                var displayName = GetParentName(parent);
                if (!string.IsNullOrEmpty(displayName))
                {
                    listOfParents.Add(displayName);
                }
                parent = GetParent(parent);
            }
            return listOfParents;
        }

        /// <summary>
        /// Collects all available parent display names in correct order 
        /// from current sketch3D to root document
        /// </summary>
        /// <param name="sketch">current sketch</param>
        /// <returns>the list of parents</returns>
        internal static List<string> CollectAllParents(Sketch3D sketch)
        {
            var listOfParents = new List<string>();
            if (sketch is null)
            {
                return listOfParents;
            }
            // Same walk as the PlanarSketch overload, starting from the 3D sketch's Parent.
            var parent = sketch.Parent;
            while (parent is object)
            {
                var displayName = GetParentName(parent);
                if (!string.IsNullOrEmpty(displayName))
                {
                    listOfParents.Add(displayName);
                }
                parent = GetParent(parent);
            }
            return listOfParents;
        }

        /// <summary>
        /// Collects all available parent display names in correct order 
        /// from current component occurrence pattern to root document
        /// </summary>
        /// <param name="pattern">current component occurrence</param>
        /// <returns>the list of parents</returns>
        internal static List<string> CollectAllParents(OccurrencePattern pattern)
        {
            var listOfParents = new List<string>();
            if (pattern is null)
            {
                return listOfParents;
            }
            // Same walk, starting from the pattern's Parent.
            var parent = pattern.Parent;
            while (parent is object)
            {
                var displayName = GetParentName(parent);
                if (!string.IsNullOrEmpty(displayName))
                {
                    listOfParents.Add(displayName);
                }
                parent = GetParent(parent);
            }
            return listOfParents;
        }

        /// <summary>
        /// Collects all available parent display names in correct order 
        /// from current surfaceBody to root document
        /// </summary>
        /// <param name="surfaceBody">current surfaceBody.</param>
        /// <returns>the list of parents</returns>
        internal static List<string> CollectAllParents(SurfaceBody surfaceBody)
        {
            var listOfParents = new List<string>();
            if (surfaceBody is null)
            {
                return listOfParents;
            }
            // Same walk from the body's Parent; a parent that is itself a SurfaceBody is followed
            // through its own Parent.
            var parent = surfaceBody.Parent;
            while (parent is object)
            {
                var displayName = GetParentName(parent);
                if (!string.IsNullOrEmpty(displayName))
                {
                    listOfParents.Add(displayName);
                }
                parent = GetParent(parent);
            }
            return listOfParents;
        }

        internal static object GetParent(object obj)
        {
            if (obj is null)
            {
                return null;
            }
            // Defines one step of the walk in CollectAllParents: an occurrence goes to its parent
            // occurrence, a definition to its document, and a document to its Parent. The
            // PartDocument and AssemblyDocument tests come before the general Document test. Any
            // other type returns null and ends the walk.
            if (obj is ComponentOccurrence componentOccurrence)
            {
                return componentOccurrence.ParentOccurrence;
            }
            else if (obj is ComponentDefinition componentDefiniton)
            {
                return componentDefiniton.Document;
            }
            else if (obj is PartDocument partDocument)
            {
                return partDocument.Parent;
            }
            else if (obj is AssemblyDocument assemblyDocement)
            {
                return assemblyDocement.Parent;
            }
            else if (obj is Document doc)
            {
                return doc.Parent;
            }
            else if (obj is SurfaceBody surfaceBody)
            {
                return surfaceBody.Parent;
            }
            return null;
        }

        internal static string GetParentName(object obj)
        {
            if (obj is null)
            {
                return null;
            }
            // Mirrors GetParent's type order. Occurrences give their display name, a definition is
            // named after its document, documents give DisplayName and bodies their Name. Other
            // types give null, which callers skip.
            if (obj is ComponentOccurrence componentOccurrence)
            {
                return componentOccurrence._DisplayName;
            }
            else if (obj is ComponentDefinition componentDefiniton)
            {
                return GetParentName(componentDefiniton.Document);
            }
            else if (obj is PartDocument partDocument)
            {
                return partDocument.DisplayName;
            }
            else if (obj is AssemblyDocument assemblyDocement)
            {
                return assemblyDocement.DisplayName;
            }
            else if (obj is Document doc)
            {
                return doc.DisplayName;
            }
            else if (obj is SurfaceBody surfaceBody)
            {
                return surfaceBody.Name;
            }
            return null;
        }

        /// <summary>
        /// Checks whether this ComponentOccurrence has its own solid body
        /// </summary>
        /// <param name="occurrence">current component occurrence</param>
        /// <returns>true - if it has body, otherwise - false</returns>
        public static bool HasSolidBody(this ComponentOccurrence occurrence)
        {
            // Extension method: true as soon as any body of the occurrence reports IsSolid; a null
            // or empty body collection, or only non-solid bodies, gives false.
            if (occurrence.SurfaceBodies is null)
            {
                return false;
            }

            if (occurrence.SurfaceBodies.Count == 0)
            {
                return false;
            }

            foreach (SurfaceBody surfaceBody in occurrence.SurfaceBodies)
            {
                if (surfaceBody.IsSolid)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Makes an attempt to sanitize the subcategory name removing "forbidden" characters
        /// </summary>
        /// <param name="name">ref: input name modified to make it valid</param>
        /// <returns>true: if the name results valid, false otherwise</returns>
        internal static bool SanitizeSubcategoryName(ref string name)
        {
            // Null or empty input returns false and leaves name as it was.
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            // Characters removed in addition to control characters and surrogates.
            var forbidden = new List<char>{'\"', '\\', ':', '{', '}', '[', ']', '|', ';', '<', '>', '?', '`', '~' };

            var builder = new StringBuilder(name.Length);
            foreach (var symbol in name)
            {
                // Surrogates are dropped one half at a time, so a character outside the Basic
                // Multilingual Plane, such as an emoji, disappears entirely.
                if (char.IsControl(symbol) || char.IsSurrogate(symbol))
                {
                    continue;
                }                

                if (forbidden.Contains(symbol))
                {
                    continue;
                }
                builder.Append(symbol);
            }
            // name is overwritten even when nothing survives. Example: "Pipe: A|B" becomes "Pipe
            // AB" and returns true, while "??" becomes an empty string and returns false.
            name = builder.ToString();
            return !string.IsNullOrEmpty(name);
        }
    }
}
