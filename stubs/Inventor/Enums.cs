// Stands in for the host program's COM interop API (namespace Inventor): its enums, with the members the project's files name.
namespace Inventor
{
    public enum AppearanceSourceTypeEnum
    {
    }

    public enum ArrowheadTypeEnum
    {
    }

    public enum BendReliefShapeEnum
    {
    }

    public enum BendTransitionEnum
    {
    }

    public enum BoundaryPatchConditionEnum
    {
    }

    public enum CommandIDEnum
    {
    }

    /// <summary>Flags: a change's reasons are or-ed, and 003 masks them with 4088 (bits 8 to 2048).</summary>
    [System.Flags]
    public enum CommandTypesEnum
    {
        kShapeEditCmdType = 1,
        kNonShapeEditCmdType = 2,
        kEditMaskCmdType = kShapeEditCmdType | kNonShapeEditCmdType,
        kUpdateWithReferencesCmdType = 8,
        kEnvironmentChangeCmdType = 16,
        kSchemaChangeCmdType = 32,
    }

    public enum ComparisonTypeEnum
    {
    }

    public enum DimensionOrientationEnum
    {
    }

    public enum DraftingStandardEnum
    {
        kDefault_DraftingStandard,
    }

    public enum DragStateEnum
    {
        kDragStateDragHandlerSelection,
    }

    public enum EnvironmentStateEnum
    {
        kActivateEnvironmentState,
        kResumeEnvironmentState,
        kSuspendEnvironmentState,
        kTerminateEnvironment,
        kActivateEnvironment = kActivateEnvironmentState,
        kResumeEnvironment = kResumeEnvironmentState,
        kSuspendEnvironment = kSuspendEnvironmentState,
        kTerminateEnvironmentState = kTerminateEnvironment,
    }

    public enum EventTimingEnum
    {
        kAfter,
        kBefore,
    }

    public enum FeatureApproximationTypeEnum
    {
    }

    public enum HandlingCodeEnum
    {
        kEventCanceled,
        kEventHandled,
        kEventNotHandled,
    }

    public enum HealthStatusEnum
    {
    }

    public enum InspectionDimensionShapeEnum
    {
        kNoInspectionBorder,
    }

    public enum MeasureTypeEnum
    {
    }

    public enum MouseButtonEnum
    {
        kLeftMouseButton,
    }

    public enum ObjectTypeEnum
    {
        kAssemblyComponentDefinitionObject, kModelParameterObject, kParameterObject, kPartComponentDefinitionObject, kSheetMetalComponentDefinitionObject, kUserParameterObject, kWeldmentComponentDefinitionObject,
    }

    public enum SelectionDeviceEnum
    {
        kBrowserSelection, kCollector, kGraphicsWindowSelection, kNative,
    }

    public enum ShellDirectionEnum
    {
        kInsideShellDirection,
    }

    public enum SolutionNatureEnum
    {
        kUniqueSolution,
    }

    public enum StyleSourceTypeEnum
    {
    }

    public enum TriadSegmentEnum
    {
    }

    public enum BrowserNodeDisplayStateEnum
    {
        // 004 CeConnector reads a saved state back by walking kGlyphNormal..kSickNodeBrowserSelected:
        // add members between these two.
        kGlyphNormal = 0,
        kSickNodeBrowser,
        kDisplayStateDisabled,
        kTransparent,
        kBrowserNodeNotColoredState,
        kAEDbiDisableStatus,
        kAEDbiIgnorePartitionTreeDisplayState,
        kAEDbiNormalStatus,
        kAEDbiSickStatus,
        kBrowserNodeBoldTextOn,
        kBrowserNodeColoredState,
        kBrowserNodeDefaultOn,
        kBrowserNodeDispStateDisabled,
        kBrowserNodeDispStateInvalid,
        kBrowserNodeDispStateNormal,
        kBrowserNodeDisplayStateDefault,
        kBrowserNodeDisplayStateOutOfSynch,
        kClientProvidedError,
        kClientProvidedSuppressed,
        kDisplayNormal,
        kDisplaySelected,
        kErrorGraySymbol,
        kHiddenBrowserDisplayState,
        kReadOnlyBrowserDisplayState,
        kSuppressedGraySymbol,
        kVisibleGraySymbol,
        kSickNodeBrowserSelected = 255,
    }

    public enum UnitsTypeEnum
    {
        kHertzFrequencyUnits,
        kCandelaLuminousIntensityUnits,
        kLumenLuminousFluxUnits,
        kLuxIlluminanceUnits,
        kCentimeterLengthUnits,
        kMillimeterLengthUnits,
        kMeterLengthUnits,
        kMicronLengthUnits,
        kInchLengthUnits,
        kFootLengthUnits,
        kYardLengthUnits,
        kMileLengthUnits,
        kRadianAngleUnits,
        kDegreeAngleUnits,
        kGradAngleUnits,
        kKilogramMassUnits,
        kGramMassUnits,
        kSlugMassUnits,
        kLbMassMassUnits,
        kOunceMassUnits,
        kSecondTimeUnits,
        kMinuteTimeUnits,
        kHourTimeUnits,
        kKelvinTemperatureUnits,
        kCelsiusTemperatureUnits,
        kFahrenheitTemperatureUnits,
        kMetersPerSecondSpeedUnits,
        kFeetPerSecondSpeedUnits,
        kMilesPerHourSpeedUnits,
        kAcreAreaUnits,
        kLiterVolumeUnits,
        kGallonLiquidVolumeUnits,
        kPascalPressureUnits,
        kPSIPressureUnits,
        kKSIPressureUnits,
        kNewtonForceUnits,
        kDyneForceUnits,
        kLbForceUnits,
        kOunceForceUnits,
        kWattPowerUnits,
        kHorsePowerPowerUnits,
        kJouleEnergyUnits,
        kThermoChemicalCalorieEnergyUnits,
        kThermoChemicalBTUEnergyUnits,
        kRPMAngularVelocityUnits,
        kNauticalMileLengthUnits,
        kMilLengthUnits,
        kSteradianAngleUnits,
        kCircularMilAreaUnits,
        kAmpElecCurrentUnits,
        kVoltElecVoltageUnits,
        kOhmElecResistanceUnits,
        kCoulombElecChargeUnits,
        kFaradElecCapacitanceUnits,
        kSiemensElecConductanceUnits,
        kMhoElecConductanceUnits,
        kWeberMagneticFluxUnits,
        kMaxwellMagneticFluxUnits,
        kTeslaMagneticInductionUnits,
        kGammaMagneticInductionUnits,
        kGaussMagneticInductionUnits,
        kHenryElecInductanceUnits,
        kOerstedMagneticInductionUnits,
        kDecimeterLengthUnits,
        kNanometerLengthUnits,
        kDefaultDisplayLengthUnits,
        kUnitlessUnits,
    }

    public enum DocumentTypeEnum
    {
        kPartDocumentObject,
        kAssemblyDocumentObject,
        kAssemblyDocument,
        kPartDocument,
        kDrawingDocumentObject,
        kUnknownDocumentObject,
    }

    public enum MemberEditScopeEnum
    {
        kEditAllMembers,
    }

    public enum ValueTypeEnum
    {
        kStringType,
        kByteArrayType,
        kIntegerType,
        kDoubleType,
    }

    public enum WorkPointDefinitionEnum
    {
        kCentroidWorkPointDefinition,
        kCurveAndEntityWorkPointDefinition,
        kLineAndFaceWorkPointDefinition,
        kMidPointWorkPointDefinition,
        kPointWorkPointDefinition,
        kThreePlanesWorkPointDefinition,
        kTorusCenterPointWorkPointDefinition,
        kSphereCenterPointWorkPointDefinition,
        kTwoLinesWorkPointDefinition,
        kFixedWorkPointDefinition,
    }

    public enum CurveTypeEnum
    {
        kCircleCurve,
        kCircularArcCurve,
        kEllipticalArcCurve,
        kLineSegmentCurve,
        kBSplineCurve,
        kEllipseFullCurve,
        kLineCurve, kPolylineCurve, kUnknownCurve,
    }

    public enum ModelStateTypeEnum
    {
        kPrimaryModelStateType,
        kUserModelStateType,
        kMemberModelStateType,
    }

    public enum SurfaceTypeEnum
    {
        kSphereSurface,
        kTorusSurface,
        kPlaneSurface,
        kBSplineSurface, kUnknownSurface,
        kCylinderSurface,
        kConeSurface,
    }

    public enum IOMechanismEnum
    {
        kFileBrowseIOMechanism,
    }

    public enum SystemOfMeasureEnum
    {
        kDefaultSystemOfMeasure,
    }

    public enum ApplicationFrameColorTypeEnum
    {
        kDarkApplicationFrameColor = 1,
        kDarkApplicationFrameColorType = kDarkApplicationFrameColor,
        kFrameColorBlack = kDarkApplicationFrameColor,
    }

    public enum ButtonDisplayEnum
    {
        kDisplayTextInLearningMode,
        kAlwaysDisplayText,
        kNoTextWithIcon,
    }

    public enum CommandBarTypeEnum
    {
        kPopUpCommandBar,
        kRegularCommandBar,
    }

    public enum CommandControlTypeEnum
    {
        kButtonControl,
        kPopupControl,
    }

    public enum DisplayTransformBehaviorEnum
    {
        kPixelScaling,
    }

    [System.Flags]
    public enum DockingStateEnum
    {
        kFloat = 1,
        kDockTop = 2,
        kDockLeft = 4,
    }

    public enum DocumentInterestTypeEnum
    {
        kAppFileOpenDocumentInterest,
    }

    public enum IconsColorTypeEnum
    {
        kBlueIconsColor,
    }

    public enum LineDefinitionSpaceEnum
    {
        kScreenLineDefinitionSpace,
    }

    public enum SelectionFilterEnum
    {
        kAllLinearEntities, kAllPlanarEntities, kAllPointEntities, kPartEdgeLinearFilter, kPartEdgeMidpointFilter,
        kPartFaceCylindricalFilter, kPartFacePlanarFilter, kPartFaceSphericalFilter, kPartFaceToroidalFilter,
        kPartVertexFilter, kSketchPointFilter, kWorkAxisFilter, kWorkPlaneFilter, kWorkPointFilter,
    }

    public enum TransactionStateEnum
    {
        kAbortedState,
        kOpenState,
        kCommittedState,
    }

    public enum UserInterfaceStyleEnum
    {
        kRibbonInterface,
        kClassicInterface,
    }

    public enum ParameterTypeEnum
    {
        kModelParameter,
        kUserParameter,
    }

    public enum ValueUnitsTypeEnum
    {
        kAngleUnits,
    }

    public enum ViewOrientationTypeEnum
    {
        kIsoTopRightViewOrientation,
    }
}
