using System;
using System.Runtime.InteropServices;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API;
using Autodesk.BIMContent.Inventor.API.Export;
using Autodesk.BIMContent.Inventor.API.Revit;
using Inventor;

namespace Autodesk.BIMContent.Inventor.API.Utility
{
    /// <summary>
    /// An interface for checks of certain attributes in an Inventor document.
    /// </summary>
    public interface IDocumentChecker
    {
        /// <summary>
        /// Gets whether a document is a part or an assembly document.
        /// </summary>
        /// <param name="document">The Autodesk Inventor document object to check.</param>
        /// <returns>Returns true if the document is either a part or an assembly, otherwise returns false.</returns>
        /// <exception cref="ArgumentNullException">Parameter document cannot be null.</exception>
        bool DocumentIsPartOrAssembly(Document document);

        /// <summary>
        /// Gets whether a document contains solid geometry.
        /// </summary>
        /// <param name="document">The Inventor document object to check.</param>
        /// <returns>Returns true if the document contains solid geometry, otherwise returns false.</returns>
        /// <exception cref="ArgumentNullException">Parameter document cannot be null.</exception>
        bool DocumentContainsSolidGeometry(Document document);
    }

    /// <summary>Specifies logging level.</summary>
    [ComVisible(true)]
    public enum LogLevel
    {
        /// <summary>
        /// LogLevel is COM-visible and its values rise with severity, from Debug 0 to Fatal 4.
        /// Reordering the members changes the numbers COM clients see and breaks numeric severity
        /// comparisons.
        /// </summary>
        Debug,
        Info,
        Warning,
        Error,
        Fatal,
        Warn = Warning
    }
}
