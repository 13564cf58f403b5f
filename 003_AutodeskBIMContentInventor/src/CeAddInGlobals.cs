/*
 * Holds process-wide static state for the add-in: the late-bound server and application objects,
 * client and resource path settings, and shortcuts to the transaction and command manager
 * singletons. Every auto-property stays unset until some caller assigns it.
 */
using Inventor;

namespace Autodesk.BIMContent.Inventor
{
    using Autodesk.BIMContent.Inventor.Commands;
    using Autodesk.BIMContent.Inventor.Dialog.Model;
    using System.Collections.Generic;

    public static class CeAddInGlobals
    {
        public static dynamic Server { get; set; }
        public static dynamic Application { get; set; }

        public static bool IsConnectorCreateProcess { get; set; }

        /// <summary>
        /// Returns null instead of throwing while Application is unset. Otherwise it forwards to
        /// the late-bound Application's ActiveDocument, so member errors only surface at runtime.
        /// </summary>
        public static dynamic ActiveDocument
        {
            get
            {
                if (Application != null)
                {
                    return Application.ActiveDocument;
                }
                else
                {
                    return null;
                }
            }
        }

        public static string ClientID { get; set; }

        public static string ResourceTemplatePath { get; set; }

        public static string ResourceRootPath { get; set; }
        /// <summary>
        /// Each read forwards to the manager's Instance rather than caching it, so callers always
        /// get whatever Instance returns at that moment.
        /// </summary>
        public static CeTransactionManager CeTransactionManager => CeTransactionManager.Instance;
        public static CeCommandsManager CeCommandsManager => CeCommandsManager.Instance;
        internal static IPropertiesCommandEventHandler BIMPanelCommand { get; set; }

        // store user defined parameter list sort options per document
        internal static Dictionary<Document, ParametersSorting> ParametersSorting { get; set; }
    }
}
