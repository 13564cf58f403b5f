/*
 * Reads a fixed set of built-in Inventor document properties, strips reserved punctuation from
 * text, and keeps Revit parameter values in step with the Inventor parameters and properties they
 * are mapped to. UpdateParameters drives the sync: for each Revit parameter,
 * UpdateRevitParameterValue finds the mapped Inventor item by exact name in lists the caller
 * supplies. It reads that item's value in display or document units and writes it back only when
 * IsValuesEqual reports a difference. RevitParameterRequiresUpdate runs the same lookup and
 * comparison without changing anything. Mapped items that can no longer be found are reported as
 * deleted and left out of the returned list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Autodesk.BIMContent.BCD.Model;
using Autodesk.BIMContent.Inventor.API.Common.Exceptions;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.InventorInternal.ApiWrapper;
using Autodesk.BIMContent.Inventor.API.InventorInternal.FamilyCreation;
using Autodesk.BIMContent.Inventor.API.InventorInternal.FamilyUpdate;
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.Inventor.API.Service;
using Inventor;
using Parameter = Inventor.Parameter;
using Document = Inventor.Document;

namespace Autodesk.BIMContent.Inventor.API.Common.Utility
{
    internal static class UpdateUtils
    {
        internal const string DefaultFamilyTypeName = "Standard";
        private const double tolerance = 0.00000001; //a very small number, for testing equality between 2 floating-point numbers
        /// <summary>
        /// Regex character class that matches one reserved punctuation character;
        /// GetValidatedStringOrDefaultValue tests each character against it separately and drops
        /// the matches.
        /// </summary>
        private static string symbols = @"[\^<>*?|;:""/\\{}\[\]`~]";

        /// <summary>
        /// Maps resource-style keys to the literal Inventor property-set and property names used as
        /// indexers below. Some values differ from their key, such as Status giving "User Status"
        /// and Area giving "SurfaceArea", so use the value rather than deriving a name from the
        /// key. A key that is not in the dictionary throws KeyNotFoundException at the lookup.
        /// </summary>
        internal static readonly Dictionary<string, string> _propsResourcesDict = new Dictionary<string, string>()
        {
            { "PROPERTY_NAME_Author", "Author" },
            { "PROPERTY_NAME_Comments", "Comments" },
            { "PROPERTY_NAME_Keywords", "Keywords" },
            { "PROPERTY_NAME_Subject", "Subject" },
            { "PROPERTY_NAME_Title", "Title" },
            { "PROPERTY_NAME_Revision_Number", "Revision Number" },
            { "PROPERTY_NAME_Category", "Category" },
            { "PROPERTY_NAME_Company", "Company" },
            { "PROPERTY_NAME_Manager", "Manager" },
            { "PROPERTY_NAME_Authority", "Authority" },
            { "PROPERTY_NAME_Cost_Center", "Cost Center" },
            { "PROPERTY_NAME_Description", "Description" },
            { "PROPERTY_NAME_Designer", "Designer" },
            { "PROPERTY_NAME_Engineer", "Engineer" },
            { "PROPERTY_NAME_Project", "Project" },
            { "PROPERTY_NAME_Vendor", "Vendor" },
            { "PROPERTY_NAME_Catalog_WEB_Link", "Catalog WEB Link" },
            { "PROPERTY_NAME_Part_Number", "Part Number" },
            { "PROPERTY_NAME_Stock_Number", "Stock Number" },
            { "PROPERTY_NAME_Status", "User Status" },
            { "PROPERTY_NAME_Design_State", "Design Status" },
            { "PROPERTY_NAME_Checked_By", "Checked By" },
            { "PROPERTY_NAME_Checked_Date", "Date Checked" },
            { "PROPERTY_NAME_Eng_Approved_By", "Engr Approved By" },
            { "PROPERTY_NAME_Eng_Approved_Date", "Engr Date Approved" },
            { "PROPERTY_NAME_Mfg_Approved_By", "Mfg Approved By" },
            { "PROPERTY_NAME_Mfg_Approved_Date", "Mfg Date Approved" },
            { "PROPERTY_NAME_Material", "Material" },
            { "PROPERTY_SET_Inventor_Summary_Information", "Inventor Summary Information" },
            { "PROPERTY_SET_Inventor_User_Defined_Properties", "Inventor User Defined Properties" },
            { "PROPERTY_SET_Design_Tracking_Properties", "Design Tracking Properties" },
            { "PROPERTY_SET_Inventor_Document_Summary_Information", "Inventor Document Summary Information" },
            { "PROPERTY_NAME_Cost", "Cost" },
            { "PROPERTY_NAME_Density", "Density" },
            { "PROPERTY_NAME_Mass", "Mass" },
            { "PROPERTY_NAME_Area", "SurfaceArea" }
        };
#region Internal Methods
        /// <summary>
        /// Appends 28 text properties to the caller's list in a fixed order: six from the summary
        /// set, three from the document summary set and nineteen from the design tracking set. The
        /// list is not cleared first, so calling this twice on one list adds duplicates, and the
        /// name lookups in the update methods only ever use the first match.
        /// </summary>
        internal static void GetBuiltInTextProperties(this PropertySets propSets, List<Property> inventorProperties)
        {
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Inventor_Summary_Information"]][_propsResourcesDict["PROPERTY_NAME_Author"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Inventor_Summary_Information"]][_propsResourcesDict["PROPERTY_NAME_Comments"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Inventor_Summary_Information"]][_propsResourcesDict["PROPERTY_NAME_Keywords"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Inventor_Summary_Information"]][_propsResourcesDict["PROPERTY_NAME_Subject"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Inventor_Summary_Information"]][_propsResourcesDict["PROPERTY_NAME_Title"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Inventor_Summary_Information"]][_propsResourcesDict["PROPERTY_NAME_Revision_Number"]]);

            // Category, Company and Manager come from the document summary set, not from the
            // summary set used above.
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Inventor_Document_Summary_Information"]][_propsResourcesDict["PROPERTY_NAME_Category"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Inventor_Document_Summary_Information"]][_propsResourcesDict["PROPERTY_NAME_Company"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Inventor_Document_Summary_Information"]][_propsResourcesDict["PROPERTY_NAME_Manager"]]);

            // All the remaining text properties, including Material, come from the design tracking
            // set.
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Design_Tracking_Properties"]][_propsResourcesDict["PROPERTY_NAME_Authority"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Design_Tracking_Properties"]][_propsResourcesDict["PROPERTY_NAME_Cost_Center"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Design_Tracking_Properties"]][_propsResourcesDict["PROPERTY_NAME_Description"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Design_Tracking_Properties"]][_propsResourcesDict["PROPERTY_NAME_Designer"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Design_Tracking_Properties"]][_propsResourcesDict["PROPERTY_NAME_Engineer"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Design_Tracking_Properties"]][_propsResourcesDict["PROPERTY_NAME_Project"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Design_Tracking_Properties"]][_propsResourcesDict["PROPERTY_NAME_Vendor"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Design_Tracking_Properties"]][_propsResourcesDict["PROPERTY_NAME_Catalog_WEB_Link"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Design_Tracking_Properties"]][_propsResourcesDict["PROPERTY_NAME_Part_Number"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Design_Tracking_Properties"]][_propsResourcesDict["PROPERTY_NAME_Stock_Number"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Design_Tracking_Properties"]][_propsResourcesDict["PROPERTY_NAME_Status"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Design_Tracking_Properties"]][_propsResourcesDict["PROPERTY_NAME_Design_State"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Design_Tracking_Properties"]][_propsResourcesDict["PROPERTY_NAME_Checked_By"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Design_Tracking_Properties"]][_propsResourcesDict["PROPERTY_NAME_Checked_Date"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Design_Tracking_Properties"]][_propsResourcesDict["PROPERTY_NAME_Eng_Approved_By"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Design_Tracking_Properties"]][_propsResourcesDict["PROPERTY_NAME_Eng_Approved_Date"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Design_Tracking_Properties"]][_propsResourcesDict["PROPERTY_NAME_Mfg_Approved_By"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Design_Tracking_Properties"]][_propsResourcesDict["PROPERTY_NAME_Mfg_Approved_Date"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Design_Tracking_Properties"]][_propsResourcesDict["PROPERTY_NAME_Material"]]);
        }

        /// <summary>
        /// Appends the four numeric design tracking properties: Cost, Density, Mass and the one
        /// named SurfaceArea. Of these, Mass is the one that UpdateRevitParameterValue converts
        /// from grams to the document's mass units.
        /// </summary>
        internal static void GetBuiltInNumericProperties(this PropertySets propSets, List<Property> inventorProperties)
        {
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Design_Tracking_Properties"]][_propsResourcesDict["PROPERTY_NAME_Cost"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Design_Tracking_Properties"]][_propsResourcesDict["PROPERTY_NAME_Density"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Design_Tracking_Properties"]][_propsResourcesDict["PROPERTY_NAME_Mass"]]);
            inventorProperties.Add(
                propSets[_propsResourcesDict["PROPERTY_SET_Design_Tracking_Properties"]][_propsResourcesDict["PROPERTY_NAME_Area"]]);
        }

        /// <summary>
        /// Copies the text of value with every reserved symbol removed, and falls back to
        /// defaultValue when value is null or only whitespace is left. For example, "Pipe/Elbow"
        /// gives "PipeElbow", while "??" or "  " give defaultValue. Whitespace inside the text is
        /// kept and the result is not trimmed.
        /// </summary>
        internal static string GetValidatedStringOrDefaultValue(object value, string defaultValue)
        {
            var builder = new StringBuilder();
            if (value != null)
            {
                string text = value.ToString();
                foreach (char character in text)
                {
                    // Each character is matched on its own, so the pattern only ever has to
                    // recognise a single symbol.
                    if (!Regex.IsMatch(character.ToString(), symbols))
                    {
                        builder.Append(character);
                    }
                }
            }

            string result = builder.ToString();
            // Checked after stripping, so input made only of symbols also yields the default.
            if (String.IsNullOrWhiteSpace(result))
            {
                return defaultValue;
            }

            return result;
        }

        /// <summary>
        /// Read-only counterpart of UpdateRevitParameterValue: it does the same lookup and
        /// comparison but never touches revitParameter or its unit. Unlike the updating method, it
        /// compares Number values as read, without turning them into strings, and compares Mass in
        /// raw grams. An unknown mapping type leaves newValue null and returns false instead of
        /// throwing.
        /// </summary>
        internal static bool RevitParameterRequiresUpdate(IRevitParameter revitParameter, List<Parameter> inventorParameters, List<Property> inventorProperties, out bool wasDeleted)
        {
            bool result = false;
            // Missing parameters, those with no CAD mapping, or a mapping with no name, are never
            // reported as changed or deleted.
            if (revitParameter?.CADParameter == null || String.IsNullOrEmpty(revitParameter.CADParameter.Name))
            {
                wasDeleted = false;
                return result;
            }

            dynamic newValue = null;
            if (revitParameter.CADParameter.ParameterType == Autodesk.BIMContent.Inventor.API.ParameterType.Parameter)
            {
                // Names are compared with exact, case-sensitive equality, and if several items
                // share a name only the first is used.
                var parameters = inventorParameters.Where(p => p.Name == revitParameter.CADParameter.Name).ToList();
                // A mapped parameter that no longer exists counts as needing an update, with
                // wasDeleted set so callers can drop it.
                if (parameters == null || parameters.Count == 0)
                {
                    wasDeleted = true;
                    return true;
                }

                newValue = GetParameterValue(parameters[0]);
            }
            else if (revitParameter.CADParameter.ParameterType == Autodesk.BIMContent.Inventor.API.ParameterType.Property)
            {
                var properties = inventorProperties.Where(p => p.Name == revitParameter.CADParameter.Name).ToList();
                if (properties == null || properties.Count == 0)
                {
                    wasDeleted = true;
                    return true;
                }

                newValue = properties[0].Value;
            }

            wasDeleted = false;
            // A null value, for example from a numeric parameter whose units could not be
            // resolved, is treated as unchanged rather than as a difference.
            return newValue != null && !IsValuesEqual(revitParameter.Value, newValue);
        }

        /// <summary>
        /// Copies the current value of the mapped Inventor parameter or property into
        /// revitParameter.Value. It returns true when the value changed or the source is gone, and
        /// wasDeleted tells these two cases apart. It returns false with wasDeleted false for a
        /// null parameter, a missing or unnamed mapping, a value that cannot be read, or an equal
        /// value.
        /// </summary>
        internal static bool UpdateRevitParameterValue(IRevitParameter revitParameter, List<Parameter> inventorParameters, List<Property> inventorProperties, out bool wasDeleted)
        {
            bool wasUpdated = false;
            if (revitParameter == null)
            {
                wasDeleted = false;
                return wasUpdated;
            }

            if (revitParameter.CADParameter == null || String.IsNullOrEmpty(revitParameter.CADParameter.Name))
            {
                wasDeleted = false;
                return wasUpdated;
            }

            dynamic newValue = null;
            if (revitParameter.CADParameter.ParameterType == Autodesk.BIMContent.Inventor.API.ParameterType.Parameter)
            {
                var parameters = inventorParameters.Where(p => p.Name == revitParameter.CADParameter.Name).ToList();
                if (parameters == null || parameters.Count == 0)
                {
                    wasDeleted = true;
                    return true;
                }

                newValue = GetParameterValue(parameters[0]);
                // Number values are stored as their ToString text, so the later comparison is a
                // string comparison; a model value of 2.5, for instance, is stored as text rather
                // than as a double.
                if (revitParameter.Value.Type == ParameterDataType.Number && newValue != null)
                {
                    newValue = newValue.ToString();
                }
                else if (revitParameter.Value.Type == ParameterDataType.Length || revitParameter.Value.Type == ParameterDataType.Area)
                {
                    // For lengths and areas only the unit is refreshed here: the Revit unit id
                    // derived from the Inventor parameter replaces the stored one when the two are
                    // convertible and differ. This happens before the value comparison, so the
                    // unit can change even when the method then returns false.
                    var revitParameterUnitValue = GetRevitUnitTypeId(parameters[0]);
                    if (!String.IsNullOrEmpty(revitParameterUnitValue))
                    {
                        if (InventorInternal.RevitBuiltInUtils.UnitEngine.AreUnitsConvertible(revitParameter.Value.Unit, revitParameterUnitValue))
                        {
                            if (!revitParameter.Value.Unit.Equals(revitParameterUnitValue))
                            {
                                revitParameter.Value.Unit = revitParameterUnitValue;
                            }
                        }
                    }
                }
            }
            else if (revitParameter.CADParameter.ParameterType == Autodesk.BIMContent.Inventor.API.ParameterType.Property)
            {
                var properties = inventorProperties.Where(p => p.Name == revitParameter.CADParameter.Name).ToList();
                if (properties == null || properties.Count == 0)
                {
                    wasDeleted = true;
                    return true;
                }

                // Only the first property with the mapped name is used.
                var property = properties[0];
                newValue = property.Value;

                // Check if this is a Mass property and handle unit conversion
                if (IsMassProperty(property))
                {
                    var rawValue = property.Value;
                    // The conversion applies only when Inventor returns the mass as a double; any
                    // other value type is passed through unconverted and the unit is left as it
                    // is.
                    if (rawValue is double massValueInGrams)
                    {
                        // Convert mass from grams to document units
                        newValue = GetMassPropertyValueInDocumentUnits(property, massValueInGrams);

                        // Update Revit parameter unit if it's a mass parameter
                        string massUnitTypeId = GetMassPropertyUnitTypeId(property);
                        // An empty id means the owning document or its units could not be reached,
                        // so the stored unit is kept.
                        if (!String.IsNullOrEmpty(massUnitTypeId))
                        {
                            revitParameter.Value.Unit = massUnitTypeId;
                        }
                    }
                }
            }
            else
            {
                // Unlike RevitParameterRequiresUpdate, an unsupported mapping type throws here
                // instead of reporting no change.
                throw new NotImplementedException($"Mapping CAD parameters of type {revitParameter.CADParameter.ParameterType} is not implemented.");
            }

            wasDeleted = false;
            // The value is written only when it really differs; a null new value never overwrites
            // the stored one.
            if (newValue == null || IsValuesEqual(revitParameter.Value, newValue))
            {
                return wasUpdated;
            }

            revitParameter.Value.Value = newValue;
            return true;
        }

        /// <summary>
        /// Applies UpdateRevitParameterValue to every parameter and sets wasUpdated when any value
        /// changed or any mapping was found deleted. Values change in place on the parameter
        /// objects, but the input list itself is not modified. When something was deleted a new
        /// filtered list is returned, otherwise the same list instance, so callers must use the
        /// return value.
        /// </summary>
        internal static List<CeRevitParameter> UpdateParameters(List<CeRevitParameter> parameters, List<Parameter> inventorParameters, List<Property> inventorProperties, out bool wasUpdated)
        {
            wasUpdated = false;
            var parametersToBeDeleted = new List<CeRevitParameter>();
            foreach (var p in parameters.ToList())
            {
                if (UpdateRevitParameterValue(p, inventorParameters, inventorProperties, out var wasDeleted))
                {
                    if (wasDeleted)
                    {
                        parametersToBeDeleted.Add(p);
                    }

                    // A deletion also counts as an update, because UpdateRevitParameterValue
                    // returns true for it.
                    wasUpdated = true;
                }
            }

            if (parametersToBeDeleted.Count > 0)
            {
                // Removal relies on Contains, so which entries are dropped depends on how
                // CeRevitParameter defines equality.
                return parameters.Where(p => !parametersToBeDeleted.Contains(p)).ToList();
            }

            return parameters;
        }

        /// <summary>
        /// Boolean and Text parameters, recognised from the Units string with case ignored, are
        /// returned as stored. Every other unit string is treated as numeric and converted to the
        /// parameter's display units, and that conversion can yield null.
        /// </summary>
        private static object GetParameterValue(Parameter parameter)
        {
            string paramType = parameter.Units;
            if (!paramType.Equals("Boolean", StringComparison.OrdinalIgnoreCase) && !paramType.Equals("Text", StringComparison.OrdinalIgnoreCase))
            {
                return GetNumericParameterValueInUnits(parameter);
            }
            return parameter.Value;
        }

        /// <summary>
        /// Maps the parameter's unit string to a Revit unit type id through the Inventor server's
        /// units of measure. It returns null when the server has no units object or when parsing or
        /// mapping throws, and the caller then leaves the unit alone.
        /// </summary>
        private static string GetRevitUnitTypeId(Parameter parameter)
        {
            string parameterUnit = parameter.Units;
            UnitsOfMeasure unitsOfMeasure = ((InventorServerObject)APIGlobals.Server)?.UnitsOfMeasure;
            if (unitsOfMeasure == null)
            {
                return null;
            }

            try
            {
                var unit = unitsOfMeasure.GetTypeFromString(parameterUnit);
                return Autodesk.BIMContent.API.Common.Utility.UnitUtils.GetRevitUnitTypeId(unit);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Converts the parameter's ModelValue, held in database units, into the unit named by its
        /// Units string. It climbs Parent links to the owning Document to reach its UnitsOfMeasure,
        /// asks which database unit the expression resolves to, and converts from that unit to the
        /// display unit. For example, a millimetre parameter with a model value of 1.0 in database
        /// centimetres yields 10. It returns null when no Document is reached or the expression
        /// cannot be resolved.
        /// </summary>
        private static object GetNumericParameterValueInUnits(Parameter parameter)
        {
            string unitString = parameter.Units;
            dynamic parentObject = parameter.Parent;
            // Parent is read dynamically because the objects on the chain are of different types;
            // the loop stops at the first Document or at a null parent.
            while (parentObject is Document == false)
            {
                if (parentObject == null)
                {
                    break;
                }

                parentObject = parentObject.Parent;
            }

            UnitsOfMeasure unitsOfMeasure = parentObject?.UnitsOfMeasure;
            string internalUnitString;
            try
            {
                internalUnitString = unitsOfMeasure?.GetDatabaseUnitsFromExpression(parameter.Expression, unitString);
            }
            catch (Exception)
            {
                return null;
            }

            return unitsOfMeasure?.ConvertUnits(parameter.ModelValue, internalUnitString, unitString);
        }

        /// <summary>
        /// Only Length values are compared with the tolerance; Area, Number and all other types use
        /// Equals, which also checks the runtime type, so a double never equals a string. For
        /// example, a stored 1.0 against 1.000000005 differs by 5e-9, which is below 1e-8, so the
        /// two count as equal.
        /// </summary>
        private static bool IsValuesEqual(IParameterValue parameterValue, dynamic newValue)
        {
            if (parameterValue.Type != ParameterDataType.Length)
            {
                return parameterValue.Value.Equals(newValue);
            }
            else
            {
                // Both sides are cast to double here, so a length value of another type makes the
                // cast throw.
                double parameterValueAsDouble = (double)parameterValue.Value;
                return Math.Abs(parameterValueAsDouble - (double)newValue) < tolerance;
            }
        }

        /// <summary>
        /// Determines if a property is the Mass property
        /// </summary>
        /// <param name="property">The property to check</param>
        /// <returns>True if the property is Mass, false otherwise</returns>
        private static bool IsMassProperty(Property property)
        {
            if (property == null || string.IsNullOrEmpty(property.Name))
            {
                return false;
            }
            
            // The comparison ignores case, so a property named "MASS" also counts.
            return property.Name.Equals("Mass", StringComparison.OrdinalIgnoreCase) ||
                   property.Name.Equals(_propsResourcesDict["PROPERTY_NAME_Mass"], StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Converts mass from grams to document units
        /// </summary>
        /// <param name="property">The mass property</param>
        /// <param name="massValueInGrams">The mass value in grams</param>
        /// <returns>The mass value in document units</returns>
        private static double GetMassPropertyValueInDocumentUnits(Property property, double massValueInGrams)
        {
            // Any failure along the way, from the parent walk or from the conversion, ends in
            // returning the input unchanged, so callers always get a number back.
            try
            {
                // Start with the property's parent
                dynamic parentObject = property.Parent;
                
                // Keep going up the parent chain until we find a Document or hit a null parent
                while (!(parentObject is Document))
                {
                    if (parentObject == null)
                    {
                        break;
                    }
                    
                    // Try to get the parent - some objects might throw if they don't have a Parent property
                    try
                    {
                        parentObject = parentObject.Parent;
                    }
                    catch
                    {
                        // If we can't get the parent, break out of the loop
                        break;
                    }
                }

                // Check if we found a Document with UnitsOfMeasure
                if (parentObject is Document document && document.UnitsOfMeasure != null)
                {
                    // Convert from grams to document mass units
                    var massUnits = UnitsTypeEnum.kGramMassUnits;
                    var documentMassUnits = document.UnitsOfMeasure.MassUnits;
                    
                    // Only convert if the document units are different from grams
                    if (documentMassUnits != massUnits)
                    {
                        // For example, 1500 g in a document that uses kilograms converts to 1.5.
                        return document.UnitsOfMeasure.ConvertUnits(massValueInGrams, massUnits, documentMassUnits);
                    }
                }
            }
            catch (Exception)
            {
                // If there's an error during conversion, return the original value
            }

            // Return original value if conversion fails
            return massValueInGrams;
        }

        /// <summary>
        /// Gets the Revit unit type ID for mass properties
        /// </summary>
        /// <param name="property">The mass property</param>
        /// <returns>The Revit unit type ID for mass units</returns>
        private static string GetMassPropertyUnitTypeId(Property property)
        {
            // Walks the parent chain in the same way as GetMassPropertyValueInDocumentUnits, so
            // the unit id reported matches the units the value was converted to. When the document
            // already uses grams, the id for grams is returned.
            try
            {
                // Start with the property's parent
                dynamic parentObject = property.Parent;
                
                // Keep going up the parent chain until we find a Document or hit a null parent
                while (!(parentObject is Document))
                {
                    if (parentObject == null)
                    {
                        break;
                    }
                    
                    // Try to get the parent - some objects might throw if they don't have a Parent property
                    try
                    {
                        parentObject = parentObject.Parent;
                    }
                    catch
                    {
                        // If we can't get the parent, break out of the loop
                        break;
                    }
                }

                // Check if we found a Document with UnitsOfMeasure
                if (parentObject is Document document && document.UnitsOfMeasure != null)
                {
                    // Get the document's mass units
                    var documentMassUnits = document.UnitsOfMeasure.MassUnits;
                    
                    // Convert to Revit unit type ID
                    return Autodesk.BIMContent.API.Common.Utility.UnitUtils.GetRevitUnitTypeId(documentMassUnits);
                }
            }
            catch (Exception)
            {
                // If there's an error during conversion, return empty string
            }

            // The empty string tells UpdateRevitParameterValue to keep the existing unit.
            return string.Empty;
        }
#endregion
    }
}
