/*
 * Hooks Inventor's user-input events for part and assembly documents. It sends context-menu
 * requests to the add-in's browser and steps in when a delete or replace command targets the
 * placement plane. The constructor subscribes to OnContextMenu and OnActivateCommand, and Dispose
 * removes both handlers and clears the events reference. Browser context menus always go to the
 * browser handler. Graphics-window menus go there only when the browser selection has a built-in
 * node and no unsupported nodes. For a user coordinate system or work plane tied to a
 * transformation element, the MessageBoxResult returned by the placement-plane request decides
 * whether the object is deleted, taken out of the selection or left alone.
 */
using Autodesk.BIMContent.Inventor.ConnectorRequest;
using System;
using System.Linq;
using System.Windows;

namespace Autodesk.BIMContent.Inventor
{
    internal partial class CeUserInputEvents : IDisposable
    {
        private readonly global::Inventor.Application application;
        private global::Inventor.UserInputEvents userInputEvts;
        /// <summary>
        /// Kept in a field so that Dispose removes the same delegate instance that the constructor
        /// added.
        /// </summary>
        private readonly global::Inventor.UserInputEventsSink_OnActivateCommandEventHandler onActivationCommandHandler;

        public CeUserInputEvents(global::Inventor.Application application)
        {
            this.application = application;
            onActivationCommandHandler = InputEvents_OnActivateCommand;
            userInputEvts = application.CommandManager.UserInputEvents;
            userInputEvts.OnContextMenu += UserInputEvents_OnContextMenu;
            userInputEvts.OnActivateCommand += onActivationCommandHandler;
        }

        public void Dispose()
        {
            // A null reference means the handlers are already detached, so a second Dispose call
            // does nothing.
            if (userInputEvts == null)
                return;
            userInputEvts.OnContextMenu -= UserInputEvents_OnContextMenu;
            userInputEvts.OnActivateCommand -= onActivationCommandHandler;
            userInputEvts = null;
        }

        private void UserInputEvents_OnContextMenu(global::Inventor.SelectionDeviceEnum SelectionDevice, global::Inventor.NameValueMap AdditionalInfo, global::Inventor.CommandBar CommandBar)
        {
            var activeDocument = application.ActiveDocument;
            if (activeDocument == null)
                return;

            // Drawings and other document types keep Inventor's default context menu.
            if (activeDocument.DocumentType != global::Inventor.DocumentTypeEnum.kPartDocumentObject && activeDocument.DocumentType != global::Inventor.DocumentTypeEnum.kAssemblyDocumentObject)
                return;

            if (SelectionDevice == global::Inventor.SelectionDeviceEnum.kBrowserSelection)
            {
                var documentManager = CeDocumentManager.Instance;
                var browser = documentManager.GetDocumentUIManager(application.ActiveDocument).Browser;
                browser.OnContextMenu(SelectionDevice, AdditionalInfo, CommandBar);
            }
            else if (SelectionDevice == global::Inventor.SelectionDeviceEnum.kGraphicsWindowSelection)
            {
                var documentManager = CeDocumentManager.Instance;
                var browser = documentManager.GetDocumentUIManager(application.ActiveDocument).Browser;
                var browserStatus = browser.GetBrowserSelectStatus();
                // A missing status or any unsupported node in the selection leaves the
                // graphics-window menu unchanged.
                if (browserStatus == null || browserStatus.ExistUnsupportedNodes)
                    return;
                if (browserStatus.SelectedBuiltInNode)
                {
                    browser.OnContextMenu(SelectionDevice, AdditionalInfo, CommandBar);
                }
            }
        }

        /// <summary>
        /// Reacts only to the delete and assembly-replace commands. Any other command name, and a
        /// delete with nothing tied to a placement plane, passes through untouched.
        /// </summary>
        private void InputEvents_OnActivateCommand(string CommandName, global::Inventor.NameValueMap Context)
        {
            // Check Request to Remove MID Parameters when deleting Geometry or Replacing Geometry
            if (CommandName.Equals("AppDeleteCmd") || CommandName.Equals("AssemblyReplaceCmd"))
            {
                // Save the Selected element to remove the parameter
                if (CommandName.Equals("AssemblyReplaceCmd"))
                {
                    var selectedItems = ((global::Inventor.Document)application.ActiveDocument).SelectSet;
                    // An empty selection ends the handler early, so the placement-plane check
                    // below is skipped for this replace.
                    if (selectedItems.Count == 0)
                        return;

                    // The whole selection set is handed over each time any item resolves to
                    // sub-category info, so a set with several such items is passed more than
                    // once.
                    foreach (var selectItemObj in selectedItems)
                    {
                        var familyCategory = CeDocumentManager.Instance.Current.ParametersManager.GetSubCategoryInfoByGeometryReference(selectItemObj);
                        if (familyCategory != null)
                            StandardAddInServer.Instance.ApplicationEvents.SetPendingReplaceSet(selectedItems);
                    }
                }

                // This check comes after the replace bookkeeping, so a pending replace set is
                // recorded even in document types rejected here.
                if (((global::Inventor.Document)application.ActiveDocument).DocumentType != global::Inventor.DocumentTypeEnum.kAssemblyDocumentObject &&
                    ((global::Inventor.Document)application.ActiveDocument).DocumentType != global::Inventor.DocumentTypeEnum.kPartDocumentObject)
                {
                    return;
                }

                var transformationManager = CeDocumentManager.Instance.Current.TransformationManager;
                if (transformationManager == null)
                    return;

                // Without a placement-plane element there is nothing to protect, and the command
                // proceeds normally.
                if (!transformationManager.Elements.Any(x => x.Value.ElementType == API.Revit.TransformationElementType.PlacementPlane))
                    return;

                var placementPlane = transformationManager.Elements.First(x => x.Value.ElementType == API.Revit.TransformationElementType.PlacementPlane);
                var selectSet = ((global::Inventor.Document)application.ActiveDocument).SelectSet;
                // Iterates over a copied list because items may be removed from the selection or
                // deleted inside the loop.
                foreach (var selectedObj in selectSet.Cast<object>().ToList())
                {
                    if (selectedObj is global::Inventor.UserCoordinateSystem uCS)
                    {
                        // Each return in this branch ends the whole handler, not just this item,
                        // so later selected objects are not examined.
                        if (placementPlane.Value.DependentEntity == null)
                            return;

                        var workPlane = placementPlane.Value.DependentEntity as global::Inventor.WorkPlane;
                        if (workPlane == null)
                            return;

                        var component = workPlane.Parent;
                        if (component == null)
                            return;

                        // A coordinate system counts only if one of its XY, XZ or YZ planes has
                        // the same name as the placement plane's work plane.
                        if (!(uCS.XYPlane.Name.Equals(workPlane.Name) || uCS.XZPlane.Name.Equals(workPlane.Name) || uCS.YZPlane.Name.Equals(workPlane.Name)))
                            return;
                    }
                    else if (selectedObj is global::Inventor.WorkPlane)
                    {
                        // The name is matched against every transformation element, not only the
                        // placement plane.
                        if (!transformationManager.Elements.Any(x => x.Value.Name.Equals(((global::Inventor.WorkPlane)selectedObj).Name)))
                            return;
                    }
                    else
                    {
                        // The first object that is neither a coordinate system nor a work plane
                        // stops the scan, and everything after it is left alone.
                        break;
                    }

                    // The request runs once per qualifying object, so several matching objects
                    // give several prompts.
                    MessageBoxResult dialogResult = CeRemovePlacementPlaneRequest.ProcessPlacementPlaneAction(application.ActiveDocument);
                    switch (dialogResult)
                    {
                        // None skips this object without changing the selection.
                        case MessageBoxResult.None:
                            continue;
                        // Cancel keeps the object by removing it from the selection set before the
                        // command acts on it.
                        case MessageBoxResult.Cancel:
                            ((global::Inventor.Document)application.ActiveDocument).SelectSet.Remove(selectedObj);
                            break;
                        default:
                            // Delete
                            if (dialogResult == MessageBoxResult.Yes || dialogResult == MessageBoxResult.No)
                            {
                                // Both Yes and No delete the object here. Any other result, such
                                // as OK, leaves it as it is.
                                if (selectedObj is global::Inventor.UserCoordinateSystem ucs)
                                    ucs.Delete(false, false);
                                else if (selectedObj is global::Inventor.WorkPlane wp)
                                    wp.Delete(false);
                            }
                            break;
                    }
                }
            }
        }
    }
}
