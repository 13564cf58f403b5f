using Autodesk.BIMContent.BCD.Model;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal.Revit.Enums
{
    /// <summary>
    /// Defines methods for calculating cutback of structural framing elements when joined with a column.
    /// </summary>
    /// <remarks>
    /// Controls how the framing element's end is trimmed when connecting to a column,
    /// either using the actual geometry or the bounding box of the element.
    /// </remarks>
    public enum BeamCutbackForColumn
    {
        /// <summary>
        /// Calculate cutback based on the element's actual geometry.
        /// </summary>
        /// <description>
        /// Uses the precise boundary representation of the beam's geometry to determine
        /// where it should be cut to properly join with the column.
        /// </description>
        FromGeometry,

        /// <summary>
        /// Calculate cutback based on the element's bounding box.
        /// </summary>
        /// <description>
        /// Uses the axis-aligned bounding box of the beam to determine the cutback.
        /// This is faster but less precise than geometry-based calculation.
        /// </description>
        FromBoundingBox,
    }


    /// <summary>
    /// Defines the type of MEP (Mechanical, Electrical, Plumbing) connector elements.
    /// </summary>
    /// <remarks>
    /// These connector types represent specific elements that can be connected within Revit MEP systems,
    /// helping to identify and manage the proper connection methods for different MEP components.
    /// </remarks>
    public enum ConnectorElementType
    {
        /// <summary>
        /// Values are pinned from 0 to 3. kInvalidConnectorElemType is 0, so an uninitialized field
        /// of this type reads as invalid rather than as a cable tray type.
        /// </summary>
        kInvalidConnectorElemType = 0,
        kCableTrayConnectorType = 1,
        kConduitConnectorType = 2,
        /// <summary>
        /// Values 1 and 2 line up with CableTrayConnector and ConduitConnector in CeConnectorType,
        /// but 3 does not: there it is DuctConnector.
        /// </summary>
        kConduitSurfaceConnectorType = 3
    }


    /// <summary>
    /// Defines the classification categories for electrical loads in MEP systems.
    /// </summary>
    /// <remarks>
    /// These classifications are used to categorize electrical loads in the MEP system
    /// for proper load balancing and calculation purposes.
    /// </remarks>
    public enum ElectricalLoadClassification
    {
        /// <summary>
        /// Only Other is pinned. The rest count up from it: Power 1987, Lighting 1988, HVAC 1989,
        /// Motor 1990, Spare 1991. Zero is not a member, so default(ElectricalLoadClassification)
        /// has no name and Enum.IsDefined returns false for it.
        /// </summary>
        Other = 1986,
        Power,
        Lighting,
        HVAC,
        Motor,
        /// <summary>
        /// A member added after Spare takes 1992. One inserted earlier shifts every value that
        /// follows it.
        /// </summary>
        Spare,
    }


    /// <summary>
    /// Defines the type of elevation marks used in building information modeling.
    /// </summary>
    /// <remarks>
    /// Elevation marks are used to indicate specific heights or levels in architectural drawings,
    /// with different types serving distinct purposes in the visualization.
    /// </remarks>
    public enum ElevationMark
    {
        /// <summary>
        /// The elevation marker indicates a pointer with a down-pointing triangle.
        /// </summary>
        Pointer,

        /// <summary>
        /// The elevation marker indicates the body of the elevation.
        /// </summary>
        Body,
    }


    /// <summary>
    /// Classification categories for electrical equipment in MEP systems.
    /// </summary>
    public enum EquipmentClassification
    {
        /// <summary>
        /// Only 0 and 5 are named. A cast from any other integer, 3 for example, gives an unnamed
        /// value that ToString prints as the bare number.
        /// </summary>
        None = 0,
        Pump = 5,
    }


    /// <summary>
    /// Defines the method for specifying thermal properties in family definitions.
    /// </summary>
    /// <remarks>
    /// This enumeration specifies how thermal properties should be defined for a material,
    /// either by selecting from predefined types or by entering custom properties.
    /// </remarks>
    public enum FamilyDefineThermalPropertiesBy
    {
        /// <summary>
        /// Internal value for an empty row in thermal properties table.
        /// </summary>
        /// <remarks>
        /// Used as a placeholder when no thermal property has been selected,
        /// typically represented as an empty row in the thermal properties table.
        /// </remarks>
        EmptyRow = -1, // 0xFFFFFFFF

        /// <summary>
        /// No thermal properties are applied to the material.
        /// </summary>
        /// <remarks>
        /// Indicates that the material has no defined thermal properties,
        /// which may be appropriate for non-thermal materials or when thermal analysis is not needed.
        /// </remarks>
        NotDefined = 0,

        /// <summary>
        /// Thermal properties are based on a predefined schematic type.
        /// </summary>
        /// <remarks>
        /// Uses standard thermal property values defined by the schematic type.
        /// This ensures consistency with industry standards for common materials.
        /// </remarks>
        SchematicType = 1,

        /// <summary>
        /// Thermal properties are manually entered by the user.
        /// </summary>
        /// <remarks>
        /// Allows custom specification of thermal properties for specialized
        /// materials or when more precise control over thermal behavior is required.
        /// </remarks>
        UserDefined = 2,
    }


    /// <summary>
    /// Defines the flow resistance modeling configuration for MEP systems.
    /// </summary>
    /// <remarks>
    /// This enum specifies how flow resistance is determined in MEP system calculations.
    /// It allows choosing between automatic calculation and various manual configuration options.
    /// </remarks>
    public enum FlowConfiguration
    {
        /// <summary>
        /// Flow resistance is automatically calculated by Revit.
        /// </summary>
        /// <remarks>
        /// This option allows Revit to automatically compute the flow resistance based on the
        /// MEP system properties and geometry. Recommended for most scenarios unless specific
        /// resistance values are required.
        /// </remarks>
        Calculated,

        /// <summary>
        /// Flow resistance is determined by a preset value from the Mechanical Settings dialog.
        /// </summary>
        /// <remarks>
        /// Uses a predefined resistance value from the project's Mechanical Settings.
        /// The preset value can be modified in Revit's Mechanical Settings under Project Settings > Mechanical Settings.
        /// Applies to all connectors in the system with this setting.
        /// </remarks>
        Preset,

        /// <summary>
        /// Flow resistance is determined by system-level parameter value.
        /// </summary>
        /// <remarks>
        /// Uses a resistance value specifically defined for this MEP system.
        /// The system value can be modified in the System Browser > Properties > System Inspector.
        /// Applies to all connectors in the system with this setting.
        /// </remarks>
        System,

        /// <summary>
        /// Flow resistance is determined by the number of fixture units in an MEP element.
        /// </summary>
        /// <remarks>
        /// Used primarily for plumbing systems where resistance is calculated based on
        /// the fixture unit count assigned to MEP elements. The fixture unit count can be modified
        /// in the elements' properties in the Plumbing Equipment Schedule.
        /// Applies to all connectors in the system with this setting.
        /// </remarks>
        FixtureUnits,
    }


    /// <summary>
    /// Defines the flow direction classification for MEP connectors in Revit.
    /// </summary>
    /// <remarks>
    /// Specifies how flow direction is determined for connectors when calculating MEP system behavior.
    /// Options include automatic determination, inflow only, or outflow only.
    /// </remarks>
    public enum FlowDirection
    {
        /// <summary>
        /// Flow direction is calculated based on the system unless explicitly defined.
        /// </summary>
        /// <remarks>The default setting in Revit. Uses automatic flow direction calculation.</remarks>
        Bidirectional,

        /// <summary>
        /// Connector has inflow only, Revit ignores connections to outflow connectors.
        /// </summary>
        /// <remarks>Revit does not allow a connection between two connectors with inflow-only settings.</remarks>
        In,

        /// <summary>
        /// Connector has outflow only, Revit ignores connections to inflow connectors.
        /// </summary>
        /// <remarks>Revit does not allow a connection between two connectors with outflow-only settings.</remarks>
        Out,
    }


    /// <summary>
    /// Values run 0 to 3 in declaration order, so Linear is the default. Reordering changes the
    /// number each name maps to, so new shapes go after Other.
    /// </summary>
    public enum FramingShapeClassification
    {
        /// <summary>Linear profile</summary>
        Linear,

        /// <summary>Circular profile</summary>
        Circular,

        /// <summary>Oval profile</summary>
        Oval,

        /// <summary>Other profile</summary>
        Other,
    }


    /// <summary>
    /// Defines the function type of a material in Revit.
    /// </summary>
    public enum FunctionEnumeration
    {
        /// <summary>Default value representing an empty row in the parameters table</summary>
        EmptyRow = 0x0,

        /// <summary>No function defined for the material</summary>
        NotDefined = 0x1,

        /// <summary>Material is used for interior applications</summary>
        Interior = 0x0,

        /// <summary>Material is used for exterior applications</summary>
        Exterior = 0x1
    }


    /// <summary>
    /// Specifies the method used to calculate pressure losses in MEP systems.
    /// </summary>
    /// <remarks>
    /// Defines how pressure losses are determined in duct and pipe systems,
    /// including different calculation methods and custom coefficient options.
    /// </remarks>
    public enum LossMethod
    {
        /// <summary>
        /// NotDefined is 0 and therefore the default. The rest follow declaration order up to
        /// Coefficient at 6.
        /// </summary>
        NotDefined,
        KCoefficientFromTable,
        KCoefficient,
        CvCoefficient,
        SpecificLoss,
        UseDefinitionOnType,
        Coefficient,
    }


    /// <summary>
    /// Defines the number of poles for electrical equipment, indicating how many conductors are used
    /// for the electrical connection.
    /// </summary>
    public enum NumberOfPoles
    {
        /// <summary>
        /// Numbering starts at 1, so each value equals its pole count: Three is 3.
        /// default(NumberOfPoles) is 0, which is not a named member.
        /// </summary>
        One = 1,
        Two,
        Three,
    }


    /// <summary>
    /// Defines the configuration layout of circuit breakers in electrical panels.
    /// </summary>
    /// <remarks>
    /// Describes the arrangement pattern of circuits in a panel,
    /// including single column, horizontal double column, or vertical double column layouts.
    /// </remarks>
    public enum PanelConfiguration
    {
        /// <summary>
        /// Circuit breakers placed in one column.
        /// </summary>
        OneColumn,

        /// <summary>
        /// Circuit breakers placed in two columns, with numbering progressing
        /// horizontally - the first circuit is in the topmost row of the left column,
        /// the second circuit is in the topmost row of the right column.
        /// </summary>
        TwoColumnsCircuitsAcross,

        /// <summary>
        /// Circuit breakers placed in two columns, with numbering progressing
        /// vertically - the first circuit is in the top row of the left column,
        /// the second circuit is in the second row of the left column.
        /// </summary>
        TwoColumnsCircuitsDown,
    }


    /// <summary>
    /// Defines the type of connection part used in MEP (Mechanical, Electrical, Plumbing) systems.
    /// </summary>
    /// <remarks>
    /// This enumeration lists the various types of connection parts that can be used in different
    /// MEP piping, electrical, and mechanical systems. Each type represents a specific part with
    /// unique connection properties.
    /// </remarks>
    public enum PartType
    {
        /// <summary>
        /// Undefined is -1, so Normal gets 0 and is the default value, not Undefined. Implicit
        /// numbering runs from Normal at 0 through PipeFlange at 32.
        /// </summary>
        Undefined = -1,
        Normal,
        DuctMounted,
        JunctionBox,
        AttachesTo,
        BreaksInto,
        Elbow,
        Tee,
        Transition,
        Cross,
        Cap,
        TapPerpendicular,
        TapAdjustable,
        Offset,
        Union,
        PanelBoard,
        Transformer,
        SwitchBoard,
        OtherPanel,
        EquipmentSwitch,
        Switch,
        ValveBreaksInto,
        SpudPerpendicular,
        SpudAdjustable,
        Damper,
        Wye,
        LateralTee,
        LateralCross,
        Pants,
        MultiPort,
        ValveNormal,
        JunctionBoxTee,
        JunctionBoxCross,
        PipeFlange,
        /// <summary>
        /// Pinned to 34, so 33 has no member. Members below count on from here:
        /// ChannelCableTrayElbow 35, LadderCableTrayElbow 43, InlineSensor 51,
        /// PipeMechanicalCoupling 60. Inserting two members above PipeFlange would push it to 34,
        /// the same value as JunctionBoxElbow. Inserting below this line shifts every later value.
        /// </summary>
        JunctionBoxElbow = 34,
        ChannelCableTrayElbow,
        ChannelCableTrayVerticalElbow,
        ChannelCableTrayCross,
        ChannelCableTrayTee,
        ChannelCableTrayTransition,
        ChannelCableTrayUnion,
        ChannelCableTrayOffset,
        ChannelCableTrayMultiPort,
        LadderCableTrayElbow,
        LadderCableTrayVerticalElbow,
        LadderCableTrayCross,
        LadderCableTrayTee,
        LadderCableTrayTransition,
        LadderCableTrayUnion,
        LadderCableTrayOffset,
        LadderCableTrayMultiPort,
        InlineSensor,
        Sensor,
        EndCap,
        HandrailBracketHardware,
        PanelBracketHardware,
        TerminationHardware,
        Rails,
        Handrails,
        TopRails,
        /// <summary>
        /// This is the last member, at 60. Because of the trailing comma, the next member can be
        /// appended and will take 61.
        /// </summary>
        PipeMechanicalCoupling,


    }


    /// <summary>
    /// Specifies power factor state (lagging or leading) for power calculation of electrical equipment and elements.
    /// </summary>
    public enum PowerFactorState
    {
        /// <summary>Leading power factor state.</summary>
        Leading,

        /// <summary>Lagging power factor state.</summary>
        Lagging
    }


    /// <summary>
    /// SingleChain is 1 and DoubleChain is 2. Zero has no member, so
    /// default(ProfileFamilyDefinition) is unnamed.
    /// </summary>
    public enum ProfileFamilyDefinition
    {
        SingleChain = 1,
        DoubleChain,
    }


    /// <summary>
    /// Any is 0 and is the default, and StairSupport ends the list at 13. Values follow declaration
    /// order, so new usages go after StairSupport to keep existing numbers.
    /// </summary>
    public enum ProfileFamilyUsage
    {
        Any,
        WallSweep,
        Reveal,
        Fascia,
        Gutter,
        SlabEdge,
        Railing,
        StairNosing,
        Mullion,
        SlabMetalDeck,
        ContinuousFooting,
        StairTread,
        StairRiser,
        StairSupport,
    }


    /// <summary>
    /// Defines the profile shape types for ducts and conduits.
    /// </summary>
    public enum ProfileType
    {
        /// <summary>
        /// Round profile type.
        /// </summary>
        Round = 0x0,

        /// <summary>
        /// Rectangular profile type.
        /// </summary>
        Rectangular = 0x1,

        /// <summary>
        /// Oval profile type.
        /// </summary>
        Oval = 0x2,
        RBS_SHAPE_CIRCULAR = Round, RBS_SHAPE_RECTANGULAR = Rectangular, RBS_SHAPE_OVAL = Oval
    }


    /// <summary>
    /// Defines different rendering model types for visualization and rendering in Revit.
    /// </summary>
    public enum RenderModelType
    {
        /// <summary>
        /// Default geometry rendering model type for standard 3D visualization.
        /// </summary>
        RMT_Geometry = 0,

        /// <summary>
        /// Plant-specific rendering model type.
        /// </summary>
        RMT_Plant = 1,

        /// <summary>
        /// Reflected Ceiling Plan rendering model type.
        /// </summary>
        RMT_RCP = 2,

        /// <summary>
        /// Family geometry rendering model type.
        /// </summary>
        RMT_Family_Geometry = 3,

        /// <summary>
        /// Third-party rendering model type.
        /// </summary>
        RMT_Third_Party = 4,
    }


    /// <summary>
    /// Specifies how dimensions are measured for round duct connectors in Revit MEP.
    /// </summary>
    /// <description>
    /// Determines whether the dimension of a round duct connector is represented as a radius or a diameter.
    /// </description>
    public enum RoundConnectorDimensionType
    {
        /// <summary>
        /// Dimension is measured as the radius of the circular connector.
        /// </summary>
        Radius,

        /// <summary>
        /// Dimension is measured as the diameter of the circular connector.
        /// </summary>
        Diameter,
    }


    /// <summary>
    /// Defines the different shapes of cross-sections that can be used in structural elements.
    /// </summary>
    public enum SectionShape
    {
        /// <summary>
        /// Shape not defined.
        /// </summary>
        NotDefined,

        /// <summary>
        /// Rectangular parameterized shape.
        /// </summary>
        RectangleParameterized = 2,

        /// <summary>
        /// Standard pipe shape.
        /// </summary>
        PipeStandard = 5,

        /// <summary>
        /// I-shaped section with parallel flanges.
        /// </summary>
        IshapeParallelFlange,

        /// <summary>
        /// I-shaped section with sloped flanges.
        /// </summary>
        IshapeSlopedFlange,

        /// <summary>
        /// I-shaped section with wide flanges.
        /// </summary>
        IshapeWideFlange,

        /// <summary>
        /// C-channel section with parallel flanges.
        /// </summary>
        CchannelParallelFlange,

        /// <summary>
        /// C-channel section with sloped flanges.
        /// </summary>
        CchannelSlopedFlange,

        /// <summary>
        /// L-shaped angle section.
        /// </summary>
        Langle,

        /// <summary>
        /// Rectangular bar section.
        /// </summary>
        RectangularBar,

        /// <summary>
        /// Round bar section.
        /// </summary>
        RoundBar,

        /// <summary>
        /// Rectangular hollow structural section.
        /// </summary>
        RectangularHSS,

        /// <summary>
        /// Round hollow structural section.
        /// </summary>
        RoundHSS,

        /// <summary>
        /// Welded I-shaped section.
        /// </summary>
        IshapeWelded,

        /// <summary>
        /// I-shaped section split along centerline with parallel flanges.
        /// </summary>
        IsplitParallelFlange,

        /// <summary>
        /// I-shaped section split along centerline with sloped flanges.
        /// </summary>
        IsplitSlopedFlange,

        /// <summary>
        /// Structural tee sections.
        /// </summary>
        StructuralTees,

        /// <summary>
        /// C-profile for light gauge steel.
        /// </summary>
        CProfile,

        /// <summary>
        /// C-profile with lips for light gauge steel.
        /// </summary>
        CProfileWithLips,

        /// <summary>
        /// C-profile with fold for light gauge steel.
        /// </summary>
        CProfileWithFold,

        /// <summary>
        /// L-profile for light gauge steel.
        /// </summary>
        LProfile,

        /// <summary>
        /// L-profile with lips for light gauge steel.
        /// </summary>
        LProfileWithLips,

        /// <summary>
        /// Z-profile for light gauge steel.
        /// </summary>
        ZProfile,

        /// <summary>
        /// Z-profile with lips for light gauge steel.
        /// </summary>
        ZProfileWithLips,

        /// <summary>
        /// Sigma profile for light gauge steel.
        /// </summary>
        SigmaProfile,

        /// <summary>
        /// Sigma profile with lips for light gauge steel.
        /// </summary>
        SigmaProfileWithLips,

        /// <summary>
        /// Sigma profile with fold for light gauge steel.
        /// </summary>
        SigmaProfileWithFold,

        /// <summary>
        /// User defined profile shape.
        /// </summary>
        UserDefined,

        /// <summary>
        /// Rectangular shape.
        /// </summary>
        Rectangle,

        /// <summary>
        /// Rectangular cut shape.
        /// </summary>
        RectangleCut,

        /// <summary>
        /// T-shaped section.
        /// </summary>
        TShape,

        /// <summary>
        /// Cross-shaped section.
        /// </summary>
        CrossShape,

        /// <summary>
        /// Round shape.
        /// </summary>
        Round
    }


    /// <summary>
    /// Defines the classification type of stiffener elements in Revit MEP.
    /// </summary>
    /// <remarks>
    /// Specifies whether a stiffener is positioned externally or internally relative to its structural element.
    /// </remarks>
    public enum StiffenerClassification
    {
        /// <summary>
        /// External stiffener - positioned outside the structural element.
        /// </summary>
        External,

        /// <summary>
        /// Internal stiffener - positioned inside the structural element.
        /// </summary>
        Internal,
    }


    /// <summary>
    /// Defines the structural material type of a structural member or element in the Revit model.
    /// </summary>
    /// <remarks>
    /// Specifies the material type used in structural elements, which influences their physical properties and behavior in the model.
    /// </remarks>
    public enum StructuralMaterialType
    {
        /// <summary>
        /// The structural material type of the inquiring element is undefined.
        /// </summary>
        Undefined = -1,

        /// <summary>
        /// The structural member or element is made of steel.
        /// </summary>
        Steel = 1,

        /// <summary>
        /// The structural member or element is made of concrete.
        /// </summary>
        Concrete = 2,

        /// <summary>
        /// The structural member or element is made of wood.
        /// </summary>
        Wood = 3,

        /// <summary>
        /// The structural member or element is made of other type of material.
        /// </summary>
        Other = 4,

        /// <summary>
        /// The structural member or element is made of precast concrete.
        /// </summary>
        PrecastConcrete = 5,

        /// <summary>
        /// The generic structural member ore element with all the structural properties by-class.
        /// </summary>
        Generic = 6,

        /// <summary>
        /// The structural member or element is made of aluminum.
        /// </summary>
        Aluminum = 7

    }


    /// <summary>
    /// FromFamily is 0 and FromProjectSettings is 1, the same numbers as SRT_FromFamily and
    /// SRT_FromProjectSettings in SymbolicRepType. A cast between the two enums therefore maps each
    /// name to its counterpart.
    /// </summary>
    public enum SymbolicRep
    {
        FromFamily,
        FromProjectSettings
    }


    /// <summary>
    /// Specifies the source of spectrum input parameters for annotation symbol families.
    /// </summary>
    /// <remarks>
    /// Used to determine whether spectrum parameters are inherited from the family or project settings.
    /// </remarks>
    public enum SymbolicRepType
    {
        /// <summary>
        /// Spectrum input parameters are extracted from family file content.
        /// </summary>
        SRT_FromFamily,

        /// <summary>
        /// Spectrum input parameters are extracted from current project settings.
        /// </summary>
        SRT_FromProjectSettings,
    }


    /// <summary>
    /// Defines the classification of MEP systems in Revit.
    /// </summary>
    /// <remarks>
    /// This enum specifies the different types of MEP systems that can be created and managed in Revit.
    /// Each type represents a specific system for different building services such as air handling,
    /// plumbing, electrical power, or fire protection systems.
    /// </remarks>
    public enum SystemClassification
    {
        /// <summary>
        /// Undefined system type.
        /// </summary>
        Undefined,

        /// <summary>
        /// System for supply air ducts.
        /// </summary>
        SupplyAir,

        /// <summary>
        /// System for return air ducts.
        /// </summary>
        ReturnAir,

        /// <summary>
        /// System for exhaust air ducts.
        /// </summary>
        ExhaustAir,

        /// <summary>
        /// System for other air ducts.
        /// </summary>
        OtherAir,

        /// <summary>
        /// System for data cables.
        /// </summary>
        Data,

        /// <summary>
        /// System for power lines.
        /// </summary>
        Power,

        /// <summary>
        /// System for hydronic supply pipes.
        /// </summary>
        HydronicSupply,

        /// <summary>
        /// System for hydronic return pipes.
        /// </summary>
        HydronicReturn,

        /// <summary>
        /// System for telephone cables.
        /// </summary>
        Telephone,

        /// <summary>
        /// System for security cables.
        /// </summary>
        Security,

        /// <summary>
        /// System for fire alarm cables.
        /// </summary>
        FireAlarm,

        /// <summary>
        /// System for nurse call cables.
        /// </summary>
        NurseCall,

        /// <summary>
        /// System for control cables.
        /// </summary>
        Controls,

        /// <summary>
        /// System for communication cables.
        /// </summary>
        Communication,

        /// <summary>
        /// System for condensate drains.
        /// </summary>
        CondensateDrain,

        /// <summary>
        /// System for sanitary drains.
        /// </summary>
        Sanitary,

        /// <summary>
        /// System for vents (stacks).
        /// </summary>
        Vent,

        /// <summary>
        /// System for storm drains.
        /// </summary>
        Storm,

        /// <summary>
        /// System for domestic hot water pipes.
        /// </summary>
        DomesticHotWater,

        /// <summary>
        /// System for domestic cold water pipes.
        /// </summary>
        DomesticColdWater,

        /// <summary>
        /// System for recirculation pipes.
        /// </summary>
        Recirculation,

        /// <summary>
        /// System for other pipes.
        /// </summary>
        Other,

        /// <summary>
        /// System for wet fire suppression pipes.
        /// </summary>
        FireProtectionWet,

        /// <summary>
        /// System for dry fire suppression pipes.
        /// </summary>
        FireProtectionDry,

        /// <summary>
        /// System for pre-action fire suppression pipes.
        /// </summary>
        FireProtectionPreAction,

        /// <summary>
        /// System for other fire suppression pipes.
        /// </summary>
        FireProtectionOther,

        /// <summary>
        /// System for fitting parts.
        /// </summary>
        Fitting = 28,

        /// <summary>
        /// System for global settings.
        /// </summary>
        Global,

        /// <summary>
        /// System for balanced power circuits.
        /// </summary>
        PowerBalanced,

        /// <summary>
        /// System for unbalanced power circuits.
        /// </summary>
        PowerUnbalanced,

        /// <summary>
        /// System for conduit cable trays.
        /// </summary>
        CableTrayConduit
    }


    /// <summary>
    /// Defines the type of system or material assigned to a family element.
    /// </summary>
    /// <remarks>
    /// Corresponds to the top-level navigation structure in the Family Editor user interface,
    /// including pipe types, electrical systems, structural materials, and other system categories.   
    /// </remarks>
    public enum SystemType
    {
        /// <summary>
        /// No system type has been assigned.
        /// </summary>
        Undefined,

        /// <summary>
        /// Supply air system for HVAC distribution.
        /// </summary>
        SupplyAir,

        /// <summary>
        /// Return air system for HVAC circulation.
        /// </summary>
        ReturnAir,

        /// <summary>
        /// Exhaust air system for HVAC ventilation.
        /// </summary>
        ExhaustAir,

        /// <summary>
        /// Other air handling system.
        /// </summary>
        OtherAir,

        /// <summary>
        /// Data communication system (Low Voltage).
        /// </summary>
        Data,

        /// <summary>
        /// Main power distribution system.
        /// </summary>
        Power,

        /// <summary>
        /// Hydronic heating/cooling supply system.
        /// </summary>
        HydronicSupply,

        /// <summary>
        /// Hydronic heating/cooling return system.
        /// </summary>
        HydronicReturn,

        /// <summary>
        /// Telephone system (Low Voltage).
        /// </summary>
        Telephone,

        /// <summary>
        /// Security systems (Low Voltage).
        /// </summary>
        Security,

        /// <summary>
        /// Fire alarm systems (Low Voltage).
        /// </summary>
        FireAlarm,

        /// <summary>
        /// Nurse call systems (Low Voltage).
        /// </summary>
        NurseCall,

        /// <summary>
        /// Building control systems (Low Voltage).
        /// </summary>
        Controls,

        /// <summary>
        /// Communication systems (Low Voltage).
        /// </summary>
        Communication,

        /// <summary>
        /// Condensate drainage system.
        /// </summary>
        CondensateDrain,

        /// <summary>
        /// Sanitary (wastewater) system.
        /// </summary>
        Sanitary,

        /// <summary>
        /// Vent system for sewage evacuation.
        /// </summary>
        Vent,

        /// <summary>
        /// Storm water evacuation system.
        /// </summary>
        Storm,

        /// <summary>
        /// Domestic hot water system.
        /// </summary>
        DomesticHotWater,

        /// <summary>
        /// Domestic cold water system.
        /// </summary>
        DomesticColdWater,

        /// <summary>
        /// Water recirculation system.
        /// </summary>
        Recirculation,

        /// <summary>
        /// Other piping system.
        /// </summary>
        Other,

        /// <summary>
        /// Wet fire protection system.
        /// </summary>
        FireProtectionWet,

        /// <summary>
        /// Dry fire protection system.
        /// </summary>
        FireProtectionDry,

        /// <summary>
        /// Pre-action fire protection system.
        /// </summary>
        FireProtectionPreAction,

        /// <summary>
        /// Other fire protection system.
        /// </summary>
        FireProtectionOther,

        /// <summary>
        /// Fitting system.
        /// </summary>
        Fitting = 28,

        /// <summary>
        /// Global system that is not related to a specific system or not sure what system it belongs to.
        /// </summary>
        Global,

        /// <summary>
        /// Balanced power system.
        /// </summary>
        PowerBalanced,

        /// <summary>
        /// Unbalanced power system.
        /// </summary>
        PowerUnbalanced,

        /// <summary>
        /// Cable tray or conduit system.
        /// </summary>
        CableTrayConduit
    }

}
