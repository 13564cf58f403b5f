using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.Utility;
using Inventor;
using Path = System.IO.Path;

namespace Autodesk.BIMContent.Inventor.API.Export
{
    [ExcludeFromCodeCoverage]
    internal class GeometryExtractor : IGeometryExtractor
    {
        #region [Private members]

        private readonly InventorServer _inventorServer;

        private readonly IPartProcessor _partProcessor;

        /// <summary>
        /// Used only for standalone part documents; it caches results by full document name for the
        /// lifetime of this extractor.
        /// </summary>
        private readonly IPartProcessor _multyPartProcessor;

        private readonly List<PartInstance> _partInstances;

        private readonly List<SketchInstance> _sketchInstances;

        /// <summary>
        /// Maps occurrence identifiers (key::displayName) to their pattern information (patternName, path to first-level assembly parent).
        /// Built once during traversal to avoid repeated InstanceOf.OccurrencePattern calls which crash Inventor.
        /// </summary>
        private readonly Dictionary<string, (string patternName, List<string> patternParents)> _occurrenceToPatternMap;

        #endregion

        #region [Lifetime]

        public GeometryExtractor(InventorServer inventorServer)
        {
            _inventorServer = inventorServer;
            // The multi-body processor needs the server to create, save and close the split part
            // documents.
            _multyPartProcessor = new MultiBodyPartProcessor(inventorServer);
            _partProcessor = new SimplePartProcessor();
            _partInstances = new List<PartInstance>();
            _sketchInstances = new List<SketchInstance>();
            _occurrenceToPatternMap = new Dictionary<string, (string, List<string>)>();
        }

        #endregion

        #region [Public methods]

        /// <inheritdoc />
        public IEnumerable<PartInstance> ExtractSolids(Document document, string outputDirectory, ExportOptions exportOptions)
        {
            // Both collections are instance state, so each call discards the results of the
            // previous call; the returned sequence is the same list object and changes on the next
            // call.
            _partInstances.Clear();
            _occurrenceToPatternMap.Clear();

            // Validate input
            if (document == null)
            {
                throw new ArgumentNullException(nameof(document));
            }

            if (string.IsNullOrWhiteSpace(outputDirectory))
            {
                throw new ArgumentException("Output directory path must be a valid string", nameof(outputDirectory));
            }

            if (!Directory.Exists(outputDirectory))
            {
                throw new DirectoryNotFoundException($"Directory {outputDirectory} does not exist");
            }

            if (document.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
            {
                var assemblyDocument = (AssemblyDocument) document;
                // The pattern map must be built before traversal, because ProcessPartOccurrence
                // only looks patterns up in it and never queries patterns itself.
                BuildPatternMapping(assemblyDocument);
                TraverseAssembly(assemblyDocument.ComponentDefinition.Occurrences, outputDirectory, exportOptions);
            }
            else if (document.DocumentType == DocumentTypeEnum.kPartDocumentObject)
            {
                var partDocument = (PartDocument) document;
                // A standalone part goes through the multi-body processor and may be split into
                // several files, while parts reached through an assembly use the simple processor.
                ProcessPartDocument(partDocument, outputDirectory, useMultyPart: true);
            }
            else
            {
                throw new InvalidOperationException("Document must be a part or an assembly");
            }

            return _partInstances;
        }

        /// <inheritdoc />
        public IEnumerable<SketchInstance> ExtractPlanarSketchesFromAssembly(
            Document document,
            string outputDirectory,
            ExportOptions exportOptions)
        {
            var sketchInstances = new List<SketchInstance>();

            // Validate input
            if (document == null)
            {
                throw new ArgumentNullException(nameof(document));
            }

            if (string.IsNullOrWhiteSpace(outputDirectory))
            {
                throw new ArgumentException("Output directory path must be a valid string", nameof(outputDirectory));
            }

            if (!Directory.Exists(outputDirectory))
            {
                throw new DirectoryNotFoundException($"Directory {outputDirectory} does not exist");
            }

            // Only process assemblies
            if (document.DocumentType != DocumentTypeEnum.kAssemblyDocumentObject)
            {
                // A part document yields no sketches here; ExtractSketchesFromPart handles that
                // case.
                return sketchInstances; // Return empty list for non-assembly documents
            }

            // Check if subcategories are defined
            if (exportOptions?.SubCategoriesInfo == null || !exportOptions.SubCategoriesInfo.Any())
            {
                return sketchInstances; // No subcategories to export
            }

            var assemblyDocument = (AssemblyDocument) document;

            // Export planar sketches at assembly level
            if (assemblyDocument.ComponentDefinition.Sketches != null)
            {
                // Only sketches directly under the assembly definition are visited; sketches
                // inside child occurrences are not reached by this loop.
                foreach (PlanarSketch planarSketch in assemblyDocument.ComponentDefinition.Sketches)
                {
                    ProcessPlanarSketch(planarSketch, outputDirectory, exportOptions, sketchInstances);
                }

                if (sketchInstances.Count > 0)
                {
                    Logger.Info($"[BCD Export] Exported {sketchInstances.Count} planar sketch(es)");
                }
            }

            return sketchInstances;
        }

        /// <summary>
        /// Extracts planar sketches from a part document.
        /// </summary>
        /// <param name="document">The part document to extract sketches from.</param>
        /// <param name="outputDirectory">The output directory for exported sketch DWG files.</param>
        /// <param name="exportOptions">Export options containing subcategory information.</param>
        /// <returns>Collection of sketch instances representing the extracted sketches.</returns>
        public IEnumerable<SketchInstance> ExtractSketchesFromPart(
            Document document,
            string outputDirectory,
            ExportOptions exportOptions)
        {
            var sketchInstances = new List<SketchInstance>();

            // Validate input
            if (document == null)
            {
                throw new ArgumentNullException(nameof(document));
            }

            if (string.IsNullOrWhiteSpace(outputDirectory))
            {
                throw new ArgumentException("Output directory path must be a valid string", nameof(outputDirectory));
            }

            if (!Directory.Exists(outputDirectory))
            {
                throw new DirectoryNotFoundException($"Directory {outputDirectory} does not exist");
            }

            // Only process parts
            if (document.DocumentType != DocumentTypeEnum.kPartDocumentObject)
            {
                return sketchInstances; // Return empty list for non-part documents
            }

            // Check if subcategories are defined
            if (exportOptions?.SubCategoriesInfo == null || !exportOptions.SubCategoriesInfo.Any())
            {
                return sketchInstances; // No subcategories to export
            }

            var partDocument = (PartDocument) document;

            // Export planar sketches from part ComponentDefinition
            if (partDocument.ComponentDefinition.Sketches != null)
            {
                foreach (PlanarSketch planarSketch in partDocument.ComponentDefinition.Sketches)
                {
                    ProcessPlanarSketch(planarSketch, outputDirectory, exportOptions, sketchInstances);
                }

                if (sketchInstances.Count > 0)
                {
                    Logger.Info($"[BCD Export] Exported {sketchInstances.Count} planar sketch(es) from part document");
                }
            }

            return sketchInstances;
        }

        /// <summary>
        /// Processes a planar sketch and exports it as a DWG file.
        /// </summary>
        /// <param name="sketch">The planar sketch to process.</param>
        /// <param name="outputDirectory">The output directory for DWG files.</param>
        /// <param name="exportOptions">Export options containing subcategory information.</param>
        /// <param name="sketchInstances">Collection to add the created sketch instance to.</param>
        private void ProcessPlanarSketch(
            PlanarSketch sketch,
            string outputDirectory,
            ExportOptions exportOptions,
            List<SketchInstance> sketchInstances)
        {
            // Generate composite key for sketch (sketch + parent chain)
            var parents = CollectAllParents(sketch);
            // The key combines the sketch name with its parent chain, so sketches with the same
            // name in different documents stay distinct.
            string compositeKey = InventorUtils.GenerateCompositeKey(sketch.Name, parents);

            // Find the matching subcategory first; sketches without one are not exported
            CeSubCategoryInfo matchingSubCategory = exportOptions.SubCategoriesInfo.FirstOrDefault(
                sc => sc.GeometryElementReferences != null &&
                      sc.GeometryElementReferences.Values.Any(ge =>
                          ge.ReferenceType == GeometryReferenceType.PlanarSketch &&
                          // Compare composite keys for proper uniqueness via parent chains
                          InventorUtils.AreCompositeKeysEquivalentIgnoringModelState(ge.GeometryFilePath, compositeKey) &&
                          ge.GeometryReferenceName.Equals(sketch.Name, StringComparison.OrdinalIgnoreCase)));

            // Early return if no subcategory found - skip export entirely
            if (matchingSubCategory == null)
            {
                return;
            }

            // Skip consumed planar sketches (they're used in features and can't be exported)
            if (sketch.Consumed)
            {
                Logger.Warn($"[BCD Export] Consumed sketch '{sketch.Name}' has subcategory assigned - skipping export");
                return;
            }

            // Generate unique filename and ID
            string sketchId = Guid.NewGuid().ToString();
            string fileName = $"{sketchId}.dwg";
            string dwgFilePath = Path.Combine(outputDirectory, fileName);

            // Normalize path to a full path
            try
            {
                dwgFilePath = Path.GetFullPath(dwgFilePath);
            }
            catch (Exception ex)
            {
                // Path is invalid - skip this sketch
                Logger.Error($"[BCD Export] Failed to normalize path for sketch '{sketch.Name}'", ex);
                return; // Can't proceed with invalid path
            }

            // Export sketch to DWG
            try
            {
                // Ensure output directory exists before export
                string parentDir = Path.GetDirectoryName(dwgFilePath);
                // The output directory was checked by the caller, but the normalized path may
                // resolve elsewhere, so its folder is created if needed.
                if (!Directory.Exists(parentDir))
                {
                    Directory.CreateDirectory(parentDir);
                }

                // Only the saved file proves success, so the instance is added after the existence
                // check, never before.
                sketch.DataIO.WriteDataToFile("DWG", dwgFilePath);

                // Verify export succeeded - DataIO.WriteDataToFile() doesn't throw on COM API failures
                if (!File.Exists(dwgFilePath))
                {
                    Logger.Error($"[BCD Export] Sketch file not created after WriteDataToFile for '{sketch.Name}' - possible .NET 8 COM API path issue");
                    // Continue without adding to sketchInstances - no file to reference
                }
                else
                {
                    // Add to collection only after export verification
                    sketchInstances.Add(new SketchInstance
                    {
                        SketchId = sketchId,
                        Type = SketchType.Planar,
                        FilePath = dwgFilePath,
                        DisplayName = sketch.Name,
                        Transformation = GetSketchTransformation(sketch),
                        SubcategoryId = matchingSubCategory.GetUniqueGUID()
                    });
                }
            }
            catch (Exception ex)
            {
                // Log export failure but continue with other sketches
                Logger.Error($"[BCD Export] Failed to export sketch '{sketch.Name}'", ex);
            }
        }

        /// <summary>
        /// Processes a 3D sketch from an assembly and adds it to the sketch instances collection.
        /// Note: 3D sketches cannot be exported to DWG format, so FilePath will be null.
        /// </summary>
        /// <param name="sketch">The 3D sketch to process.</param>
        /// <param name="exportOptions">Export options containing subcategory information.</param>
        /// <param name="sketchInstances">Collection to add the created sketch instance to.</param>
        private void Process3DSketch(
            Sketch3D sketch,
            ExportOptions exportOptions,
            List<SketchInstance> sketchInstances)
        {
            // Generate composite key for sketch (sketch + parent chain)
            var parents = CollectAllParents(sketch);
            // Same key rules as the planar case, but the reference type must be Sketch3D.
            string compositeKey = InventorUtils.GenerateCompositeKey(sketch.Name, parents);

            // Check for matching subcategory with composite key
            CeSubCategoryInfo matchingSubCategory = exportOptions.SubCategoriesInfo.FirstOrDefault(
                sc => sc.GeometryElementReferences != null &&
                      sc.GeometryElementReferences.Values.Any(ge =>
                          ge.ReferenceType == GeometryReferenceType.Sketch3D &&
                          // Compare composite keys for proper uniqueness via parent chains
                          InventorUtils.AreCompositeKeysEquivalentIgnoringModelState(ge.GeometryFilePath, compositeKey) &&
                          ge.GeometryReferenceName.Equals(sketch.Name, StringComparison.OrdinalIgnoreCase)));

            // Early return if no subcategory found - skip export entirely
            if (matchingSubCategory == null)
            {
                return;
            }

            // Skip consumed 3D sketches (they're used in features and cannot be exported)
            if (sketch.Consumed)
            {
                // Unlike the planar case, a consumed 3D sketch is skipped without a log entry.
                return; // Silently skip consumed sketches
            }

            // Generate unique ID
            string sketchId = Guid.NewGuid().ToString();

            // Add to collection with null FilePath (3D sketches cannot be exported to DWG)
            sketchInstances.Add(new SketchInstance
            {
                SketchId = sketchId,
                Type = SketchType.Sketch3D,
                FilePath = null, // 3D sketches cannot be exported to DWG format
                DisplayName = sketch.Name,
                Transformation = GetSketch3DTransformation(),
                SubcategoryId = matchingSubCategory.GetUniqueGUID()
            });
        }

        /// <summary>
        /// Gets the transformation matrix for a planar sketch.
        /// </summary>
        /// <param name="sketch">The planar sketch.</param>
        /// <returns>A 16-element transformation matrix array.</returns>
        private double[] GetSketchTransformation(PlanarSketch sketch)
        {
            TransientGeometry transientGeometry = _inventorServer.TransientGeometry;

            // Check if sketch is attached to a WorkPlane
            if (sketch.PlanarEntity is WorkPlane workPlane)
            {
                // A work plane gives its own X and Y axes, so the sketch frame follows the plane's
                // in-plane orientation rather than a derived one.
                workPlane.GetPosition(out Point wlOrigin, out UnitVector wlXAxis, out UnitVector wlYAxis);
                Vector wlZAxis = workPlane.Plane.Normal.AsVector();

                Matrix transformationMatrix = transientGeometry.CreateMatrix();
                transformationMatrix.SetCoordinateSystem(wlOrigin, wlXAxis.AsVector(), wlYAxis.AsVector(), wlZAxis);

                return MathUtils.GetMatrixData(transformationMatrix);
            }
            else if (sketch.PlanarEntity is Face)
            {
                // Handle sketches attached to faces
                Matrix faceToSketchTransform = sketch.ModelToSketchTransform;
                // ModelToSketchTransform maps model to sketch space; inverting it gives the
                // sketch-to-model placement stored in the instance.
                faceToSketchTransform.Invert();

                return MathUtils.GetMatrixData(faceToSketchTransform);
            }
            else
            {
                // Create plane-based coordinate system
                Plane plane = sketch.PlanarEntityGeometry;
                Point rootPoint = plane.RootPoint;
                UnitVector normal = plane.Normal;
                Vector wlZAxis = normal.AsVector();

                UnitVector worldXAxis = transientGeometry.CreateUnitVector(1, 0, 0);
                UnitVector worldZAxis = transientGeometry.CreateUnitVector(0, 0, 1);
                // The X axis is any vector perpendicular to the normal; when the normal is
                // parallel to world Z, crossing with Z would give a zero vector, so world X is
                // used instead. For a normal of (0,0,1) this gives X = (1,0,0) × (0,0,1) =
                // (0,-1,0).
                UnitVector wlXUnitVector = normal.IsParallelTo(worldZAxis)
                    ? worldXAxis.CrossProduct(normal)
                    : worldZAxis.CrossProduct(normal);

                Vector wlXAxis = wlXUnitVector.AsVector();
                // Y is normal × X, which completes a right-handed frame with the plane normal as
                // Z.
                Vector wlYAxis = normal.CrossProduct(wlXUnitVector).AsVector();

                Matrix transformationMatrix = transientGeometry.CreateMatrix();
                transformationMatrix.SetCoordinateSystem(rootPoint, wlXAxis, wlYAxis, wlZAxis);

                return MathUtils.GetMatrixData(transformationMatrix);
            }
        }

        /// <summary>
        /// Gets the transformation matrix for a 3D sketch.
        /// Returns identity matrix as 3D sketches typically use world coordinates.
        /// </summary>
        /// <returns>A 16-element identity transformation matrix array.</returns>
        private double[] GetSketch3DTransformation()
        {
            // 3D sketches are typically defined in world coordinates
            return MathUtils.MakeIdentityMatrix();
        }

        /// <summary>
        /// Traverses the assembly hierarchy to find solid parts and extract their information.
        /// </summary>
        private void TraverseAssembly(ComponentOccurrences occurrences, string outputDirectory, ExportOptions exportOptions)
        {
            foreach (ComponentOccurrence occ in occurrences)
            {
                if (ShouldProcessOccurrence(occ, exportOptions))
                {
                    ProcessOccurrence(occ, outputDirectory, exportOptions);
                }
            }
        }

        /// <summary>
        /// Traverses the subassembly hierarchy to find solid parts and extract their information.
        /// </summary>
        private void TraverseSubAssembly(ComponentOccurrencesEnumerator occurrences, string outputDirectory,
            ExportOptions exportOptions)
        {
            foreach (ComponentOccurrence occ in occurrences)
            {
                if (ShouldProcessOccurrence(occ, exportOptions))
                {
                    ProcessOccurrence(occ, outputDirectory, exportOptions);
                }
            }
        }

        /// <summary>
        /// Determines if an occurrence should be processed based on export options and criteria.
        /// </summary>
        private bool ShouldProcessOccurrence(ComponentOccurrence occ, ExportOptions exportOptions)
        {
            var voidBodyCollection = exportOptions.VoidBodyCollection;
            // An occurrence named in the void body collection is processed even when suppressed or
            // hidden, because this check runs before the visibility test.
            if (voidBodyCollection?.Any(x => x.ElementName.Equals(occ._DisplayName)) == true)
            {
                return true;
            }

            // Process default occurrences
            return IsValidOccurrence(occ);
        }

        /// <summary>
        /// Processes a single component occurrence based on its type.
        /// </summary>
        private void ProcessOccurrence(ComponentOccurrence occ, string outputDirectory, ExportOptions exportOptions)
        {
            if (occ.DefinitionDocumentType == DocumentTypeEnum.kPartDocumentObject)
            {
                // A failing part occurrence is logged and skipped so one bad reference does not stop
                // the rest of the assembly.
                try
                {
                    ProcessPartOccurrence(occ, outputDirectory);
                }
                catch (Exception ex)
                {
                    // Occurrence might refer to an unsaved document
                    Logger.Error($"[BCD Export] Failed to process part occurrence '{occ._DisplayName}'", ex);
                }
            }
            else if (occ.DefinitionDocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
            {
                try
                {
                    // Only visible, unsuppressed sub-occurrences (or void bodies) are followed; a
                    // hidden subassembly is not entered at all, so its children are skipped.
                    TraverseSubAssembly(occ.SubOccurrences, outputDirectory, exportOptions);
                }
                catch (Exception ex)
                {
                    // Occurrence might refer to an unsaved document
                    Logger.Error($"[BCD Export] Failed to process subassembly occurrence '{occ._DisplayName}'", ex);
                }
            }
        }

        /// <summary>
        /// Processes a part occurrence and adds it to the part instances collection.
        /// </summary>
        private void ProcessPartOccurrence(ComponentOccurrence partOccurrence, string outputDirectory)
        {
            NameValueMap options = _inventorServer.TransientObjects.CreateNameValueMap();
            // Unresolved references inside the part are skipped so that opening it does not stop
            // on a prompt or error.
            options.Add("SkipAllUnresolvedFiles", true);

            string fullNamePart = partOccurrence.ReferencedDocumentDescriptor.FullDocumentName;
            // Records whether the part was already open so that only documents opened here are
            // closed again.
            bool isOpen = InventorUtils.IsDocumentOpen(_inventorServer, fullNamePart);
            // Opened invisibly; any document that is not a part is treated the same as a failed
            // open.
            if (_inventorServer.Documents.OpenWithOptions(fullNamePart, options, false) is not PartDocument partDocument)
            {
                throw new FileNotFoundException("Failed to open part document.", fullNamePart);
            }

            try
            {
                if (PartContainsSolids(partDocument))
                {
                    IEnumerable<string> partFiles = _partProcessor.ProcessPart(partDocument, outputDirectory);
                    // The occurrence transform is in the top assembly's space, so nested parts are
                    // placed correctly without combining parent matrices.
                    Matrix partTransform = partOccurrence.Transformation;

                    // Add part instances with transformation information and Parents.
                    // Look up pattern information from pre-built mapping to avoid repeated InstanceOf.OccurrencePattern calls.
                    foreach (string partPath in partFiles)
                    {
                        var parents = CollectAllParents(partOccurrence);
                        // Use same filtering as CollectAllParents for consistency - ignore model states
                        string occurrenceKey = CreateOccurrenceKey(partOccurrence._DisplayName, parents);
                        string patternName = null;
                        List<string> patternParents = null;

                        if (_occurrenceToPatternMap.TryGetValue(occurrenceKey, out var patternInfo))
                        {
                            patternName = patternInfo.patternName;
                            patternParents = patternInfo.patternParents;
                        }

                        _partInstances.Add(new PartInstance
                        {
                            FilePath = partPath,
                            DisplayName = partOccurrence._DisplayName,
                            Transformation = MathUtils.GetMatrixData(partTransform),
                            Parents = parents,
                            PatternName = patternName,
                            PatternParents = patternParents
                        });
                    }
                }
            }
            finally
            {
                if (!isOpen)
                {
                    // Closed without saving changes, also when processing throws.
                    partDocument.Close(true);
                }
            }
        }

        /// <summary>
        /// Processes a part document directly and adds it to the part instances collection.
        /// </summary>
        private void ProcessPartDocument(PartDocument partDocument, string outputDirectory, bool useMultyPart = false)
        {
            if (PartContainsSolids(partDocument))
            {
                IEnumerable<string> partFiles = useMultyPart ? _multyPartProcessor.ProcessPart(partDocument, outputDirectory) : _partProcessor.ProcessPart(partDocument, outputDirectory);

                foreach (string partPath in partFiles)
                {
                    _partInstances.Add(new PartInstance
                    {
                        FilePath = partPath,
                        DisplayName = partDocument.DisplayName,
                        Transformation = MathUtils.MakeIdentityMatrix(),
                        Parents = useMultyPart ? new List<string> {GetParentName(partDocument)} : CollectAllParents((ComponentOccurrence) null)
                    });
                }
            }
        }

        private static bool IsValidOccurrence(ComponentOccurrence occ)
        {
            return !occ.Suppressed && occ.Visible;
        }

        private static bool PartContainsSolids(PartDocument partDocument)
        {
            if (partDocument.ComponentDefinition.SurfaceBodies == null)
            {
                return false;
            }

            if (partDocument.ComponentDefinition.SurfaceBodies.Count == 0)
            {
                return false;
            }

            // Surface-only parts count as having no solids, so they are never exported.
            return partDocument.ComponentDefinition.SurfaceBodies.Cast<SurfaceBody>().Any(surface => surface.IsSolid);
        }

        private List<string> CollectAllParents(ComponentOccurrence occ)
        {
            var parents = new List<string>();

            if (occ == null)
            {
                return parents;
            }

            // Walk up the parent chain
            object current = occ.ParentOccurrence;
            // The chain is ordered from nearest parent outward; empty names are dropped but the
            // walk continues past them.
            while (current != null)
            {
                // Try to get name from current object
                string name = GetParentName(current);
                if (!string.IsNullOrEmpty(name))
                {
                    parents.Add(name);
                }

                // Get next parent up the chain
                current = GetParent(current);
            }

            return parents;
        }

        private List<string> CollectAllParents(PlanarSketch sketch)
        {
            var parents = new List<string>();
            if (sketch == null)
            {
                return parents;
            }
            object current = sketch.Parent;
            while (current != null)
            {
                string name = GetParentName(current);
                if (!string.IsNullOrEmpty(name))
                {
                    parents.Add(name);
                }
                current = GetParent(current);
            }
            return parents;
        }

        private List<string> CollectAllParents(Sketch3D sketch)
        {
            var parents = new List<string>();
            if (sketch == null)
            {
                return parents;
            }
            object current = sketch.Parent;
            while (current != null)
            {
                string name = GetParentName(current);
                if (!string.IsNullOrEmpty(name))
                {
                    parents.Add(name);
                }
                current = GetParent(current);
            }
            return parents;
        }

        private object GetParent(object obj)
        {
            if (obj == null) return null;

            switch (obj)
            {
                case ComponentOccurrence occurrence:
                    return occurrence.ParentOccurrence;
                case ComponentDefinition definition:
                    // Moves from a definition to its document so the walk can continue upward from
                    // the document's parent.
                    return definition.Document; // Document is the definition's parent
                case PartDocument partDoc:
                    return partDoc.Parent;
                case AssemblyDocument assemblyDoc:
                    return assemblyDoc.Parent;
                case Document doc:
                    return doc.Parent;
                default:
                    return null;
            }
        }

        private string GetParentName(object obj)
        {
            if (obj == null) return null;

            switch (obj)
            {
                case ComponentOccurrence occurrence:
                    // Occurrence names are used as they are, while document names have their model
                    // state stripped so that keys match across model states.
                    return occurrence._DisplayName; // e.g. "part:1"
                case ComponentDefinition definition:
                    return GetParentName(definition.Document); // Delegate to Document case
                case PartDocument partDoc:
                    return InventorUtils.StripModelStateNameFromDocumentPath(partDoc.DisplayName);
                case AssemblyDocument assemblyDoc:
                    return InventorUtils.StripModelStateNameFromDocumentPath(assemblyDoc.DisplayName);
                case Document doc:
                    return InventorUtils.StripModelStateNameFromDocumentPath(doc.DisplayName);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Builds a mapping of occurrence keys to pattern information (patternName, patternParents) before processing.
        /// This avoids calling InstanceOf.OccurrencePattern during processing which could crash Inventor.
        /// </summary>
        /// <param name="assemblyDocument">The assembly document to build the mapping for.</param>
        private void BuildPatternMapping(AssemblyDocument assemblyDocument)
        {
            if (assemblyDocument?.ComponentDefinition?.OccurrencePatterns == null)
            {
                return;
            }

            // Only top-level patterns of the root assembly are read; patterns inside subassemblies
            // are not mapped.
            foreach (OccurrencePattern pattern in assemblyDocument.ComponentDefinition.OccurrencePatterns)
            {
                try
                {
                    // Collect the path to the first level assembly parent
                    List<string> patternParents = Autodesk.BIMContent.Inventor.API.InventorInternal.Utils.CollectAllParents(pattern);
                    
                    // Map each occurrence to its pattern name and parent path
                    foreach (OccurrencePatternElement element in pattern.OccurrencePatternElements)
                    {
                        foreach (ComponentOccurrence occurrence in element.Components)
                        {
                            List<string> parents = CollectAllParents(occurrence);
                            // Use same filtering as CollectAllParents for consistency - ignore model states
                            string key = CreateOccurrenceKey(occurrence._DisplayName, parents);
                            // If an occurrence appears in several patterns, the last pattern
                            // visited overwrites the earlier entry.
                            _occurrenceToPatternMap[key] = (pattern.Name, patternParents);
                        }
                    }
                }
                catch
                {
                    // Ignore errors accessing pattern occurrences
                }
            }
        }

        /// <summary>
        /// Creates a unique key for an occurrence by combining its parents and display name.
        /// </summary>
        /// <param name="displayName">The display name of the occurrence.</param>
        /// <param name="parents">The list of parent names.</param>
        /// <returns>A unique key string for the occurrence.</returns>
        private string CreateOccurrenceKey(string displayName, List<string> parents)
        {
            // With no parents the key is just the display name, e.g. "part:1"; with parents
            // ["Sub:1"] it becomes "Sub:1::part:1".
            if (parents == null || parents.Count == 0)
            {
                return displayName;
            }
            // Use a separator that's unlikely to appear in names
            return string.Join("::", parents) + "::" + displayName;
        }
        #endregion
    }

    /// <summary>
    /// Represents a part instance extracted from an Inventor assembly or part document.
    /// </summary>
    public class PartInstance
    {
        /// <summary>
        /// Gets the display name of the part instance.
        /// </summary>
        public string DisplayName { get; internal set; }

        /// <summary>
        /// Gets the file path to the part file for this part instance.
        /// </summary>
        public string FilePath { get; internal set; }

        /// <summary>
        /// Gets the transformation matrix (16 elements) representing the 3D transformation applied to this part instance.
        /// </summary>
        public double[] Transformation { get; internal set; }

        /// <summary>
        /// Gets the list of parent names for this part instance, providing hierarchical context.
        /// </summary>
        public List<string> Parents { get; internal set; }

        /// <summary>
        /// Gets the name of the pattern if this occurrence is part of an OccurrencePattern.
        /// Can be null if the part is not part of a pattern.
        /// </summary>
        public string PatternName { get; internal set; }

        /// <summary>
        /// Gets the parent path to the first level assembly parent for this pattern.
        /// Can be null if PatternName is null.
        /// </summary>
        public List<string> PatternParents { get; internal set; }
    }

    /// <summary>
    /// Represents a sketch instance extracted from an Inventor assembly or part document.
    /// </summary>
    public class SketchInstance
    {
        /// <summary>
        /// Gets the unique identifier for this sketch.
        /// </summary>
        public string SketchId { get; internal set; }

        /// <summary>
        /// Gets the display name of the sketch.
        /// </summary>
        public string DisplayName { get; internal set; }

        /// <summary>
        /// Gets the type of sketch (Planar or Sketch3D).
        /// </summary>
        public SketchType Type { get; internal set; }

        /// <summary>
        /// Gets the file path to the exported DWG file for this sketch.
        /// Null for 3D sketches, which cannot be exported to DWG.
        /// </summary>
        public string FilePath { get; internal set; }

        /// <summary>
        /// Gets the transformation matrix (16 elements) representing the 3D transformation applied to this sketch.
        /// </summary>
        public double[] Transformation { get; internal set; }

        /// <summary>
        /// Gets the unique identifier for the subcategory this sketch belongs to.
        /// </summary>
        public string SubcategoryId { get; internal set; }
    }
}
