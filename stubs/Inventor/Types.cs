// Stands in for the host program's COM interop API (namespace Inventor): its object interfaces; members are added per part in Members.<part>.cs.
namespace Inventor
{
    public partial interface AliasFreeformFeature
    {
    }

    public partial interface Application
    {
    }

    public partial interface Asset
    {
    }

    public partial interface AttributeSets
    {
    }

    public partial interface BendDefinition
    {
    }

    public partial interface BoundaryPatchDefinition
    {
    }

    public partial interface BoundaryPatchFeature
    {
    }

    public partial interface Box
    {
    }

    public partial interface ChamferDefinition
    {
    }

    public partial interface Color
    {
    }

    public partial interface CommandBar
    {
    }

    public partial interface CommandControls
    {
    }

    public partial interface ComponentDefinition
    {
    }

    public partial interface ComponentOccurrence
    {
    }

    public partial interface ComponentOccurrencesEnumerator
    {
    }

    public partial interface ConstraintLimits
    {
    }

    public partial interface ContourFlangeDefinition
    {
    }

    public partial interface ContourFlangeFeature
    {
    }

    public partial interface CornerChamferDefinition
    {
    }

    public partial interface CornerRoundDefinition
    {
    }

    public partial interface CornerRoundFeature
    {
    }

    public partial interface CutDefinition
    {
    }

    public partial interface CutFeature
    {
    }

    public partial interface DecalFeature
    {
    }

    public partial interface DeleteFaceFeature
    {
    }

    public partial interface DesignProject
    {
    }

    public partial interface DimensionConstraint
    {
    }

    public partial interface DimensionStyle
    {
    }

    public partial interface DimensionText
    {
    }

    public partial interface DirectEditOperations
    {
    }

    public partial interface DockableWindow
    {
    }

    public partial interface DocumentDescriptor
    {
    }

    public partial interface DrawingSketch
    {
    }

    public partial interface DynamicSimulations
    {
    }

    public partial interface Edge
    {
    }

    public partial interface EdgeCollection
    {
    }

    public partial interface Edges
    {
    }

    public partial interface Environment
    {
    }

    public partial interface ExtendFeature
    {
    }

    public partial interface Face
    {
    }

    public partial interface FaceCollection
    {
    }

    public partial interface FaceFeatureDefinition
    {
    }

    public partial interface Faces
    {
    }

    public partial interface FeatureDimensions
    {
    }

    public partial interface FeaturePatternElements
    {
    }

    public partial interface FileNamingDefaultsOptions
    {
    }

    public partial interface FileOpenOptions
    {
    }

    public partial interface FileUIEvents
    {
    }

    public partial interface FlangeDefinition
    {
    }

    public partial interface FoldDefinition
    {
    }

    public partial interface GeometryIntent
    {
    }

    public partial interface HemDefinition
    {
    }

    public partial interface HemFeature
    {
    }

    public partial interface Layer
    {
    }

    public partial interface LipFeature
    {
    }

    public partial interface MarkDefinition
    {
    }

    public partial interface Matrix
    {
    }

    public partial interface Matrix2d
    {
    }

    public partial interface MidSurfaceThicknesses
    {
    }

    public partial interface MiniToolbarListItem
    {
    }

    public partial interface ModelState
    {
    }

    public partial interface NameValueMap
    {
    }

    public partial interface NonParametricBaseFeature
    {
    }

    public partial interface ObjectCollection
    {
    }

    public partial interface ObjectsEnumerator
    {
    }

    public partial interface OffsetConstraint
    {
    }

    public partial interface Parameter
    {
    }

    public partial interface ParametersEnumerator
    {
    }

    public partial interface Path
    {
    }

    public partial interface Point
    {
    }

    public partial interface Point2d
    {
    }

    public partial interface Profile
    {
    }

    public partial interface PunchNote
    {
    }

    public partial interface RadialMarkingMenu
    {
    }

    public partial interface ReferenceComponent
    {
    }

    public partial interface ReferenceFeature
    {
    }

    public partial interface ReferencedFileDescriptor
    {
    }

    public partial interface RenderStyle
    {
    }

    public partial interface RibDefinition
    {
    }

    public partial interface RuledSurfaceDefinition
    {
    }

    public partial interface RuledSurfaceEdgeFacePairs
    {
    }

    public partial interface RuledSurfaceFeature
    {
    }

    public partial interface Sheet
    {
    }

    public partial interface ShellDefinition
    {
    }

    public partial interface SimplifyDefinition
    {
    }

    public partial interface SimplifyFeature
    {
    }

    public partial interface Sketch
    {
    }

    public partial interface Sketch3D
    {
    }

    public partial interface SketchDrivenPatternDefinition
    {
    }

    public partial interface SketchEntity
    {
    }

    public partial interface SketchEntity3D
    {
    }

    public partial interface SketchImage
    {
    }

    public partial interface SketchLine
    {
    }

    public partial interface SketchLine3D
    {
    }

    public partial interface SketchPoint
    {
    }

    public partial interface SlotDefinition
    {
    }

    public partial interface SurfaceBodies
    {
    }

    public partial interface SurfaceBody
    {
    }

    public partial interface Tolerance
    {
    }

    public partial interface Transaction
    {
    }

    public partial interface UnitVector
    {
    }

    public partial interface UnitVector2d
    {
    }

    public partial interface View
    {
    }

    public partial interface WebView
    {
    }

    public partial interface WorkAxis
    {
    }

    public partial interface WorkPlane
    {
    }

    public partial interface WorkPoint
    {
    }

    public partial interface _Document
    {
    }

    public partial interface _DrawingDocument
    {
    }

    public partial interface iFeatureDefinition
    {
    }

    public partial interface iFeatureTemplateDescriptor
    {
    }

    public partial interface iMateDefinition
    {
    }
}
