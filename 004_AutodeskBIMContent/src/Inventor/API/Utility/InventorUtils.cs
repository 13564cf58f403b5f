using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.Text.RegularExpressions;
using Autodesk.BIMContent.Inventor.API.Revit;
using Inventor;

namespace Autodesk.BIMContent.Inventor.API.Utility
{
    [ExcludeFromCodeCoverage]
    internal static class InventorUtils
    {
        /// <summary>
        /// Class Id string of the built-in SAT/ACIS translator
        /// </summary>
        public const string SATTranslatorClassId = "{89162634-02B6-11D5-8E80-0010B541CD80}";

        /// <summary>
        /// Class Id string of the built-in STEP translator
        /// </summary>
        public const string STEPTranslatorClassId = "{90AF7F40-0C01-11D5-8E83-0010B541CD80}";

        /// <summary>
        /// Class Id string of the SMT geometry translator
        /// </summary>
        public const string SMTTranslatorClassId = "{B4ECC5EB-9507-46E5-87FB-EBB9479CE1DF}";

        /// <summary>
        /// Map from Inventor length units to corresponding Revit unit typeIds.
        /// </summary>
        private static readonly Dictionary<UnitsTypeEnum, string> s_lengthUnitsToTypeId = new Dictionary<UnitsTypeEnum, string>()
        {
            { UnitsTypeEnum.kDefaultDisplayLengthUnits, string.Empty },
            { UnitsTypeEnum.kCentimeterLengthUnits, "autodesk.unit.unit:centimeters-1.0.1" },
            { UnitsTypeEnum.kMillimeterLengthUnits, "autodesk.unit.unit:millimeters-1.0.1" },
            { UnitsTypeEnum.kDecimeterLengthUnits, "autodesk.unit.unit:decimeters-1.0.1" },
            { UnitsTypeEnum.kMeterLengthUnits, "autodesk.unit.unit:meters-1.0.0" },
            { UnitsTypeEnum.kInchLengthUnits, "autodesk.unit.unit:inches-1.0.1" },
            { UnitsTypeEnum.kFootLengthUnits, "autodesk.unit.unit:feet-1.0.1" },
            { UnitsTypeEnum.kYardLengthUnits, "autodesk.unit.unit:yards-1.0.1" },
            { UnitsTypeEnum.kMileLengthUnits, "autodesk.unit.unit:miles-1.0.1" },
            { UnitsTypeEnum.kMicronLengthUnits, "autodesk.unit.unit:microns-1.0.0" }
        };

        /// <summary>
        /// Gets an add-in by its ClassId string
        /// </summary>
        /// <param name="inventorServer">Inventor server</param>
        /// <param name="classId">Add-in class Id string</param>
        /// <returns>Add-in object with the given ClassId string</returns>
        public static ApplicationAddIn GetAddInByClassId(InventorServer inventorServer, string classId)
        {
            // Linear search with an exact, case-sensitive string compare, so the class id must
            // match the braces and letter case of the constants above.
            foreach (ApplicationAddIn addIn in inventorServer.ApplicationAddIns)
            {
                if (addIn.ClassIdString == classId)
                {
                    return addIn;
                }
            }
            // Null means no loaded add-in has that class id; callers must check for it.
            return null;
        }

        /// <summary>
        /// Converts the Inventor document's length unit value to a Revit unit typeId
        /// </summary>
        /// <param name="inventorDoc">Inventor document</param>
        /// <returns>Unit typeId string</returns>
        /// <exception cref="ArgumentNullException">Thrown when input document is null.</exception>
        /// <exception cref="NotSupportedException">Thrown when current length unit is not supported</exception>
        public static string GetDocumentLengthUnitsTypeId(Document inventorDoc)
        {
            if (inventorDoc == null)
            {
                throw new ArgumentNullException(nameof(inventorDoc));
            }

            // If UnitsOfMeasure is null, the method returns an empty string rather than throwing.
            var unitTypeId = string.Empty;
            if (inventorDoc.UnitsOfMeasure != null)
            {
                var lengthUnits = inventorDoc.UnitsOfMeasure.LengthUnits;
                // Default display units map to an empty string, so an empty result can mean either
                // that case or that UnitsOfMeasure is null.
                if (!s_lengthUnitsToTypeId.TryGetValue(lengthUnits, out unitTypeId))
                {
                    // Units missing from the map, such as mil or nanometer, throw here even though
                    // GetDocumentUnits accepts them.
                    throw new NotSupportedException($"Unsupported length unit: {lengthUnits}");
                }
            }

            return unitTypeId;
        }

        /// <summary>
        /// Gets the Custom Attribute set with the given name
        /// </summary>
        /// <param name="inventorDoc"></param>
        /// <param name="attribSetName"></param>
        /// <returns></returns>
        public static AttributeSet GetAttributeSetByName(Document inventorDoc, string attribSetName)
        {
            if (inventorDoc is null)
            {
                throw new ArgumentNullException(nameof(inventorDoc));
            }

            if (string.IsNullOrWhiteSpace(attribSetName))
            {
                throw new ArgumentException($"Attribute set name must be a valid string", nameof(attribSetName));
            }

            AttributeSet customAttribs = null;
            // Ordinal, case-sensitive match; the first set with that name wins, and null means
            // none was found.
            foreach (AttributeSet attribSet in inventorDoc.AttributeSets)
            {
                if (string.Equals(attribSet.Name, attribSetName))
                {
                    customAttribs = attribSet;
                    break;
                }
            }

            return customAttribs;
        }

        /// <summary>
        /// Gets document unit system.
        /// </summary>
        /// <returns>The unit for the given Inventor document</returns>
        public static RevitUnitSystem GetDocumentUnits(Document document)
        {
            // Unlike the typeId lookup, there is no null check here; a null document or
            // UnitsOfMeasure throws.
            UnitsTypeEnum units = document.UnitsOfMeasure.LengthUnits;
            switch (units)
            {
                case UnitsTypeEnum.kFootLengthUnits:
                case UnitsTypeEnum.kInchLengthUnits:
                case UnitsTypeEnum.kMilLengthUnits:
                case UnitsTypeEnum.kYardLengthUnits:
                case UnitsTypeEnum.kMileLengthUnits:
                    return RevitUnitSystem.Imperial;
                case UnitsTypeEnum.kMillimeterLengthUnits:
                case UnitsTypeEnum.kCentimeterLengthUnits:
                case UnitsTypeEnum.kMeterLengthUnits:
                case UnitsTypeEnum.kDecimeterLengthUnits:
                case UnitsTypeEnum.kMicronLengthUnits:
                case UnitsTypeEnum.kNanometerLengthUnits:
                    return RevitUnitSystem.Metric;
                // Any unit not listed, including default display units, is treated as metric.
                default:
                    return RevitUnitSystem.Metric;
            }
        }

        /// <summary>
        /// Checks if the document is open or not
        /// </summary>
        /// <param name="inventorServer">Inventor server object</param>
        /// <param name="fullDocumentName">Full path to the document</param>
        /// <returns>True if the document is open now, otherwise False</returns>
        public static bool IsDocumentOpen(InventorServer inventorServer, string fullDocumentName)
        {
            _Document matchingDocument = null;
            // A document that is not open makes get_ItemByName throw, so the empty catch turns
            // that into false.
            try
            {
                matchingDocument = inventorServer.Documents.get_ItemByName(fullDocumentName);
            }
            catch
            {

            }

            return matchingDocument != null;
        }

        /// <summary>
        /// Strips model state name from document path where file opens a specific model state in Inventor assembly file.
        /// </summary>
        /// <param name="documentPath">Document path to strip model state name from</param>
        /// <returns>file path without model state name</returns>
        public static string StripModelStateNameFromDocumentPath(this string documentPath)
        {
            // An angle-bracket suffix is cut at the last '<'. For example, "C:\a\b.iam<Default>"
            // becomes "C:\a\b.iam", and any space before '<' is kept.
            if (Regex.IsMatch(documentPath, @"\<.*?\>$"))
            {
                //model state is in the form of <modelStateName>
                return documentPath.Substring(0, documentPath.LastIndexOf('<'));
            }
            else if (Regex.IsMatch(documentPath, @"\s+\[.*?\]$"))
            {
                //model state is in the form of [modelStateName]
                //fabrication path from the ReferencedDocumentDescriptor.FullDocumentName has no leading space, the full path does
                return Regex.Replace(documentPath, @"\s+\[.*?\]$", string.Empty);
            }

            return documentPath;
        }

        /// <summary>
        /// Generates and returns a composite key based on the element's name and parents names.
        /// If the parents list is empty, this method will return the element name
        /// Example:
        /// If element name is Face1 and it is a child of X3 and X3 is a child of X4:
        /// Composite Key => Face1::X3::X4
        /// </summary>
        /// <param name="elementName">Element Name</param>
        /// <param name="parents">Parents List</param>
        /// <returns>Composite Key</returns>
        public static string GenerateCompositeKey(this string elementName, List<string> parents)
        {
            // Null and empty parent lists both fall through to returning the element name alone.
            if (parents?.Count > 0)
            {
                var parentKeyParts = new string[parents.Count + 1];

                // Parent list contains child to root element ordering
                // However, for composite key we need root to child ordering
                // Therefore we need to iterate parent list from right to left
                for (var i = 0; i < parents.Count; i++)
                {
                    // Reverses the child-to-root list. For example, parents ["X3","X4"] with
                    // "Face1" gives "X4::X3::Face1". This is root first, unlike the summary
                    // example.
                    parentKeyParts[i] = parents[parents.Count - 1 - i];
                }

                parentKeyParts[parents.Count] = elementName;

                return string.Join("::", parentKeyParts);
            }

            return elementName;
        }

        /// <summary>
        /// Compares two document paths while ignoring any trailing model state suffixes.
        /// </summary>
        public static bool EqualsIgnoringModelState(string left, string right)
        {
            // The strip helper would throw on null, so a null side is compared directly: two nulls
            // are equal, and one null is never equal to text.
            if (left == null || right == null)
            {
                return string.Equals(left, right, StringComparison.OrdinalIgnoreCase);
            }

            return string.Equals(
                StripModelStateNameFromDocumentPath(left),
                StripModelStateNameFromDocumentPath(right),
                StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Compares two composite keys while ignoring parent document model state suffixes.
        /// </summary>
        public static bool AreCompositeKeysEquivalentIgnoringModelState(this string key1, string key2)
        {
            // Empty or null keys never match, not even each other, which differs from
            // EqualsIgnoringModelState.
            if (string.IsNullOrEmpty(key1) || string.IsNullOrEmpty(key2))
            {
                return false;
            }

            return string.Equals(
                NormalizeCompositeKeyParentModelState(key1),
                NormalizeCompositeKeyParentModelState(key2),
                StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Compares two ordered parent lists while ignoring model state suffixes on parent document paths.
        /// </summary>
        public static bool AreParentListsEquivalentIgnoringModelState(IList<string> list1, IList<string> list2)
        {
            if (list1 == null || list2 == null)
            {
                // Two null lists count as equivalent; exactly one null does not.
                return list1 == null && list2 == null;
            }

            if (list1.Count != list2.Count)
            {
                return false;
            }

            // Order matters; the same paths in a different order are not equivalent.
            for (var i = 0; i < list1.Count; i++)
            {
                if (!EqualsIgnoringModelState(list1[i], list2[i]))
                {
                    return false;
                }
            }

            return true;
        }

        private static string NormalizeCompositeKeyParentModelState(string compositeKey)
        {
            // Only the text before the last "::" is stripped. For example,
            // "A.iam<S>::B.iam<T>::Face1" becomes "A.iam<S>::B.iam::Face1", so only the innermost
            // parent's state is dropped.
            var separatorIndex = compositeKey.LastIndexOf("::", StringComparison.Ordinal);
            if (separatorIndex < 0)
            {
                return compositeKey;
            }

            var parentKey = compositeKey.Substring(0, separatorIndex);
            var leafName = compositeKey.Substring(separatorIndex + "::".Length);

            return StripModelStateNameFromDocumentPath(parentKey) + "::" + leafName;
        }

        /// <summary>
        /// Current version supports 3D Geometry Saving for the following SubCategory geometries:
        /// <br/>- ComponentOccurrence 
        /// <br/>- PlanarSketch
        /// <br/>- Sketch3D
        /// <br/>- OccurrencePattern
        /// <br/>- SurfaceBody (only for Part document geometries)
        /// <br/>The same criteria is true when adding new SubCategory association
        /// </summary>
        /// <param name="obj">Potential geometry</param>
        public static bool IsValidSubCategoryGeometryType(this object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj is ComponentOccurrence comp)
            {
                // An occurrence without a referenced document cannot be stored, and
                // GetSubCategoryGeometryName returns null for the same case.
                if (comp.ReferencedDocumentDescriptor == null)
                {
                    return false;
                }

                // Pattern members are excluded individually; the pattern itself qualifies through
                // the OccurrencePattern branch below.
                if (comp.IsPatternElement)
                {
                    return false;
                }

                if (comp.Parent != null)
                {
                    if (comp.Parent is OccurrencePattern || comp.Parent is OccurrencePatternElement)
                    {
                        return false;
                    }
                }
                return true;
            }
            else if (obj is PlanarSketch)
            {
                return true;
            }
            else if (obj is OccurrencePattern)
            {
                return true;
            }
            else if (obj is Sketch3D)
            {
                return true;
            }

            // Surface bodies qualify only when the active document is a part and the body is
            // solid; the active document is read at call time, not from the object.
            var activeDoc = APIGlobals.GetActiveDocument();
            if (activeDoc != null && activeDoc is PartDocument && obj is SurfaceBody surface)
            {
                if (surface.IsSolid)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Current version supports 3D Geometry Saving for the following SubCategory geometries:
        /// <br/>- ComponentOccurrence 
        /// <br/>- PlanarSketch
        /// <br/>- Sketch3D
        /// <br/>- OccurrencePattern
        /// <br/>The same criteria is true when adding new SubCategory association
        /// </summary>
        public static bool TryGetAsComponentOccurrence(object obj, out ComponentOccurrence componentOccurrence)
        {
            componentOccurrence = obj as ComponentOccurrence;
            return componentOccurrence != null;
        }

        /// <summary>
        /// Current version supports 3D Geometry Saving for the following SubCategory geometries:
        /// <br/>- ComponentOccurrence 
        /// <br/>- PlanarSketch
        /// <br/>- Sketch3D
        /// <br/>- OccurrencePattern
        /// <br/>- SurfaceBody (only for Part document geometries)
        /// <br/>The same criteria is true when adding new SubCategory association
        /// </summary>
        public static bool TryGetAsPlanarSketch(object obj, out PlanarSketch planarSketch)
        {
            planarSketch = obj as PlanarSketch;
            return planarSketch != null;
        }

        /// <summary>
        /// Current version supports 3D Geometry Saving for the following SubCategory geometries:
        /// <br/>- ComponentOccurrence 
        /// <br/>- PlanarSketch
        /// <br/>- Sketch3D
        /// <br/>- OccurrencePattern
        /// <br/>The same criteria is true when adding new SubCategory association
        /// </summary>
        public static bool TryGetAsOccurrencePattern(object obj, out OccurrencePattern occurrencePattern)
        {
            occurrencePattern = obj as OccurrencePattern;
            return occurrencePattern != null;
        }

        /// <summary>
        /// Current version supports 3D Geometry Saving for the following SubCategory geometries:
        /// <br/>- ComponentOccurrence 
        /// <br/>- PlanarSketch
        /// <br/>- Sketch3D
        /// <br/>- OccurrencePattern
        /// <br/>The same criteria is true when adding new SubCategory association
        /// </summary>
        public static bool TryGetAsSketch3D(object obj, out Sketch3D sketch3D)
        {
            sketch3D = obj as Sketch3D;
            return sketch3D != null;
        }
        
        /// <summary>
        /// Current version supports 3D Geometry Saving for the following SubCategory geometries:
        /// <br/>- SurfaceBody (only for Part document geometries)
        /// <br/>The same criteria is true when adding new SubCategory association
        /// </summary>
        public static bool TryGetAsSurfaceBody(object obj, out SurfaceBody surfaceBody)
        {
            surfaceBody = obj as SurfaceBody;
            return surfaceBody != null;
        }

        /// <summary>
        /// Checks if SubCategory geometry is active
        /// <br/>If the geometry is PlanarSketch that is consumed it is considered inactive
        /// </summary>
        public static bool IsSubCategoryGeometryActive(this object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (obj is PlanarSketch sketch)
            {
                // A consumed sketch has been used by a feature, so it is treated as inactive.
                return !sketch.Consumed;
            }
            else if (obj is ComponentOccurrence ||
                     obj is OccurrencePattern ||
                     obj is OccurrencePatternElement ||
                     obj is Sketch3D)
            {
                return true;
            }

            var activeDoc = APIGlobals.GetActiveDocument();
            if (activeDoc != null && activeDoc is PartDocument && obj is SurfaceBody surface)
            {
                if (surface.IsSolid)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Checks if SubCategory geometry is active 
        /// <br/>If the geometry is PlanarSketch that is consumed it is considered inactive
        /// </summary>
        public static bool IsValidAndActiveSubCategoryGeometry(object obj)
        {
            // The type check runs first, and && skips the activity check for invalid objects.
            return IsValidSubCategoryGeometryType(obj) && 
                   IsSubCategoryGeometryActive(obj);
        }

        /// <summary>
        /// Gets the name in accordance with the following supported types for SubCategory 
        /// <br/>- ComponentOccurrence 
        /// <br/>- PlanarSketch
        /// <br/>- Sketch3D
        /// <br/>- OccurrencePattern
        /// <br/>- Surface Body (For part files only)
        /// <br/>The same criteria is true when adding new SubCategory association 
        /// </summary>
        public static string GetSubCategoryGeometryName(object obj)
        {
            if (obj == null)
            {
                return null;
            }
            else if (TryGetAsComponentOccurrence(obj, out ComponentOccurrence comp))
            {
                // Mirrors the validity rule: an occurrence with no referenced document has no
                // usable name here.
                if (comp.ReferencedDocumentDescriptor == null)
                {
                    return null;
                }
                return comp.Name;
            }
            else if (TryGetAsPlanarSketch(obj, out PlanarSketch planarSketch))
            {
                return planarSketch.Name;
            }
            else if (TryGetAsOccurrencePattern(obj, out OccurrencePattern occurPattern))
            {
                return occurPattern.Name;
            }
            else if (TryGetAsSketch3D(obj, out Sketch3D sketch3D))
            {
                return sketch3D.Name;
            }

            var activeDoc = APIGlobals.GetActiveDocument();
            if (activeDoc != null && activeDoc is PartDocument && TryGetAsSurfaceBody(obj, out SurfaceBody surface))
            {
                return surface.Name;
            }

            return null;
        }

        /// <summary>
        /// Checks if SubCategory is from the current document
        /// </summary>
        public static bool IsItemComponentOfCurrentDocument(this object item, Document activeDoc)
        {
            if (activeDoc == null)
            {
                return false;
            }

            // At most one of these is non-null; for any other document type both stay null and
            // most checks below pass by default.
            var partDoc = activeDoc as PartDocument;
            var asmDoc = activeDoc as AssemblyDocument;

            if (TryGetAsComponentOccurrence(item, out ComponentOccurrence occurrence))
            {
                if (!IsComponentOccurrenceInDocument(occurrence, partDoc, asmDoc))
                {
                    return false;
                }
            }

            // Patterns in a part document are not checked and pass.
            if (TryGetAsOccurrencePattern(item, out OccurrencePattern occurrencePattern) && asmDoc != null)
            {
                if (!ContainsOccurrencePatternByName(asmDoc.ComponentDefinition?.OccurrencePatterns, occurrencePattern.Name))
                {
                    return false;
                }
            }

            if (TryGetAsPlanarSketch(item, out PlanarSketch sketch))
            {
                if (!IsPlanarSketchInDocument(sketch, partDoc, asmDoc))
                {
                    return false;
                }
            }

            if (TryGetAsSketch3D(item, out Sketch3D sketch3D))
            {
                // A 3D sketch is accepted only in a part document; in an assembly it is reported
                // as not belonging.
                if (partDoc == null)
                {
                    return false;
                }

                if (!ContainsSketch3DByName(partDoc.ComponentDefinition?.Sketches3D, sketch3D.Name))
                {
                    return false;
                }
            }

            // An item matching none of the supported types reaches the end and is reported as
            // belonging.
            if (partDoc != null && TryGetAsSurfaceBody(item, out SurfaceBody surfaceBody))
            {
                if (!ContainsSurfaceBodyByName(partDoc.ComponentDefinition?.SurfaceBodies, surfaceBody.Name))
                {
                    return false;
                }
            }

            return true;
        }

        private static bool IsComponentOccurrenceInDocument(ComponentOccurrence occurrence, PartDocument partDoc, AssemblyDocument asmDoc)
        {
            if (asmDoc != null)
            {
                return ContainsOccurrenceByName(asmDoc.ComponentDefinition?.Occurrences, occurrence.Name);
            }
            else if (partDoc != null)
            {
                return ContainsOccurrenceByName(partDoc.ComponentDefinition?.Occurrences, occurrence.Name);
            }
            // Reached only when neither document cast worked; the occurrence is then not rejected.
            return true;
        }

        private static bool IsPlanarSketchInDocument(PlanarSketch sketch, PartDocument partDoc, AssemblyDocument asmDoc)
        {
            if (asmDoc != null)
            {
                return ContainsPlanarSketchByName(asmDoc.ComponentDefinition?.Sketches, sketch.Name);
            }
            else if (partDoc != null)
            {
                return ContainsPlanarSketchByName(partDoc.ComponentDefinition?.Sketches, sketch.Name);
            }
            return true;
        }

        private static bool ContainsOccurrenceByName(ComponentOccurrences occurrences, string name)
        {
            if (occurrences == null)
            {
                return false;
            }

            foreach (ComponentOccurrence occ in occurrences)
            {
                // Names compare ordinally and case-sensitively here, unlike the surface body
                // check, which ignores case.
                if (occ.Name.Equals(name))
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ContainsOccurrencePatternByName(OccurrencePatterns patterns, string name)
        {
            if (patterns == null)
            {
                return false;
            }

            foreach (OccurrencePattern pattern in patterns)
            {
                if (pattern.Name.Equals(name))
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ContainsPlanarSketchByName(PlanarSketches sketches, string name)
        {
            if (sketches == null)
            {
                return false;
            }

            foreach (PlanarSketch sketch in sketches)
            {
                if (sketch.Name.Equals(name))
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ContainsSketch3DByName(Sketches3D sketches, string name)
        {
            if (sketches == null)
            {
                return false;
            }

            foreach (Sketch3D sketch in sketches)
            {
                if (sketch.Name.Equals(name))
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ContainsSurfaceBodyByName(SurfaceBodies surfaceBodies, string name)
        {
            if (surfaceBodies == null)
            {
                return false;
            }

            foreach (SurfaceBody surface in surfaceBodies)
            {
                // Body names are matched ignoring case, unlike the other name lookups in this
                // class.
                if (surface.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
