/*
 * Turns an IBIMDocument and its connectors, parameters and subcategories into the Document model,
 * stamped with a fixed schema version. MapDocument is the entry point: it fills in the family
 * properties, connectors and subcategories, and each of those fans out to the parameter, value and
 * enum mappers below. A null collection comes back as null rather than empty, while a null single
 * item or an unknown enum or data-type value throws. Matrices from TransformationUtils are
 * converted by MathUtils.InventorToRevitTransformation with the factor 0.0328084, and connector
 * matrices are combined with the document's own matrix when one exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.BIMContent.BCD.Model;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.Inventor.API.Utility;

namespace Autodesk.BIMContent.Inventor.API.Export
{
    /// <summary>
    /// Holds no state, so its methods can be called in any order; each call builds new model
    /// objects from the input it is given.
    /// </summary>
    internal static class DataMapper
    {
        /// <summary>
        /// Written into the Version of every Document that MapDocument returns.
        /// </summary>
        private const string BCDSchemaVersion = "1.1.1";

        /// <summary>
        /// Null input throws at once; otherwise the three sections are mapped in initializer order,
        /// and an exception in any of them (for instance an unsupported parameter type) aborts the
        /// whole document.
        /// </summary>
        public static Document MapDocument(IBIMDocument bimDocument)
        {
            if (bimDocument == null)
            {
                throw new ArgumentNullException("bimDocument");
            }

            return new Document
            {
                Version = BCDSchemaVersion,
                Family = MapFamilyProperties(bimDocument),
                Connectors = MapConnectors(bimDocument),
                Subcategories = MapSubCategories(bimDocument)
            };
        }

        /// <summary>
        /// Reads Behavior twice, so a null Behavior throws here. UseLegacyTransform is set to false
        /// on every element built here, alongside the matrix from MapGeneralTransformationMatrix.
        /// </summary>
        internal static FamilyElement MapFamilyProperties(IBIMDocument bimDocument)
        {
            var element = new FamilyElement
            {
                CategoryName = bimDocument.CategoryName,
                FamilyName = bimDocument.FamilyName,
                FamilyTypeName = bimDocument.FamilyTypeName,
                FamilyTemplateName = bimDocument.Behavior.TemplateName,
                UnitSystem = MapUnitSystem(bimDocument.Behavior.UnitSystem),
                Parameters = MapParameters(bimDocument.Parameters),
                Transformation = MapGeneralTransformationMatrix(bimDocument),
                UseLegacyTransform = false
            };

            return element;
        }

        /// <summary>
        /// Places the connector from its center point alone, without the document's matrix. The
        /// IEnumerable overload of MapConnectors uses this overload, while MapDocument goes through
        /// the overload that takes the document.
        /// </summary>
        internal static MEPConnectorElement MapConnector(IRevitConnector revitConnector)
        {
            if (revitConnector == null)
            {
                throw new ArgumentNullException("revitConnector");
            }

            return new MEPConnectorElement
            {
                ConnectorType = MapConnectorType(revitConnector.Type),
                Parameters = MapParameters(revitConnector.Parameters),
                Transformation = MathUtils.InventorToRevitTransformation(MathUtils.CreateConnectorTransformation(revitConnector.ReferenceInfo.CenterPoint), 0.0328084),
                ConnectorName = revitConnector.ConnectorName,
                ConnectorReferenceName = revitConnector.ReferenceInfo.ReferenceObject
            };
        }

        /// <summary>
        /// Fills the same fields as the one-argument overload, but the matrix also carries the
        /// document transformation; see CreateConnectorTransformationMatrix.
        /// </summary>
        internal static MEPConnectorElement MapConnector(IRevitConnector revitConnector, IBIMDocument doc)
        {
            if (revitConnector == null)
            {
                throw new ArgumentNullException("revitConnector");
            }

            return new MEPConnectorElement
            {
                ConnectorType = MapConnectorType(revitConnector.Type),
                Parameters = MapParameters(revitConnector.Parameters),
                Transformation = CreateConnectorTransformationMatrix(revitConnector.ReferenceInfo.CenterPoint, doc),
                ConnectorName = revitConnector.ConnectorName,
                ConnectorReferenceName = revitConnector.ReferenceInfo.ReferenceObject
            };
        }

        /// <summary>
        /// A null sequence gives null, not an empty array, and an empty sequence gives an empty
        /// array; a null element throws ArgumentNullException from MapConnector.
        /// </summary>
        internal static MEPConnectorElement[] MapConnectors(IEnumerable<IRevitConnector> revitConnectors)
        {
            if (revitConnectors == null)
            {
                return null;
            }

            return revitConnectors.Select(revitConnector => MapConnector(revitConnector)).ToArray();
        }

        /// <summary>
        /// This is the overload MapDocument uses. The document transformation is recalculated once
        /// per connector inside CreateConnectorTransformationMatrix.
        /// </summary>
        internal static MEPConnectorElement[] MapConnectors(IBIMDocument doc)
        {
            IEnumerable<IRevitConnector> revitConnectors = doc.Connectors;

            if (revitConnectors == null)
            {
                return null;
            }

            // Convert the connectors using map connector
            return revitConnectors.Select(revitConnector => MapConnector(revitConnector, doc)).ToArray();
        }

        /// <summary>
        /// Null SubCategoryElements yields null; an empty list yields an empty dictionary.
        /// </summary>
        internal static Dictionary<string, Subcategory> MapSubCategories(IBIMDocument doc)
        {
            if (doc.SubCategoryElements == null)
            {
                return null;
            }

            var retVal = new Dictionary<string, Subcategory>();

            foreach (var ceSubCategoryInfo in doc.SubCategoryElements)
            {
                // The GUID string is the key. When two elements return the same GUID, the indexer
                // assignment below overwrites the earlier entry, so the later element wins instead
                // of throwing as Add would.
                var subcategoryGUID = ceSubCategoryInfo.GetUniqueGUID();

                // Custom subcategories keep their Name; built-in ones keep only their TypeId.
                if (ceSubCategoryInfo.IsCustom)
                {
                    var userDefinedSubcategory = new UserDefinedSubcategory
                    {
                        Name = ceSubCategoryInfo.Name,
                        UserDefined = true // Without this conversion fails with exception: "Data type at path 'subcategories.XXXXXXXXXXXXX.user-defined' doesn't match schema definition."
                    };
                    retVal[subcategoryGUID] = userDefinedSubcategory;
                }
                else
                {
                    var builtInSubcategory = new BuiltInSubcategory
                    {
                        UserDefined = false, // Without this conversion fails with exception: "Data type at path 'subcategories.XXXXXXXXXXXXX.user-defined' doesn't match schema definition."
                        TypeId = ceSubCategoryInfo.TypeId
                    };
                    retVal[subcategoryGUID] = builtInSubcategory;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Picks the subtype by the UserDefined flag. False gives a plain Parameter keyed by
        /// TypeId; true gives a UserDefinedParameter that also carries name, description, group and
        /// spec.
        /// </summary>
        internal static Parameter MapParameter(IRevitParameter revitParameter)
        {
            if (revitParameter == null)
            {
                throw new ArgumentNullException("revitParameter");
            }

            return !revitParameter.UserDefined
                ? (Parameter) MapBuiltInParameter(revitParameter)
                : MapUserDefinedParameter(revitParameter);
        }

        /// <summary>
        /// Null input gives null. Parameters whose value type is Invalid or Null are logged and
        /// dropped, so the array can be shorter than the input or even empty. Example: three inputs
        /// typed Text, Null and Length yield two Parameters.
        /// </summary>
        internal static Parameter[] MapParameters(IEnumerable<IRevitParameter> revitParameters)
        {
            if (revitParameters == null)
            {
                return null;
            }

            var retVal = new List<Parameter>();

            foreach (var revitParameter in revitParameters)
            {
                if (revitParameter.Value.Type == ParameterDataType.Invalid || revitParameter.Value.Type == ParameterDataType.Null)
                {
                    // Inventor params will come often with empty type. But since the mapper handles those values like empty strings
                    // we don't have to be concerned here with mapping such types.
                    Logger.Warn($"Skipping parameter '{revitParameter.Name}' (id: {revitParameter.Id}): data type is {revitParameter.Value.Type}.");
                    continue;
                }

                // Any other type that MapParameterValue cannot handle throws here and stops the
                // whole mapping, unlike the skipped types above.
                retVal.Add(MapParameter(revitParameter));
            }

            return retVal.ToArray();
        }

        /// <summary>
        /// A one-to-one enum translation; a value outside None, Instance and Type throws
        /// NotSupportedException.
        /// </summary>
        internal static ParameterAssociation MapInstanceTypeAssociation(InstanceTypeAssociation revitParameterAsscociation)
        {
            switch (revitParameterAsscociation)
            {
                case InstanceTypeAssociation.None:
                    return ParameterAssociation.None;

                case InstanceTypeAssociation.Instance:
                    return ParameterAssociation.Instance;

                case InstanceTypeAssociation.Type:
                    return ParameterAssociation.Type;

                default:
                    throw new NotSupportedException($"Unsupported parameter association: {revitParameterAsscociation}");
            }
        }

        /// <summary>
        /// Only Metric and Imperial are accepted; any other value throws, which aborts
        /// MapFamilyProperties.
        /// </summary>
        internal static UnitSystem MapUnitSystem(RevitUnitSystem revitUnitSystem)
        {
            switch (revitUnitSystem)
            {
                case RevitUnitSystem.Metric:
                    return UnitSystem.Metric;

                case RevitUnitSystem.Imperial:
                    return UnitSystem.Imperial;

                default:
                    throw new NotSupportedException($"Unsupported unit system: {revitUnitSystem}");
            }
        }

        /// <summary>
        /// Resolves the type name, fills in a default when Value is null, then converts Value to
        /// the CLR type that matches the case and tags it with a ParameterDataType. parameterName
        /// is used only in error messages.
        /// </summary>
        internal static ParameterValue MapParameterValue(IParameterValue revitParameterValue, string parameterName = null)
        {
            // The type is matched on its lowercased enum name: the names other files give the types
            // (Number, Float, Text, Enumerator, ...) take the JSON form they stand for. Any other name
            // falls through to the NotSupportedException.
            var type = revitParameterValue.Type.ToString().ToLower();

            // Some parameter values have null value but a valid type.
            // We will replace the value with an empty value just so that
            // data converter doesn't fail because of null value.
            if (revitParameterValue.Value == null)
            {
                // Writes the default back into the caller's value object, so the input is changed
                // as a side effect. A type with no default throws here, with the same message the
                // switch would give.
                revitParameterValue.Value = GetValueForNullParameterValue(revitParameterValue, parameterName);
            }

            switch (type)
            {
                // Convert.ToBoolean accepts a bool, a number (non-zero is true) or the text true
                // or false in any case; other text throws FormatException.
                case "bool":
                case "boolean":

                    return new ParameterValue
                    {
                        Value = Convert.ToBoolean(revitParameterValue.Value),
                        DataType = ParameterDataType.Bool
                    };

                // Converted to a long. Unit is kept only when it is non-empty, so an empty string
                // becomes null.
                case "int":
                case "integer":
                case "int64":
                    return new ParameterValue
                    {
                        Value = Convert.ToInt64(revitParameterValue.Value),
                        DataType = ParameterDataType.Int,
                        Unit = string.IsNullOrEmpty(revitParameterValue.Unit) ? null : revitParameterValue.Unit
                    };

                // Enumerations are stored as 32-bit ints with no unit; a value beyond the int
                // range throws OverflowException.
                case "int32":
                case "enum":
                case "enumeration":
                case "enumerator":
                    return new ParameterValue
                    {
                        Value = Convert.ToInt32(revitParameterValue.Value),
                        DataType = ParameterDataType.Int32
                    };

                // The value is turned into invariant text and parsed back, so the number 2.5 and
                // the string "2.5" both give 2.5. Text that does not parse, such as "abc", becomes
                // 0 instead of throwing.
                case "double":
                case "number":
                case "float":
                case "length":
                case "area":
                case "angle":

                    double valueAsDouble;
                    if (!double.TryParse(Convert.ToString(revitParameterValue.Value, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out valueAsDouble))
                    {
                        // Conversion failed so we'll just put zero to this parameter
                        valueAsDouble = 0;
                    }

                    return new ParameterValue
                    {
                        Value = Convert.ToDouble(valueAsDouble),
                        DataType = ParameterDataType.Double,
                        Unit = string.IsNullOrEmpty(revitParameterValue.Unit) ? null : revitParameterValue.Unit
                    };

                // A null value would already have been replaced by an empty string above, so the
                // result here is never null.
                case "string":
                case "text":
                    return new ParameterValue
                    {
                        Value = Convert.ToString(revitParameterValue.Value),
                        DataType = ParameterDataType.String
                    };

                default:
                    throw new NotSupportedException($"Unsupported parameter data type '{type}' on parameter '{parameterName ?? "<unknown>"}'");
            }
        }

        /// <summary>
        /// Five connector kinds map by name; any other value throws NotSupportedException, which
        /// aborts MapConnector.
        /// </summary>
        internal static MEPConnectorType MapConnectorType(ConnectorType revitConnectorType)
        {
            switch (revitConnectorType)
            {
                case ConnectorType.CableTray:
                    return MEPConnectorType.CableTray;

                case ConnectorType.Conduit:
                    return MEPConnectorType.Conduit;

                case ConnectorType.Duct:
                    return MEPConnectorType.Duct;

                case ConnectorType.Electrical:
                    return MEPConnectorType.Electrical;

                case ConnectorType.Pipe:
                    return MEPConnectorType.Pipe;

                default:
                    throw new NotSupportedException($"Unsupported connector type: {revitConnectorType}");
            }
        }

        /// <summary>
        /// Supplies a default per type family: false, int 0, 0.0 or an empty string. The int 0
        /// later passes through Convert.ToInt64 or ToInt32, and 0.0 through the parse in the double
        /// case, giving 0 in each.
        /// </summary>
        private static object GetValueForNullParameterValue(IParameterValue revitParameterValue, string parameterName = null)
        {
            var type = revitParameterValue.Type.ToString().ToLower();
            switch (type)
            {
                case "bool":
                case "boolean":
                    return false;

                case "int":
                case "integer":
                case "int64":
                case "int32":
                case "enum":
                case "enumeration":
                case "enumerator":
                    return 0;

                case "double":
                case "number":
                case "float":
                case "length":
                case "area":
                case "angle":
                    return 0.0;

                case "string":
                case "text":
                    return string.Empty;

                default:
                    throw new NotSupportedException($"Unsupported parameter data type '{type}' on parameter '{parameterName ?? "<unknown>"}'");
            }
        }

        /// <summary>
        /// Built-in parameters are identified by TypeId only. The name is passed along only for
        /// error messages, and the description is not copied.
        /// </summary>
        private static Parameter MapBuiltInParameter(IRevitParameter revitParameter)
        {
            return new Parameter
            {
                TypeId = revitParameter.Id,
                ParameterValue = MapParameterValue(revitParameter.Value, revitParameter.Name),
                UserDefined = false, // Without this conversion fails with exception: "Data type at path 'subcategories.XXXXXXXXXXXXX.user-defined' doesn't match schema definition."
                Association = MapInstanceTypeAssociation(revitParameter.Association)
            };
        }

        /// <summary>
        /// Group is dereferenced for its TypeId, so a user-defined parameter needs a non-null Group
        /// to map. SampleText is set to an empty string on every parameter built here.
        /// </summary>
        private static UserDefinedParameter MapUserDefinedParameter(IRevitParameter revitParameter)
        {
            return new UserDefinedParameter
            {
                TypeId = revitParameter.Id,
                ParameterValue = MapParameterValue(revitParameter.Value, revitParameter.Name),
                UserDefined = true, // Without this conversion fails with exception: "Data type at path 'subcategories.XXXXXXXXXXXXX.user-defined' doesn't match schema definition."
                Name = revitParameter.Name,
                Description = revitParameter.Description,
                GroupId = revitParameter.Group.TypeId,
                SpecId = revitParameter.SpecId,
                SampleText = "", // Sample text is used only for Formula type of parameter but there are no formulas in Inventor
                Association = MapInstanceTypeAssociation(revitParameter.Association),
                ReadOnly = revitParameter.ReadOnly
            };
        }

        /// <summary>
        /// Falls back to the identity matrix when the document is null, has no transformation
        /// elements, or the calculator returns null. Otherwise the calculated matrix data is
        /// converted with the same 0.0328084 factor used for connectors.
        /// </summary>
        private static double[] MapGeneralTransformationMatrix(IBIMDocument doc)
        {
            if (doc?.TransformationElements == null || !doc.TransformationElements.Any())
            {
                return MathUtils.MakeIdentityMatrix();
            }

            // Use transformationUtils.CalculateMatrixTransformation because it also includes the default inventor transformation (TransformationWorkPlane and TransformationMatrix) which are the
            // default transformations defined and used in the inventor component environment for the family coordinate system
            global::Inventor.Matrix invMatrix = TransformationUtils.CalculateMatrixTransformation(doc);

            if (invMatrix == null)
            {
                return MathUtils.MakeIdentityMatrix();
            }

            return MathUtils.InventorToRevitTransformation(MathUtils.GetMatrixData(invMatrix), 0.0328084);
        }

        /// <summary>
        /// Unlike MapGeneralTransformationMatrix, this does not check TransformationElements. It
        /// relies only on a null result from the calculator to fall back to the connector matrix
        /// alone.
        /// </summary>
        private static double[] CreateConnectorTransformationMatrix(double[] transformationPoint, IBIMDocument doc)
        {
            // Create the connector transformation matrix with working plane transformation (=connector location and orientation transformation)
            double[] connectorTransform = MathUtils.CreateConnectorTransformation(transformationPoint);

            // use transformationUtils.CalculateMatrixTransformation to include the default inventor transformation (TransformationWorkPlane and TransformationMatrix)
            global::Inventor.Matrix invMatrix = TransformationUtils.CalculateMatrixTransformation(doc);

            if (invMatrix == null)
            {
                return MathUtils.InventorToRevitTransformation(connectorTransform, 0.0328084);
            }

            // The reset is done on a copy so that invMatrix, whose data is read in the combine
            // call below, stays unchanged. After SetToIdentity the copy is a plain identity matrix
            // of the same type.
            global::Inventor.Matrix identityWithoutTranslations = invMatrix.Copy();
            identityWithoutTranslations.SetToIdentity();

            // The 0.0328084 factor is applied once, to the combined result, not to each input
            // matrix.
            return MathUtils.InventorToRevitTransformation(
                MathUtils.CombineTransformations(
                    MathUtils.GetMatrixData(invMatrix), // contains the default inventor transformation (TransformationWorkPlane and TransformationMatrix)
                    connectorTransform, // connector location and orientation transformation
                    identityWithoutTranslations), // inventor default transformation without translations to eliminate the double translation for the coordinate system
                0.0328084);
        }
    }
}
