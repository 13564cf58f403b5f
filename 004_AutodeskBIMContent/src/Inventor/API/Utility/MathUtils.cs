using System;
using Inventor;

namespace Autodesk.BIMContent.Inventor.API.Utility
{
    internal static class MathUtils
    {
        /// <summary>
        /// Centimeters to feet: 1 cm is about 0.0328084 ft, so 100 cm becomes about 3.28 ft.
        /// </summary>
        public const double CmToFt = 0.0328084;

        /// <summary>
        /// Generates the identity matrix
        /// </summary>
        /// <returns>Identity matrix</returns>
        public static double[] MakeIdentityMatrix()
        {
            return new double[]
            {
                1, 0, 0, 0,
                0, 1, 0, 0,
                0, 0, 1, 0,
                0, 0, 0, 1
            };
        }

        /// <summary>
        /// Generates transformation data from Inventor to Revit. 
        /// The linear dimensions in Revit are in feet, whereas Inventor uses centimeters. 
        /// Therefore, the conversion coefficient for the matrix conversion is by default Inventor cm to Revit foot (0.0328084). 
        /// </summary>
        /// <param name="matrix">Transformation data from Inventor</param>
        /// <param name="coeff">Conversion coefficient</param>
        /// <returns>Revit transformation</returns>
        public static double[] InventorToRevitTransformation(double[] matrix, double coeff = MathUtils.CmToFt)
        {
            if (matrix == null)
            {
                throw new ArgumentNullException(nameof(matrix));
            }

            if (matrix.Length != 16)
            {
                throw new ArgumentException($"Expected input matrix to have 16 elements but got {matrix.Length}", nameof(matrix));
            }

            // Only the translation entries (3, 7, 11) are scaled; rotation is unitless. For
            // example, a 254 cm offset becomes about 8.33 ft.
            return new double[]
            {
                matrix[0],        matrix[1],        matrix[2],        matrix[3] * coeff,
                matrix[4],        matrix[5],        matrix[6],        matrix[7] * coeff,
                matrix[8],        matrix[9],        matrix[10],       matrix[11] * coeff,
                matrix[12],       matrix[13],       matrix[14],       matrix[15]
            };
        }

        /// <summary>
        /// Transposes the file's transformation matrix to the origin point of the reference instance. 
        /// This can in turn be used to apply proper positioning of the file's geometry relative to this instance's geometry.
        /// </summary>
        /// <param name="intPoint">Instance's origin point</param>
        /// <param name="matrix">File's transformation matrix</param>
        /// <returns>Returns the transformed matrix relative to instance's transformation</returns>
        public static Matrix InsertionPointTransformation(WorkPoint intPoint, Matrix matrix)
        {
            if (intPoint == null)
            {
                throw new ArgumentNullException(nameof(intPoint));
            }

            if (matrix == null)
            {
                throw new ArgumentNullException(nameof(matrix));
            }

            // Copying the input only supplies a matrix object of the right kind; it is reset to
            // identity straight away, so the input is left unchanged.
            var identityMatrix = matrix.Copy();
            identityMatrix.SetToIdentity();

            var translation = identityMatrix.Translation.Copy();
            translation.X = intPoint.Point.X;
            translation.Y = intPoint.Point.Y;
            translation.Z = intPoint.Point.Z;

            identityMatrix.SetTranslation(translation, false);
            // After inversion this is a translation by the negated work-point position.
            // Pre-multiplying by the input then applies the input after that shift.
            identityMatrix.Invert();
            identityMatrix.PreMultiplyBy(matrix);

            return identityMatrix;
        }

        /// <summary>
        /// Combines the family and instance, i.e. reference file, transformation matrices to account for instance level transformations while still preserving the relative transformation between the instance and the reference file
        /// </summary>
        /// <param name="familyTransformation">Family transformation</param>
        /// <param name="instanceTransformation">Instance transformation</param>
        /// <param name="templateMatrix">Template matrix</param> 
        /// <returns>Returns combined transformation matrix</returns>
        public static double[] CombineTransformations(double[] familyTransformation, double[] instanceTransformation, Matrix templateMatrix)
        {
            Matrix instanceMatrix = GenerateMatrixData(instanceTransformation, templateMatrix);
            Matrix familyMatrix = GenerateMatrixData(familyTransformation, templateMatrix);

            // Pre-multiplying puts the family transform before the instance transform, giving
            // family times instance; swapping the order changes the result.
            instanceMatrix.PreMultiplyBy(familyMatrix);

            return GetMatrixData(instanceMatrix);
        }

        /// <summary>
        /// Generates a transformation matrix using the given transformation data
        /// </summary>
        /// <param name="matrix">Transformation data</param>
        /// <param name="templateMatrix">Template matrix</param>
        /// <returns>Returns generated transformation matrix</returns>
        public static Matrix GenerateMatrixData(double[] matrix, Matrix templateMatrix)
        {
            if (templateMatrix == null)
            {
                throw new ArgumentNullException(nameof(templateMatrix));
            }

            // There is no null check on matrix, so a null array throws NullReferenceException here
            // instead of ArgumentNullException.
            if (matrix.Length != 16)
            {
                throw new ArgumentException($"Expected input matrix to have 16 elements but got {matrix.Length}", nameof(matrix));
            }

            Matrix transformation = templateMatrix.Copy();
            transformation.SetToIdentity();

            var data = matrix;
            // The data is passed by ref because the interop signature needs it; this method does
            // not read it back afterward.
            transformation.PutMatrixData(ref data);
            return transformation;
        }

        /// <summary>
        /// Creates a transformation which translates to the input location
        /// </summary>
        /// <param name="centerPoint">Connector location XYZ coordinate</param>
        /// <returns>Connector transformation</returns>
        public static double[] CreateConnectorTransformation(double[] centerPoint)
        {
            double[] transformation = MakeIdentityMatrix();
            // Row-major layout: indices 3, 7 and 11 are the translation column, which matches
            // GetMatrixData's order. centerPoint needs at least 3 elements.
            transformation[3] = centerPoint[0];
            transformation[7] = centerPoint[1];
            transformation[11] = centerPoint[2];

            return transformation;
        }

        /// <summary>
        /// Converts the values of a matrix to a flat array of 16 doubles in row order
        /// </summary>
        /// <param name="matrix">input matrix</param>
        /// <returns>the values in the matrix</returns>
        public static double[] GetMatrixData(Matrix matrix)
        {
            var mData = new double[16];
            for (int i = 0; i < 16; i++)
            {
                // Cell indices start at 1. For example, i = 7 gives row 2, col 4.
                var row = (i / 4) + 1;
                var col = (i % 4) + 1;
                mData[i] = matrix.Cell[row, col];
            }

            return mData;
        }  
    }
}
