/*
 * Holds the attribute set and attribute names under which the parameter, connector, transformation
 * element and void geometry managers, and the document itself, store their data in an Inventor
 * document. Lookups such as NameIsUsed and indexing by name match these exact strings, so stored
 * data is found only under them.
 */
namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    /// <summary>
    /// This is the list of constants
    /// NOTE:-
    /// NEVER ALTER THE STRINGS 
    /// NEVER ALTER THE STRINGS 
    /// NEVER ALTER THE STRINGS 
    /// Altering the strings will cause version incompitiability of revited files.
    /// </summary>
    internal static class InventorConstants
    {
        /// <summary>
        /// The fields are private, and the public properties have only getters. So no code outside
        /// this class can reassign a name.
        /// </summary>
        private static string parameterManagerAttributeSetName = "MIDParameterAttributeSet";
        private static string parameterManagerAttributeName = "MIDParameterAttribute";
        private static string connectorManagerAttributeSetName = "MIDConnectorAttributeSet";
        private static string connectorManagerAttributeName = "MIDConnectorAttribute";
        /// <summary>
        /// CeTransformationManager uses this pair: the set holds its serialized JSON attribute. Its
        /// per-element reference-key sets are named by ElementId, not by these constants.
        /// </summary>
        private static string transformationManagerAttributeSetName = "MIDTransformationElementAttributeSet";
        private static string transformationManagerAttributeName = "MIDTransformationElementAttribute";
        private static string voidGeometryManagerAttributeSetName = "MIDVoidGeometryAttributeSet";
        private static string voidGeometryManagerAttributeName = "MIDVoidGeometryAttribute";
        /// <summary>
        /// This pair names the data stored for the document as a whole, kept separate from the
        /// per-manager pairs above.
        /// </summary>
        private static string documentAttributeSetName = "MIDBIMDocumentAttributeSet";
        private static string documentAttributeName = "MIDBIMDocumentAttribute";

        public static string ParameterManagerAttributeSetName { get { return parameterManagerAttributeSetName; } }
        public static string ParameterManagerAttributeName { get { return parameterManagerAttributeName; } }

        public static string ConnectorManagerAttributeSetName { get { return connectorManagerAttributeSetName; } }
        public static string ConnectorManagerAttributeName { get { return connectorManagerAttributeName; } }

        public static string TransformationManagerAttributeSetName { get { return transformationManagerAttributeSetName; } }
        public static string TransformationManagerAttributeName { get { return transformationManagerAttributeName; } }

        public static string VoidGeometryManagerAttributeSetName { get { return voidGeometryManagerAttributeSetName; } }
        public static string VoidGeometryManagerAttributeName { get { return voidGeometryManagerAttributeName; } }

        public static string DocumentAttributeSetName { get { return documentAttributeSetName; } }
        public static string DocumentAttributeName { get { return documentAttributeName; } }
    }
}
