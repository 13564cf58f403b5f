using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.BIMContent.Inventor.API.Utility;
using Autodesk.BIMContent.BCD.Model;
using Inventor;
using Path = System.IO.Path;
using Autodesk.BIMContent.API.Common.Utility;
using Autodesk.BIMContent.Inventor.API.InventorInternal;

namespace Autodesk.BIMContent.Inventor.API.Export
{
    /// <summary>
    /// Uses an <see cref="IGeometryExtractor"/> and other backend services to export 
    /// all geometry from an Inventor document into a BCD document.
    /// Use an instance of this class to perform this geometry extraction instead of an 
    /// ExchangeDataExporter when you need to be able to unit test behavior.
    /// When unit testing, replace the GeometryExporter with an IGeometryExporter stub.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal class GeometryExporter : IGeometryExporter
    {
        private readonly IGeometryExtractor _geometryExtractor;
        private readonly ICADFileTranslator _cadFileTranslator;
        /// <summary>
        /// Lives for the exporter's lifetime, so repeated exports from one instance give the same
        /// asset id to the same document and parent chain.
        /// </summary>
        private readonly Dictionary<string, string> _documentNameToAssetId;

        /// <summary>
        /// Default constructor.
        /// Initializes an exporter instance using the most common dependency classes.
        /// </summary>
        /// <param name="inventorServer">
        /// Inventor server that we will export geometries from
        /// </param>
        public GeometryExporter(InventorServer inventorServer, CADFileFormat cadFileFormat)
        {
            _geometryExtractor = new GeometryExtractor(inventorServer);
            _cadFileTranslator = new CADFileTranslator(inventorServer, cadFileFormat);
            _documentNameToAssetId = new Dictionary<string, string>();
        }

        /// <summary>
        /// Export general geometries from an Inventor document to external interchange files
        /// and populate a BCD document with information about the created files.
        /// Only includes geometries in the Inventor document itself, not from linked files.
        /// </summary>
        /// <param name="opts">Options for configuring geometry export</param>
        /// <param name="bcd">A fully populated data model describing the Inventor document to be exported</param>
        /// <param name="inventorDoc">
        /// Inventor document from which we will export content
        /// </param>
        /// <param name="outputDirectory">
        /// Directory path for output files
        /// </param>
        /// <returns>
        /// Statistics about the exported geometry
        /// </returns>
        public ExportStatistics ExportGeometries(global::Inventor.Document inventorDoc, Autodesk.BIMContent.BCD.Model.Document bcd, ExportOptions opts, string outputDirectory, string workDirectory)
        {
            if (inventorDoc == null)
            {
                throw new ArgumentNullException(nameof(inventorDoc));
            }

            if (inventorDoc.DocumentType != DocumentTypeEnum.kAssemblyDocument &&
                inventorDoc.DocumentType != DocumentTypeEnum.kPartDocument)
            {
                throw new ArgumentException("Inventor document must be part or an assembly", nameof(inventorDoc));
            }

            if (bcd == null)
            {
                throw new ArgumentNullException(nameof(bcd));
            }

            if (string.IsNullOrEmpty(outputDirectory))
            {
                throw new ArgumentException("Output directory must be a valid string", nameof(outputDirectory));
            }

            if (!Directory.Exists(outputDirectory))
            {
                throw new DirectoryNotFoundException($"Output directory does not exist: {outputDirectory}");
            }

            if (string.IsNullOrEmpty(workDirectory))
            {
                throw new ArgumentException("Work directory must be a valid string", nameof(workDirectory));
            }

            if (!Directory.Exists(workDirectory))
            {
                throw new DirectoryNotFoundException($"Work directory does not exist: {workDirectory}");
            }

            var allSolids = _geometryExtractor.ExtractSolids(inventorDoc, workDirectory, opts);
            // Materialized once because the solids are walked several times below; the sketch
            // sequence is not, so each pass over allSketches enumerates the concatenation again.
            var allPartInstances = allSolids.ToList();

            var sketchesFromAssembly = _geometryExtractor.ExtractPlanarSketchesFromAssembly(inventorDoc, outputDirectory, opts);
            var sketchesFromPart = _geometryExtractor.ExtractSketchesFromPart(inventorDoc, outputDirectory, opts);
            var allSketches = sketchesFromAssembly.Concat(sketchesFromPart);

            // Distinct file paths, so each part file is translated once however many instances it
            // has; e.g. three instances of one bolt file give one translation.
            var documentNames = allPartInstances
                .GroupBy(partInstance => partInstance.FilePath)
                .Select(group => group.First())
                .Select(partInstance => partInstance.FilePath);

            var documentNameToCADFileInfo = _cadFileTranslator.BulkExport(documentNames, outputDirectory);

            var allGeometryAssets = new Dictionary<string, GeometryAsset>();

            // cad files are translated at ICADFileTranslator.BulkExport based on the cad files extracted in _geometryExtractor
            // build geometry assets from these files
            foreach (var partInstance in allPartInstances)
            {
                string assetId = GetAssetId(partInstance.FilePath, partInstance.Parents);
                // Instances with the same file and parent chain share one asset; the first one
                // reached decides which translated file it points to.
                if (!allGeometryAssets.ContainsKey(assetId))
                {
                    if (!documentNameToCADFileInfo.TryGetValue(partInstance.FilePath, out var cadFileInfo))
                    {
                        Logger.Warn("[BCD Export] Skipping geometry asset for '" + partInstance.FilePath + "': translation failed.");
                        continue;
                    }

                    var geomAsset = new GeometryAsset
                    {
                        SourceFilePath = Path.GetFileName(cadFileInfo.FilePath),
                        Transformation = MathUtils.MakeIdentityMatrix(),
                        MeasureUnitLength = cadFileInfo.LengthUnits,
                        GeometryType = GeometryType.Solid
                    };
                    allGeometryAssets.Add(assetId, geomAsset);
                }
            }

            // build geometry assets from sketches
            foreach (var sketchInfo in allSketches)
            {
                string assetId = sketchInfo.SketchId;
                // Sketches without a file path get no asset and no element. A listed file that is
                // missing on disk aborts the whole export instead of being skipped.
                if (!allGeometryAssets.ContainsKey(assetId) && !string.IsNullOrEmpty(sketchInfo.FilePath))
                {
                    // validate the file exists before creating the asset
                    if (!File.Exists(sketchInfo.FilePath))
                    {
                        Logger.Error("[BCD Export] Sketch DWG file does not exist: '" + sketchInfo.FilePath + "'");
                        throw new FileNotFoundException("Sketch DWG file does not exist: '" + sketchInfo.FilePath + "'", sketchInfo.FilePath);
                    }

                    // Sketches are exported in native Inventor document units via DWG export.
                    // No unit conversion is applied — consumers should handle units as needed.
                    // Note: the revit will attengp to convert to project units based on this, therefore we use document native unit for stability
                    string unit = InventorUtils.GetDocumentLengthUnitsTypeId(inventorDoc);

                    var geomAsset = new GeometryAsset
                    {
                        SourceFilePath = Path.GetFileName(sketchInfo.FilePath),
                        Transformation = MathUtils.MakeIdentityMatrix(),
                        MeasureUnitLength = unit,
                        GeometryType = GeometryType.Sketch
                    };
                    allGeometryAssets.Add(assetId, geomAsset);
                }
            }

            var allGeometryElements = new List<Autodesk.BIMContent.BCD.Model.GeometryElement>();
            foreach (var partInstance in allPartInstances)
            {
                string assetId = GetAssetId(partInstance.FilePath, partInstance.Parents);
                if (!allGeometryAssets.ContainsKey(assetId))
                    continue;

                allGeometryElements.Add(new Autodesk.BIMContent.BCD.Model.GeometryElement
                {
                    GeometryAssetId = assetId,
                    Transformation = MathUtils.InventorToRevitTransformation(partInstance.Transformation, 0.0328084),
                    DisplayName = partInstance.DisplayName,
                    IsVoid = IsVoidBodyPart(partInstance, opts),
                    SubcategoryId = FindSubcategoryId(partInstance, opts)
                });
            }

            // build geometry elements from sketches
            foreach (var sketchInfo in allSketches)
            {
                if (string.IsNullOrEmpty(sketchInfo.FilePath))
                    continue;

                allGeometryElements.Add(new Autodesk.BIMContent.BCD.Model.GeometryElement
                {
                    GeometryAssetId = sketchInfo.SketchId,
                    Transformation = MathUtils.InventorToRevitTransformation(sketchInfo.Transformation, 0.0328084),
                    DisplayName = sketchInfo.DisplayName,
                    IsVoid = false,
                    SubcategoryId = sketchInfo.SubcategoryId
                });
            }

            bcd.Geometries = allGeometryElements.ToArray();
            bcd.GeometryAssets = allGeometryAssets;

            var stats = new ExportStatistics
            {
                TotalGeometryAssets = allGeometryAssets.Count,
                SolidAssets = allGeometryAssets.Count(kvp => kvp.Value.GeometryType == GeometryType.Solid),
                SketchAssets = allGeometryAssets.Count(kvp => kvp.Value.GeometryType == GeometryType.Sketch),
                TotalGeometryElements = allGeometryElements.Count,
                SolidElements = allGeometryElements.Count(ge => allGeometryAssets.TryGetValue(ge.GeometryAssetId, out var asset) && asset.GeometryType == GeometryType.Solid),
                SketchElements = allSketches.Count(si => !string.IsNullOrEmpty(si.FilePath)),
                VoidElements = allGeometryElements.Count(ge => ge.IsVoid),
                ConnectorCount = bcd.Connectors?.Length ?? 0,
                SubcategoryCount = opts?.SubCategoriesInfo?.Count() ?? 0,
                ElementsWithSubcategories = allGeometryElements.Count(ge => !string.IsNullOrEmpty(ge.SubcategoryId))
            };

            Logger.Info($"[BCD Export] Created {stats.TotalGeometryAssets} geometry asset(s): " +
                        $"{stats.SolidAssets} solid(s), {stats.SketchAssets} sketch(es)");
            Logger.Info($"[BCD Export] Created {stats.TotalGeometryElements} geometry element(s): " +
                        $"{stats.SolidElements} solid(s), {stats.SketchElements} sketch(es), {stats.VoidElements} void(s)");
            Logger.Info($"[BCD Export] Exported {stats.ConnectorCount} MEP connector(s)");
            if (stats.SubcategoryCount > 0)
            {
                Logger.Info($"[BCD Export] Applied {stats.SubcategoryCount} subcategory definition(s) to {stats.ElementsWithSubcategories} element(s)");
            }
            
            return stats;
        }

        /// <summary>
        /// A void entry matches when its FilePath is a substring of the instance's file name with
        /// any model state removed, every listed parent is among the instance's parents, and the
        /// element name equals the display name ignoring case. Extra instance parents do not
        /// prevent a match.
        /// </summary>
        private static bool IsVoidBodyPart(PartInstance partInstance, ExportOptions opts)
        {
            if (opts?.VoidBodyCollection == null || !opts.VoidBodyCollection.Any())
                return false;

            string documentNameSimplified = Path.GetFileName(
                    InventorUtils.StripModelStateNameFromDocumentPath(partInstance.FilePath)
            );    

            // try to match on document name - move on otherwise
            return opts.VoidBodyCollection.Any(
                b => documentNameSimplified.Contains(b.FilePath)
                     && b.Parents.All((parentName) => partInstance.Parents.Contains(parentName))
                     && b.ElementName.Equals(partInstance.DisplayName, StringComparison.OrdinalIgnoreCase)
            );
        }

        /// <summary>
        /// Finds the subcategory ID for a part instance using simple sequential matching.
        /// Tries matching strategies in order: occurrence, parent, pattern, surface body.
        /// </summary>
        /// <param name="partInstance">The part instance to find a subcategory for</param>
        /// <param name="opts">Export options containing subcategory information</param>
        /// <returns>The subcategory ID (GUID) if found, null otherwise</returns>
        private static string FindSubcategoryId(PartInstance partInstance, ExportOptions opts)
        {
            if (opts?.SubCategoriesInfo == null || !opts.SubCategoriesInfo.Any())
                return null;

            // Try all matching strategies in order (no closure capture to avoid accidental side effects)
            CeSubCategoryInfo match = FindSubcategoryByOccurrence(partInstance, opts.SubCategoriesInfo)
                ?? FindSubcategoryByParent(partInstance, opts.SubCategoriesInfo)
                ?? FindSubcategoryByPattern(partInstance, opts.SubCategoriesInfo)
                ?? FindSubcategoryBySurfaceBody(partInstance, opts.SubCategoriesInfo);

            return match?.GetUniqueGUID();
        }

        /// <summary>
        /// Finds a subcategory by matching surface body element in the assembly hierarchy.
        /// Handles the case where the surface body is nested within a solid/part structure.
        /// </summary>
        private static CeSubCategoryInfo FindSubcategoryBySurfaceBody(
            PartInstance partInstance,
            IEnumerable<CeSubCategoryInfo> subcategories)
        {
            // For surface bodies, build the composite parent key starting from the solid name
            // (e.g., "SolidA:1" -> "Surface1") rather than appending the solid name at the end
            // (which gives "Surface1>SolidA:1") because the XML stores the solid as the parent.
            var parentsIncludingDisplayName = new List<string>(partInstance.Parents) { partInstance.DisplayName };
            var solidName = Path.GetFileName(partInstance.FilePath);
            var compositeKey = InventorUtils.GenerateCompositeKey(solidName, parentsIncludingDisplayName);
            
            return subcategories.FirstOrDefault(sc =>
                sc.GeometryElementReferences != null &&
                sc.GeometryElementReferences.Values.Any(ge =>
                    ge.ReferenceType == GeometryReferenceType.SurfaceBody &&
                    InventorUtils.AreCompositeKeysEquivalentIgnoringModelState(ge.GeometryFilePath, compositeKey) &&
                    ge.GeometryReferenceName.Equals(solidName, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// Finds a subcategory by matching occurrence (solid/part instance).
        /// </summary>
        private static CeSubCategoryInfo FindSubcategoryByOccurrence(
            PartInstance partInstance,
            IEnumerable<CeSubCategoryInfo> subcategories)
        {
            var documentNameSimplified = Path.GetFileName(
                InventorUtils.StripModelStateNameFromDocumentPath(partInstance.FilePath));
            var parentsIncludingDocName = new List<string>(partInstance.Parents) { documentNameSimplified };
            var compositeKey = InventorUtils.GenerateCompositeKey(partInstance.DisplayName, parentsIncludingDocName);
            
            return subcategories.FirstOrDefault(sc =>
                sc.GeometryElementReferences != null &&
                sc.GeometryElementReferences.Values.Any(ge =>
                    ge.ReferenceType == GeometryReferenceType.Occurrence &&
                    InventorUtils.AreCompositeKeysEquivalentIgnoringModelState(ge.GeometryFilePath, compositeKey) &&
                    ge.GeometryReferenceName.Equals(partInstance.DisplayName, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// Finds a subcategory by matching parent name (for elements within assemblies/subassemblies).
        /// </summary>
        private static CeSubCategoryInfo FindSubcategoryByParent(
            PartInstance partInstance,
            IEnumerable<CeSubCategoryInfo> subcategories)
        {
            if (partInstance.Parents == null || partInstance.Parents.Count == 0)
                return null;

            // Try matching with progressively deeper parent hierarchies
            for (int i = partInstance.Parents.Count - 1; i >= 0; i--)
            {
                var parentName = partInstance.Parents[i];
                var parentsUpToThis = partInstance.Parents.Take(i).ToList();

                var result = subcategories.FirstOrDefault(sc =>
                    sc.GeometryElementReferences != null &&
                    sc.GeometryElementReferences.Values.Any(ge =>
                        ge.ReferenceType == GeometryReferenceType.Occurrence &&
                        InventorUtils.EqualsIgnoringModelState(ge.GeometryReferenceName, parentName) &&
                        ((ge.Parents == null && parentsUpToThis.Count == 0) || 
                         (ge.Parents != null && ge.Parents.Count == parentsUpToThis.Count &&
                          InventorUtils.AreParentListsEquivalentIgnoringModelState(ge.Parents, parentsUpToThis)))));

                if (result != null)
                    return result;
            }

            return null;
        }

        /// <summary>
        /// Finds a subcategory by matching pattern name.
        /// </summary>
        private static CeSubCategoryInfo FindSubcategoryByPattern(
            PartInstance partInstance,
            IEnumerable<CeSubCategoryInfo> subcategories)
        {
            // Instances that are not in a pattern skip this strategy entirely.
            if (string.IsNullOrEmpty(partInstance.PatternName))
                return null;

            var patternCompositeKey = InventorUtils.GenerateCompositeKey(partInstance.PatternName, partInstance.PatternParents);
            
            return subcategories.FirstOrDefault(sc =>
                sc.GeometryElementReferences != null &&
                sc.GeometryElementReferences.Values.Any(ge =>
                    ge.ReferenceType == GeometryReferenceType.Pattern &&
                    InventorUtils.AreCompositeKeysEquivalentIgnoringModelState(ge.GeometryFilePath, patternCompositeKey) &&
                    ge.GeometryReferenceName.Equals(partInstance.PatternName, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// Asset ids come from a hash of the file path followed by the parents, in that order. Two
        /// different chains with the same hash would share an id.
        /// </summary>
        private string GetAssetId(string documentName, List<string> parents)
        {
            var docAndParents = new List<string>() { documentName };
            docAndParents.AddRange(parents);
            var key = CollectionUtility.GetSimpleHash(docAndParents).ToString();

            string assetId;
            // reuse assetID if it already exists so it doesn't create a new geometry in Revit.
            if (_documentNameToAssetId.ContainsKey(key))
            {
                assetId = _documentNameToAssetId[key];
            }
            else
            {
                // A new random GUID is created only the first time a key is seen, so a fresh
                // exporter instance gives different ids for the same geometry.
                assetId = Guid.NewGuid().ToString();
                _documentNameToAssetId.Add(key, assetId);
            }

            return assetId;
        }
    }
}
