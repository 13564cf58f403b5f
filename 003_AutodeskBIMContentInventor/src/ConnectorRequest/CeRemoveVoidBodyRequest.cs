/*
 * Removes one void body, named by the string in RequestContext, from a document. OnCommit checks
 * the document and name, then Action makes a dependent occurrence opaque again, deletes the entry,
 * recomputes NextVoidBodyId from the ids that remain, removes the browser node and serializes the
 * document. The void body commands' enable state is refreshed only once the last void body is
 * gone.
 */
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.UI;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.BIMContent.Inventor.ConnectorRequest
{
    internal class CeRemoveVoidBodyRequest : CeRequest
    {
        #region CeRequest

        public override string GetCommandName()
        {
            return Properties.Resources.RemoveVoidBody;
        }

        public override string GetInternalName()
        {
            return CeModelerConstants.VoidBodyRemoveRequestID;
        }

        protected override bool OnCommit(Document document, bool secondCall = false)
        {
            var nodeName = RequestContext as string;
            // A context that is missing, not a string or empty makes the commit fail before
            // anything is touched.
            if (document == null || string.IsNullOrEmpty(nodeName))
            {
                return false;
            }

            // An exception from Action is caught here, so OnCommit returns true whenever the
            // document and name were present.
            try
            {
                Action(document, nodeName);
            }
            catch
            {
            }

            return true;
        }

        #endregion

        #region private members
        private static void Action(Document document, string nodeName)
        {
            CeVoidGeometryManager voidGeometryManager = CeDocumentManager.Instance[document].VoidGeometryManager;
           
            // With no manager or no void bodies Action returns at once, and OnCommit still reports
            // success.
            if (voidGeometryManager == null || voidGeometryManager.VoidBodies == null || !voidGeometryManager.VoidBodies.Any())
                return;
            if (voidGeometryManager.VoidBodies.Keys.Contains(nodeName))
            {
                CeVoidGeometryElement item = voidGeometryManager.VoidBodies[nodeName];

                // Only a ComponentOccurrence dependent has its transparency turned off; other
                // dependent entity types are left as they are.
                if (item.DependentEntity is ComponentOccurrence compOccur)
                {
                    compOccur.Transparent = false;
                }
            }

            // This removal runs whether or not the name was among the keys.
            voidGeometryManager.VoidBodies.Remove(nodeName);

            // The loop leaves the highest VoidBodyId among the remaining bodies in nextVoidId, or
            // 0 when none remain.
            int nextVoidId = 0;

            foreach (KeyValuePair<string, CeVoidGeometryElement> voiduper in voidGeometryManager.VoidBodies)
            {
                nextVoidId = nextVoidId <= voiduper.Value.VoidBodyId ? voiduper.Value.VoidBodyId : nextVoidId;
            }

            // NextVoidBodyId is set to that highest id whenever the id plus one does not exceed
            // it; e.g. remaining ids 1 and 3 with NextVoidBodyId 5 give 3, and no remaining bodies
            // give 0.
            if (nextVoidId + 1 <= voidGeometryManager.NextVoidBodyId)
            {
                voidGeometryManager.NextVoidBodyId = nextVoidId;
            }

            var removedVoidBodyNames = new List<string>() { nodeName };

            CeDocumentUIManager documentUIManager = CeDocumentManager.Instance.GetDocumentUIManager(document);
            documentUIManager.Browser.RemoveVoidBodyNodes(removedVoidBodyNames);

            // Enable state is refreshed only when this removal emptied the set.
            if (!voidGeometryManager.VoidBodies.Any())
            {
                CeUtils.UpdateVoidBodyCommandEnableState();
            }

            CeDocumentManager.Instance[document].SerializeDocument(document);

        }
        #endregion
    }
}
