using System;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.Utility;

namespace Autodesk.BIMContent.API.Common
{
    /// <summary>
    /// Represents a subcategory with its geometry reference in the BIM document context.
    /// This class provides access to subcategory properties and geometry assignment capabilities.
    /// </summary>
    internal sealed class SubCategory : ISubCategory
    {
        /// <summary>
        /// The wrapper holds no state of its own; every property reads through to this info object,
        /// so changes made elsewhere to the info show up here at once.
        /// </summary>
        private readonly CeSubCategoryInfo _ceInfo;
        /// <summary>
        /// Used to find which subcategory already owns a piece of geometry and to flag the document
        /// as changed after any edit.
        /// </summary>
        private readonly BIMDocumentContext _context;

        /// <summary>
        /// Initializes a new instance of the SubCategory.
        /// </summary>
        /// <param name="ceInfo">The underlying CE subcategory information.</param>
        /// <param name="context">The BIM document context.</param>
        internal SubCategory(CeSubCategoryInfo ceInfo, BIMDocumentContext context)
        {
            // Both arguments are required because every member dereferences them without further
            // checks.
            _ceInfo = ceInfo ?? throw new ArgumentNullException("ceInfo");
            _context = context ?? throw new ArgumentNullException("context");
        }

        /// <summary>
        /// Gets the name of the subcategory.
        /// </summary>
        public string Name
        {
            // A null name is reported as an empty string, so callers can compare or display it
            // without a null check.
            get { return _ceInfo.Name ?? string.Empty; }
        }

        /// <summary>
        /// Gets the type identifier of the subcategory.
        /// </summary>
        public string TypeId
        {
            get { return _ceInfo.TypeId; }
        }

        /// <summary>
        /// Gets whether this subcategory is custom (true) or built-in (false).
        /// </summary>
        public bool IsCustom
        {
            get { return _ceInfo.IsCustom; }
        }

        /// <summary>
        /// Gets the parent category type identifier for this subcategory.
        /// </summary>
        public string ParentCategoryTypeId
        {
            get { return _ceInfo.ParentCategoryTypeId; }
        }

        /// <summary>
        /// Gets whether the subcategory has any active geometry element references.
        /// </summary>
        public bool HasActiveGeometry
        {
            get { return _ceInfo.HasActiveGeometryReferences(); }
        }

        /// <summary>
        /// Gets the number of active geometry element references.
        /// </summary>
        public int ActiveGeometryCount
        {
            // Sketch and solid references are counted apart by the info object and summed here, so
            // a subcategory holding one sketch and two solids reports 3.
            get { return _ceInfo.GetActiveSketchElementCount() + _ceInfo.GetActiveSolidElementCount(); }
        }

        /// <summary>
        /// Assigns an Inventor ComponentOccurrence object to this subcategory.
        /// </summary>
        /// <param name="occurrence">The component occurrence to assign.</param>
        /// <exception cref="ArgumentNullException">Thrown when occurrence is null.</exception>
        /// <exception cref="InvalidOperationException">Thrown when the underlying data is corrupted.</exception>
        public void AssignGeometry(global::Inventor.ComponentOccurrence occurrence)
        {
            if (occurrence == null)
                throw new ArgumentNullException("occurrence");

            // A piece of geometry belongs to at most one subcategory, so any current owner is
            // looked up before this one claims it.
            var existingSubcategory = _context.FindSubcategoryByGeometry(occurrence);
            // Names are compared without regard to case, so reassigning to the same subcategory
            // under a different casing does not remove and re-add the reference.
            if (existingSubcategory != null && !string.Equals(existingSubcategory.Name, Name, StringComparison.OrdinalIgnoreCase))
            {
                var existingCeInfo = _context.GetCeSubCategoryByName(existingSubcategory.Name);
                // The context returned a wrapper for the owner, but the name lookup found no info
                // behind it. The method stops here rather than leave the geometry listed under two
                // subcategories.
                if (existingCeInfo == null)
                {
                    Logger.Error($"[SubCategory.AssignGeometry] Data corruption detected: Subcategory '{existingSubcategory.Name}' wrapper exists but underlying CeSubCategoryInfo is null. ParametersManager or RevitSubCategories collection may be corrupted.");
                    throw new InvalidOperationException($"Internal error: Subcategory '{existingSubcategory.Name}' exists in wrapper but not in underlying data. Document may be corrupted.");
                }
                // The old reference is removed before the new one is added, which keeps the
                // one-owner rule intact if adding throws.
                existingCeInfo.RemoveGeometryElementReference(occurrence);
            }

            _ceInfo.AddGeometryElementReference(occurrence);
            // Marked on every call, including when the geometry was already assigned here.
            _context.MarkAsChanged();
        }

        /// <summary>
        /// Assigns an Inventor PlanarSketch object to this subcategory.
        /// </summary>
        /// <param name="sketch">The planar sketch to assign.</param>
        /// <exception cref="ArgumentNullException">Thrown when sketch is null.</exception>
        /// <exception cref="InvalidOperationException">Thrown when the underlying data is corrupted.</exception>
        public void AssignGeometry(global::Inventor.PlanarSketch sketch)
        {
            if (sketch == null)
                throw new ArgumentNullException("sketch");

            // Same reassignment rule as for occurrences: remove the geometry from its current
            // owner first, then add it here.
            var existingSubcategory = _context.FindSubcategoryByGeometry(sketch);
            if (existingSubcategory != null && !string.Equals(existingSubcategory.Name, Name, StringComparison.OrdinalIgnoreCase))
            {
                var existingCeInfo = _context.GetCeSubCategoryByName(existingSubcategory.Name);
                if (existingCeInfo == null)
                {
                    Logger.Error($"[SubCategory.AssignGeometry] Data corruption detected: Subcategory '{existingSubcategory.Name}' wrapper exists but underlying CeSubCategoryInfo is null. ParametersManager or RevitSubCategories collection may be corrupted.");
                    throw new InvalidOperationException($"Internal error: Subcategory '{existingSubcategory.Name}' exists in wrapper but not in underlying data. Document may be corrupted.");
                }
                existingCeInfo.RemoveGeometryElementReference(sketch);
            }

            _ceInfo.AddGeometryElementReference(sketch);
            _context.MarkAsChanged();
        }

        /// <summary>
        /// Assigns an Inventor Sketch3D object to this subcategory.
        /// </summary>
        /// <param name="sketch3D">The 3D sketch to assign.</param>
        /// <exception cref="ArgumentNullException">Thrown when sketch3D is null.</exception>
        /// <exception cref="InvalidOperationException">Thrown when the underlying data is corrupted.</exception>
        public void AssignGeometry(global::Inventor.Sketch3D sketch3D)
        {
            if (sketch3D == null)
                throw new ArgumentNullException("sketch3D");

            // Same reassignment rule as for occurrences, applied to 3D sketches.
            var existingSubcategory = _context.FindSubcategoryByGeometry(sketch3D);
            if (existingSubcategory != null && !string.Equals(existingSubcategory.Name, Name, StringComparison.OrdinalIgnoreCase))
            {
                var existingCeInfo = _context.GetCeSubCategoryByName(existingSubcategory.Name);
                if (existingCeInfo == null)
                {
                    Logger.Error($"[SubCategory.AssignGeometry] Data corruption detected: Subcategory '{existingSubcategory.Name}' wrapper exists but underlying CeSubCategoryInfo is null. ParametersManager or RevitSubCategories collection may be corrupted.");
                    throw new InvalidOperationException($"Internal error: Subcategory '{existingSubcategory.Name}' exists in wrapper but not in underlying data. Document may be corrupted.");
                }
                existingCeInfo.RemoveGeometryElementReference(sketch3D);
            }

            _ceInfo.AddGeometryElementReference(sketch3D);
            _context.MarkAsChanged();
        }

        /// <summary>
        /// Occurrence patterns follow the same one-owner reassignment rule as the other geometry
        /// types.
        /// </summary>
        public void AssignGeometry(global::Inventor.OccurrencePattern pattern)
        {
            if (pattern == null)
                throw new ArgumentNullException("pattern");

            var existingSubcategory = _context.FindSubcategoryByGeometry(pattern);
            if (existingSubcategory != null && !string.Equals(existingSubcategory.Name, Name, StringComparison.OrdinalIgnoreCase))
            {
                var existingCeInfo = _context.GetCeSubCategoryByName(existingSubcategory.Name);
                if (existingCeInfo == null)
                {
                    Logger.Error($"[SubCategory.AssignGeometry] Data corruption detected: Subcategory '{existingSubcategory.Name}' wrapper exists but underlying CeSubCategoryInfo is null. ParametersManager or RevitSubCategories collection may be corrupted.");
                    throw new InvalidOperationException($"Internal error: Subcategory '{existingSubcategory.Name}' exists in wrapper but not in underlying data. Document may be corrupted.");
                }
                existingCeInfo.RemoveGeometryElementReference(pattern);
            }

            _ceInfo.AddGeometryElementReference(pattern);
            _context.MarkAsChanged();
        }

        /// <summary>
        /// Remove the Inventor ComponentOccurrence element from this subcategory's geometry references.
        /// </summary>
        /// <param name="occurrence">The component occurrence to unassign.</param>
        /// <returns>True if the element was found and removed, false otherwise.</returns>
        public bool UnassignGeometry(global::Inventor.ComponentOccurrence occurrence)
        {
            // A null argument is treated as "not found" instead of throwing, unlike the assign
            // overloads.
            if (occurrence == null)
                return false;

            bool removed = _ceInfo.RemoveGeometryElementReference(occurrence);
            // The document is flagged only when a reference was actually removed, so unassigning
            // geometry that this subcategory does not hold leaves it unchanged.
            if (removed)
                _context.MarkAsChanged();
            return removed;
        }

        /// <summary>
        /// Remove a planar sketch element from this subcategory's geometry references.
        /// </summary>
        /// <param name="sketch">The planar sketch to unassign.</param>
        /// <returns>True if the element was found and removed, false otherwise.</returns>
        public bool UnassignGeometry(global::Inventor.PlanarSketch sketch)
        {
            if (sketch == null)
                return false;

            bool removed = _ceInfo.RemoveGeometryElementReference(sketch);
            if (removed)
                _context.MarkAsChanged();
            return removed;
        }

        /// <summary>
        /// Remove a 3D sketch element from this subcategory's geometry references.
        /// </summary>
        /// <param name="sketch3D">The 3D sketch to unassign.</param>
        /// <returns>True if the element was found and removed, false otherwise.</returns>
        public bool UnassignGeometry(global::Inventor.Sketch3D sketch3D)
        {
            if (sketch3D == null)
                return false;

            bool removed = _ceInfo.RemoveGeometryElementReference(sketch3D);
            if (removed)
                _context.MarkAsChanged();
            return removed;
        }

        /// <summary>
        /// Remove an Inventor OccurrencePattern object from this subcategory.
        /// </summary>
        /// <param name="pattern">The occurrence pattern to unassign.</param>
        /// <returns>True if the element was found and removed, false otherwise.</returns>
        public bool UnassignGeometry(global::Inventor.OccurrencePattern pattern)
        {
            if (pattern == null)
                return false;

            bool removed = _ceInfo.RemoveGeometryElementReference(pattern);
            if (removed)
                _context.MarkAsChanged();
            return removed;
        }
    }
}
