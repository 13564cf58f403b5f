/*
 * Turns the integer value of a Revit-style enumerated parameter into display text. A caller passes
 * a parameter type ID string, an enum instance, or an Int32 with an enum Type. The type ID is
 * first mapped to an enum type by GetTypeEnumFromParameterTypeId. Every path ends in the
 * GetStringValue overload that takes an Int32 and a Type; it builds a lookup table for that type's
 * name and returns the matching text. An unknown non-null type ID, an unknown type name, or a
 * value missing from a table gives String.Empty instead of an exception. The class keeps no state
 * between calls, so calls can come in any order.
 */
namespace Autodesk.BIMContent.Inventor.API.InventorInternal.Revit.Enums
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Static and stateless: each method builds its tables from literals on every call and caches
    /// nothing, so concurrent calls share no data.
    /// </summary>
    public static class RevitEnum
    {
        /// <summary>
        /// Resolves the enum type for typeId, then looks up the text for value in that type's
        /// table. Example: typeId "autodesk.revit.parameter:rbsElecPowerFactorState-1.0.0" with
        /// value 1 resolves to PowerFactorState, whose table gives "Lagging". The same typeId with
        /// value 5 finds the type but no entry, so it returns String.Empty.
        /// </summary>
        public static String GetStringValue(Int32 value, String typeId)
        {
            // A null typeId makes the dictionary lookup inside throw ArgumentNullException; an
            // unknown non-null ID returns null here.
            Type type = GetTypeEnumFromParameterTypeId(typeId);
            // An unmapped type ID gives the same empty result as an unmapped value, so the return
            // alone does not tell the caller which lookup missed.
            if (type == null)
            {
                return String.Empty;
            }

            return GetStringValue(value, type);
        }

        /// <summary>
        /// Takes an enum instance instead of a type ID; the simple name of its runtime type selects
        /// the table.
        /// </summary>
        public static String GetStringValue(Enum enumElement)
        {
            // A null enumElement throws NullReferenceException here, before any lookup.
            var type = enumElement.GetType();
            // Convert.ChangeType converts the enum's underlying value to Int32. An enum member
            // whose underlying value lies outside the Int32 range makes it throw
            // OverflowException. Example: a member with underlying value 2 is looked up as key 2.
            return GetStringValue((Int32)Convert.ChangeType(enumElement, typeof(Int32)), type);
        }

        /// <summary>
        /// Gets text description for enum value
        /// </summary>
        /// <param name="value">Enum integer value</param>
        /// <param name="typeOfEnum">Type of enum</param>
        /// <returns>Enum text description</returns>
        public static String GetStringValue(Int32 value, Type typeOfEnum)
        {
            // A new table is filled on each call, and only the case that matches the type's name
            // adds entries. Entries are set through the indexer, which overwrites a repeated key
            // where Add would throw.
            Dictionary<Int32, string> enumValues = new Dictionary<int, string>();
            // Matching uses Type.Name only, with no namespace, so any type whose simple name
            // equals a case label uses that table. A null typeOfEnum throws NullReferenceException
            // here.
            switch (typeOfEnum.Name)
            {
                // Each case writes literal integer keys; a value that no case writes has no entry
                // and falls through to the empty result below.
                case "ElevationMark":

                    enumValues[0] = "Pointer";
                    enumValues[1] = "Body";
                    break;

                case "BeamCutbackForColumn":

                    enumValues[0] = "From geometry";
                    enumValues[1] = "From bounding box";
                    break;

                // Keys are written out of numeric order here, which has no effect because lookup
                // uses only the key: 2 still gives "Two Columns, Circuits Down" and 1 gives "Two
                // Columns, Circuits Across".
                case "PanelConfiguration":

                    enumValues[0] = "One Column";
                    enumValues[2] = "Two Columns, Circuits Down";
                    enumValues[1] = "Two Columns, Circuits Across";
                    break;

                // Keys start at 1, so a value of 0 returns empty text.
                case "ProfileFamilyDefinition":

                    enumValues[1] = "Single Chain";
                    enumValues[2] = "Double Chain";
                    break;

                case "RoundConnectorDimensionType":

                    enumValues[0] = "Radius";
                    enumValues[1] = "Diameter";
                    break;

                case "RenderModelType":

                    enumValues[0] = "Geometry";
                    enumValues[1] = "Plant";
                    enumValues[2] = "RCP";
                    enumValues[3] = "Family Geometry";
                    enumValues[4] = "Third Party";
                    break;

                // Keys run from -1 to 60 with no entry for 33, so 33 returns empty text. Values 6
                // and 30 both read "Tee", and 8 and 31 both read "Cross", so the text alone does
                // not identify the integer.
                case "PartType":

                    enumValues[-1] = "Undefined";
                    enumValues[0] = "Normal";
                    enumValues[1] = "Duct";
                    enumValues[2] = "Junction Box";
                    enumValues[3] = "Attaches To";
                    enumValues[4] = "Breaks into ";
                    enumValues[5] = "Elbow";
                    enumValues[6] = "Tee";
                    enumValues[7] = "Transition";
                    enumValues[8] = "Cross";
                    enumValues[9] = "Cap";
                    enumValues[10] = "Tap - Perpendicular";
                    enumValues[11] = "Tap - Adjustable";
                    enumValues[12] = "Offset";
                    enumValues[13] = "Union";
                    enumValues[14] = "Panelboard";
                    enumValues[15] = "Transformer";
                    enumValues[16] = "Switchboard";
                    enumValues[17] = "Other Panel";
                    enumValues[18] = "Equipment Switch";
                    enumValues[19] = "Switch";
                    enumValues[20] = "Valve - Breaks Into";
                    enumValues[21] = "Spud - Perpendicular";
                    enumValues[22] = "Spud - Adjustable";
                    enumValues[23] = "Damper";
                    enumValues[24] = "Wye";
                    enumValues[25] = "Lateral Tee";
                    enumValues[26] = "Lateral Cross";
                    enumValues[27] = "Pants";
                    enumValues[28] = "Multi Port";
                    enumValues[29] = "Valve - Normal";
                    enumValues[30] = "Tee";
                    enumValues[31] = "Cross";
                    enumValues[32] = "Flange";
                    enumValues[34] = "Junction Box Elbow";
                    enumValues[35] = "Channel Elbow";
                    enumValues[36] = "Channel Vertical Elbow";
                    enumValues[37] = "Channel Cross";
                    enumValues[38] = "Channel Tee";
                    enumValues[39] = "Channel Transition";
                    enumValues[40] = "Channel Union";
                    enumValues[41] = "Channel Offset";
                    enumValues[42] = "Channel Multi Port";
                    enumValues[43] = "Ladder Elbow";
                    enumValues[44] = "Ladder Vertical Elbow";
                    enumValues[45] = "Ladder Cross";
                    enumValues[46] = "Ladder Tee";
                    enumValues[47] = "Ladder Transition";
                    enumValues[48] = "Ladder Union";
                    enumValues[49] = "Ladder Offset";
                    enumValues[50] = "Ladder Multi Port";
                    enumValues[51] = "Inline Sensor";
                    enumValues[52] = "Sensor";
                    enumValues[53] = "EndCap";
                    enumValues[54] = "Handrail Brackets";
                    enumValues[55] = "Panel Brackets";
                    enumValues[56] = "Terminations";
                    enumValues[57] = "Rails";
                    enumValues[58] = "Handrails";
                    enumValues[59] = "Top Rails";
                    enumValues[60] = "Mechanical Coupling";
                    break;

                case "ProfileFamilyUsage":

                    enumValues[0] = "Any";
                    enumValues[1] = "Wall Sweep";
                    enumValues[2] = "Reveal";
                    enumValues[3] = "Fascia";
                    enumValues[4] = "Gutter";
                    enumValues[5] = "Slab Edge";
                    enumValues[6] = "Railing";
                    enumValues[7] = "Stair Nosing";
                    enumValues[8] = "Mullion";
                    enumValues[9] = "SlabMetal Deck";
                    enumValues[10] = "Continuous Footing";
                    enumValues[11] = "Stair Tread";
                    enumValues[12] = "Stair Riser";
                    enumValues[13] = "Stair Support";
                    break;

                // Keys are -1 and then 1 through 7; 0 has no entry and returns empty text.
                case "StructuralMaterialType":

                    enumValues[-1] = "Undefined";
                    enumValues[1] = "Steel";
                    enumValues[2] = "Concrete";
                    enumValues[3] = "Wood";
                    enumValues[4] = "Other";
                    enumValues[5] = "Precast Concrete";
                    enumValues[6] = "Generic";
                    enumValues[7] = "Aluminum";
                    break;

                // This table matches the SystemType table below entry for entry, and neither has
                // key 27, so 27 returns empty text. A change here does not carry over to
                // SystemType; the two must be edited together to stay the same.
                case "SystemClassification":

                    enumValues[0] = "Undefined";
                    enumValues[1] = "Supply Air";
                    enumValues[2] = "Return Air";
                    enumValues[3] = "Exhaust Air";
                    enumValues[4] = "Other Air";
                    enumValues[5] = "Data";
                    enumValues[6] = "Power";
                    enumValues[7] = "Hydronic Supply";
                    enumValues[8] = "Hydronic Return";
                    enumValues[9] = "Telephone";
                    enumValues[10] = "Security";
                    enumValues[11] = "Fire Alarm";
                    enumValues[12] = "Nurse Call";
                    enumValues[13] = "Controls";
                    enumValues[14] = "Communication";
                    enumValues[15] = "Condensate Drain";
                    enumValues[16] = "Sanitary";
                    enumValues[17] = "Vent";
                    enumValues[18] = "Storm";
                    enumValues[19] = "Domestic Hot Water";
                    enumValues[20] = "Domestic Cold Water";
                    enumValues[21] = "Recirculation";
                    enumValues[22] = "Other";
                    enumValues[23] = "Fire Protection Wet";
                    enumValues[24] = "Fire Protection Dry";
                    enumValues[25] = "Fire Protection Pre-Action";
                    enumValues[26] = "Fire Protection Other";
                    enumValues[28] = "Fitting";
                    enumValues[29] = "Global";
                    enumValues[30] = "Power - Balanced";
                    enumValues[31] = "Power - Unbalanced";
                    enumValues[32] = "CableTrayConduit";
                    break;

                // Same entries as SystemClassification above, kept as a separate copy; the type-ID
                // map reaches this table through the electrical circuit type ID.
                case "SystemType":

                    enumValues[0] = "Undefined";
                    enumValues[1] = "Supply Air";
                    enumValues[2] = "Return Air";
                    enumValues[3] = "Exhaust Air";
                    enumValues[4] = "Other Air";
                    enumValues[5] = "Data";
                    enumValues[6] = "Power";
                    enumValues[7] = "Hydronic Supply";
                    enumValues[8] = "Hydronic Return";
                    enumValues[9] = "Telephone";
                    enumValues[10] = "Security";
                    enumValues[11] = "Fire Alarm";
                    enumValues[12] = "Nurse Call";
                    enumValues[13] = "Controls";
                    enumValues[14] = "Communication";
                    enumValues[15] = "Condensate Drain";
                    enumValues[16] = "Sanitary";
                    enumValues[17] = "Vent";
                    enumValues[18] = "Storm";
                    enumValues[19] = "Domestic Hot Water";
                    enumValues[20] = "Domestic Cold Water";
                    enumValues[21] = "Recirculation";
                    enumValues[22] = "Other";
                    enumValues[23] = "Fire Protection Wet";
                    enumValues[24] = "Fire Protection Dry";
                    enumValues[25] = "Fire Protection Pre-Action";
                    enumValues[26] = "Fire Protection Other";
                    enumValues[28] = "Fitting";
                    enumValues[29] = "Global";
                    enumValues[30] = "Power - Balanced";
                    enumValues[31] = "Power - Unbalanced";
                    enumValues[32] = "CableTrayConduit";
                    break;

                case "FlowDirection":

                    enumValues[0] = "Bidirectional";
                    enumValues[1] = "In";
                    enumValues[2] = "Out";
                    break;

                case "LossMethod":

                    enumValues[0] = "Not Defined";
                    enumValues[1] = "K Coefficient from Table";
                    enumValues[2] = "K Coefficient ";
                    enumValues[3] = "Cv Coefficient ";
                    enumValues[4] = "Specific Loss";
                    enumValues[5] = "Use Definition on Type";
                    enumValues[6] = "Coefficient";
                    break;

                case "FlowConfiguration":

                    enumValues[0] = "Calculated";
                    enumValues[1] = "Preset";
                    enumValues[2] = "System";
                    enumValues[3] = "Fixture Units";
                    break;

                case "PowerFactorState":

                    enumValues[0] = "Leading";
                    enumValues[1] = "Lagging";
                    break;

                // The text is the number itself; 0 and values above 3 have no entry and return
                // empty text.
                case "NumberOfPoles":

                    enumValues[1] = "1";
                    enumValues[2] = "2";
                    enumValues[3] = "3";
                    break;

                case "ConnectorElementType":

                    enumValues[0] = "kInvalidConnectorElemType";
                    enumValues[1] = "Cable Tray Individual Connector";
                    enumValues[2] = "Conduit Individual Connector";
                    enumValues[3] = "Conduit Surface Connector";
                    break;

                case "ProfileType":

                    enumValues[0] = "Round";
                    enumValues[1] = "Rectangular";
                    enumValues[2] = "Oval";
                    break;

                // Keys lie between 1986 and 1991 instead of starting at zero, so the caller must
                // pass that exact integer. Example: 1988 gives "Lighting", while 0 or 2 returns
                // empty text.
                case "ElectricalLoadClassification":

                    enumValues[1989] = "HVAC";
                    enumValues[1988] = "Lighting";
                    enumValues[1990] = "Motor";
                    enumValues[1986] = "Other";
                    enumValues[1987] = "Power";
                    enumValues[1991] = "Spare";
                    break;

                case "FramingShapeClassification":

                    enumValues[0] = "Linear";
                    enumValues[1] = "Circular";
                    enumValues[2] = "Oval";
                    enumValues[3] = "Other";
                    break;

                // Keys 1, 3 and 4 have no entry, so those values return empty text even though
                // lower and higher keys are present.
                case "SectionShape":

                    enumValues[0] = "Not Defined";
                    enumValues[2] = "Rectangle Parameterized";
                    enumValues[5] = "Pipe Standard";
                    enumValues[6] = "I-shape Parallel Flange";
                    enumValues[7] = "I-shape Sloped Flange";
                    enumValues[8] = "I-shape Wide Flange";
                    enumValues[9] = "C-channel Parallel Flange";
                    enumValues[10] = "C-channel Sloped Flange";
                    enumValues[11] = "L-angle";
                    enumValues[12] = "Rectangular Bar";
                    enumValues[13] = "Round Bar";
                    enumValues[14] = "Rectangular HSS";
                    enumValues[15] = "Round HSS";
                    enumValues[16] = "I-shape Welded";
                    enumValues[17] = "I-split Parallel Flange";
                    enumValues[18] = "I-split Sloped Flange";
                    enumValues[19] = "Structural Tees";
                    enumValues[20] = "C Profile";
                    enumValues[21] = "C Profile with Lips";
                    enumValues[22] = "C Profile with Fold ";
                    enumValues[23] = "L Profile";
                    enumValues[24] = "L Profile with Lips";
                    enumValues[25] = "Z Profile";
                    enumValues[26] = "Z Profile with Lips";
                    enumValues[27] = "Sigma Profile";
                    enumValues[28] = "Sigma Profile with Lips";
                    enumValues[29] = "Sigma Profile with Fold";
                    enumValues[30] = "User Defined";
                    enumValues[31] = "Rectangle";
                    enumValues[32] = "Rectangle Cut";
                    enumValues[33] = "T-Shape";
                    enumValues[34] = "Cross-Shape";
                    enumValues[35] = "Round";
                    break;

                // Only 0 and 5 are mapped; every other value, including 1 through 4, returns empty
                // text.
                case "EquipmentClassification":

                    enumValues[5] = "Pump";
                    enumValues[0] = "None";
                    break;

                // Keys are written in reverse order, which does not affect lookup: 0 gives
                // "External" and 1 gives "Internal".
                case "StiffenerClassification":

                    enumValues[1] = "Internal";
                    enumValues[0] = "External";
                    break;

                // Two labels share one table, so types named SymbolicRep and SymbolicRepType give
                // the same text. The type-ID map sends two different IDs to these two types, and
                // both end up here.
                case "SymbolicRep":
                case "SymbolicRepType":

                    enumValues[0] = "From Family";
                    enumValues[1] = "From Project Settings";
                    break;

                case "FamilyDefineThermalPropertiesBy":

                    enumValues[0] = "Building Type";
                    enumValues[1] = "Schematic Type";
                    enumValues[2] = "User Defined";
                    enumValues[-1] = "";
                    break;

                case "FunctionEnumeration":
                    enumValues[0] = "";
                    enumValues[0] = "Interior";
                    enumValues[1] = "Exterior";
                    break;
                // A type name not matched above leaves the table with no entries, so every value
                // for that type returns empty text.
                default:
                    enumValues.Clear();
                    break;
            }

            // Starts as String.Empty so a missing key returns empty text. Every table value is a
            // non-null literal, so this method never returns null.
            String enumText = String.Empty;
            // TryGetValue handles keys missing from the table, which the indexer would turn into a
            // KeyNotFoundException.
            if (enumValues.TryGetValue(value, out var test))
            {
                enumText = test;
            }
            return enumText;
        }

        /// <summary>
        /// Gets a mapping to an enum based off the input string
        /// </summary>
        /// <param name="typeId">The string to map to the enum</param>
        /// <returns>The corresponding enum type value for the string</returns>
        public static Type GetTypeEnumFromParameterTypeId(String typeId)
        {
            // The map is rebuilt on every call. Keys use the default case-sensitive ordinal
            // comparer, so an ID that differs only in letter case is not found. The collection
            // initializer calls Add, which throws on a repeated key; each key here is distinct,
            // and any new entry must keep it so. The pipe and duct IDs for flow direction, flow
            // configuration, loss method and system classification map to the same types, so they
            // share one text table each.
            var paramIdToEnumType = new Dictionary<String, Type>
            {
                {"autodesk.revit.parameter:familyIsElevationMarkBody-1.0.0", typeof(ElevationMark)},
                {"autodesk.revit.parameter:structuralBeamCutbackForColumn-1.0.0", typeof(BeamCutbackForColumn)},
                {"autodesk.revit.parameter:SymbolicRepType-1.0.0", typeof(SymbolicRepType)},
                {"autodesk.revit.parameter:rbsElecPanelConfigurationParam-1.0.0", typeof(PanelConfiguration)},
                {"autodesk.revit.parameter:famProfileDefinition-1.0.0", typeof(ProfileFamilyDefinition)},
                {"autodesk.revit.parameter:familyRoundconnectorDimensiontype-1.0.0", typeof(RoundConnectorDimensionType)},
                {"autodesk.revit.parameter:familyRenderingType-1.0.0", typeof(RenderModelType)},
                {"autodesk.revit.parameter:familyContentPartType-1.0.0", typeof(PartType)},
                {"autodesk.revit.parameter:famProfileUsage-1.0.0", typeof(ProfileFamilyUsage)},
                {"autodesk.revit.parameter:familyStructMaterialType-1.0.0", typeof(StructuralMaterialType)},
                {"autodesk.revit.parameter:rbsPipeConnectorSystemClassificationParam-1.0.0", typeof(SystemClassification)},
                {"autodesk.revit.parameter:rbsElecCircuitType-1.0.0", typeof(SystemType)},
                {"autodesk.revit.parameter:rbsPipeFlowDirectionParam-1.0.0", typeof(FlowDirection)},
                {"autodesk.revit.parameter:rbsPipeFlowConfigurationParam-1.0.0", typeof(FlowConfiguration)},
                {"autodesk.revit.parameter:rbsPipeFittingLossMethodParam-1.0.0", typeof(LossMethod)},
                {"autodesk.revit.parameter:rbsCabletrayconduitConnectorelemType-1.0.0", typeof(ConnectorElementType)},
                {"autodesk.revit.parameter:rbsElecPowerFactorState-1.0.0", typeof(PowerFactorState)},
                {"autodesk.revit.parameter:rbsElecNumberOfPoles-1.0.0", typeof(NumberOfPoles)},
                {"autodesk.revit.parameter:rbsDuctFlowConfigurationParam-1.0.0", typeof(FlowConfiguration)},
                {"autodesk.revit.parameter:rbsDuctFittingLossMethodParam-1.0.0", typeof(LossMethod)},
                {"autodesk.revit.parameter:rbsDuctFlowDirectionParam-1.0.0", typeof(FlowDirection)},
                {"autodesk.revit.parameter:rbsDuctConnectorSystemClassificationParam-1.0.0", typeof(SystemClassification)},
                {"autodesk.revit.parameter:connectorProfileType-1.0.0", typeof(ProfileType)},
                {"autodesk.revit.parameter:rbsElecLoadClassification-1.0.0", typeof(ElectricalLoadClassification)},
                {"autodesk.revit.parameter:framingShapeClassification-1.0.0", typeof(FramingShapeClassification)},
                {"autodesk.revit.parameter:structuralSectionShape-1.0.0", typeof(SectionShape)},
                {"autodesk.revit.parameter:mepEquipmentClassification-1.0.0", typeof(EquipmentClassification)},
                {"autodesk.revit.parameter:stiffenerClassification-1.0.0", typeof(StiffenerClassification)},
                {"autodesk.revit.parameter:familySymbolicRep-1.0.0", typeof(SymbolicRep) },
                {"autodesk.revit.parameter:analyticalDefineThermalPropertiesBy-1.0.0",typeof(FamilyDefineThermalPropertiesBy) },
                {"autodesk.revit.parameter:functionParam-1.0.0", typeof(FunctionEnumeration) }
               };

            Type returnType;
            // TryGetValue leaves returnType null on a miss; returning null is the result that the
            // string-ID overload checks for before it asks for text.
            if (!paramIdToEnumType.TryGetValue(typeId, out returnType))
            {
                return null;
            }
            // Returns the enum type whose simple name selects a case in the Int32-and-Type
            // overload; adding an ID here only gives text if that overload also has a case for the
            // type's name.
            return returnType;
        }
    }
}
