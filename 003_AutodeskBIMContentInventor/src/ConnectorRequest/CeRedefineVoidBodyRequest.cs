/*
 * Implements the redefine-void-body request. On commit, it records analytics about the document's
 * void bodies, removes all of them and their browser nodes, and then switches the document to the
 * void body environment.
 */
using System.Collections.Generic;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Analytics;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Properties;
using Autodesk.BIMContent.Inventor.UI;
using Inventor;
using MID.AddIn.Common.Analytics;

namespace Autodesk.BIMContent.Inventor.ConnectorRequest
{
    internal class CeRedefineVoidBodyRequest : CeRequest
    {
        public override string GetCommandName()
        {
            return Resources.RedefineVoidBody;
        }

        public override string GetInternalName()
        {
            return CeModelerConstants.VoidBodyRedefineRequestID;
        }

        /// <summary>
        /// secondCall is not used, and a null document fails the commit.
        /// </summary>
        protected override bool OnCommit(Document document, bool secondCall = false)
        {
            if (document == null)
            {
                return false;
            }

            var actionResult = Action(document);
            return actionResult;
        }

        /// <summary>
        /// Returns false when there is no void geometry manager or no void body map. It also
        /// returns false when the document is neither an assembly nor a part, but by then the
        /// bodies and their nodes have already been removed.
        /// </summary>
        private static bool Action(Document document)
        {
            var voidGeoManager = CeDocumentManager.Instance[document].VoidGeometryManager;
            if (voidGeoManager == null || voidGeoManager.VoidBodies == null)
            {
                return false;
            }

            // Names and occurrences are collected before RemoveAllVoidBodies because the browser
            // cleanup below still needs them after the manager has dropped the bodies. Each
            // occurrence is also made opaque again.
            var componentRemoveNames = new List<string>();

            ObjectCollection components = CeAddInGlobals.Application.TransientObjects.CreateObjectCollection();
            foreach (var vbKV in voidGeoManager.VoidBodies)
            {
                componentRemoveNames.Add(vbKV.Key);
                var voidBodyComp = vbKV.Value.DependentEntity as ComponentOccurrence;
                voidBodyComp.Transparent = false;
                components.Add(voidBodyComp);
            }

            // The category falls back to Generic Models when no Revit category is set. The count
            // is taken before removal, so the events report how many bodies existed. With an empty
            // map the events carry false and 0, and the command still continues.
            var categoryName = CeDocumentManager.Instance[document].ParametersManager.RevitCategory?.Name ?? "Generic Models";
            var voidBodyCount = voidGeoManager.VoidBodies.Count;
            AnalyticsManager.Instance()?.BuildEvent(AnalyticsEvents.VoidBodyCommandLaunch)
                .WithProperty("category", categoryName)
                .WithProperty("hasVoidBody", voidBodyCount > 0);
            AnalyticsManager.Instance()?.BuildEvent(AnalyticsEvents.VoidBodySelect)
                .WithProperty("hasVoidBody", voidBodyCount > 0)
                .WithProperty("fromVoidBodiesCount", voidBodyCount);
            AnalyticsManager.Instance()?.BuildEvent(AnalyticsEvents.VoidBodyClose)
                .WithProperty("hasVoidBody", voidBodyCount > 0)
                .WithProperty("fromVoidBodiesCount", voidBodyCount);
            voidGeoManager.RemoveAllVoidBodies();

            //remove void body nodes from tree
            var docUIManager = CeDocumentManager.Instance.GetDocumentUIManager(document);
            docUIManager.Browser.RemoveVoidBodyNodes(componentRemoveNames, components);

            var environmentManager = (document as AssemblyDocument)?.EnvironmentManager ??
                                     (document as PartDocument)?.EnvironmentManager;
            // The environment is looked up by its internal ID before the environment manager is
            // checked for null.
            var env = CeAddInGlobals.Application.UserInterfaceManager.Environments[CeModelerConstants.EnvironmentVoidBody];
            if (environmentManager == null)
            {
                return false;
            }

            environmentManager.SetCurrentEnvironment(env);

            return true;
        }
    }
}
