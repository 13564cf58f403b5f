using Autodesk.BIMContent.Inventor.API.InventorInternal;

namespace Autodesk.BIMContent.Inventor.API
{
    /// <summary>
    /// Global variables to be used in the project.
    /// This class contains references to essential Inventor objects.
    /// </summary>
    internal static class APIGlobals
    {
        /// <summary>
        /// Gets or sets the current server (Inventor application server).
        /// This represents the Inventor main application server interface.
        /// </summary>
        public static global::Inventor.InventorServer Server
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the current document.
        /// This represents the active Inventor document being operated on.
        /// </summary>
        public static global::Inventor.Document ActiveDocument
        {
            get;
            set;
        }

        internal static global::Inventor.Document GetActiveDocument()
        {
            // When the server is a full Application, its live active document is used. Otherwise
            // the ActiveDocument property must have been set by hand, or null is returned.
            if (Server is global::Inventor.Application application)
            {
                return application.ActiveDocument;
            }
            return ActiveDocument;
        }
    }
}
