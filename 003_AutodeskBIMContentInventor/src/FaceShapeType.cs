/*
 * Defines the kinds of geometry a selection can target, and adds extension methods that turn each
 * kind into two localized labels and into the Inventor selection filters that limit what the user
 * may pick. AsText and AsSelectionText read one resource string per member. GetFilter builds a new
 * list on each call. The three switches are kept in step by hand. A member added to the enum
 * without cases falls back to its name in the text methods and gets null from GetFilter.
 */
using Autodesk.BIMContent.Inventor.Properties;
using Inventor;
using System.Collections.Generic;

namespace Autodesk.BIMContent.Inventor
{
    /// <summary>
    /// The face shape type.
    /// </summary>
    public enum FaceShapeType
    {
        /// <summary>
        /// Members take implicit values from zero in declaration order, so inserting or reordering
        /// members changes the numeric value of every member after that point.
        /// </summary>
        Center,
        Surface,
        Undefined,
        Edge,
        Point,
        Face,
        Direction,
        PtVertexSketchMidPoint,
        PtIntersectiom3Planes,
        PtIntersection2Lines,
        PtIntersectionPlaneLine,
        PtTorusCenter,
        PtCenterSphere
    }
}

namespace Autodesk.BIMContent.Inventor.Utility
{
    internal static class FaceShapeTypeTextExtender
    {
        /// <summary>
        /// Every declared member has its own case. The default branch is reached only by a cast
        /// value outside the enum; for example, (FaceShapeType)99 returns "99" from ToString.
        /// </summary>
        public static string AsText(this FaceShapeType fType)
        {
            switch (fType)
            {
                case FaceShapeType.Center:
                    return Resources.SelectFilterAsText_Center;
                case FaceShapeType.Surface:
                    return Resources.SelectFilterAsText_Surface;
                case FaceShapeType.Undefined:
                    return Resources.SelectFilterAsText_Undefined;
                case FaceShapeType.Edge:
                    return Resources.SelectFilterAsText_Edge;
                case FaceShapeType.Point:
                    return Resources.SelectFilterAsText_Point;
                case FaceShapeType.Face:
                    return Resources.SelectFilterAsText_Face;
                case FaceShapeType.Direction:
                    return Resources.SelectFilterAsText_Direction;
                case FaceShapeType.PtVertexSketchMidPoint:
                    return Resources.SelectFilterAsText_PtVertexSketchMidPoint;
                case FaceShapeType.PtIntersectiom3Planes:
                    return Resources.SelectFilterAsText_PtIntersectiom3Planes;
                case FaceShapeType.PtIntersection2Lines:
                    return Resources.SelectFilterAsText_PtIntersection2Lines;
                case FaceShapeType.PtIntersectionPlaneLine:
                    return Resources.SelectFilterAsText_PtIntersectionPlaneLine;
                case FaceShapeType.PtTorusCenter:
                    return Resources.SelectFilterAsText_PtTorusCenter;
                case FaceShapeType.PtCenterSphere:
                    return Resources.SelectFilterAsText_PtCenterSphere;

                default:
                    return fType.ToString();
            }
        }

        /// <summary>
        /// Uses a separate set of resource strings from AsText. For an undeclared value the default
        /// prefixes the Undefined selection text, so (FaceShapeType)99 gives that text, a space,
        /// then "99".
        /// </summary>
        public static string AsSelectionText(this FaceShapeType fType)
        {
            switch (fType)
            {
                case FaceShapeType.Center:
                    return Resources.SelectFilterAsSelectionText_Center;
                case FaceShapeType.Surface:
                    return Resources.SelectFilterAsSelectionText_Surface;
                case FaceShapeType.Undefined:
                    return Resources.SelectFilterAsSelectionText_Undefined;
                case FaceShapeType.Edge:
                    return Resources.SelectFilterAsSelectionText_Edge;
                case FaceShapeType.Point:
                    return Resources.SelectFilterAsSelectionText_Point;
                case FaceShapeType.Face:
                    return Resources.SelectFilterAsSelectionText_Face;
                case FaceShapeType.Direction:
                    return Resources.SelectFilterAsSelectionText_Direction;
                case FaceShapeType.PtVertexSketchMidPoint:
                    return Resources.SelectFilterAsSelectionText_PtVertexSketchMidPoint;
                case FaceShapeType.PtIntersectiom3Planes:
                    return Resources.SelectFilterAsSelectionText_PtIntersectiom3Planes;
                case FaceShapeType.PtIntersection2Lines:
                    return Resources.SelectFilterAsSelectionText_PtIntersection2Lines;
                case FaceShapeType.PtIntersectionPlaneLine:
                    return Resources.SelectFilterAsSelectionText_PtIntersectionPlaneLine;
                case FaceShapeType.PtTorusCenter:
                    return Resources.SelectFilterAsSelectionText_PtTorusCenter;
                case FaceShapeType.PtCenterSphere:
                    return Resources.SelectFilterAsSelectionText_PtCenterSphere;

                default:
                    return string.Format("{0} {1}", Resources.SelectFilterAsSelectionText_Undefined, fType.ToString());
            }
        }

        /// <summary>
        /// Returns a new list on every call, so a caller may change it freely. The result is null,
        /// not empty, for Undefined and for any undeclared value, so callers must check for null
        /// before iterating.
        /// </summary>
        public static IList<SelectionFilterEnum> GetFilter(this FaceShapeType fType)
        {
            IList<SelectionFilterEnum> filters = new List<SelectionFilterEnum>();

            switch (fType)
            {
                case FaceShapeType.Point:
                    {
                        filters.Add(SelectionFilterEnum.kWorkPointFilter);
                    }
                    break;
                // Center is the broadest case: any point entity, cylindrical part face or planar
                // entity passes the filter.
                case FaceShapeType.Center:
                    {
                        filters.Add(SelectionFilterEnum.kAllPointEntities);
                        filters.Add(SelectionFilterEnum.kPartFaceCylindricalFilter);
                        filters.Add(SelectionFilterEnum.kAllPlanarEntities);
                    }
                    break;
                case FaceShapeType.Direction:
                    {
                        filters.Add(SelectionFilterEnum.kPartEdgeLinearFilter);
                        filters.Add(SelectionFilterEnum.kWorkAxisFilter);
                        filters.Add(SelectionFilterEnum.kWorkPlaneFilter);
                        filters.Add(SelectionFilterEnum.kAllLinearEntities);
                    }
                    break;
                // Edge has no body of its own and falls through to Face. Both therefore accept
                // only planar part faces, not edges.
                case FaceShapeType.Edge:
                case FaceShapeType.Face:
                    {
                        filters.Add(SelectionFilterEnum.kPartFacePlanarFilter);
                    }
                    break;
                case FaceShapeType.PtVertexSketchMidPoint:
                    {
                        //vertex
                        filters.Add(SelectionFilterEnum.kPartVertexFilter);
                        //midpoint
                        filters.Add(SelectionFilterEnum.kPartEdgeMidpointFilter);
                        filters.Add(SelectionFilterEnum.kSketchPointFilter);
                        //point
                        filters.Add(SelectionFilterEnum.kWorkPointFilter);
                    }
                    break;
                // Each filter only limits which entity kinds can be picked; how many picks the
                // intersection needs is not set here.
                case FaceShapeType.PtIntersectiom3Planes:
                    {
                        filters.Add(SelectionFilterEnum.kAllPlanarEntities);
                    }
                    break;
                case FaceShapeType.PtIntersection2Lines:
                    {
                        filters.Add(SelectionFilterEnum.kAllLinearEntities);
                    }
                    break;
                case FaceShapeType.PtIntersectionPlaneLine:
                    {
                        filters.Add(SelectionFilterEnum.kAllPlanarEntities);
                        filters.Add(SelectionFilterEnum.kAllLinearEntities);
                    }
                    break;
                case FaceShapeType.PtTorusCenter:
                    {
                        //toroid
                        filters.Add(SelectionFilterEnum.kPartFaceToroidalFilter);
                    }
                    break;
                case FaceShapeType.PtCenterSphere:
                    {
                        //sphere
                        filters.Add(SelectionFilterEnum.kPartFaceSphericalFilter);
                    }
                    break;

                // Undefined lands here along with out-of-range values, and the list built above is
                // discarded in favor of null.
                default:
                    {
                        filters = null;
                    }
                    break;
            }

            return filters;
        }
    }
}
