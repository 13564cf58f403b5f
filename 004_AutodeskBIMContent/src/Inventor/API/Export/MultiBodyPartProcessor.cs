/*
 * Splits a part document into separate part files, one per body or, for bodies with several face
 * shells, one per shell. ProcessPart validates its input and returns a cached list for a document
 * it has already handled. Otherwise a part with one body and one shell returns its own path, and
 * any other part goes to SplitPart. SplitPart names each output after the source file, the body
 * and the shell index, and has CreateNewPartFromSurfaceBody build it in a new invisible document.
 * The cache is keyed by full document name and lasts as long as the instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Inventor;
using Path = System.IO.Path;

namespace Autodesk.BIMContent.Inventor.API.Export
{
    /// <summary>
    /// Splits multi-body and multi-shell parts into separate part files, one per body or shell.
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal class MultiBodyPartProcessor : IPartProcessor
    {
        #region [Private members]

        private readonly InventorServer _inventorServer;

        /// <summary>
        /// The lists stored here are returned directly to callers, so a repeat call for the same
        /// document gets the same list object and creates no new files.
        /// </summary>
        private readonly Dictionary<string, List<string>> _partFileCache;

        #endregion

        #region [Lifetime]

        public MultiBodyPartProcessor(InventorServer inventorServer)
        {
            _inventorServer = inventorServer ?? throw new ArgumentNullException(nameof(inventorServer));
            _partFileCache = new Dictionary<string, List<string>>();
        }

        #endregion

        #region [Public methods]

        /// <inheritdoc />
        public IEnumerable<string> ProcessPart(PartDocument partDocument, string outputDirectory)
        {
            // Validate input
            if (partDocument == null)
            {
                throw new ArgumentNullException(nameof(partDocument));
            }

            if (string.IsNullOrWhiteSpace(outputDirectory))
            {
                throw new ArgumentException("Output directory path must be a valid string", nameof(outputDirectory));
            }

            if (!Directory.Exists(outputDirectory))
            {
                throw new DirectoryNotFoundException($"Output directory does not exist: {outputDirectory}");
            }

            string fullDocumentName = partDocument.FullDocumentName;
            // A cache hit skips all file creation; a part without bodies was never cached and is
            // examined again on each call.
            if (_partFileCache.ContainsKey(fullDocumentName))
            {
                return _partFileCache[fullDocumentName];
            }

            var partFiles = new List<string>();
            if (PartHasSolids(partDocument))
            {
                if (PartMustBeSplit(partDocument))
                {
                    partFiles.AddRange(SplitPart(partDocument, outputDirectory));
                }
                else
                {
                    // One body with one shell needs no split, so the source part itself is the
                    // only result.
                    partFiles.Add(fullDocumentName);
                }

                // Only parts with bodies are cached, including the empty list left when every
                // split attempt failed.
                _partFileCache.Add(fullDocumentName, partFiles);
            }

            return partFiles;
        }

        #endregion

        #region [Private methods]

        private static bool PartHasSolids(PartDocument partDocument)
        {
            // Counts bodies only; it does not check whether any body is solid.
            return partDocument.ComponentDefinition.SurfaceBodies != null &&
                   partDocument.ComponentDefinition.SurfaceBodies.Count > 0;
        }

        private static bool PartMustBeSplit(PartDocument partDocument)
        {
            SurfaceBodies surfaceBodies = partDocument.ComponentDefinition.SurfaceBodies;
            // Inventor collections are 1-based, so index 1 is the first body; it is read only when
            // there is exactly one body, and PartHasSolids ensures one exists.
            return surfaceBodies.Count > 1 || surfaceBodies[1].FaceShells.Count > 1;
        }

        private List<string> SplitPart(PartDocument partDocument, string outputDirectory)
        {
            var partFiles = new List<string>();
            string baseName = Path.GetFileNameWithoutExtension(partDocument.FullDocumentName);

            foreach (SurfaceBody surfaceBody in partDocument.ComponentDefinition.SurfaceBodies)
            {
                int shellCount = surfaceBody.FaceShells.Count;
                if (shellCount == 1)
                {
                    // Example: body "Solid1" of "Bracket.ipt" gives "Bracket_Solid1.ipt"; if that
                    // body had two shells, the else branch gives "Bracket_Solid1_Shell1.ipt" and
                    // "Bracket_Solid1_Shell2.ipt".
                    string fileName = $"{baseName}_{surfaceBody.Name}.ipt";
                    string partFilePath = Path.Combine(outputDirectory, fileName);
                    // A body whose copy or save fails is left out of the result without raising an
                    // error.
                    if (CreateNewPartFromSurfaceBody(partFilePath, surfaceBody))
                    {
                        partFiles.Add(partFilePath);
                    }
                }
                else
                {
                    // One part file per shell
                    for (int shellIndex = 1; shellIndex <= shellCount; shellIndex++)
                    {
                        string fileName = $"{baseName}_{surfaceBody.Name}_Shell{shellIndex}.ipt";
                        string partFilePath = Path.Combine(outputDirectory, fileName);
                        if (CreateNewPartFromSurfaceBody(partFilePath, surfaceBody, shellIndex))
                        {
                            partFiles.Add(partFilePath);
                        }
                    }
                }
            }

            return partFiles;
        }

        /// <summary>
        /// A shellIndex of 0 keeps the whole body; a positive value is a 1-based index into the
        /// body's shells.
        /// </summary>
        private bool CreateNewPartFromSurfaceBody(string partFilePath, SurfaceBody surfaceBody, int shellIndex = 0)
        {
            bool success = true;

            string templateFile = _inventorServer.FileManager.GetTemplateFile(
                DocumentTypeEnum.kPartDocumentObject,
                SystemOfMeasureEnum.kDefaultSystemOfMeasure,
                DraftingStandardEnum.kDefault_DraftingStandard,
                Type.Missing);
            // Created invisible from the default part template.
            var newPartDocument = _inventorServer.Documents.Add(DocumentTypeEnum.kPartDocumentObject, templateFile, false) as PartDocument;
            PartFeatures features = newPartDocument.ComponentDefinition.Features;

            try
            {
                // The body is copied through TransientBRep, so the source part is not modified;
                // the copy becomes a non-parametric base feature.
                SurfaceBody bodyCopy = _inventorServer.TransientBRep.Copy(surfaceBody);
                features.NonParametricBaseFeatures.Add(bodyCopy, Type.Missing);
                newPartDocument.Rebuild2(true);

                // After the rebuild the new part holds only this base body, so index 1 fetches it
                // as a model body whose faces a feature can delete.
                bodyCopy = newPartDocument.ComponentDefinition.SurfaceBodies[1];
                if (shellIndex > 0)
                {
                    // Remove all faces that do not belong to the requested shell
                    FaceShell shellToKeep = bodyCopy.FaceShells[shellIndex];
                    FaceCollection facesToDelete = _inventorServer.TransientObjects.CreateFaceCollection(Type.Missing);
                    for (int faceIndex = 1; faceIndex <= bodyCopy.Faces.Count; faceIndex++)
                    {
                        Face face = bodyCopy.Faces[faceIndex];
                        if (face.FaceShell != shellToKeep)
                        {
                            facesToDelete.Add(face);
                        }
                    }

                    // Deleting every face of the other shells leaves only the chosen shell in the
                    // saved part.
                    features.DeleteFaceFeatures.Add(facesToDelete, false);
                }

                newPartDocument.Rebuild2(true);
                // With false, the document itself is saved under the new path rather than as a
                // copy.
                newPartDocument.SaveAs(partFilePath, false);
            }
            catch
            {
                // Any failure while copying, adding features, rebuilding or saving returns false,
                // and the caller then leaves the path out.
                success = false;
            }
            finally
            {
                // Closed with changes discarded, also after a failure, so no in-memory document is
                // left open.
                newPartDocument.Close(true);
            }

            return success;
        }

        #endregion
    }
}
