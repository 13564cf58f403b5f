namespace Autodesk.BIMContent.Inventor.API.Export
{
    using System;
    using System.Collections.Generic;
    using Autodesk.BIMContent.Inventor.API.InventorInternal;
    using Autodesk.BIMContent.Inventor.API.Model.InventorComponents.Generic;

    /// <summary>
    /// Describes one void body written to a temporary SAT file and the elements it belongs to.
    /// </summary>
    public class VoidBodyInfo
    {
        /// <summary>
        /// Gets hole feature element name that created the void body
        /// </summary>
        public string ElementName { get; set; }

        /// <summary>
        /// Gets path of temporary SAT file loaded from bcd cache folder.
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// Gets list of Inventor parent element names for which the void body was created
        /// </summary>
        public List<string> Parents { get; set; }
    }

    /// <summary>
    /// Holds the complete description of a sketch curve asset including its
    /// local-coordinate-system placement and parent element relationships.
    /// </summary>
    public class SketchesInfo
    {
        /// <summary>
        /// Gets the Underscore connected name of the sketch
        /// </summary>
        public string SketchName { get; set; }

        /// <summary>
        /// Gets path of temporary file loaded from bcd cache folder as an output for a sketch object.
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// Gets list of Inventor parent element names for which the sketch was used
        /// </summary>
        public List<string> Parents { get; set; }

        /// <summary>
        /// LCS matrix data (3x4 matrix, row-major order)
        /// </summary>
        public double[] Transformation { get; set; }

        /// <summary>
        /// Leaves all members null, including Parents and Transformation; callers must set them
        /// before use.
        /// </summary>
        public SketchesInfo()
        {
        }
    }

    /// <summary>
    /// Configures what to export and how
    /// </summary>
    public class ExportOptions
    {
        /// <summary>
        /// Gets the void bodies of the asset
        /// </summary>
        public List<VoidBodyInfo> VoidBodyCollection { get; set; }

        /// <summary>
        /// Sub-category definitions of the exported model.
        /// </summary>
        public List<InventorInternal.CeSubCategoryInfo> SubCategoriesInfo { get; set; }
    }

    /// <summary>
    /// Tracks counts and statistics from the export process
    /// </summary>
    public class ExportStatistics
    {
        /// <summary>
        /// Total number of unique geometry assets (solid + sketch combined)
        /// </summary>
        public int TotalGeometryAssets { get; set; }

        /// <summary>
        /// Number of unique solid geometry assets
        /// </summary>
        public int SolidAssets { get; set; }

        /// <summary>
        /// Number of unique sketch geometry assets
        /// </summary>
        public int SketchAssets { get; set; }

        /// <summary>
        /// Total number of geometry element instances across all assets
        /// </summary>
        public int TotalGeometryElements { get; set; }

        /// <summary>
        /// Number of solid geometry element instances
        /// </summary>
        public int SolidElements { get; set; }

        /// <summary>
        /// Number of sketch geometry element instances
        /// </summary>
        public int SketchElements { get; set; }

        /// <summary>
        /// Number of void body geometry element instances
        /// </summary>
        public int VoidElements { get; set; }

        /// <summary>
        /// Total count of subcategory names across all elements
        /// </summary>
        public int SubcategoryCount { get; set; }

        /// <summary>
        /// Count of elements that have one or more associated subcategories
        /// </summary>
        public int ElementsWithSubcategories { get; set; }

        /// <summary>
        /// Count of unique MEP connectors across all elements
        /// </summary>
        public int ConnectorCount { get; set; }

        /// <summary>
        /// Creates a formatted string representation of the statistics for reporting to user
        /// </summary>
        /// <returns>Formatted string with export statistics</returns>
        public string FormatStatistics()
        {
            var lines = new List<string>
            {
                "BCD Export Successful!",
                "",
                "Export Statistics:",
                $"  • Geometry Assets: {this.TotalGeometryAssets} ({this.SolidAssets} solid, {this.SketchAssets} sketch)",
                $"  • Geometry Elements: {this.TotalGeometryElements} instances",
            };

            // The void count is reported as part of SolidElements, so the solid figure is
            // SolidElements minus VoidElements, e.g. 10 solids with 3 voids show "3 void, 7
            // solid".
            if (this.VoidElements > 0)
            {
                lines.Add($"    - Solids: {this.SolidElements} ({this.VoidElements} void, {this.SolidElements - this.VoidElements} solid)");
            }
            else
            {
                lines.Add($"    - Solids: {this.SolidElements}");
            }

            lines.Add($"    - Sketches: {this.SketchElements}");
            lines.Add($"  • MEP Connectors: {this.ConnectorCount}");

            // Subcategory lines are shown only when there is at least one subcategory; zero omits
            // both lines.
            if (this.SubcategoryCount > 0)
            {
                lines.Add($"  • Subcategories: {this.SubcategoryCount}");
                lines.Add($"    - Elements with subcategories: {this.ElementsWithSubcategories}");
            }

            // Joins with the platform newline, so the text differs by OS but reads as one line per
            // entry.
            return String.Join(Environment.NewLine, lines);
        }
    }
}
