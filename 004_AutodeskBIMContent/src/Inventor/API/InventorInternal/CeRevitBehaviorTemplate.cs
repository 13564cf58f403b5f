/*
 * Defines twelve family template behaviors, imperial or metric. Loads per-category default
 * parameter values and family categories from a JSON token through the nested collector.
 * PrepareAllCategories hands the parsed family categories to the built-in categories once.
 * GetCategoryWithData then builds one category for a chosen behavior: it applies the JSON defaults
 * and then applies the template-, thermal- and system-family-specific changes in a fixed order.
 * The collector's DataCollectorList is kept for every later GetCategoryWithData call, while its
 * FamilyCategory list is emptied after the first PrepareAllCategories call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.InventorInternal.Revit;
using Autodesk.BIMContent.Inventor.API.Revit;

using Newtonsoft.Json.Linq;
using Autodesk.BIMContent.Inventor.API.InventorInternal.Revit.Enums;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    public class CeRevitBehaviorTemplate
    {
        private readonly List<IRevitBehavior> usedBehavior;
        private readonly CategoryDataCollector defaultCollector;

        /// <summary>
        /// Builds a new list on each access. It holds twelve template names: six without "Metric"
        /// and six with it.
        /// </summary>
        public List<string> GetAllUsedFamilyFiles => new List<string>
        {
            @"Generic Model.rft",
            @"Generic Model ceiling based.rft",
            @"Generic Model face based.rft",
            @"Generic Model floor based.rft",
            @"Generic Model wall based.rft",
            @"Generic Model roof based.rft",
            @"Metric Generic Model.rft",
            @"Metric Generic Model ceiling based.rft",
            @"Metric Generic Model face based.rft",
            @"Metric Generic Model floor based.rft",
            @"Metric Generic Model wall based.rft",
            @"Metric Generic Model roof based.rft"
        };

        public List<IRevitBehavior> UsedBehavior => usedBehavior;


        /// <summary>
        /// For each template name, the unit system is chosen by a case-insensitive "metric"
        /// substring test. "Metric Generic Model wall based.rft" becomes Metric and "Generic Model
        /// wall based.rft" becomes Imperial. UsedBehavior keeps the same order as
        /// GetAllUsedFamilyFiles.
        /// </summary>
        public CeRevitBehaviorTemplate(JToken jRFT)
        {
            defaultCollector = new CategoryDataCollector(jRFT);
            usedBehavior = new List<IRevitBehavior>();
            foreach(var temp in GetAllUsedFamilyFiles)
            {
                if (temp.ToLowerInvariant().Contains("metric"))
                {
                    usedBehavior.Add(new CeRevitBehavior
                    {
                        TemplateName = temp,
                        UnitSystem = RevitUnitSystem.Metric
                    });
                }
                else
                {
                    usedBehavior.Add(new CeRevitBehavior
                    {
                        TemplateName = temp,
                        UnitSystem = RevitUnitSystem.Imperial
                    });
                }
            }
        }

        public void PrepareAllCategories(IList<CeRevitCategory> allBuiltInCategory)
        {
            // Attaches each parsed family category to the first built-in category with the same
            // TypeId. Entries with no match are skipped by the null-conditional call.
            foreach(var famCat in defaultCollector.FamilyCategory)
            {
                var element = allBuiltInCategory.FirstOrDefault(c => c.TypeId == famCat.TypeId);
                element?.addFamilyData(famCat);
            }
            // Clearing here makes a second call add nothing, because the list is only filled in
            // the collector's constructor.
            defaultCollector.FamilyCategory.Clear();
        }

        public CeRevitCategory GetCategoryWithData(IRevitBehavior behavior, string categoryId)
        {
            // Edits are made on the result of Clone rather than on the category returned by the
            // lookup.
            var selectedRevitCategory = RevitBuiltInUtils.GetBuiltInCategoryByTypeId(categoryId).Clone();

            var element = defaultCollector.DataCollectorList.FirstOrDefault(e => e.TypeId == selectedRevitCategory.TypeId);
            // If no JSON entry shares the category's TypeId, the category cannot be built and an
            // exception is thrown.
            if (element == null)
            {
                throw new NotImplementedException("There is no category in memory");
            }
            // Each default value is applied through SetBehaviorData to the parameter whose Id
            // equals the value's TypeID exactly. Parameters with no JSON default keep their own
            // data.
            foreach (var parameterValue in element.ParametersValues)
            {
                selectedRevitCategory.Modify(obj => obj is CeRevitParameter param && param.Id == parameterValue.TypeID, obj =>
                {
                    var param = obj as CeRevitParameter;
                    param.SetBehaviorData(parameterValue);
                });
            }

            // Special behavior cases
            string defaultElevation = @"autodesk.revit.parameter:familyFreeinstDefaultElevation";
            // Contains matches versioned ids such as "...familyFreeinstDefaultElevation-1.0.0".
            // Running after the JSON defaults forces the value to 0.0 whatever the JSON held. This
            // must happen before PrepareAnotherTemplatesChanges renames the id for Face templates,
            // or the renamed parameter would no longer match.
            selectedRevitCategory.Modify(obj => obj is CeRevitParameter param
                                                         && param.Id.Contains(defaultElevation), obj =>
            {
                var param = obj as CeRevitParameter;
                param.Value.Value = 0.0;
            });

            // Order matters: the template changes, thermal changes and system-family changes each
            // act on the already-defaulted clone. Later steps can overwrite values set by earlier
            // ones.
            PrepareAnotherTemplatesChanges(behavior, selectedRevitCategory);
            PrepareThermalParametersChanges(selectedRevitCategory);
            PrepareSystemFamilyCategories(selectedRevitCategory);
            PrepareUnitSpecLogic(behavior, selectedRevitCategory);
            return selectedRevitCategory;
        }

        /// <summary>
        /// Behavior types containing "Generic" (case-sensitive) return the category unchanged. Any
        /// other type loses the work-plane parameter, and its hosting parameter's RawValue is set
        /// to the type string itself. Face types also lose the always-vertical parameter and have
        /// the free-instance default elevation id renamed.
        /// </summary>
        private void PrepareAnotherTemplatesChanges(IRevitBehavior behavior, CeRevitCategory category)
        {
            string paramOnlyInGeneric = @"autodesk.revit.parameter:familyWorkPlaneBased-1.0.0";
            string hostId = @"autodesk.revit.parameter:familyHostingBehavior-1.0.0";

            var behType = RevitBuiltInUtils.GetRevitBehaviorType(behavior.TemplateName);
            if (behType.Contains("Generic")) return; // Nothing changes

            // Remove workplane parameter
            category.Remove(param => param.Id == paramOnlyInGeneric);

            // Change hosting behavior to current type
            category.Modify(obj => obj is CeRevitParameter param && param.Id == hostId, obj =>
            {
                var param = obj as CeRevitParameter;
                param.RawValue = behType;
            });

            // Different values based on behavior
            if (behType.Contains("Face"))
            {
                // Remove alwaysVertical for Face based categories
                string paramNotInFace = @"autodesk.revit.parameter:familyAlwaysVertical-1.0.0";
                category.Remove(param => param.Id == paramNotInFace);

                string oldTypeId = @"autodesk.revit.parameter:familyFreeinstDefaultElevation-1.0.0";
                string newTypeId = @"autodesk.revit.parameter:familyWpbDefaultElevation-1.0.0";
                // Only the Id changes, so the value already zeroed in GetCategoryWithData carries
                // over to the renamed parameter.
                category.Modify(obj => obj is CeRevitParameter param && param.Id == oldTypeId, obj =>
                {
                    var param = obj as CeRevitParameter;
                    param.Id = newTypeId;
                });

            }
        }

        /// <summary>
        /// Applies only to walls, stairs, ceilings, roofs and floors, matched by exact TypeId. It
        /// also requires a family parameter whose Id equals the versioned function id. Otherwise
        /// the category is left as it is.
        /// </summary>
        private void PrepareSystemFamilyCategories(CeRevitCategory category)
        {
            var listToModify = new List<string>
            {
                @"autodesk.revit.category.local:walls-1.0.0",
                @"autodesk.revit.category.local:stairs-1.0.0",
                @"autodesk.revit.category.local:ceilings-1.0.0",
                @"autodesk.revit.category.local:roofs-1.0.0",
                @"autodesk.revit.category.local:floors-1.0.0",
            };

            if (!listToModify.Any(x => x.Equals(category.TypeId))) return;

            var functionParam = @"autodesk.revit.parameter:functionParam-1.0.0";
            if (!category.FamilyParameters.Any(x => x.Id.Equals(functionParam))) return;
            
            var listEnums = new List<Enum>
            {
                FunctionEnumeration.NotDefined,
                FunctionEnumeration.NotDefined,
                FunctionEnumeration.EmptyRow,
            };
            // Matching parameters get the fixed enum list as their visible values, switch to the
            // Int type, and get RawValue -1.
            category.Modify(obj => obj is CeRevitParameter && (obj as CeRevitParameter).Id.Contains(functionParam), obj =>
            {
                var param = obj as CeRevitParameter;
                param.VisibleEnums = listEnums.ToList<object>();
                param.ParamType = BCD.Model.ParameterDataType.Int;
                param.RawValue = -1;
            });
        }

        /// <summary>
        /// Returns at once unless the category is doors or windows. The doors-or-windows choice
        /// then selects the thermal category used to look up analytic construction values.
        /// </summary>
        private void PrepareThermalParametersChanges(CeRevitCategory category)
        {
            var doors = @"autodesk.revit.category.family:doors-1.0.0";
            var windows = @"autodesk.revit.category.family:windows-1.0.0";

            if (!category.TypeId.Equals(doors) && !category.TypeId.Equals(windows)) return;

            var thermalCategoryTyle = category.TypeId.Equals(doors)
                ? RevitBuiltInUtils.ThermalParameters.ThermalCategory.Doors
                : RevitBuiltInUtils.ThermalParameters.ThermalCategory.Windows;

            // Change vailable values for analyticConstruction
            var typeIdAnalyticConstruction = @"autodesk.revit.parameter:analyticConstructionLookupTable";
            // The value list is built once and assigned to every parameter that matches.
            var listAnalyticConstrValues = RevitBuiltInUtils.ThermalParameters.GetAnalyticConstructionValues(thermalCategoryTyle).ToList<object>();
            category.Modify(obj => obj is CeRevitParameter && (obj as CeRevitParameter).Id.Contains(typeIdAnalyticConstruction), obj =>
            {
                var param = obj as CeRevitParameter;
                param.VisibleEnums = listAnalyticConstrValues;
            });

            // Change available values for defineThermalPropertiesBy
            var typeIdDefineThermalProp = @"autodesk.revit.parameter:analyticalDefineThermalPropertiesBy-1.0.0";
            // The define-thermal-properties parameter gets three choices, the Int type and
            // RawValue -1, following the same pattern as the function parameter.
            var listEnums = new List<Enum>
            {
                FamilyDefineThermalPropertiesBy.NotDefined,
                FamilyDefineThermalPropertiesBy.SchematicType,
                FamilyDefineThermalPropertiesBy.UserDefined,
            };
            category.Modify(obj => obj is CeRevitParameter && (obj as CeRevitParameter).Id.Contains(typeIdDefineThermalProp), obj =>
            {
                var param = obj as CeRevitParameter;
                param.VisibleEnums = listEnums.ToList<object>();
                param.ParamType = BCD.Model.ParameterDataType.Int;
                param.RawValue = -1;
            });
            
            // Clear different values below schematic type
            var typeIdvisibleLightTrans = @"autodesk.revit.parameter:analyticalVisualLightTransmittance";
            var typeIdthermalResistance = @"autodesk.revit.parameter:analyticalThermalResistance";
            var typeIdheatTransferCoefficient = @"autodesk.revit.parameter:analyticalHeatTransferCoefficient";
            var typeIdsolarHeatGain = @"autodesk.revit.parameter:analyticalSolarHeatGainCoefficient";
            // Every id is matched with Contains, and each matching value is set to an empty
            // string. The analytic construction parameter is included, so its value is cleared
            // after its visible values were set.
            var listIdsToClean = new List<string>() { typeIdAnalyticConstruction, typeIdvisibleLightTrans, typeIdthermalResistance, typeIdheatTransferCoefficient, typeIdsolarHeatGain, typeIdthermalResistance, };
            foreach(var elem in listIdsToClean)
            {
                category.Modify(obj => obj is CeRevitParameter && (obj as CeRevitParameter).Id.Contains(elem), obj =>
                {
                    var param = obj as CeRevitParameter;
                    param.Value.Value = "";
                });

            }


            // Doors has another type
            if (category.TypeId.Equals(doors)) 
            {
                var typeIdFunctionParam = @"autodesk.revit.parameter:functionParam";
                var funcEnums = new List<Enum>
                {
                    FunctionEnumeration.EmptyRow,
                    FunctionEnumeration.NotDefined,
                };
                category.Modify(obj => obj is CeRevitParameter && (obj as CeRevitParameter).Id.Contains(typeIdFunctionParam), obj =>
                {
                    var param = obj as CeRevitParameter;
                    param.VisibleEnums = funcEnums.ToList<object>();
                    param.ParamType = BCD.Model.ParameterDataType.Int;
                    param.RawValue = -1;
                });
            }
        }

        private void PrepareUnitSpecLogic(IRevitBehavior behavior, CeRevitCategory category)
        {
        }

        #region Internal classes

        /// <summary>
        /// Parses the JSON token into parallel lists. A null token returns before either list is
        /// created, so both properties stay null.
        /// </summary>
        internal class CategoryDataCollector
        {
            #region Properties

            /// <summary>
            /// Values from rft jObject 
            /// </summary>
            public List<CategoryDataCollectorElement> DataCollectorList { get; private set; }

            /// <summary>
            /// Value from json that will be appended to final RFT
            /// </summary>
            public List<CeRevitCategory> FamilyCategory { get; private set; }

            #endregion

            public CategoryDataCollector(JToken jRFT)
            {
                if (jRFT == null)
                    return;

                DataCollectorList = new List<CategoryDataCollectorElement>();
                FamilyCategory = new List<CeRevitCategory>();

                // The token must be a JProperty. The first token of each child is the category
                // object, which holds a "parameters" array and a "familyCategory" object.
                foreach (var categChild in (jRFT as JProperty).Value)
                {
                    var item = categChild.First;

                    var collectorItem = new CategoryDataCollectorElement();
                    // A category without a parameters array is skipped, and later categories are
                    // still loaded.
                    if (!(item["parameters"] is JArray jParameters))
                        continue;
                    collectorItem.ParametersValues = new List<CeRevitParameterDefaultValue>();
                    // Each element of the parameters array is cast to JObject, and each one
                    // becomes one default value.
                    foreach (JObject jParam in jParameters)
                    {
                        collectorItem.ParametersValues.Add(new CeRevitParameterDefaultValue(jParam));
                    }

                    // The family category is added to FamilyCategory, and its TypeId becomes the
                    // key of the collector entry. This gives one entry in each list per category
                    // that has a parameters array.
                    var jFamilyCategory = new CeRevitCategory(item["familyCategory"] as JObject);
                    FamilyCategory.Add(jFamilyCategory);

                    collectorItem.TypeId = jFamilyCategory.TypeId;

                    DataCollectorList.Add(collectorItem);
                }
            }
        }

        /// <summary>
        /// Pairs a category TypeId with its default parameter values. GetCategoryWithData looks
        /// entries up by TypeId.
        /// </summary>
        internal class CategoryDataCollectorElement
        {
            #region Properties

            public string TypeId { get; set; }
            public IList<CeRevitParameterDefaultValue> ParametersValues { get; set; }

            #endregion
        }
        #endregion
    }
}
