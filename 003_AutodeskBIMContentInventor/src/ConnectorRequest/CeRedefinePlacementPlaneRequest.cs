/*
 * Clears the document's placement plane and switches the document into the placement plane
 * environment, the step that redefines the plane. Nothing happens if the document is null or has
 * no placement plane transform element. The transform and its browser nodes are removed before the
 * environment manager is found. A document that is neither an assembly nor a part therefore loses
 * its plane but still commits false.
 */
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Properties;
using Inventor;
using System.Linq;

namespace Autodesk.BIMContent.Inventor.ConnectorRequest
{
    /// <summary>
    /// Command to execute the redefinition of Placement Plane
    /// </summary>
    internal class CeRedefinePlacementPlaneRequest : CeRequest
    {
        public override string GetCommandName()
        {
            return Resources.RedefinePlacementPlane;
        }

        public override string GetInternalName()
        {
            return CeModelerConstants.PlacementPlaneRedefineRequestID;
        }

        /// <summary>
        /// It runs always after the ConnectorRequest regardless if the sender is ConnectorRequest or not
        /// </summary>
        /// <param name="document"></param>
        protected override bool OnCommit(Document document, bool secondCall = false)
        {
            if (document is null)
            {
                return false;
            }
            bool retValue = false;
            CeTransformationManager transformationManager = CeDocumentManager.Instance[document].TransformationManager;
            if (!transformationManager.Elements.Values.Any(x => x.ElementType == API.Revit.TransformationElementType.PlacementPlaneTransform))
            {
                return retValue;
            }
            // The browser nodes are removed in Redefine mode, unlike the Remove mode used when the
            // plane is removed outright.
            transformationManager.RemovePlacementPlane();
            var documentUIManager = CeDocumentManager.Instance.GetDocumentUIManager(document);
            documentUIManager.Browser.RemovePlacementPlaneNodes(PlacementPlaneRequest.Redefine);
            // we should remove the previous m/c
            AssemblyDocument assemblyDocument = document as AssemblyDocument;
            EnvironmentManager environmentManager = assemblyDocument != null ? assemblyDocument.EnvironmentManager : null;
            PartDocument partDocument = document as PartDocument;
            // The assembly cast is tried first; the part document's manager is used only when that
            // gave nothing.
            environmentManager = environmentManager != null ? environmentManager : partDocument?.EnvironmentManager;
            if (environmentManager is null)
            {
                return retValue;
            }
            var currentEnvironment = CeAddInGlobals.Application.UserInterfaceManager.Environments[CeModelerConstants.EnviromentPlacementPlane];
            // True is returned only after the environment has been switched.
            environmentManager.SetCurrentEnvironment(currentEnvironment);
            return true;
        }
    }
}
