using System;
using System.Collections.Generic;
using Autodesk.BIMContent.Inventor.API.Revit;

using Autodesk.BIMContent.Inventor.API.Export;
using Inventor;

namespace Autodesk.BIMContent.API.Common
{
    /// <summary>
    /// Defines strategies for handling subcategory migration when changing family categories.
    /// </summary>
    public enum SubcategoryMigrationStrategy
    {
        /// <summary>
        /// No migration - process all existing subcategories regardless of category compatibility.
        /// </summary>
        None,

        /// <summary>
        /// Convert incompatible built-in subcategory types to custom during category change.
        /// </summary>
        ConvertIncompatibleToCustom,

        /// <summary>
        /// Remove incompatible subcategories that have geometry assignments during category change.
        /// </summary>
        RemoveIncompatibleWithGeometry
    }

    /// <summary>
    /// Represents a BIM document processing context that manages the lifecycle of document parameters,
    /// classification information, and export operations. Implements IDisposable to ensure proper
    /// COM object cleanup and resource management.
    /// </summary>
    /// <remarks>
    /// This interface provides a document-centric approach to BIM content processing, encapsulating
    /// the document state and providing isolated contexts for different export operations.
    /// Each context maintains its own classification and parameter state, preventing cross-document
    /// state pollution in long-running applications.
    /// </remarks>
    public interface IBIMDocumentContext : IDisposable
    {
        /// <summary>
        /// Gets the Inventor document associated with this context.
        /// </summary>
        Document InventorDocument { get; }

        /// <summary>
        /// Gets a value indicating whether the document context has unsaved changes.
        /// </summary>
        bool HasChanges { get; }

        /// <summary>
        /// Retrieves the current Revit parameter classification information for this document context.
        /// </summary>
        /// <returns>The Revit classification interface containing category and behavior information.</returns>
        /// <exception cref="ObjectDisposedException">Thrown when the context has been disposed.</exception>
        IRevitClassification GetClassification();

        /// <summary>
        /// Sets the Revit category for this document context.
        /// The classification must be initialized using GetClassification() before calling this method.
        /// </summary>
        /// <param name="categoryTypeId">The Revit category ID to set.</param>
        /// <exception cref="ObjectDisposedException">Thrown when the context has been disposed.</exception>
        /// <exception cref="InvalidOperationException">Thrown when the classification is not initialized.</exception>
        void SetCategory(string categoryTypeId);

        /// <summary>
        /// Sets the Revit category for this document context with subcategory migration strategy.
        /// The classification must be initialized using GetClassification() before calling this method.
        /// </summary>
        /// <param name="categoryTypeId">The Revit category ID to set.</param>
        /// <param name="migrationStrategy">Strategy for handling existing subcategories that may become incompatible.</param>
        /// <exception cref="ObjectDisposedException">Thrown when the context has been disposed.</exception>
        /// <exception cref="InvalidOperationException">Thrown when the classification is not initialized.</exception>
        void SetCategory(string categoryTypeId, SubcategoryMigrationStrategy migrationStrategy);

        /// <summary>
        /// Sets the Revit family name for this document context.
        /// The classification must be initialized using GetClassification() before calling this method.
        /// </summary>
        /// <param name="familyName">The family name to set.</param>
        /// <exception cref="ObjectDisposedException">Thrown when the context has been disposed.</exception>
        /// <exception cref="InvalidOperationException">Thrown when the classification is not initialized.</exception>
        void SetFamilyName(string familyName);

        /// <summary>
        /// Sets the Revit family type name for this document context.
        /// The classification must be initialized using GetClassification() before calling this method.
        /// </summary>
        /// <param name="typeName">The type name to set.</param>
        /// <exception cref="ObjectDisposedException">Thrown when the context has been disposed.</exception>
        /// <exception cref="InvalidOperationException">Thrown when the classification is not initialized.</exception>
        void SetFamilyTypeName(string typeName);

        /// <summary>
        /// Determines if the Revit parameters have been modified since last update.
        /// </summary>
        /// <returns>True if parameters need to be updated; false if already current.</returns>
        /// <exception cref="ObjectDisposedException">Thrown when the context has been disposed.</exception>
        bool AreParametersDirty();

        /// <summary>
        /// Updates and synchronizes Revit parameters with current document state.
        /// </summary>
        /// <returns>True if update successful; false if update failed.</returns>
        /// <exception cref="ObjectDisposedException">Thrown when the context has been disposed.</exception>
        bool UpdateParameters();

        /// <summary>
        /// Registers a built-in subcategory with this document context.
        /// </summary>
        /// <param name="name">The name for the subcategory.</param>
        /// <param name="typeId">The GUID string for the built-in subcategory type ID.</param>
        /// <returns>The created built-in subcategory instance.</returns>
        /// <exception cref="ObjectDisposedException">Thrown when the context has been disposed.</exception>
        /// <exception cref="InvalidOperationException">Thrown when the classification is not initialized.</exception>
        /// <exception cref="ArgumentException">Thrown when name or typeId is invalid, or subcategory already exists.</exception>
        ISubCategory RegisterBuiltInSubcategory(string name, string typeId);

        /// <summary>
        /// Creates a custom subcategory with this document context.
        /// </summary>
        /// <param name="name">The name for the custom subcategory.</param>
        /// <returns>The created custom subcategory instance.</returns>
        /// <exception cref="ObjectDisposedException">Thrown when the context has been disposed.</exception>
        /// <exception cref="InvalidOperationException">Thrown when the classification is not initialized.</exception>
        /// <exception cref="ArgumentException">Thrown when name is invalid or subcategory already exists.</exception>
        ISubCategory CreateCustomSubcategory(string name);

        /// <summary>
        /// Gets a subcategory by name.
        /// </summary>
        /// <param name="name">The name of the subcategory to retrieve.</param>
        /// <returns>The subcategory, or null if not found.</returns>
        /// <exception cref="ObjectDisposedException">Thrown when the context has been disposed.</exception>
        ISubCategory GetSubcategory(string name);

        /// <summary>
        /// Gets all subcategories in this document context.
        /// </summary>
        /// <returns>An enumerable collection of all subcategories.</returns>
        /// <exception cref="ObjectDisposedException">Thrown when the context has been disposed.</exception>
        IReadOnlyList<ISubCategory> GetSubcategories();

        /// <summary>
        /// Gets subcategories that are compatible with the current main category using Revit's API validation.
        /// </summary>
        /// <returns>A collection of compatible subcategories.</returns>
        /// <exception cref="ObjectDisposedException">Thrown when the context has been disposed.</exception>
        /// <exception cref="InvalidOperationException">Thrown when the classification is not initialized.</exception>
        IReadOnlyList<ISubCategory> GetCompatibleSubcategories();

        /// <summary>
        /// Deletes a subcategory from this document context.
        /// </summary>
        /// <param name="name">The name of the subcategory to delete.</param>
        /// <returns>True if deletion was successful; false otherwise.</returns>
        /// <exception cref="ObjectDisposedException">Thrown when the context has been disposed.</exception>
        bool DeleteSubcategory(string name);

        /// <summary>
        /// Finds the first subcategory that has the specified component occurrence as an active geometry asset.
        /// </summary>
        /// <param name="occurrence">The component occurrence to search for.</param>
        /// <returns>The subcategory that has the occurrence as an active asset, or null if none found.</returns>
        /// <exception cref="ObjectDisposedException">Thrown when the context has been disposed.</exception>
        /// <exception cref="ArgumentNullException">Thrown when occurrence is null.</exception>
        ISubCategory FindSubcategoryByGeometry(ComponentOccurrence occurrence);

        /// <summary>
        /// Finds the first subcategory that has the specified planar sketch as an active geometry asset.
        /// </summary>
        /// <param name="sketch">The planar sketch to search for.</param>
        /// <returns>The subcategory that has the sketch as an active asset, or null if none found.</returns>
        /// <exception cref="ObjectDisposedException">Thrown when the context has been disposed.</exception>
        /// <exception cref="ArgumentNullException">Thrown when sketch is null.</exception>
        ISubCategory FindSubcategoryByGeometry(PlanarSketch sketch);

        /// <summary>
        /// Finds the first subcategory that has the specified 3D sketch as an active geometry asset.
        /// </summary>
        /// <param name="sketch3D">The 3D sketch to search for.</param>
        /// <returns>The subcategory that has the sketch as an active asset, or null if none found.</returns>
        /// <exception cref="ObjectDisposedException">Thrown when the context has been disposed.</exception>
        /// <exception cref="ArgumentNullException">Thrown when sketch3D is null.</exception>
        ISubCategory FindSubcategoryByGeometry(Sketch3D sketch3D);

        /// <summary>
        /// Finds the first subcategory that has the specified occurrence pattern as an active geometry asset.
        /// </summary>
        /// <param name="pattern">The occurrence pattern to search for.</param>
        /// <returns>The subcategory that has the pattern as an active asset, or null if none found.</returns>
        /// <exception cref="ObjectDisposedException">Thrown when the context has been disposed.</exception>
        /// <exception cref="ArgumentNullException">Thrown when pattern is null.</exception>
        ISubCategory FindSubcategoryByGeometry(OccurrencePattern pattern);

        /// <summary>
        /// Gets all subcategories that have any active geometry assets assigned to them.
        /// </summary>
        /// <returns>A collection of subcategories that have active geometry assets.</returns>
        /// <exception cref="ObjectDisposedException">Thrown when the context has been disposed.</exception>
        IReadOnlyList<ISubCategory> GetSubcategoriesWithGeometry();

        /// <summary>
        /// Saves changes to the underlying Inventor document.
        /// </summary>
        /// <exception cref="ObjectDisposedException">Thrown when the context has been disposed.</exception>
        void SaveChanges();

        /// <summary>
        /// Reverts changes in the underlying Inventor document.
        /// </summary>
        /// <exception cref="ObjectDisposedException">Thrown when the context has been disposed.</exception>
        void RevertChanges();

        /// <summary>
        /// Exports the document to a BCD file using this document context.
        /// </summary>
        /// <param name="outputFilePath">The destination file path for the BCD export.</param>
        /// <param name="cadFileFormat">The target CAD file format for geometry export.</param>
        /// <exception cref="ObjectDisposedException">Thrown when the context has been disposed.</exception>
        void Export(string outputFilePath, CADFileFormat cadFileFormat);
    }
}
