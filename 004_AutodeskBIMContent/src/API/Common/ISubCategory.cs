using System;
using Inventor;

namespace Autodesk.BIMContent.API.Common
{
    /// <summary>
    /// Represents a subcategory that can be registered and geometry assigned at the API level.
    /// Subcategories inherit properties from their parent category and define how geometry
    /// is classified within Revit parameter assignment rules.
    /// </summary>
    public interface ISubCategory
    {
        /// <summary>
        /// Gets the name of this subcategory.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the GUID string for the subcategory type ID.
        /// For custom subcategories, this is the persisted custom type ID.
        /// For built-in subcategories, this is the Autodesk.Revit.DB.ElementId value.
        /// </summary>
        string TypeId { get; }

        /// <summary>
        /// Gets a value indicating whether this subcategory is custom (true) or built-in (false).
        /// </summary>
        /// <remarks>
        /// Custom subcategories are created using Subcategory::CreateWithTypeId and allow
        /// users to define their own subcategory types. Built-in subcategories use Revit's
        /// predefined subcategory types.
        /// </remarks>
        bool IsCustom { get; }

        /// <summary>
        /// Gets the parent category type ID that this subcategory belongs to.
        /// </summary>
        string ParentCategoryTypeId { get; }

        /// <summary>
        /// Gets a value indicating whether this subcategory has any active geometry assets.
        /// </summary>
        /// <remarks>
        /// A subcategory is considered to have active geometry if it has at least one of the following:
        /// - Active ComponentOccurrence assets
        /// - Active PlanarSketch assets
        /// - Active Sketch3D assets
        /// - Active OccurrencePattern assets
        /// </remarks>
        bool HasActiveGeometry { get; }

        /// <summary>
        /// Gets the total count of active geometry assets currently assigned to this subcategory.
        /// </summary>
        /// <remarks>
        /// This count includes all types of ActiveAsset objects: ComponentOccurrence, PlanarSketch,
        /// Sketch3D, and OccurrencePattern. Void objects are not counted as they don't have
        /// associated geometry or ActiveAsset tracking.
        /// </remarks>
        int ActiveGeometryCount { get; }

        /// <summary>
        /// Assigns a component occurrence to this subcategory.
        /// </summary>
        /// <param name="occurrence">The component occurrence to assign.</param>
        /// <exception cref="ArgumentNullException">Thrown when occurrence is null.</exception>
        /// <exception cref="ArgumentException">Thrown when the occurrence is already assigned to another subcategory.</exception>
        void AssignGeometry(ComponentOccurrence occurrence);

        /// <summary>
        /// Assigns a planar sketch to this subcategory.
        /// </summary>
        /// <param name="sketch">The planar sketch to assign.</param>
        void AssignGeometry(PlanarSketch sketch);

        /// <summary>
        /// Assigns a 3D sketch to this subcategory.
        /// </summary>
        /// <param name="sketch3D">The 3D sketch to assign.</param>
        void AssignGeometry(Sketch3D sketch3D);

        /// <summary>
        /// Assigns an occurrence pattern to this subcategory.
        /// </summary>
        /// <param name="pattern">The occurrence pattern to assign.</param>
        void AssignGeometry(OccurrencePattern pattern);

        /// <summary>
        /// Deactivates a component occurrence from this subcategory.
        /// </summary>
        /// <param name="occurrence">The component occurrence to deactivate.</param>
        /// <returns>True if the occurrence was successfully deactivated; false if it was not active.</returns>
        bool UnassignGeometry(ComponentOccurrence occurrence);

        /// <summary>
        /// Deactivates a planar sketch from this subcategory.
        /// </summary>
        /// <param name="sketch">The planar sketch to deactivate.</param>
        /// <returns>True if the sketch was successfully deactivated; false if it was not active.</returns>
        bool UnassignGeometry(PlanarSketch sketch);

        /// <summary>
        /// Deactivates a 3D sketch from this subcategory.
        /// </summary>
        /// <param name="sketch3D">The 3D sketch to deactivate.</param>
        /// <returns>True if the sketch was successfully deactivated; false if it was not active.</returns>
        bool UnassignGeometry(Sketch3D sketch3D);

        /// <summary>
        /// Deactivates an occurrence pattern from this subcategory.
        /// </summary>
        /// <param name="pattern">The occurrence pattern to deactivate.</param>
        /// <returns>True if the pattern was successfully deactivated; false if it was not active.</returns>
        bool UnassignGeometry(OccurrencePattern pattern);
    }
}
