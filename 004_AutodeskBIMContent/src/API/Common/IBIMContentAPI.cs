using BCD = Autodesk.BIMContent.BCD.Model;

using Autodesk.BIMContent.Inventor.API.Export;
using Autodesk.BIMContent.Inventor.API.Revit;
using Inventor;

namespace Autodesk.BIMContent.API.Common
{
    /// <summary>
    /// Entry point for the service. OpenDocument returns a separate context for each document.
    /// Every other member except Initialize is marked Obsolete with error set to false, so existing
    /// callers still compile and only get a warning. The two ExportBCD overloads differ only in the
    /// category type ID and family name arguments.
    /// </summary>
    public interface IBIMContentAPI
    {
        /// <summary>
        /// Takes the InventorServer instance. Nothing in this interface forces Initialize to run
        /// before OpenDocument or the obsolete members, so the calling order is not enforced by the
        /// type system.
        /// </summary>
        void Initialize(InventorServer server);

        /// <summary>
        /// Opens a document for processing and returns a BIM document context.
        /// This is the primary method for performing export operations.
        /// </summary>
        /// <param name="document">The Inventor document to open.</param>
        /// <returns>A BIM document context for performing export operations.</returns>
        IBIMDocumentContext OpenDocument(Document document);

        /// <summary>
        /// Sets the active document for processing.
        /// </summary>
        /// <param name="document">The Inventor document to make active.</param>
        /// <remarks>Deprecated: Use OpenDocument() instead for document-centric operations. This method will be removed in v2.0.</remarks>
        [System.Obsolete("Use OpenDocument() instead for document-centric operations. This method will be removed in v2.0.", false)]
        void SetActiveDocument(Document document);

        /// <summary>
        /// Gets the currently active document used for processing.
        /// </summary>
        /// <returns>The active Inventor document, or null if none is set.</returns>
        /// <remarks>Deprecated: Use OpenDocument() instead for document-centric operations. This method will be removed in v2.0.</remarks>
        [System.Obsolete("Use OpenDocument() instead for document-centric operations. This method will be removed in v2.0.", false)]
        Document GetActiveDocument();

        /// <summary>
        /// Retrieves the current Revit parameter classification information.
        /// </summary>
        /// <returns>The Revit classification interface containing category and behavior information.</returns>
        /// <remarks>Deprecated: Use OpenDocument().GetClassification() instead. This method will be removed in v2.0.</remarks>
        [System.Obsolete("Use OpenDocument().GetClassification() instead. This method will be removed in v2.0.", false)]
        IRevitClassification GetRevitClassification();

        /// <summary>
        /// Determines if the Revit parameters have been modified since last update.
        /// </summary>
        /// <returns>True if parameters need to be updated; false if already current.</returns>
        /// <remarks>Deprecated: Use OpenDocument().AreParametersDirty() instead. This method will be removed in v2.0.</remarks>
        [System.Obsolete("Use OpenDocument().AreParametersDirty() instead. This method will be removed in v2.0.", false)]
        bool AreRevitParametersDirty();

        /// <summary>
        /// Updates and synchronizes Revit parameters with current document state.
        /// </summary>
        /// <returns>True if update successful; false if update failed.</returns>
        /// <remarks>Deprecated: Use OpenDocument().UpdateParameters() instead. This method will be removed in v2.0.</remarks>
        [System.Obsolete("Use OpenDocument().UpdateParameters() instead. This method will be removed in v2.0.", false)]
        bool Update();

        /// <summary>
        /// Exports the active document to a BCD file in the specified format.
        /// </summary>
        /// <param name="cadFileFormat">The target CAD file format for geometry export.</param>
        /// <param name="outputFilePath">The destination file path for the BCD export.</param>
        /// <remarks>Deprecated: Use OpenDocument().Export() instead. This method will be removed in v2.0.</remarks>
        [System.Obsolete("Use OpenDocument().Export() instead. This method will be removed in v2.0.", false)]
        void ExportBCD(Autodesk.BIMContent.Inventor.API.Export.CADFileFormat cadFileFormat, string outputFilePath);

        /// <summary>
        /// Exports the active document to a BCD file with specific category and family information.
        /// </summary>
        /// <param name="cadFileFormat">The target CAD file format for geometry export.</param>
        /// <param name="outputFilePath">The destination file path for the BCD export.</param>
        /// <param name="categoryTypeID">The Revit category ID for the exported families.</param>
        /// <param name="familyName">The name to assign to the exported family.</param>
        /// <remarks>Deprecated: Use OpenDocument() API with SetCategory() and SetFamilyName() instead. This method will be removed in v2.0.</remarks>
        [System.Obsolete("Use OpenDocument() API with SetCategory() and SetFamilyName() instead. This method will be removed in v2.0.", false)]
        void ExportBCD(Autodesk.BIMContent.Inventor.API.Export.CADFileFormat cadFileFormat, string outputFilePath, string categoryTypeID, string familyName);
    }
}
