/*
 * Builds the Inventor matrix that places a BIM document's geometry from the transformation
 * elements it carries: an insertion point, a placement plane and a user coordinate system, each
 * taken from the first element of its kind. CalculateMatrixTransformation picks the builder by
 * template name. FloorMatrix and WallMatrix build a frame on the placement plane, add the
 * orientation rotation and return the inverse, and WallMatrix also adds a quarter turn about X.
 * GenericMatrix uses only the UCS rotation plus the insertion point translation. Any path can
 * return null when the elements it needs are missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Autodesk.BIMContent.Inventor.API.Revit;
using Inventor;
using Matrix = Inventor.Matrix;

namespace Autodesk.BIMContent.Inventor.API.Utility
{
    internal static class TransformationUtils
    {
        private const string GenericModelTemplate     = "Generic Model.rft";
        /// <summary>
        /// These lowercase substrings are tested against the lowercased template name in
        /// CalculateMatrixTransformation.
        /// </summary>
        private const string TemplateKeywordCeiling   = "ceiling";
        private const string TemplateKeywordFace      = "face";
        private const string TemplateKeywordFloor     = "floor";
        private const string TemplateKeywordRoof      = "roof";
        private const string TemplateKeywordWall      = "wall";

        /// <summary>
        /// These are exact template file names that go straight to GenericMatrix, and they are the
        /// same names RevitUtils.GetSystemFamilyTemplateName returns.
        /// </summary>
        private static readonly IReadOnlyList<string> SystemCategoryTemplates = new string[]
        {
            "Wall Imperial.rft",
            "Stair Imperial.rft",
            "Ceiling Imperial.rft",
            "Roof Imperial.rft",
            "Floor Imperial.rft",
        };

        /// <summary>
        /// A null document or element list gives null, and an empty template name throws. The order
        /// of tests matters. Every system name except the stair one also contains a keyword, so
        /// without the first check "Floor Imperial.rft" would reach FloorMatrix and "Wall
        /// Imperial.rft" would reach WallMatrix. A name containing both floor and wall goes to
        /// FloorMatrix, which is tested first. Only whole file names match the list, so a name with
        /// folders falls through to the keyword tests.
        /// </summary>
        public static Matrix CalculateMatrixTransformation(IBIMDocument bimDocument)
        {
            Matrix matrix = null;
            IEnumerable<ITransformationElement> tranElements = bimDocument?.TransformationElements;

            if (bimDocument == null || tranElements == null)
            {
                return matrix;
            }

            var templatePath = (string)bimDocument.Behavior.TemplateName;

            if (string.IsNullOrEmpty(templatePath))
            {
                throw new NotImplementedException("No template file information");
            }

            templatePath = templatePath.ToLowerInvariant();

            if (SystemCategoryTemplates.Any(x => string.Equals(x, templatePath, StringComparison.OrdinalIgnoreCase)))
            {
                return GenericMatrix(tranElements);
            }

            if (templatePath.Contains(TemplateKeywordCeiling)
                || templatePath.Contains(TemplateKeywordFace)
                || templatePath.Contains(TemplateKeywordFloor)
                || templatePath.Contains(TemplateKeywordRoof))
            {
                return FloorMatrix(tranElements, bimDocument.FlipNormal, bimDocument.PlaneOrientationAngle);
            }

            if (templatePath.Contains(TemplateKeywordWall))
            {
                return WallMatrix(tranElements, bimDocument.FlipNormal, bimDocument.PlaneOrientationAngle);
            }

            return GenericMatrix(tranElements);
        }

        /// <summary>
        /// Strips every character other than ASCII letters, digits, underscore, hyphen and dot, so
        /// "Void Body 1" becomes "VoidBody1". A null name makes Regex.Replace throw.
        /// </summary>
        public static string GetRegexElementID(string elementName)
        {
            return Regex.Replace(elementName, "[^a-zA-Z0-9_\\-.]", string.Empty);
        }

        /// <summary>
        /// With a placement plane, the frame's origin is the insertion point projected onto the
        /// plane, or the plane's own origin projected when there is no insertion point, and its
        /// axes are the plane's X, Y and normal. Without a plane, only the MathUtils insertion
        /// point translation is used; with neither element, the result is null.
        /// </summary>
        private static Matrix FloorMatrix(IEnumerable<ITransformationElement> transformationElements,
            bool flipNormal, double orientationAngle)
        {
            Matrix matrix = null;

            if (transformationElements == null)
            {
                return matrix;
            }

            TryGetInsertionPoint(transformationElements, out var insertionPoint);
            if (TryGetPlacementPlane(transformationElements, out var plane))
            {
                var inventorServer = plane.Application as InventorServer;

                matrix = inventorServer.TransientGeometry.CreateMatrix();
                matrix.SetToIdentity();

                // This is the plane transformation stored in the JSON
                plane.GetPosition(out var origin, out var unitVectorX, out var unitVectorY);

                if (insertionPoint != null)
                {
                    origin = GetProjectionPointIntoPlane(insertionPoint.Point, plane);
                }
                else
                {
                    origin = GetProjectionPointIntoPlane(origin, plane);
                }

                // Negating both X and the normal while keeping Y reverses the plane's facing and
                // keeps the frame right-handed, because negating a single axis would mirror it.
                if (flipNormal)
                {
                    Vector vector1 = (Vector)unitVectorX.AsVector();
                    Vector vector2 = (Vector)plane.Plane.Normal.AsVector();
                    vector1.ScaleBy(-1);
                    vector2.ScaleBy(-1);

                    matrix.SetCoordinateSystem(origin, vector1, unitVectorY.AsVector(), vector2);
                }
                else
                {
                    Vector normalVector = plane.Plane.Normal.AsVector();

                    matrix.SetCoordinateSystem(
                        origin,
                        unitVectorX.AsVector(),
                        unitVectorY.AsVector(),
                        normalVector
                    );
                }

                Matrix orientationTransformation =
                    inventorServer.TransientGeometry.CreateMatrix();
                orientationTransformation.SetToIdentity();

                // A zero angle leaves the identity. Otherwise this is a rotation about local Z
                // through the origin, with its sign reversed when flipNormal is set, and it is
                // inverted before use.
                if (!orientationAngle.Equals(0))
                {
                    var zaxis = inventorServer.TransientGeometry.CreateVector(0.0, 0.0, 1.0);
                    var noMove = inventorServer.TransientGeometry.CreatePoint(0.0, 0.0, 0.0);
                    orientationTransformation.SetToRotation(
                        flipNormal ? -orientationAngle : orientationAngle, zaxis, noMove);
                    orientationTransformation.Invert();
                }

                // The orientation is combined after the frame, and the final Invert returns the
                // inverse of the whole product.
                matrix.PostMultiplyBy(orientationTransformation);

                matrix.Invert();

                return matrix;
            }

            if (insertionPoint != null)
            {
                matrix = (insertionPoint.Application as InventorServer)?.TransientGeometry.CreateMatrix();
                matrix.SetToIdentity();

                matrix = MathUtils.InsertionPointTransformation(insertionPoint, matrix);
            }

            return matrix;
        }

        /// <summary>
        /// Follows the same steps as FloorMatrix, including the flipNormal axis negation and the
        /// orientation rotation; the only extra step is the quarter turn about X before the final
        /// inversion.
        /// </summary>
        private static Matrix WallMatrix(IEnumerable<ITransformationElement> transformationElements,
            bool flipNormal, double orientationAngle)
        {
            Matrix matrix = null;

            if (transformationElements == null)
            {
                return matrix;
            }

            TryGetInsertionPoint(transformationElements, out var insertionPoint);
            if (TryGetPlacementPlane(transformationElements, out var plane))
            {
                var inventorServer = plane.Application as InventorServer;

                matrix = inventorServer.TransientGeometry.CreateMatrix();
                matrix.SetToIdentity();

                // This is the plane transformation stored in the JSON
                plane.GetPosition(out Point origin, out UnitVector unitVectorX, out UnitVector unitVectorY);

                if (insertionPoint != null)
                {
                    origin = GetProjectionPointIntoPlane(insertionPoint.Point, plane);
                }
                else
                {
                    origin = GetProjectionPointIntoPlane(origin, plane);
                }

                if (flipNormal)
                {
                    Vector vector1 = (Vector)unitVectorX.AsVector();
                    Vector vector2 = (Vector)plane.Plane.Normal.AsVector();
                    vector1.ScaleBy(-1);
                    vector2.ScaleBy(-1);

                    matrix.SetCoordinateSystem(origin, vector1, unitVectorY.AsVector(), vector2);
                }
                else
                {
                    Vector normalVector =
                        (plane.Plane.Normal).AsVector();

                    matrix.SetCoordinateSystem(
                        origin,
                        unitVectorX.AsVector(),
                        unitVectorY.AsVector(),
                        normalVector
                    );
                }

                Matrix orientationTransformation =
                    inventorServer.TransientGeometry.CreateMatrix();
                orientationTransformation.SetToIdentity();

                if (!orientationAngle.Equals(0))
                {
                    var zaxis = inventorServer.TransientGeometry.CreateVector(0.0,
                        0.0, 1.0);
                    var noMove = inventorServer.TransientGeometry.CreatePoint(0.0, 0.0, 0.0);
                    orientationTransformation.SetToRotation(flipNormal ? -orientationAngle : orientationAngle,
                        zaxis,
                        noMove);
                    orientationTransformation.Invert();
                }

                matrix.PostMultiplyBy(orientationTransformation);

                // The inverse of a pi/2 rotation about X through the origin is combined after the
                // orientation, which turns the wall frame a quarter turn from the floor frame
                // built on the same plane.
                Matrix yAxisSwapMatrix = inventorServer.TransientGeometry.CreateMatrix();

                yAxisSwapMatrix.SetToRotation(Math.PI / 2, inventorServer.TransientGeometry.CreateVector(1, 0, 0),
                    inventorServer.TransientGeometry.CreatePoint(0, 0, 0));
                yAxisSwapMatrix.Invert();

                matrix.PostMultiplyBy(yAxisSwapMatrix);

                matrix.Invert();

                return matrix;
            }

            if (insertionPoint != null)
            {
                matrix = (insertionPoint.Application as Application)?.TransientGeometry.CreateMatrix();
                matrix.SetToIdentity();

                matrix = MathUtils.InsertionPointTransformation(insertionPoint, matrix);
            }

            return matrix;
        }

        /// <summary>
        /// Keeps only the UCS rotation: the translation is replaced by a zero vector, made by
        /// scaling a copy by 0, and the rotation is inverted. The insertion point translation is
        /// then applied through MathUtils, starting from identity when there is no UCS.
        /// </summary>
        private static Matrix GenericMatrix(IEnumerable<ITransformationElement> transformationElements)
        {
            Matrix matrix = null;

            if (transformationElements == null)
            {
                return matrix;
            }

            if (TryGetUcs(transformationElements, out var ucs))
            {
                matrix = ucs.Transformation;

                var translation = matrix.Translation.Copy();
                translation.ScaleBy(0);
                matrix.SetTranslation(translation, false);

                matrix.Invert();
            }

            if (TryGetInsertionPoint(transformationElements, out var insertionPoint))
            {
                if (matrix == null)
                {
                    matrix = (insertionPoint.Application as InventorServer).TransientGeometry
                        .CreateMatrix();
                    matrix.SetToIdentity();
                }

                matrix = MathUtils.InsertionPointTransformation(insertionPoint, matrix);
            }

            return matrix;
        }

        /// <summary>
        /// Each TryGet method takes the first element of the requested type and succeeds only when
        /// its DependentEntity is of the expected Inventor type; a missing element or a different
        /// entity type gives false and a null out value.
        /// </summary>
        private static bool TryGetInsertionPoint(IEnumerable<ITransformationElement> elements,
            out WorkPoint point)
        {
            var insertionPointEntity = elements.FirstOrDefault(e =>
                e.ElementType == TransformationElementType.InsertionPoint);
            point = insertionPointEntity?.DependentEntity as WorkPoint;
            return point != null;
        }

        private static bool TryGetPlacementPlane(IEnumerable<ITransformationElement> elements,
            out WorkPlane plane)
        {
            var placementPlaneElement = elements.FirstOrDefault(e =>
                e.ElementType == TransformationElementType.PlacementPlane);
            plane = placementPlaneElement?.DependentEntity as WorkPlane;
            return plane != null;
        }

        private static bool TryGetUcs(IEnumerable<ITransformationElement> elements,
            out UserCoordinateSystem ucs)
        {
            var ucsElement = elements.FirstOrDefault(e =>
                e.ElementType == TransformationElementType.UCS);
            ucs = ucsElement?.DependentEntity as UserCoordinateSystem;
            return ucs != null;
        }

        /// <summary>
        /// Moves the point along the plane normal by its signed distance d = (point - root)·n. For
        /// a plane through (0,0,0) with normal (0,0,1) and the point (1,2,5), d is 5, the step is
        /// (0,0,-5), and the result is (1,2,0). The input point is copied, not moved, and a null
        /// point or plane gives null.
        /// </summary>
        private static Point GetProjectionPointIntoPlane(Point point, WorkPlane plane)
        {
            Point newPoint = null;

            if (point == null || plane == null)
            {
                return newPoint;
            }

            Vector vector = (Vector)plane.Plane.Normal.Copy().AsVector();
            vector.ScaleBy(-1);
            // The normal is normalized before scaling, so the step length equals the signed
            // distance of the point from the plane along its normal.
            vector.Normalize();
            vector.ScaleBy(plane.Plane.RootPoint.VectorTo(point).DotProduct(plane.Plane.Normal.AsVector()));

            newPoint = (Point)point.Copy();
            newPoint.TranslateBy(vector);

            return newPoint;
        }
    }
}
