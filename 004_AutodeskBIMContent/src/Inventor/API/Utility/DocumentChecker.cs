using System.Diagnostics.CodeAnalysis;
using Inventor;

namespace Autodesk.BIMContent.Inventor.API.Utility
{
    /// <summary>
    /// Checks if a document is a part or an assembly file
    /// </summary> 
    [ExcludeFromCodeCoverage]
    public class DocumentChecker : IDocumentChecker
    {
        /// <summary>
        /// Checks if the document is a part or assembly file
        /// </summary>
        /// <param name="document">Inventor document</param>
        /// <returns>True if document is part or assembly file</returns>
        public bool DocumentIsPartOrAssembly(Document document)
        {
            // Null yields false rather than throwing, so callers may pass whatever document is
            // active without checking it first.
            bool isPartOrAssembly = document != null &&
                (document.DocumentType.Equals(DocumentTypeEnum.kAssemblyDocumentObject)
                    || document.DocumentType.Equals(DocumentTypeEnum.kPartDocumentObject));

            return isPartOrAssembly;
        }

        /// <summary>
        /// Checks if the given document contains any solid geometry
        /// </summary>
        /// <param name="document">Given document</param>
        /// <returns>True if it finds any solid geometry in the document</returns>
        public bool DocumentContainsSolidGeometry(Document document)
        {
            if (document == null)
            {
                return false;
            }

            // Only assemblies and parts can answer true; any other document type falls through to
            // the final false.
            if (document.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
            {
                AssemblyDocument asmDoc = (AssemblyDocument)document;
                return TraverseAssembly(asmDoc.ComponentDefinition.Occurrences);
            }
            else if (document.DocumentType == DocumentTypeEnum.kPartDocumentObject)
            {
                PartDocument pDoc = (PartDocument)document;

                // A part counts only if at least one body is solid; surface-only bodies are
                // skipped, so a part holding only surfaces returns false.
                if (pDoc.ComponentDefinition.SurfaceBodies.Count > 0)
                {
                    foreach (SurfaceBody body in pDoc.ComponentDefinition.SurfaceBodies)
                    {
                        if (body.IsSolid)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Traverses the assembly for sub occurrences
        /// </summary>
        /// <param name="occurrences">occurrences</param>
        /// <returns>true to indicate there are solid geometries exists in the document</returns>
        private static bool TraverseAssembly(ComponentOccurrences occurrences)
        {
            // An empty assembly has no solid geometry, so it returns false without iterating.
            if (occurrences.Count == 0) return false;

            // Shared with the nested traversal by reference, so a count found deep in a
            // sub-assembly stops every level of the search.
            int solidCount = 0;

            foreach (ComponentOccurrence occ in occurrences)
            {
                if (IsValidOccurrence(occ))
                {
                    ProcessOccurrence(occ, ref solidCount);

                    // Stops at the first occurrence that adds anything; the exact total is never
                    // needed, only whether it is above zero.
                    if (solidCount > 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Traverses the inner assemblies for any solid geometry data
        /// </summary>
        /// <param name="occurrences">Occurrences</param>
        /// <param name="solidCount">Solid count</param>
        private static void TraverseSubAssembly(ComponentOccurrencesEnumerator occurrences, ref int solidCount)
        {
            // Unlike the top level, sub-occurrences have no count check; an empty enumerator just
            // leaves solidCount unchanged.
            foreach (ComponentOccurrence occ in occurrences)
            {
                if (IsValidOccurrence(occ))
                {
                    ProcessOccurrence(occ, ref solidCount);

                    if (solidCount > 0)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Process the occurrence to find the solid geometries
        /// </summary>
        /// <param name="occ">Component Occurrence</param>
        /// <param name="solidCount">SolidCount</param>
        private static void ProcessOccurrence(ComponentOccurrence occ, ref int solidCount)
        {
            if (occ.DefinitionDocumentType == DocumentTypeEnum.kPartDocumentObject)
            {
                try
                {
                    // For occurrences this adds only solid bodies, so a part occurrence with only
                    // surface bodies does not count as solid geometry.
                    foreach (SurfaceBody body in occ.SurfaceBodies)
                    {
                        if (body.IsSolid)
                        {
                            solidCount++;
                        }
                    }
                }
                catch
                {
                    // the occurrence is read-only, we skip it
                }
            }
            else if (occ.DefinitionDocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
            {
                // Recurses through nested assemblies with the same counter; depth is bounded only
                // by the assembly structure.
                try
                {
                    TraverseSubAssembly(occ.SubOccurrences, ref solidCount);
                }
                catch
                {
                    // the occurrence is read-only, we skip it
                }
            }
        }

        /// <summary>
        /// Checks if the occurrence is valid for processing in 3D Geometry Saving
        /// </summary>
        /// <param name="occ">Occurrence</param>
        /// <returns>Returns true if Occurrence is valid</returns>
        private static bool IsValidOccurrence(ComponentOccurrence occ)
        {
            // Suppressed or hidden occurrences are ignored, so geometry that is not shown never
            // makes the document count as solid.
            return !occ.Suppressed && occ.Visible;
        }
    }
}
