using System;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    /// <summary>
    /// Connector graphics (shape) types.
    /// </summary>
    public enum CeConnectorGraphicsType
    {
        /// <summary>
        /// Unknown connector graphics type, this type is also used for sheet metal connector.
        /// </summary>
        ConnectorGraphics_Unknown = 0x0,

        /// <summary>
        /// A point shaped connector graphics.
        /// </summary>
        ConnectorGraphics_Point,

        /// <summary>
        /// A circular shaped connector graphics.
        /// </summary>
        ConnectorGraphics_Circle,

        /// <summary>
        /// An oval shaped connector graphics.
        /// </summary>
        ConnectorGraphics_Oval,

        /// <summary>
        /// A rectangular shaped connector graphics.
        /// </summary>
        ConnectorGraphics_Rectangle,
        Unknown = ConnectorGraphics_Unknown, Circular = ConnectorGraphics_Circle, Oval = ConnectorGraphics_Oval, Rectangular = ConnectorGraphics_Rectangle,
        ConnectorRound = ConnectorGraphics_Circle, ConnectorOval = ConnectorGraphics_Oval, ConnectorRectangular = ConnectorGraphics_Rectangle,
        GraphicsCircle = ConnectorGraphics_Circle, GraphicsEllipse = ConnectorGraphics_Oval, GraphicsRectangle = ConnectorGraphics_Rectangle,
        PreviewSizeObject = ConnectorGraphics_Rectangle, OriginalSizeObject = ConnectorGraphics_Rectangle, CableTrayFittingConnectorLineRectangular = ConnectorGraphics_Rectangle
    }

    /// <summary>
    /// Specifies the type of connector.
    /// </summary>
    public enum CeConnectorType
    {
        /// <summary>
        /// These numbers differ from ConnectorType. PipeConnector is 4 here but Pipe is 1 there,
        /// and DuctConnector is 3 versus Duct 2. Only Electrical agrees, at 5, so convert by name
        /// rather than by cast.
        /// </summary>
        UnknownConnector = 0x0,
        CableTrayConnector = 0x1,
        ConduitConnector = 0x2,
        DuctConnector = 0x3,
        PipeConnector = 0x4,
        ElectricalConnector = 0x5,
        Undefined = UnknownConnector, Cable = CableTrayConnector, Conduit = ConduitConnector, Duct = DuctConnector, Pipe = PipeConnector, Electrical = ElectricalConnector,
        CeConnectorType_Pipe = PipeConnector, ElectricalCableTrayConnector = CableTrayConnector, ElectricalConduitConnector = ConduitConnector, NutPlate = CableTrayConnector, Flow = 0x6
    }

    /// <summary>Specifies reference type.</summary>
    [Serializable]
    public enum GeometryReferenceType
    {
        /// <summary>Reference is a component occurrence.</summary>
        Occurrence = 0,
        /// <summary>Reference is a planar sketch.</summary>
        PlanarSketch = 1,
        /// <summary>Reference is a 3D sketch.</summary>
        Sketch3D = 2,
        /// <summary>Reference is an occurrence pattern.</summary>
        Pattern = 3,
        /// <summary>Reference is a surface body.</summary>
        SurfaceBody = 4
    }

    /// <summary>Specifies VBNode's state.</summary>
    public enum VBNodeDisplayState
    {
        /// <summary>Not defined.</summary>
        None,
        /// <summary>Default.</summary>
        Default,
        /// <summary>Fail.</summary>
        Sick,
        /// <summary>Suppressed.</summary>
        Supressed,
        /// <summary>Bound to its geometry.</summary>
        Valid,
        Enabled = Valid, Disabled = Supressed, Invalid = Sick, eVoidBodyDefault = Default, eVoidBodyActive = Valid, eVoidBodyBroken = Sick, eVoidBodySuppressed = Supressed
    }

}
