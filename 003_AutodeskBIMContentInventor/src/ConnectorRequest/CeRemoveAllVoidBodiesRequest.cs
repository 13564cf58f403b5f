/*
 * Clears every void body from a document in one request. OnCommit passes a non-null document to
 * Action, which copies the void body names, empties the void geometry manager, removes the
 * matching browser nodes, refreshes the void body commands' enable state and serializes the
 * document.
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
    internal class CeRemoveAllVoidBodiesRequest : CeRequest
    {
        #region CeRequest

        public override string GetCommandName()
        {
            return Properties.Resources.RemoveAllVoidBodies;
        }

        public override string GetInternalName()
        {
            return CeModelerConstants.VoidBodiesRemoveAllRequestID;
        }

        protected override bool OnCommit(Document document, bool secondCall = false)
        {
            if (document == null)
            {
                return false;
            }
            bool res = Action(document);

            return res;

        }
        #endregion

        private static bool Action(Document document)
        {
            CeVoidGeometryManager voidGeometryManager = CeDocumentManager.Instance[document].VoidGeometryManager;
           
            // Returns false, so the commit reports failure, when the document has no void geometry
            // manager or no void bodies; nothing is changed in that case.
            if (voidGeometryManager == null || voidGeometryManager.VoidBodies == null || !voidGeometryManager.VoidBodies.Any())
                return false;

            // The names are copied before RemoveAllVoidBodies runs because the browser needs them
            // afterwards to find the nodes to delete.
            List<string> removedVoidBodyNames = new List<string>();

            foreach (KeyValuePair<string, CeVoidGeometryElement> voiduper in voidGeometryManager.VoidBodies)
            {
                removedVoidBodyNames.Add(voiduper.Key);
            }

            voidGeometryManager.RemoveAllVoidBodies();

            CeDocumentUIManager documentUIManager = CeDocumentManager.Instance.GetDocumentUIManager(document);
           
            documentUIManager.Browser.RemoveVoidBodyNodes(removedVoidBodyNames);

            // Enable state is refreshed on every successful run here, since no void bodies remain
            // afterwards.
            CeUtils.UpdateVoidBodyCommandEnableState();

            // Serializing comes last so that the document stores the emptied void body set.
            CeDocumentManager.Instance[document].SerializeDocument(document);

            return true;
        }

    }
}
