/*
 * Wraps one Inventor part or assembly document and exposes its Revit classification data:
 * category, family name, family type name, and subcategories with their links to geometry. Reads
 * and edits go through a CeDocument snapshot held in _ceDocument. Each setter changes that
 * snapshot in memory and raises _hasChanges, and nothing reaches the Inventor document until
 * SaveChanges serializes the snapshot back. RevertChanges, and GetClassification when nothing is
 * pending, rebuild the snapshot from the document. Dispose saves pending edits and then blocks
 * further use. Changing the category can also migrate built-in subcategories that the new category
 * does not accept, through the private helpers at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.BIMContent.API.Common
{
    internal sealed class BIMDocumentContext : IBIMDocumentContext
    {
        /// <summary>
        /// Kept only to hand to the exporter in Export.
        /// </summary>
        private readonly global::Inventor.InventorServer _server;
        /// <summary>
        /// Working copy of the document's BIM parameters. GetClassification replaces it while no
        /// edits are pending, RevertChanges replaces it, and Dispose sets it to null, after which
        /// ThrowIfDisposed stops every public method before it is read.
        /// </summary>
        private Autodesk.BIMContent.Inventor.API.InventorInternal.CeDocument _ceDocument;
        /// <summary>
        /// True while any edit to _ceDocument is pending; SaveChanges and RevertChanges reset it,
        /// and while it is true GetClassification keeps the current snapshot instead of rebuilding
        /// it.
        /// </summary>
        private bool _hasChanges = false;
        private bool _disposed = false;

        internal BIMDocumentContext(global::Inventor.InventorServer server, global::Inventor.Document inventorDocument)
        {
            // Both arguments are null-checked before DocumentType is read, so a null document
            // gives ArgumentNullException instead of failing on the property access.
            _server = server ?? throw new ArgumentNullException(nameof(server));
            InventorDocument = inventorDocument ?? throw new ArgumentNullException(nameof(inventorDocument));

            // Only part and assembly documents are accepted; any other document type is rejected
            // before a snapshot is built.
            if (inventorDocument.DocumentType != global::Inventor.DocumentTypeEnum.kPartDocumentObject &&
                inventorDocument.DocumentType != global::Inventor.DocumentTypeEnum.kAssemblyDocumentObject)
                throw new ArgumentException("Document must be a Part or Assembly document.", nameof(inventorDocument));

            // The first snapshot is read straight from the document, so a new context starts with
            // no pending changes.
            _ceDocument = new Autodesk.BIMContent.Inventor.API.InventorInternal.CeDocument(inventorDocument, false);
            _hasChanges = false;
        }

        /// <summary>
        /// The wrapped document, fixed for the life of the context; it is the source for rebuilding
        /// the snapshot, the target of SaveChanges and the input to Export.
        /// </summary>
        public global::Inventor.Document InventorDocument { get; }

        public bool HasChanges => _hasChanges;

        /// <summary>
        /// Gets complete Revit classification information including category, family name, type name, and behavior parameters.
        /// </summary>
        public IRevitClassification GetClassification()
        {
            ThrowIfDisposed();
            // The callback runs before the snapshot is rebuilt, so anything it writes into the
            // Inventor document shows up in the classification returned when no edits are pending.
            InvokeBeforeReadCallback();

            // Refresh the underlying CE document snapshot, when no edits are pending, so the
            // returned classification reflects the current state of the Inventor document.
            if (!_hasChanges)
                _ceDocument = new Autodesk.BIMContent.Inventor.API.InventorInternal.CeDocument(InventorDocument, false);

            // Every ParametersManager lookup is null-conditional, so a document without
            // classification data yields an object whose template, category and family fields are
            // null; only UnitSystem is always read from the Inventor document itself.
            var classification = new Autodesk.BIMContent.Inventor.API.Revit.RevitClassification
            {
                Behavior = new Autodesk.BIMContent.Inventor.API.Revit.RevitBehavior
                {
                    TemplateName = _ceDocument.ParametersManager?.BehaviorType?.TemplateName,
                    UnitSystem = Autodesk.BIMContent.Inventor.API.Utility.InventorUtils.GetDocumentUnits(InventorDocument)
                },
                Category = new Autodesk.BIMContent.Inventor.API.Revit.RevitCategory
                {
                    Name = _ceDocument.ParametersManager?.RevitCategory?.Name,
                    TypeId = _ceDocument.ParametersManager?.RevitCategory?.TypeId,
                    Parameters = _ceDocument.ParametersManager?.RevitCategory?.Parameters
                },
                FamilyName = _ceDocument.ParametersManager?.RevitFamilyName
            };

            // A missing parameter or an unset value gives an empty family type name rather than
            // null; otherwise the stored value is converted with Convert.ToString.
            if (_ceDocument.ParametersManager?.FamilyTypeNameParameter?.Value?.Value == null)
                classification.FamilyTypeName = Convert.ToString(string.Empty);
            else
                classification.FamilyTypeName = Convert.ToString(_ceDocument.ParametersManager?.FamilyTypeNameParameter?.Value?.Value);

            return classification;
        }

        /// <summary>
        /// Sets the Revit category for this document.
        /// </summary>
        public void SetCategory(string categoryTypeId)
        {
            ThrowIfDisposed();
            // Behaves like the two-argument overload with SubcategoryMigrationStrategy.None:
            // existing subcategories are kept even when the new category does not accept them.
            ValidateNotEmpty(categoryTypeId, nameof(categoryTypeId));

            // Only ids that RevitBuiltInUtils resolves are accepted, and the name stored beside
            // the id comes from that lookup, not from the caller.
            var builtInCategory = Autodesk.BIMContent.Inventor.API.InventorInternal.RevitBuiltInUtils.GetBuiltInCategoryByTypeId(categoryTypeId);
            if (builtInCategory == null)
                throw new InvalidOperationException($"Category with type ID '{categoryTypeId}' not found");

            // Id and name are written together so the two category fields agree; the edit exists
            // only in the snapshot until SaveChanges.
            _ceDocument.ParametersManager.RevitCategoryTypeId = categoryTypeId;
            _ceDocument.ParametersManager.RevitCategoryName = builtInCategory.Name;
            _hasChanges = true;
        }

        /// <summary>
        /// Sets the Revit category for this document with explicit control over subcategory migration.
        /// </summary>
        /// <param name="categoryTypeId">The category type ID to set.</param>
        /// <param name="migrationStrategy">
        /// Strategy for handling incompatible subcategories:
        /// - None: Leave subcategories unchanged
        /// - ConvertIncompatibleToCustom: Convert incompatible built-ins to custom (preserves geometry)
        /// - RemoveIncompatibleWithGeometry: Remove incompatible subcategories and their geometry
        /// </param>
        public void SetCategory(string categoryTypeId, SubcategoryMigrationStrategy migrationStrategy)
        {
            ThrowIfDisposed();
            ValidateNotEmpty(categoryTypeId, nameof(categoryTypeId));

            var builtInCategory = Autodesk.BIMContent.Inventor.API.InventorInternal.RevitBuiltInUtils.GetBuiltInCategoryByTypeId(categoryTypeId);
            if (builtInCategory == null)
                throw new InvalidOperationException($"Category with type ID '{categoryTypeId}' not found");

            // Apply migration strategy
            if (migrationStrategy != SubcategoryMigrationStrategy.None)
            {
                // Runs after the id is validated, so an unknown category throws before any
                // subcategory is converted or removed. It receives the new id explicitly because
                // the stored category is only overwritten afterwards.
                MigrateSubcategoriesForCategory(categoryTypeId, migrationStrategy);
            }

            _ceDocument.ParametersManager.RevitCategoryTypeId = categoryTypeId;
            _ceDocument.ParametersManager.RevitCategoryName = builtInCategory.Name;
            _hasChanges = true;
        }

        /// <summary>
        /// Sets the Revit family name for this document.
        /// </summary>
        public void SetFamilyName(string familyName)
        {
            ThrowIfDisposed();
            ValidateNotEmpty(familyName, nameof(familyName));
            // Any non-blank name is stored exactly as given.
            _ceDocument.ParametersManager.RevitFamilyName = familyName;
            _hasChanges = true;
        }

        /// <summary>
        /// Sets the Revit family type name for this document.
        /// </summary>
        public void SetFamilyTypeName(string typeName)
        {
            ThrowIfDisposed();
            ValidateNotEmpty(typeName, nameof(typeName));

            // When the document has no family type name parameter, the call returns without
            // storing the name and without marking changes, and the caller gets no signal of this.
            if (_ceDocument.ParametersManager.FamilyTypeNameParameter != null)
            {
                _ceDocument.ParametersManager.FamilyTypeNameParameter.RawValue = typeName;
                _hasChanges = true;
            }
        }

        /// <summary>
        /// Checks if parameters need to be updated based on current document state.
        /// </summary>
        public bool AreParametersDirty()
        {
            ThrowIfDisposed();
            // A query on the snapshot only; it does not change HasChanges.
            return _ceDocument.IsUpdateParametersRequired();
        }

        /// <summary>
        /// Updates parameters based on current document state.
        /// </summary>
        public bool UpdateParameters()
        {
            ThrowIfDisposed();
            // HasChanges is raised only when Update reports a change, so an update with nothing to
            // do leaves a clean context clean and GetClassification still rebuilds its snapshot.
            var updated = _ceDocument.Update();
            if (updated)
                _hasChanges = true;
            return updated;
        }

        /// <summary>
        /// Registers a built-in subcategory (IsCustom=false) for the current document category.
        /// The subcategory type must be compatible with the current category according to the
        /// <see cref="Autodesk.BIMContent.Inventor.API.InventorInternal.CeSubCategoryCompatibilityManager"/> registry.
        /// </summary>
        /// <param name="name">Display name of the subcategory.</param>
        /// <param name="typeId">The type ID of the subcategory in the registry.</param>
        /// <returns>The registered subcategory info.</returns>
        /// <exception cref="ArgumentException">If name or typeId is null or empty.</exception>
        /// <exception cref="InvalidOperationException">If category is not set, subcategory is incompatible with current category, or operation fails.</exception>
        public ISubCategory RegisterBuiltInSubcategory(string name, string typeId)
        {
            ThrowIfDisposed();
            ValidateNotEmpty(name, nameof(name));
            ValidateNotEmpty(typeId, nameof(typeId));

            // The category must be set first because the subcategory is stored under that parent
            // id and the compatibility check needs it.
            var categoryTypeId = _ceDocument.ParametersManager?.RevitCategoryTypeId;
            if (string.IsNullOrWhiteSpace(categoryTypeId))
                throw new InvalidOperationException("Cannot register built-in subcategory: document category is not set. Use SetCategory() first.");

            // The same registry check with isCustomSubcategory false: an unregistered type id is
            // rejected.
            if (!Autodesk.BIMContent.Inventor.API.InventorInternal.CeSubCategoryCompatibilityManager.Instance.IsSubcategoryCompatibleWithCategory(typeId, categoryTypeId, false))
                throw new InvalidOperationException($"Subcategory type '{typeId}' is not compatible with category '{categoryTypeId}'.");

            // The name clash check runs after compatibility, so an incompatible type is reported
            // even when the name is also taken.
            if (SubcategoryNameExists(name))
                throw new InvalidOperationException($"Subcategory '{name}' already exists.");

            // A null result means the parameters manager refused the entry; throwing here leaves
            // HasChanges untouched.
            var subcategory = _ceDocument.ParametersManager.AddSubCategory(name, typeId, categoryTypeId);
            if (subcategory == null)
                throw new InvalidOperationException($"Failed to register built-in subcategory '{name}'. The underlying API rejected the subcategory creation.");

            _hasChanges = true;
            // The returned wrapper holds this context alongside the stored subcategory info.
            return new SubCategory(subcategory, this);
        }

        /// <summary>
        /// Creates a new custom subcategory for this document.
        /// </summary>
        public ISubCategory CreateCustomSubcategory(string name)
        {
            ThrowIfDisposed();
            ValidateNotEmpty(name, nameof(name));

            var categoryTypeId = _ceDocument.ParametersManager?.RevitCategoryTypeId;
            if (string.IsNullOrWhiteSpace(categoryTypeId))
                throw new InvalidOperationException("Cannot create custom subcategory: document category is not set. Use SetCategory() first.");

            if (SubcategoryNameExists(name))
                throw new InvalidOperationException($"Subcategory '{name}' already exists.");

            // Unlike RegisterBuiltInSubcategory there is no registry check: a custom subcategory
            // is added under whatever category is currently set.
            var subcategory = _ceDocument.ParametersManager.AddCustomSubCategory(name, categoryTypeId);
            if (subcategory == null)
                throw new InvalidOperationException($"Failed to create custom subcategory '{name}'. The underlying API rejected the subcategory creation.");

            _hasChanges = true;
            return new SubCategory(subcategory, this);
        }

        /// <summary>
        /// Gets a subcategory by name.
        /// </summary>
        public ISubCategory GetSubcategory(string name)
        {
            ThrowIfDisposed();
            ValidateNotEmpty(name, nameof(name));
            
            // Returns the first subcategory whose name matches ignoring case; null when none match
            // or the list is absent.
            var subcategory = _ceDocument.ParametersManager.RevitSubCategories?.FirstOrDefault(
                s => s.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
            
            return subcategory != null ? new SubCategory(subcategory, this) : null;
        }

        /// <summary>
        /// Gets all subcategories.
        /// </summary>
        public IReadOnlyList<ISubCategory> GetSubcategories()
        {
            ThrowIfDisposed();
            // An absent list gives an empty result rather than null, and each entry is wrapped in
            // a new SubCategory on every call.
            return (_ceDocument.ParametersManager?.RevitSubCategories ?? new List<Autodesk.BIMContent.Inventor.API.InventorInternal.CeSubCategoryInfo>())
                .Select(ce => (ISubCategory)new SubCategory(ce, this))
                .ToList();
        }

        /// <summary>
        /// Gets all subcategories that are compatible with the current document category.
        /// </summary>
        public IReadOnlyList<ISubCategory> GetCompatibleSubcategories()
        {
            ThrowIfDisposed();

            var categoryTypeId = _ceDocument.ParametersManager?.RevitCategoryTypeId;
            if (string.IsNullOrWhiteSpace(categoryTypeId))
                throw new InvalidOperationException("Cannot get compatible subcategories: document category is not set. Use SetCategory() first.");

            // Registry ids go into a case-insensitive set so each subcategory is checked with one
            // lookup. Example: if the registry returns "A" and "B", a built-in with TypeId "a" is
            // kept, while one with "C" or with no TypeId is dropped.
            var compatibleTypeIds = new HashSet<string>(
                Autodesk.BIMContent.Inventor.API.InventorInternal.CeSubCategoryCompatibilityManager.Instance.GetCompatibleSubcategories(categoryTypeId),
                StringComparer.OrdinalIgnoreCase);

            // Custom subcategories are always listed; built-in ones only when their TypeId is in
            // the compatible set.
            return (_ceDocument.ParametersManager?.RevitSubCategories ?? new List<Autodesk.BIMContent.Inventor.API.InventorInternal.CeSubCategoryInfo>())
                .Where(s => s.IsCustom || (!string.IsNullOrEmpty(s.TypeId) && compatibleTypeIds.Contains(s.TypeId)))
                .Select(ce => (ISubCategory)new SubCategory(ce, this))
                .ToList();
        }

        /// <summary>
        /// Deletes a custom subcategory by name. Built-in subcategories cannot be deleted.
        /// </summary>
        public bool DeleteSubcategory(string name)
        {
            ThrowIfDisposed();
            ValidateNotEmpty(name, nameof(name));

            var subcategory = _ceDocument.ParametersManager.RevitSubCategories?.FirstOrDefault(
                s => s.Name.Equals(name, StringComparison.OrdinalIgnoreCase));

            // No match returns false. A built-in match throws, and so does a custom one still
            // linked to geometry, so only unused custom subcategories reach RemoveSubCategory.
            if (subcategory == null)
                return false;

            // Check if subcategory is custom before attempting deletion
            if (!subcategory.IsCustom)
                throw new InvalidOperationException($"Cannot delete built-in subcategory '{name}'. Only custom subcategories can be deleted.");

            // Check if subcategory has geometry - prevent deletion if it does
            if (subcategory.HasActiveGeometryReferences())
                throw new InvalidOperationException($"Cannot delete subcategory '{name}' because it has active geometry assignments.");

            // HasChanges is set only when the manager reports that it removed the entry.
            var result = _ceDocument.ParametersManager.RemoveSubCategory(name);
            if (result)
                _hasChanges = true;
            return result;
        }

        /// <summary>
        /// Finds the subcategory for a specific ComponentOccurrence geometry.
        /// </summary>
        public ISubCategory FindSubcategoryByGeometry(global::Inventor.ComponentOccurrence occurrence)
        {
            ThrowIfDisposed();
            if (occurrence == null)
                throw new ArgumentNullException(nameof(occurrence));

            // The lookup rebuilds the composite key stored in GeometryElementReferences from the
            // object's name and its parent keys. For occurrences, the referenced file name is
            // appended as the last parent key.
            var parents = Autodesk.BIMContent.Inventor.API.InventorInternal.Utils.CollectAllParents(occurrence);
            var fullDocPath = occurrence.ReferencedDocumentDescriptor?.FullDocumentName;
            // An occurrence without a referenced document path cannot be keyed and yields null.
            if (string.IsNullOrEmpty(fullDocPath))
                return null;

            // The model state is stripped from the path before Path.GetFileName, so for example
            // C:\Parts\Bolt.ipt contributes just Bolt.ipt.
            var fileName = Path.GetFileName(Autodesk.BIMContent.Inventor.API.Utility.InventorUtils.StripModelStateNameFromDocumentPath(fullDocPath));
            var parentKeys = new List<string>(parents) { fileName };

            string displayName;
            try
            {
                // Reading the name through COM can throw COMException; that case is treated as no
                // match and returns null instead of propagating.
                displayName = occurrence._DisplayName ?? string.Empty;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                return null;
            }

            var compositeKey = Autodesk.BIMContent.Inventor.API.Utility.InventorUtils.GenerateCompositeKey(displayName, parentKeys);

            // If more than one subcategory holds an equivalent key, the first in list order wins.
            var subcategory = _ceDocument.ParametersManager?.RevitSubCategories?
                .FirstOrDefault(s => ContainsCompositeKeyEquivalent(s.GeometryElementReferences?.Keys, compositeKey));

            return subcategory != null ? new SubCategory(subcategory, this) : null;
        }

        /// <summary>
        /// Finds the subcategory for a specific PlanarSketch geometry.
        /// </summary>
        public ISubCategory FindSubcategoryByGeometry(global::Inventor.PlanarSketch sketch)
        {
            ThrowIfDisposed();
            if (sketch == null)
                throw new ArgumentNullException(nameof(sketch));

            // Sketch keys use only the sketch name and its parents, with no file name appended,
            // unlike the occurrence overload.
            var parents = Autodesk.BIMContent.Inventor.API.InventorInternal.Utils.CollectAllParents(sketch);
            string sketchName;
            try
            {
                sketchName = sketch.Name ?? string.Empty;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                return null;
            }
            var compositeKey = Autodesk.BIMContent.Inventor.API.Utility.InventorUtils.GenerateCompositeKey(sketchName, parents);

            var subcategory = _ceDocument.ParametersManager?.RevitSubCategories?
                .FirstOrDefault(s => ContainsCompositeKeyEquivalent(s.GeometryElementReferences?.Keys, compositeKey));

            return subcategory != null ? new SubCategory(subcategory, this) : null;
        }

        /// <summary>
        /// Finds the subcategory for a specific Sketch3D geometry.
        /// </summary>
        public ISubCategory FindSubcategoryByGeometry(global::Inventor.Sketch3D sketch3D)
        {
            ThrowIfDisposed();
            if (sketch3D == null)
                throw new ArgumentNullException(nameof(sketch3D));

            // Same keying as the PlanarSketch overload: name plus parents, null on a COM failure
            // while reading the name.
            var parents = Autodesk.BIMContent.Inventor.API.InventorInternal.Utils.CollectAllParents(sketch3D);
            string sketch3DName;
            try
            {
                sketch3DName = sketch3D.Name ?? string.Empty;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                return null;
            }
            var compositeKey = Autodesk.BIMContent.Inventor.API.Utility.InventorUtils.GenerateCompositeKey(sketch3DName, parents);

            var subcategory = _ceDocument.ParametersManager?.RevitSubCategories?
                .FirstOrDefault(s => ContainsCompositeKeyEquivalent(s.GeometryElementReferences?.Keys, compositeKey));

            return subcategory != null ? new SubCategory(subcategory, this) : null;
        }

        /// <summary>
        /// Checks whether any of the keys is equivalent to the target composite key, ignoring model state.
        /// </summary>
        private static bool ContainsCompositeKeyEquivalent(System.Collections.Generic.IEnumerable<string> keys, string targetCompositeKey)
        {
            // A subcategory with no geometry references (null key collection) or a blank target
            // never matches.
            if (keys == null || string.IsNullOrWhiteSpace(targetCompositeKey))
                return false;

            foreach (var key in keys)
            {
                // Keys are compared with AreCompositeKeysEquivalentIgnoringModelState rather than
                // string equality, so a key stored under another model state still matches.
                if (Autodesk.BIMContent.Inventor.API.Utility.InventorUtils.AreCompositeKeysEquivalentIgnoringModelState(key, targetCompositeKey))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Finds the subcategory for a specific OccurrencePattern geometry.
        /// </summary>
        public ISubCategory FindSubcategoryByGeometry(global::Inventor.OccurrencePattern pattern)
        {
            ThrowIfDisposed();
            if (pattern == null)
                throw new ArgumentNullException(nameof(pattern));

            // Patterns are keyed like sketches: pattern name plus parent keys, without a file
            // name.
            var parents = Autodesk.BIMContent.Inventor.API.InventorInternal.Utils.CollectAllParents(pattern);
            string patternName;
            try
            {
                patternName = pattern.Name ?? string.Empty;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                return null;
            }
            var compositeKey = Autodesk.BIMContent.Inventor.API.Utility.InventorUtils.GenerateCompositeKey(patternName, parents);

            var subcategory = _ceDocument.ParametersManager?.RevitSubCategories?
                .FirstOrDefault(s => ContainsCompositeKeyEquivalent(s.GeometryElementReferences?.Keys, compositeKey));

            return subcategory != null ? new SubCategory(subcategory, this) : null;
        }

        /// <summary>
        /// Gets all subcategories that have active geometry references.
        /// </summary>
        public IReadOnlyList<ISubCategory> GetSubcategoriesWithGeometry()
        {
            ThrowIfDisposed();
            // A null subcategory list falls through the null-conditional chain to the ?? and
            // returns a new empty list.
            return _ceDocument.ParametersManager?.RevitSubCategories?
                .Where(s => s.HasActiveGeometryReferences())
                .Select(ce => (ISubCategory)new SubCategory(ce, this))
                .ToList() ?? new List<ISubCategory>();
        }

        public void SaveChanges()
        {
            ThrowIfDisposed();
            
            // With nothing pending, nothing is serialized and no error can arise.
            if (!_hasChanges)
                return;

            try
            {
                // The flag clears only after serialization succeeds. On failure it stays set, the
                // snapshot keeps its edits, and the error is rethrown wrapped in
                // InvalidOperationException.
                _ceDocument.SerializeDocument(InventorDocument);
                _hasChanges = false;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to save changes to document", ex);
            }
        }

        public void RevertChanges()
        {
            ThrowIfDisposed();
            // Discards every pending edit by rebuilding the snapshot from the document, including
            // subcategory conversions or removals made by SetCategory.
            _ceDocument = new Autodesk.BIMContent.Inventor.API.InventorInternal.CeDocument(InventorDocument, false);
            _hasChanges = false;
        }

        public void Export(string outputFilePath, Autodesk.BIMContent.Inventor.API.Export.CADFileFormat cadFileFormat)
        {
            ThrowIfDisposed();
            ValidateNotEmpty(outputFilePath, nameof(outputFilePath));

            // Solid geometry is required and is checked before any exporter is built.
            if (!new Autodesk.BIMContent.Inventor.API.Utility.DocumentChecker().DocumentContainsSolidGeometry(InventorDocument))
                throw new InvalidOperationException("Document does not contain solid geometry suitable for export");

            // The exporter receives the Inventor document and a BIMDocument built from it, not
            // _ceDocument, so edits held only in the snapshot are not handed to it.
            var bimDocument = new Autodesk.BIMContent.Inventor.API.BIMDocument(InventorDocument);
            var exporter = new Autodesk.BIMContent.Inventor.API.Export.ExchangeDataExporter(_server, cadFileFormat);
            exporter.ExportExchangePackage(InventorDocument, bimDocument, outputFilePath);
        }

        public void Dispose()
        {
            // A second Dispose does nothing.
            if (_disposed)
                return;

            
            // Pending edits are saved while _disposed is still false, because SaveChanges calls
            // ThrowIfDisposed. A save failure is logged rather than thrown, so Dispose always
            // completes.
            if (_hasChanges)
            {
                try
                {
                    SaveChanges();
                }
                catch (Exception ex)
                {
                    Autodesk.BIMContent.Inventor.API.Utility.Logger.Warn(
                        $"Failed to auto-save changes in Dispose for document '{InventorDocument?.DisplayName}'. " +
                        "Changes were not persisted. Call SaveChanges() explicitly to handle save errors.",
                        ex);
                }
            }

            // Dropping the snapshot and setting the flag makes every later public call throw
            // ObjectDisposedException.
            _ceDocument = null;
            _disposed = true;
        }

        /// <summary>
        /// Lets other code in the assembly flag edits made directly on snapshot objects, so that
        /// SaveChanges and Dispose will write them.
        /// </summary>
        internal void MarkAsChanged() => _hasChanges = true;

        internal Autodesk.BIMContent.Inventor.API.InventorInternal.CeSubCategoryInfo GetCeSubCategoryByName(string name)
        {
            ThrowIfDisposed();

            // Unlike the public lookups, a blank name returns null instead of throwing, and the
            // static string.Equals also tolerates subcategories whose Name is null.
            if (string.IsNullOrWhiteSpace(name))
                return null;

            return _ceDocument.ParametersManager?.RevitSubCategories?
                .FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        private void ThrowIfDisposed()
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(BIMDocumentContext));
        }

        private void ValidateNotEmpty(string value, string paramName)
        {
            // Whitespace-only strings are rejected as well as null and empty ones.
            if (string.IsNullOrWhiteSpace(value))
                throw new ArgumentException($"Parameter '{paramName}' cannot be null or empty.", paramName);
        }

        private bool SubcategoryNameExists(string name)
        {
            // The parameters manager decides existence; both subcategory creation paths go through
            // this check.
            return _ceDocument.ParametersManager.IsSubCategoryExist(name);
        }

        #region Subcategory Migration Helpers

        /// <summary>
        /// Gets all built-in subcategories that are incompatible with the given category.
        /// </summary>
        private List<Autodesk.BIMContent.Inventor.API.InventorInternal.CeSubCategoryInfo> GetIncompatibleBuiltInSubcategories(string newCategoryTypeId)
        {
            // The result is a separate list, so the migration loop can remove entries from
            // RevitSubCategories while iterating over it.
            var incompatible = new List<Autodesk.BIMContent.Inventor.API.InventorInternal.CeSubCategoryInfo>();

            // Only built-in subcategories are examined; custom ones are never reported as
            // incompatible.
            var builtInSubcats = _ceDocument.ParametersManager?.RevitSubCategories?.Where(sc => !sc.IsCustom)
                ?? Enumerable.Empty<Autodesk.BIMContent.Inventor.API.InventorInternal.CeSubCategoryInfo>();

            foreach (var subcat in builtInSubcats)
            {
                // A built-in (non-custom) subcategory whose TypeId is null/empty is treated as
                // incompatible because compatibility cannot be verified without a TypeId.
                if (string.IsNullOrEmpty(subcat.TypeId))
                {
                    Autodesk.BIMContent.Inventor.API.Utility.Logger.Warn(
                        $"[BIM Document Context] Built-in subcategory '{subcat.Name ?? "<unnamed>"}' has null or empty TypeId. " +
                        $"This may indicate data corruption. Treating as incompatible with category '{newCategoryTypeId}'.");
                    incompatible.Add(subcat);
                    continue;
                }

                // isCustomSubcategory false means a type id missing from the registry is reported
                // as incompatible rather than allowed as a custom one.
                if (!Autodesk.BIMContent.Inventor.API.InventorInternal.CeSubCategoryCompatibilityManager.Instance.IsSubcategoryCompatibleWithCategory(subcat.TypeId, newCategoryTypeId, false))
                {
                    incompatible.Add(subcat);
                }
            }

            return incompatible;
        }

        /// <summary>
        /// Generates a unique subcategory name by appending numeric suffix if needed.
        /// </summary>
        private string GenerateUniqueSubcategoryName(string baseName, Autodesk.BIMContent.Inventor.API.InventorInternal.CeSubCategoryInfo excludeSubcat = null)
        {
            // A free base name is returned unchanged. Example: with "Pipes" and "Pipes_1" taken,
            // the loop tries counter 1, then 2, and returns "Pipes_2".
            if (!IsSubcategoryNameTaken(baseName, excludeSubcat))
                return baseName;

            // Loop with cap to prevent infinite loop in pathological scenarios
            const int MaxSuffixIndex = 999999;
            for (int counter = 1; counter <= MaxSuffixIndex; counter++)
            {
                var candidateName = $"{baseName}_{counter}";
                if (!IsSubcategoryNameTaken(candidateName, excludeSubcat))
                    return candidateName;
            }

            // Reached only if every suffix from 1 to 999999 is taken.
            throw new InvalidOperationException(
                $"Unable to generate unique name for subcategory '{baseName}'. Maximum suffix index ({MaxSuffixIndex}) exceeded.");
        }

        /// <summary>
        /// Checks if a subcategory name is already taken.
        /// </summary>
        private bool IsSubcategoryNameTaken(string name, Autodesk.BIMContent.Inventor.API.InventorInternal.CeSubCategoryInfo excludeSubcat = null)
        {
            // The match ignores case, and excludeSubcat is skipped by reference so a subcategory
            // does not clash with its own name; a null list counts as not taken.
            return _ceDocument.ParametersManager?.RevitSubCategories?.Any(s => s != excludeSubcat && s.Name.Equals(name, StringComparison.OrdinalIgnoreCase)) ?? false;
        }

        /// <summary>
        /// Converts a built-in subcategory to CUSTOM.
        /// </summary>
        private void ConvertBuiltInToCustom(Autodesk.BIMContent.Inventor.API.InventorInternal.CeSubCategoryInfo subcat, string newCategoryTypeId)
        {
            // Ensure name is unique (exclude current subcat from uniqueness check)
            var uniqueName = subcat.Name;
            // Only custom names count as a clash at first, since the converted entry joins them.
            // When one matches, GenerateUniqueSubcategoryName checks all other subcategories.
            // Example: with a custom "Glass" present, a converted built-in "Glass" becomes
            // "Glass_1" if that name is free.
            if (_ceDocument.ParametersManager.RevitSubCategories?.Any(s => s.IsCustom && s.Name.Equals(uniqueName, StringComparison.OrdinalIgnoreCase)) == true)
            {
                uniqueName = GenerateUniqueSubcategoryName(subcat.Name, excludeSubcat: subcat);
            }

            // The entry is changed in place, so its GeometryElementReferences stay attached. A new
            // GUID becomes its TypeId and it is reparented to the new category.
            subcat.Name = uniqueName;
            subcat.TypeId = Guid.NewGuid().ToString();  // Generate unique TypeId
            subcat.IsCustom = true;
            subcat.ParentCategoryTypeId = newCategoryTypeId;

            // Re-sort all custom subcategories
            _ceDocument.ParametersManager.SortCustomSubCategories();
        }

        /// <summary>
        /// Removes all geometry references from a subcategory.
        /// </summary>
        private void RemoveAllGeometryFromSubcategory(Autodesk.BIMContent.Inventor.API.InventorInternal.CeSubCategoryInfo subcat)
        {
            if (subcat?.GeometryElementReferences != null)
            {
                // Only the geometry links are cleared; removing the subcategory entry itself is
                // left to the caller.
                subcat.GeometryElementReferences.Clear();
            }
        }

        /// <summary>
        /// Migrates subcategories during category change based on strategy.
        /// </summary>
        private void MigrateSubcategoriesForCategory(string newCategoryTypeId, SubcategoryMigrationStrategy strategy)
        {
            var incompatibleSubcats = GetIncompatibleBuiltInSubcategories(newCategoryTypeId);
            // With nothing incompatible, the method returns before any edit and HasChanges is left
            // as it was.
            if (incompatibleSubcats.Count == 0)
                return;

            switch (strategy)
            {
                case SubcategoryMigrationStrategy.ConvertIncompatibleToCustom:
                    // Convert incompatible built-ins to CUSTOM, preserve geometry
                    foreach (var subcat in incompatibleSubcats)
                    {
                        // Under this strategy, a subcategory with geometry is kept as custom and
                        // one without geometry is dropped, so no empty converted entries remain.
                        if (subcat.HasActiveGeometryReferences())
                        {
                            ConvertBuiltInToCustom(subcat, newCategoryTypeId);
                        }
                        else
                        {
                            // If no geometry, just remove it
                            _ceDocument.ParametersManager.RevitSubCategories?.Remove(subcat);
                        }
                    }
                    break;

                case SubcategoryMigrationStrategy.RemoveIncompatibleWithGeometry:
                    // Remove incompatible subcategories and their geometry
                    foreach (var subcat in incompatibleSubcats)
                    {
                        // Geometry links are cleared first, then the entry is removed from the
                        // snapshot list.
                        RemoveAllGeometryFromSubcategory(subcat);
                        _ceDocument.ParametersManager.RevitSubCategories?.Remove(subcat);
                    }
                    break;

                case SubcategoryMigrationStrategy.None:
                default:
                    // None returns without marking changes; the public overload already skips the
                    // call for None.
                    return;
            }

            // Reached only after a convert or remove strategy acted on at least one subcategory.
            _hasChanges = true;
        }

        /// <summary>
        /// Invokes the OnBeforeReadData callback if registered.
        /// </summary>
        private void InvokeBeforeReadCallback()
        {
            Action callback;
            // The delegate is read under BIMContentAPI.CallbackLock and invoked after the lock is
            // released, so the lock is held only for the read and not while the callback runs.
            // With no callback registered, nothing happens.
            lock (BIMContentAPI.CallbackLock)
            {
                callback = BIMContentAPI.OnBeforeReadData;
            }
            callback?.Invoke();
        }

        #endregion
    }
}
