using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;

namespace Autodesk.BIMContent.Inventor.UI
{
    /// <summary>
    /// There are some scenarios during Inventor running state change that we don't have a good way to catch events.
    /// We need a place to centralize and manage those "delayed" operation. 
    /// </summary>
    public class CeBrowserOperator : IBrowserNodeChangeEventsHandler, IDisposable
    {
        /// <summary>
        /// Cast from a raw number because the interop enum has no named member for this state;
        /// connectors that sit on a void body are given this display state.
        /// </summary>
        private const BrowserNodeDisplayStateEnum VoidBodySuppressedDisplayState = (BrowserNodeDisplayStateEnum)46854;

        private readonly CeBrowser ceBrowser;

        // We need to also check on idle whether the cache is out of date, it is possible that user just deletes the document
        // meaning the browser cache is still around, but called initialized function. 
        private bool isCacheOutOfDate;

        private readonly Document document;
        
        // Browser Node in Inventor (both Dos and Doh uses browser node) is the single truth source.
        // Be efficient, here we record/cache the mapping from connector def (connector dependent definition entity) 
        // id to connector (i.e. connector dependent entity). 
        private readonly Dictionary<string, BrowserNode> conIdToBrowserNodeDic;
        /// <summary>
        /// Kept alongside the connector map; lookups check connectors first, then void bodies, so
        /// an id present in both resolves to the connector node.
        /// </summary>
        private readonly Dictionary<string, BrowserNode> vbIdToBrowserNodeDic;

        /// <summary>
        /// Registers itself as the node change handler so the browser's add, update and delete
        /// callbacks keep both id maps filled.
        /// </summary>
        public CeBrowserOperator(Document doc)
        {
            ceBrowser = new CeBrowser(doc);
            ceBrowser.NodeChangeEventsHandler = this;

            conIdToBrowserNodeDic = new Dictionary<string, BrowserNode>();
            vbIdToBrowserNodeDic = new Dictionary<string, BrowserNode>();
            
            // Starts out of date so the first lookup forces a full RefreshBIMNodes before any id
            // is trusted.
            isCacheOutOfDate = true;
            document = doc;
        }
        
        public void Dispose()
        {
            ceBrowser.Dispose();
        }
        
        public CeBrowser Browser
        {
            get { return ceBrowser; }
        }
        
        public void InitializeBrowser()
        {
            // Command might have been finished, set the connector pane according to document state.
            ceBrowser.EnableBrowserPane(true, false);

            //Mark the cache to be out of date because user might edit the doc in another cea instance, 
            //e.g. tearoff document, or save as document, and the document ownership will be transfer to new instance of CeAddinApplication
            isCacheOutOfDate = true;
        }
        
        public void DeinitializeBrowser()
        {
            ceBrowser.EnableBrowserPane(false, false);
        }
        
        public void RefreshBrowser()
        {
            //forced refresh the browser
            ceBrowser.EnableBrowserPane(true, true);
            // The forced pane refresh can replace browser nodes, so the cached ids are dropped and
            // rebuilt on the next lookup.
            isCacheOutOfDate = true;
        }

        public BrowserNode GetBrowserNode(string strId)
        {
            return FindConnectorNodeById(strId);
        }

        public void UpdateBrowser(CeConnectorManager connectorMgr, CeVoidGeometryManager vbMng)
        {
            // Must run before the first loop, otherwise the loop walks a stale map and can delete
            // nodes that no longer exist or miss new ones.
            RebuildCache();

            // 1. look for the deleted entity (connector or void body) and remove the corresponding connector from browser. 
            foreach (var item in conIdToBrowserNodeDic.ToList())
            {
                var idFromBrowser = item.Key;
                var newConnector = connectorMgr[idFromBrowser];
                if (newConnector == null)
                {
                    // remove the browser node.
                    ceBrowser.DeleteConnectorNode(item.Value);
                }
            }


            // 2. Add the new connector or update the existing connector.
            foreach (var item in connectorMgr.Connectors)
            {

                // The returned item is a void body, not a connector; a connector counts as
                // suppressed when its position entity's top parent name equals a void body's
                // geometry reference name.
                var connector = System.Linq.Enumerable.FirstOrDefault(vbMng.VoidBodies.Values, (voidBody) =>
                    {
                        return voidBody.GeometryReferenceName == Utils.GetReferenceObjectTopParentName(item.Value.DependentPositionEntity);
                    });
                // A connector whose void body has been removed gets no reset here, so an earlier
                // suppressed state stays until something else overwrites it.
                if (connector != null)
                {
                    item.Value.DisplayState = VoidBodySuppressedDisplayState;
                    item.Value.ConnectorDescription = string.Format("Connector suppressed on Void Body\nRemove void body to unsuppress connector: {0}", connector.Name);
                }
                BrowserNodeInfo connectorInfo = new BrowserNodeInfo();
                CeBrowserNodeInfoHelper.GetBrowserNodeInfo(item.Value, ref connectorInfo);
                // An empty description keeps the tooltip filled in by GetBrowserNodeInfo.
                if (!string.IsNullOrEmpty(item.Value.ConnectorDescription))
                {
                    connectorInfo.Tooltip = item.Value.ConnectorDescription;
                }

                // Use the dependent entity id for id. There is only one browser node for a given dependent entity doc.
                string strConnectorId = item.Value.ConnectorId;
                BrowserNode node = FindConnectorNodeById(strConnectorId);

                // The id does not exist, so we need to add the connector into the data structure.
                if (node == null)
                {
                    ceBrowser.AddConnectorNode(connectorInfo);
                }
                else
                {
                    // The id already exists, so we need to update its state.
                    ceBrowser.UpdateConnectorNode(connectorInfo, node);
                }
            }
        }

        /// <summary>
        /// Syncs void body nodes only. It works on a copied list because deleting a node fires
        /// OnDeletingVoidBodyNode, which changes the dictionary.
        /// </summary>
        public void UpdateBrowser(CeVoidGeometryManager vbMng)
        {
            //remove the deleted entity connectors
            try
            {
                var cachedvbIdList = vbIdToBrowserNodeDic.ToList();//new node will be added when browser node gets updated
                foreach (var item in cachedvbIdList)
                {
                    var idFromBrowser = item.Key;
                    if (!vbMng.VoidBodies.ContainsKey(idFromBrowser))
                    {
                        // remove the browser node. 
                        ceBrowser.DeleteVoidBodyNode(item.Value);
                    }
                }
            }
            catch
            {
                //ignore the key missing exception
            }

            // Add the new VB or update the existing VB. 
            foreach (var item in vbMng.VoidBodies)
            {
                BrowserNodeInfo VBInfo = new BrowserNodeInfo();
                CeBrowserNodeInfoHelper.GetBrowserNodeInfo(item.Value, ref VBInfo);
                VBInfo.Tooltip = "A solid designated as a Void Body.";

                // Void bodies are keyed by Name here, while removal checks VoidBodies keys; the
                // two must match for stale nodes to be removed.
                string strVbID = item.Value.Name;
                // FindConnectorNodeById searches both maps, so a void body named like a connector
                // id would update that connector node.
                BrowserNode node = FindConnectorNodeById(strVbID);

                // The id does not exist, so we need to add the connector into the data structure.
                if (node == null)
                {
                    // The dependent entity is passed as a ComponentOccurrence; a different entity
                    // type becomes null after the cast.
                    ceBrowser.AddVoidBodyNode(VBInfo, item.Value.DependentEntity as ComponentOccurrence);
                }
                else
                {
                    // The id already exists, so we need to update its state.
                    ceBrowser.UpdateVoidBodyNode(VBInfo, node);
                }
            }
        }

        /// <summary>
        /// Placement plane and group nodes are refreshed first, then connectors before void bodies,
        /// so connector suppression is decided from the current void body list.
        /// </summary>
        public void UpdateBrowserResources(CeConnectorManager connectorMgr, CeVoidGeometryManager vbMng)
        {
            this.ceBrowser.UpdatePlacementPlaneNodeVisibilityStatus();
            this.ceBrowser.UpdateGroupNodes();
            UpdateBrowser(connectorMgr, vbMng);
            UpdateBrowser(vbMng);
        }

        public void OnAddingConnector(CeConnector connector)
        {
            if (connector == null)
            {
                return;
            }

            BrowserNodeInfo connectorInfo = new BrowserNodeInfo();
            CeBrowserNodeInfoHelper.GetBrowserNodeInfo(connector, ref connectorInfo);
            if (!string.IsNullOrEmpty(connector.ConnectorDescription))
            {
                connectorInfo.Tooltip = connector.ConnectorDescription;
            }

            // Use the dependent entity id for id. There is only one browser node for a given dependent entity doc.
            string strConnectorId = connector.ConnectorId;
            BrowserNode node = FindConnectorNodeById(strConnectorId);

            // The id does not exist, so we need to add the connector into the data structure.
            if (node == null)
            {
                // Existing nodes are left unchanged here; use OnEditingConnector to change one.
                ceBrowser.AddConnectorNode(connectorInfo);
            }
        }

        public void OnEditingConnector(CeConnector connector)
        {
            if (connector == null)
            {
                return;
            }

            BrowserNodeInfo connectorInfo = new BrowserNodeInfo();
            CeBrowserNodeInfoHelper.GetBrowserNodeInfo(connector, ref connectorInfo);
            if (!string.IsNullOrEmpty(connector.ConnectorDescription))
            {
                connectorInfo.Tooltip = connector.ConnectorDescription;
            }

            // Use the dependent entity id for id. There is only one browser node for a given dependent entity doc.
            string strConnectorId = connector.ConnectorId;
            BrowserNode node = FindConnectorNodeById(strConnectorId);

            // Handle the editing
            if (node != null)
            {
                // The id already exists, so we need to update its state.
                ceBrowser.UpdateConnectorNode(connectorInfo, node);
            }
        }
        
        public void OnDeletingConnector(string connectorId)
        {
            if (string.IsNullOrEmpty(connectorId))
            {
                return;
            }
            
            BrowserNode node = FindConnectorNodeById(connectorId);
            // Runs even when no node is found, so DeleteConnectorNode can receive null.
            ceBrowser.DeleteConnectorNode(node);
        }
        
        public void OnAddingConnectorNode(string strNodeDefId, BrowserNode node)
        {
            // No cache for the connector node. The connector id is assumed to be valid now. 
            conIdToBrowserNodeDic.Add(strNodeDefId, node);
        }

        public void OnUpdatingConnectorNode(string strNodeDefId, BrowserNode node)
        {
           // Removing and then adding replaces any cached node for the id with the node passed in.
           OnDeletingConnectorNode(strNodeDefId, node);
           OnAddingConnectorNode(strNodeDefId, node);
        }
        
        public void OnDeletingConnectorNode(string strNodeDefId, BrowserNode node)
        {
            conIdToBrowserNodeDic.Remove(strNodeDefId);
        }

        public void OnAddingVoidBodyNode(string strNodeDefId, BrowserNode node)
        {
            // No cache for the connector node. The connector id is assumed to be valid now. 
            vbIdToBrowserNodeDic.Add(strNodeDefId, node);
        }

        public void OnUpdatingVoidBodyNode(string strNodeDefId, BrowserNode node)
        {
            OnDeletingVoidBodyNode(strNodeDefId, node);
            OnAddingVoidBodyNode(strNodeDefId, node);
        }

        public void OnDeletingVoidBodyNode(string strNodeDefId, BrowserNode node)
        {
            vbIdToBrowserNodeDic.Remove(strNodeDefId);
        }

        /// <summary>
        /// Both maps are cleared here; their entries are rebuilt through the callbacks fired by
        /// RefreshBIMNodes.
        /// </summary>
        private void RebuildCache()
        {
            if (!isCacheOutOfDate)
            {
                return;
            }

            // Current design is not incremental, because too many Browser Node change event handlers need to be fired at the same time,
            // e.g. when document opens. Normally, when the Doc has lots of existing connectors and void bodies, lots of "add/update/delete" events will be involved.
            // It is hard to figure out what id exactly is being handled. A more straightforward way is to rebuild the id mapping whenever the flag is raised. 
            // The worst case we can potentially have a more efficient way is to check all the existing connectors and all Dos/Dohs to decide whether we 
            // need to rebuild, which is extreme a waste of time in many scenarios.
            conIdToBrowserNodeDic.Clear();
            vbIdToBrowserNodeDic.Clear();
            ceBrowser.RefreshBIMNodes();
            // The flag is lowered only after the refresh, so a failing refresh leaves the cache
            // marked out of date.
            isCacheOutOfDate = false;
        }

        /// <summary>
        /// Despite the name, this also returns void body nodes, and it may trigger a full rebuild.
        /// </summary>
        private BrowserNode FindConnectorNodeById(string strId)
        {
            RebuildCache();

            if (conIdToBrowserNodeDic.ContainsKey(strId))
            {
                return conIdToBrowserNodeDic[strId];
            }
            else
            if (vbIdToBrowserNodeDic.ContainsKey(strId))
            {
                return vbIdToBrowserNodeDic[strId];
            }
            return null;
        }
    }
}
