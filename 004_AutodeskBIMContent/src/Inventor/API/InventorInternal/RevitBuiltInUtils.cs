/*
 * Gives the Inventor side lookups into the Revit reference data held by the RevitDataManager
 * singleton: categories, groups, parameters, units, disciplines, template behaviors and thermal
 * coefficient tables. Each lookup is a linear scan that returns the first match or null. MEP
 * connector parameter sets come from the RevitMEPConnectorManager singleton instead. Two setters
 * write spec and type ids onto user-defined parameters according to their data type. The nested
 * UnitEngine wraps the data manager's units engine, rewrites fractional feet or inch ids to plain
 * ones first, and turns engine failures into NotSupportedException.
 */
using Autodesk.BIMContent.Inventor.API.InventorInternal.ConnectorBehavior;
using Autodesk.BIMContent.Inventor.API.InventorInternal.RevitDataProvider;
using Autodesk.BIMContent.Inventor.API.Revit;
using ForgeUnitsCLR;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    /// <summary>
    /// This class provides a series of methods for access to Revit built-in elements
    /// </summary>
    internal static class RevitBuiltInUtils
    {
        /// <summary>
        /// Returns all available Revit categories
        /// </summary>
        /// <returns></returns>
        internal static IEnumerable<CeRevitCategory> GetAllBuiltInCategory()
        {
            // Hands back the data manager's property value directly; unlike the next method it
            // keeps categories whose HasFamily is false.
            return RevitDataManager.GetInstance().AllBuiltInCategories;
        }

        /// <summary>
        /// Get all available family category
        /// </summary>
        /// <returns></returns>
        internal static IEnumerable<CeRevitCategory> GetAllBuiltInFamilyCategory()
        {
            var rdm = RevitDataManager.GetInstance();

            // Builds a new list on each call holding, in source order, only the categories whose
            // HasFamily is true; an empty list, not null, comes back when none qualify.
            var tmpCategories = new List<CeRevitCategory>();
            foreach (var item in rdm.AllBuiltInCategories) 
                if (item.HasFamily)
                    tmpCategories.Add(item);
            return tmpCategories;
        }

        /// <summary>
        /// Return built-in group by id
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        internal static IRevitGroup GetBuiltInGroupById(Int64 groupId)
        {
            // Linear scan on the numeric group Id; the first match wins and null means no group
            // has that id.
            foreach (var item in RevitDataManager.GetInstance().AllBuiltInGroups)
                if (item.Id == groupId)
                    return item;
            return null;
        }

        /// <summary>
        /// Return built-in parameter with specified id
        /// </summary>
        /// <param name="parameterId"></param>
        /// <returns></returns>
        internal static IRevitParameter GetBuiltInParameterById(Int64 parameterId)
        {
            // For parameters the numeric key is BuiltInParameterId, whereas the string lookup
            // GetBuiltInParameterByTypeId compares the Id property.
            foreach (var item in RevitDataManager.GetInstance().AllBuiltInParameters)
                if (item.BuiltInParameterId == parameterId)
                    return item;
            return null;
        }

        /// <summary>
        /// Return built-in category with specified id
        /// </summary>
        /// <param name="categoryId"></param>
        /// <returns></returns>
        internal static CeRevitCategory GetBuiltInCategoryById(Int64 categoryId)
        {
            // First-match scan on the numeric category Id; GetNameBuiltInCategoryById relies on
            // the null result for unknown ids.
            foreach (var item in RevitDataManager.GetInstance().AllBuiltInCategories)
                if (item.Id == categoryId)
                    return item;
            return null;
        }

        /// <summary>
        /// Return built-in group with specified typeId
        /// </summary>
        /// <param name="groupTypeId"></param>
        /// <returns></returns>
        internal static IRevitGroup GetBuiltInGroupByTypeId(string groupTypeId)
        {
            // Тип группы не заполнен
            if (string.IsNullOrEmpty(groupTypeId))
                return null;

            // Exact, case-sensitive comparison against TypeId; null or empty input has already
            // returned null, so an empty TypeId in the data never matches.
            foreach (var item in RevitDataManager.GetInstance().AllBuiltInGroups)
                if (item.TypeId == groupTypeId)
                    return item;

            return null;
        }

        /// <summary>
        /// Return built-in parameter with specified typeId
        /// </summary>
        /// <param name="parameterTypeId"></param>
        /// <returns></returns>
        internal static IRevitParameter GetBuiltInParameterByTypeId(string parameterTypeId)
        {
            // Тип параметра не заполнен
            if (string.IsNullOrEmpty(parameterTypeId))
                return null;

            // Matches the string Id property, not BuiltInParameterId; RevitMEPConnectorManager
            // uses this method to resolve each TypeID read from its conduit and cable tray
            // resources.
            foreach (var item in RevitDataManager.GetInstance().AllBuiltInParameters)
                if (item.Id == parameterTypeId)
                    return item;

            return null;
        }

        /// <summary>
        /// Return built-in category with specified typeId
        /// </summary>
        /// <param name="categoryTypeId"></param>
        /// <returns></returns>
        internal static CeRevitCategory GetBuiltInCategoryByTypeId(string categoryTypeId)
        {
            // Тип категории не заполнен
            if (string.IsNullOrEmpty(categoryTypeId))
                return null;

            foreach (var item in RevitDataManager.GetInstance().AllBuiltInCategories)
                if (item.TypeId == categoryTypeId)
                    return item;

            return null;
        }

        /// <summary>
        /// Return built-in unit by typeId
        /// </summary>
        /// <param name="unitTypeId"></param>
        /// <returns></returns>
        internal static CeRevitUnit GetBuiltInUnitByTypeId(string unitTypeId)
        {
            // Тип единицы не заполнен
            if (string.IsNullOrEmpty(unitTypeId))
                return null;

            // Same pattern as the other TypeId lookups: empty input yields null without touching
            // the data manager, otherwise the first unit whose TypeId equals the input is
            // returned.
            foreach (var item in RevitDataManager.GetInstance().AllBuiltInUnits)
                if (item.TypeId == unitTypeId)
                    return item;

            return null;
        }

        /// <summary>
        /// Return built-in discipline by typeId
        /// </summary>
        /// <param name="disciplineTypeId"></param>
        /// <returns></returns>
        internal static CeRevitDiscipline GetBuiltInDisciplineByTypeId(string disciplineTypeId)
        {
            // Тип дисциплины не заполнен
            if (string.IsNullOrEmpty(disciplineTypeId))
                return null;

            // Disciplines follow the same rule: exact TypeId match, first one wins, null when
            // nothing matches.
            foreach (var item in RevitDataManager.GetInstance().AllBuiltInDisciplines)
                if (item.TypeId == disciplineTypeId)
                    return item;

            return null;
        }

        internal static string GetNameBuiltInCategoryById(Int64 categoryId)
        {
            var category = GetBuiltInCategoryById(categoryId);
            // An unknown category id gives a null name instead of an exception.
            return category == null ? null : category.Name;
        }

        /// <summary>
        /// Get all available Revit behavior files for rft files
        /// </summary>
        /// <returns></returns>
        internal static List<string> GetAllUsedFamilyFiles()
        {
            // Reads the list straight from the data manager's template-behavior collection.
            return RevitDataManager.GetInstance().AllTemplatesWithBehavior.GetAllUsedFamilyFiles;
        }

        /// <summary>
        /// Get a list of content behaviors
        /// </summary>
        /// <returns></returns>
        internal static List<IRevitBehavior> GetListUserBehaviors(bool needOnlyImperial = false)
        {
            var ret = RevitDataManager.GetInstance().AllTemplatesWithBehavior.UsedBehavior;
            // Without the flag the UsedBehavior value is returned as is; with it a new list holds
            // only behaviors whose UnitSystem is Imperial, so a set with no imperial behaviors
            // gives an empty list.
            return needOnlyImperial ? ret.Where(p => p.UnitSystem == RevitUnitSystem.Imperial).ToList() : ret;
        }

        internal static IRevitBehavior GetRevitBehavior(string filename)
        {
            // Searches the unfiltered behavior list for a TemplateName equal to filename by
            // case-sensitive comparison and returns null when none matches; unlike
            // GetRevitBehaviorType there is no substring test or case folding.
            return GetListUserBehaviors().FirstOrDefault(p => p.TemplateName.Equals(filename));
        }

        /// <summary>
        /// Get content behavior for filepath
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        internal static string GetRevitBehaviorType(this string filename)
        {
            // Null or empty input gives an empty string, the same value an unrecognised file name
            // produces.
            if (string.IsNullOrEmpty(filename))
                return string.Empty;

            // The table is rebuilt on every call. No key contains another key, so a name that ends
            // in one template name maps to that key whatever the enumeration order.
            var behaviors = new Dictionary<string, string>();
            behaviors["Generic Model ceiling based.rft"] = "Ceiling";
            behaviors["Generic Model face based.rft"] = "Face";
            behaviors["Generic Model floor based.rft"] = "Floor";
            behaviors["Generic Model wall based.rft"] = "Wall";
            behaviors["Generic Model roof based.rft"] = "Roof";
            behaviors["Generic Model.rft"] = "Generic";

            // Both sides are lowercased, which makes this a case-insensitive substring test:
            // "C:/Templates/Metric GENERIC MODEL wall based.rft" contains "generic model wall
            // based.rft" and yields "Wall".
            foreach (var behavior in behaviors) //behavior.Key -> rft, behavior.Value -> behavior for element
                if (filename.ToLowerInvariant().Contains(behavior.Key.ToLowerInvariant()))
                    return behavior.Value;

            return string.Empty;
        }

        internal static string GetRevitBasedBehaviorType(this string filename)
        {
            var res = GetRevitBehaviorType(filename);
            // Empty results and "Generic" pass through unchanged; every other behavior gets a
            // suffix, so "Wall" becomes "Wall Based".
            if (string.IsNullOrEmpty(res) || res.Equals("Generic"))
                return res;

            return string.Format("{0} Based", res);
        }

        internal static CeRevitCategory GetCategoryFromBehavior(IRevitBehavior behavior, string categoryId)
        {
            // Delegates entirely to the template-behavior collection in the data manager.
            return RevitDataManager.GetInstance().AllTemplatesWithBehavior.GetCategoryWithData(behavior, categoryId);
        }

        internal static CeRevitConnectorBehavior GetPipeConnectorParameters()
        {
            // The connector accessors return the manager's properties: pipe, duct and electrical
            // give a DeepCopy result of the loaded behavior, while conduit and cable tray give a
            // freshly built list.
            return RevitMEPConnectorManager.GetInstance().PipeConnectorBehavior;
        }

        internal static CeRevitConnectorBehavior GetDuctConnectorParameters()
        {
            return RevitMEPConnectorManager.GetInstance().DuctConnectorBehavior;
        }

        internal static CeRevitConnectorBehavior GetElectricalConnectorParameters()
        {
            return RevitMEPConnectorManager.GetInstance().ElectricalConnectorBehavior;
        }

        internal static List<CeRevitParameter> GetConduitConnectorParameters()
        {
            return RevitMEPConnectorManager.GetInstance().ConduitConnectorBehavior;
        }

        internal static List<CeRevitParameter> GetCableTrayConnectorParameters()
        {
            return RevitMEPConnectorManager.GetInstance().CableTrayConnectorBehavior;
        }

        internal static void SetSpecID(CeRevitParameter revitParam)
        {
            // The parameter is left untouched when it or its Value is null, when both ParamType
            // and Value.Type are Invalid, or when it is not UserDefined.
            if (revitParam == null) return;
            if (revitParam.Value == null) return;
            if (revitParam.ParamType == Autodesk.BIMContent.BCD.Model.ParameterDataType.Invalid &&
                revitParam.Value.Type == Autodesk.BIMContent.BCD.Model.ParameterDataType.Invalid) return;

            if (!revitParam.UserDefined) return;

            // Only ParamType picks the spec id; a parameter whose ParamType is Invalid but whose
            // Value.Type is valid passes the guards above and lands in default, which throws.
            switch (revitParam.ParamType)
            {
                case Autodesk.BIMContent.BCD.Model.ParameterDataType.Int64:
                    revitParam.SpecId = "autodesk.spec:spec.int64-2.0.0";
                    break;
                case Autodesk.BIMContent.BCD.Model.ParameterDataType.Int32:
                    // Int32, Enumeration and every type not listed throw NotSupportedException,
                    // and SpecId keeps its previous value; only Int64, String, Bool and Float get
                    // a spec id.
                    throw new NotSupportedException();
                case Autodesk.BIMContent.BCD.Model.ParameterDataType.String:
                    revitParam.SpecId = "autodesk.spec:spec.string-2.0.0";
                    break;
                case Autodesk.BIMContent.BCD.Model.ParameterDataType.Bool:
                    revitParam.SpecId = "autodesk.spec:spec.bool-1.0.0";
                    break;
                case Autodesk.BIMContent.BCD.Model.ParameterDataType.Float:
                    revitParam.SpecId = "autodesk.spec.aec:number-2.0.0";
                    break;
                case Autodesk.BIMContent.BCD.Model.ParameterDataType.Enumeration:
                    throw new NotSupportedException();
                default:
                    throw new NotSupportedException();
            }
        }

        internal static void SetTypeID(CeRevitParameter revitParam)
        {
            // Same guards and type switch as SetSpecID, but the result goes into Id rather than
            // SpecId.
            if (revitParam == null) return;
            if (revitParam.Value == null) return;
            if (revitParam.ParamType == Autodesk.BIMContent.BCD.Model.ParameterDataType.Invalid && 
                revitParam.Value.Type == Autodesk.BIMContent.BCD.Model.ParameterDataType.Invalid) return;

            if (!revitParam.UserDefined) return;

            switch (revitParam.ParamType)
            {
                case Autodesk.BIMContent.BCD.Model.ParameterDataType.Int64:
                    revitParam.Id = "autodesk.parameter:parameter.int64-2.0.0";
                    break;
                case Autodesk.BIMContent.BCD.Model.ParameterDataType.Int32:
                    throw new NotSupportedException();
                case Autodesk.BIMContent.BCD.Model.ParameterDataType.String:
                    revitParam.Id = "autodesk.parameter:parameter.string-2.0.0";
                    break;
                case Autodesk.BIMContent.BCD.Model.ParameterDataType.Bool:
                    // Bool maps to a 2.0.0 parameter id here, while SetSpecID gives Bool the 1.0.0
                    // spec id.
                    revitParam.Id = "autodesk.parameter:parameter.bool-2.0.0";
                    break;
                case Autodesk.BIMContent.BCD.Model.ParameterDataType.Float:
                    // Float becomes the measurable parameter id, paired with the number spec that
                    // SetSpecID assigns to floats.
                    revitParam.Id = "autodesk.parameter:parameter.measurable-2.0.0";
                    break;
                case Autodesk.BIMContent.BCD.Model.ParameterDataType.Enumeration:
                    throw new NotSupportedException();
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Lookups into the data manager's door and window thermal coefficient tables, keyed by the
        /// AnalyticConstruction string.
        /// </summary>
        internal static class ThermalParameters
        {
            /// <summary>
            /// Door and Window are aliases with the same values as Doors and Windows, so either
            /// spelling selects the same table.
            /// </summary>
            public enum ThermalCategory
            {
                Doors = 0,
                Windows = 1,
                Door = Doors, Window = Windows
            }

            internal static List<string> GetAnalyticConstructionValues(ThermalCategory cat)
            {
                var rdm = RevitDataManager.GetInstance();

                var ret = new List<string>();

                // Any category other than Doors (Door included), such as Window or an undefined
                // cast value, reads the window table. The result lists AnalyticConstruction values
                // in table order and keeps duplicates.
                var source = cat == ThermalCategory.Doors ? rdm.ThermalCoefficientsForDoors : rdm.ThermalCoefficientsForWindows;
                foreach (var item in source)
                    ret.Add(item.AnalyticConstruction);

                return ret;
            }

            private static Autodesk.BIMContent.API.Common.Inventor.CeRevitThermalParameters GetThermalElement(
                string analyticConstrationValue, ThermalCategory cat)
            {
                var rdm = RevitDataManager.GetInstance();

                // Returns the first row whose AnalyticConstruction equals the value exactly, or
                // null if none does.
                return cat == ThermalCategory.Doors
                    ? rdm.ThermalCoefficientsForDoors.FirstOrDefault(e => e.AnalyticConstruction == analyticConstrationValue)
                    : rdm.ThermalCoefficientsForWindows.FirstOrDefault(e => e.AnalyticConstruction == analyticConstrationValue);
            }

            internal static double GetVisualLightTransmittance(string analyticConstrationValue, ThermalCategory cat)
            {
                var ret = GetThermalElement(analyticConstrationValue, cat);
                // A missing row yields 0.0, so callers cannot tell an unknown construction from a
                // stored zero; the three getters below follow the same rule.
                return ret == null ? 0.0 : ret.VisualLightTransmittance;
            }

            internal static double GetAnalyticalSolarHeatGainCoeff(string analyticConstrationValue, ThermalCategory cat)
            {
                var ret = GetThermalElement(analyticConstrationValue, cat);
                return ret == null ? 0.0 : ret.AnalyticalSolarHeatGain;
            }

            internal static double GetThermalResistance(string analyticConstrationValue, ThermalCategory cat)
            {
                var ret = GetThermalElement(analyticConstrationValue, cat);
                return ret == null ? 0.0 : ret.ThermalResistance;
            }

            internal static double GetHeatTransferCoefficient(string analyticConstrationValue, ThermalCategory cat)
            {
                var ret = GetThermalElement(analyticConstrationValue, cat);
                return ret == null ? 0.0 : ret.HeatTransferCoefficient;
            }
        }

        /// <summary>
        /// Thin wrapper over the data manager's UnitsEngine: every unit id is passed through
        /// ConvertFractionalUnits before it reaches the engine.
        /// </summary>
        internal static class UnitEngine
        {
            public static string StringifyFixedPoint(double value, byte precision, string unitsId, bool removeTrailingZeros)
            {
                // Empty unit ids are rejected before the engine is touched.
                if (string.IsNullOrEmpty(unitsId))
                    throw new NotSupportedException("Error in a symbol typeId");

                if (precision < 0)
                    throw new NotSupportedException("Error with a precision");

                RevitDataManager rdm = RevitDataManager.GetInstance();
                string result;

                try
                {
                    // Fractional ids are rewritten first. GetSymbolTypeId then runs the same
                    // rewrite again, which changes nothing because the rewritten ids no longer
                    // contain the fractional markers.
                    unitsId = ConvertFractionalUnits(unitsId);
                    // The engine receives the unit's first symbol type id rather than the unit id.
                    // Any exception here, including those GetSymbolTypeId raises, is replaced by a
                    // NotSupportedException with a generic message.
                    result = rdm.UnitsEngine.stringifyFixedPoint(value, precision, GetSymbolTypeId(unitsId), removeTrailingZeros);
                }
                catch
                {
                    throw new NotSupportedException("Error in an expression");
                }
                // Replace weird character Â that is generated for unit by Unit Engine.
                // The fractional unit feet/inches are not defined in forge-unit, so
                // this fractional unit is converted to imperial feet/inches.
                result = result.Replace("Â°", "°");

                return result;
            }

            public static double Parse(string targetUnit, string expression)
            {
                // Empty arguments are reported as ArgumentException, while engine failures below
                // become NotSupportedException, so callers can tell bad input from an expression
                // that could not be parsed.
                if (string.IsNullOrEmpty(targetUnit)) throw new ArgumentException("Target units must not be null or empty");
                if (string.IsNullOrEmpty(expression)) throw new ArgumentException("Expression not be null or empty");

                double ret = 0.0;
                try
                {
                    var rdm = RevitDataManager.GetInstance();
                    targetUnit = ConvertFractionalUnits(targetUnit);
                    // The expression is parsed into a number in targetUnit after the fractional
                    // rewrite.
                    ret = rdm.UnitsEngine.parse(targetUnit, expression);
                }
                catch
                {
                    throw new NotSupportedException("Failed to parse expression");
                }
                return ret;
            }

            public static double Convert(double d, string sourceUnit, string targetUnit)
            {
                // A missing unit on either side means no conversion: Convert(2.5, "", anyUnit)
                // returns 2.5.
                if (string.IsNullOrEmpty(sourceUnit) || string.IsNullOrEmpty(targetUnit))
                    return d;

                try
                {
                    var rdm = RevitDataManager.GetInstance();

                    sourceUnit = ConvertFractionalUnits(sourceUnit);
                    targetUnit = ConvertFractionalUnits(targetUnit);

                    // Both ids are rewritten first, so converting from a feet-fractional unit to
                    // feet compares feet with feet.
                    return rdm.UnitsEngine.convert(d, sourceUnit, targetUnit);
                }
                catch
                {
                    throw new NotSupportedException("Units are not convertible");
                }
            }

            public static bool AreUnitsConvertible(string fromUnit, string toUnit)
            {
                // Returns true for empty ids, matching Convert, which passes values through
                // unchanged in that case.
                if (string.IsNullOrEmpty(fromUnit) || string.IsNullOrEmpty(toUnit))
                    return true;

                bool ret = false;
                try
                {
                    var rdm = RevitDataManager.GetInstance();
                    fromUnit = ConvertFractionalUnits(fromUnit);
                    toUnit = ConvertFractionalUnits(toUnit);
                    // Unlike the other wrappers, any engine exception is swallowed and reported as
                    // false.
                    ret = rdm.UnitsEngine.areUnitsConvertible(fromUnit, toUnit);
                }
                catch
                {
                }

                return ret;
            }

            public static string GetSymbolTypeId(string unitsTypeId)
            {
                if (string.IsNullOrEmpty(unitsTypeId))
                    throw new NotSupportedException("Error in a symbols typeId");

                string result;

                try
                {
                    var rdm = RevitDataManager.GetInstance();

                    unitsTypeId = ConvertFractionalUnits(unitsTypeId);

                    var symbols = rdm.UnitsEngine.getSymbols(unitsTypeId);
                    // Only the first entry's Value is used; an empty result or a null Value gives
                    // null rather than an exception.
                    result = symbols.Count <= 0 ? null : symbols.First().Value?.getTypeId();
                }
                catch
                {
                    throw new NotSupportedException("Error in a logic");
                }

                return result;
            }

            public static string GetSymbolSuffix(string unitsTypeId)
            {
                if (string.IsNullOrEmpty(unitsTypeId))
                    throw new NotSupportedException("Wrong typeId is passed to the method");

                string result;

                try
                {
                    var rdm = RevitDataManager.GetInstance();

                    unitsTypeId = ConvertFractionalUnits(unitsTypeId);
                    var symbols = rdm.UnitsEngine.getSymbols(unitsTypeId);
                    // The ?. chain gives null when there is no symbol, when the first symbol's
                    // Value is null, or when it has no prefix or suffix object.
                    result = symbols.Count <= 0 ? null : symbols.First().Value?.getPrefixOrSuffix()?.getText();
                }
                catch
                {
                    // The message includes the unit id after the rewrite, so a fractional input
                    // appears as the plain feet or inches id.
                    throw new NotSupportedException("Unable to get parameter suffix: '" + unitsTypeId + "'");
                }

                return result;
            }

            private static string ConvertFractionalUnits(string targetUnit)
            {
                // Case-sensitive Contains: an id holding "feetFractionalInches" becomes the fixed
                // feet id and one holding "fractionalInches" becomes the fixed inches id. Because
                // of the capital F the first marker does not contain the second, so each marker
                // hits only its own branch. Every caller rejects null or empty ids before calling.
                if (targetUnit.Contains("feetFractionalInches"))
                    return "autodesk.unit.unit:feet-1.0.1";
                else if (targetUnit.Contains("fractionalInches"))
                    return "autodesk.unit.unit:inches-1.0.1";

                return targetUnit;
            }
        }
    }
}
