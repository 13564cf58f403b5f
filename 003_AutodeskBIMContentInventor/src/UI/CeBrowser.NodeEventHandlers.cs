/*
 * Builds the browser's "add to subcategory" context menu and handles browser events for
 * subcategory and connector nodes. The menu builder creates one button definition per compatible
 * subcategory the first time it is needed, registers it as a runtime command, and resets its icon
 * on every build to mark the subcategories the selection already belongs to. Icons are cached by
 * resource name, and their Icon and Bitmap objects are kept in lists the class holds. The
 * label-edit handler validates renames of custom subcategories and restores the old label on each
 * rejection. The selection-change handler rebuilds connector graphics for selected connector
 * nodes.
 */
using Autodesk.BIMContent.Inventor;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Commands;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Dialog;
using Autodesk.BIMContent.Inventor.Graphics;
using Autodesk.BIMContent.Inventor.Properties;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;
using MID.Inventor.Common;
using MID.Inventor.Common.Utils;
using stdole;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using Size = System.Drawing.Size;

namespace Autodesk.BIMContent.Inventor.UI;

public partial class CeBrowser : System.IDisposable
{
    /// <summary>
    /// Creates a context menu on right-clicking a subcategory. The menu is populated with all the available subcategories to which selected items can be added.
    /// </summary>
    /// <param name="selectStatus">Subcategory selection status of the selected node.</param>
    private void CreateAddItemToSubCategoryContextCmd(CommandBar CommandBar, CeBrowserSelectStatus selectStatus)
    {
        // The previous popup bar is deleted first, so each right-click rebuilds it from the
        // current subcategory list.
        CeUIManager.Instance.DeleteCommandBar(CeModelerConstants.ContextualAddItemToSubCategoryCmb);
        CommandBar ContextualAddInspectRasterImageCmb = CeUIManager.Instance.CreateCommandBar(Resources.IDS_CONTEXTUAL_Add_Item_To_SubCategory, CeModelerConstants.ContextualAddItemToSubCategoryCmb);
        ControlDefinitions controlDefs;
        controlDefs = CeAddInGlobals.Application.CommandManager.ControlDefinitions;

        var parametersManager = CeDocumentManager.Instance.Current.ParametersManager;
        // When no Revit category is set, the type id is null and is still passed to the
        // compatibility check for built-in subcategories.
        string revitCategoryTypeId = parametersManager.RevitCategory?.TypeId;
        
        // Populate the command bar with all the subcategories
        foreach (var subCategoryInfo in parametersManager.RevitSubCategories)
        {
            // Compability checks: the category and the subcategory should be compatible
            if (!(subCategoryInfo.IsCustom || CeSubCategoryCompatibilityManager.Instance.IsSubcategoryCompatibleWithCategory(subCategoryInfo.TypeId, revitCategoryTypeId, subCategoryInfo.IsCustom)))
                continue;

            // Create a button definition if it does not exists.
            ButtonDefinition buttonDef = CeUIManager.Instance.GetSubCategoryButtonDefinition(subCategoryInfo.TypeId);
            // Definitions are looked up by subcategory type id, so each subcategory gets one
            // definition that later menus reuse. Registration and the context-command record
            // happen only on this first creation.
            if (buttonDef == null)
            {
                var buttonIcon = new Icon(ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceRootPath,
                    subCategoryInfo.IsCustom ? Resources.RES_Custom_SubCategory : Resources.RES_BuiltIn_SubCategory)), new Size(16, 16));
                Bitmap bitmap = buttonIcon.ToBitmap();
                // The Icon and Bitmap are added to lists so they stay referenced while the picture
                // built from the bitmap is in use.
                dynamicIconReferences.Add(buttonIcon);
                dynamicBitmapReferences.Add(bitmap);
                IPictureDisp standardIcon = AxHostPictureConverter.ImageToPictureDisp(bitmap);
                buttonDef = controlDefs.AddButtonDefinition(subCategoryInfo.Name, subCategoryInfo.TypeId, CommandTypesEnum.kNonShapeEditCmdType, CeAddInGlobals.ClientID, string.Empty, "Add selected items to " + subCategoryInfo.Name, standardIcon, null, ButtonDisplayEnum.kNoTextWithIcon);
                // The tag pairs the subcategory with the AddToSubCategory command type, and
                // registering it ties the button to that data for the runtime command handler.
                var tag = new SubCategoryCommandData(subCategoryInfo, RuntimeCommandType.AddToSubCategory);
                CeRuntimeCommandHandler.Instance.RegisterRuntimeCommand(buttonDef, tag);

                CeUIManager.Instance.AddContextRuntimeCommand(subCategoryInfo.TypeId, buttonDef);
            }
            // Membership is tested by subcategory name. Because definitions are reused, the icon
            // is set on every build so a highlight from an earlier selection does not linger.
            if (selectStatus.SelectedSubCategories.Contains(subCategoryInfo.Name))
            {
                IPictureDisp standardIcon = GetSubCategoryPicture(
                    subCategoryInfo.IsCustom ? Resources.IDS_CONTEXTUAL_SubCategoryCustomSelectedItem : Resources.IDS_CONTEXTUAL_SubCategoryBuiltInSelectedItem);
                // If no picture is returned, the button keeps whatever icon it already had.
                if (standardIcon != null)
                {
                    buttonDef.StandardIcon = standardIcon;
                }
            }
            else
            {
                var standardIcon = GetSubCategoryPicture(
                    subCategoryInfo.IsCustom ? Resources.RES_Custom_SubCategory : Resources.RES_BuiltIn_SubCategory);
                if (standardIcon != null)
                {
                    buttonDef.StandardIcon = standardIcon;
                }
            }

            // Every compatible subcategory gets a button, even when the popup is not attached
            // below.
            ContextualAddInspectRasterImageCmb.Controls.AddButton(buttonDef);
        }

        // The popup is inserted at position 1 of the clicked node's command bar only when the
        // selection has items that can be assigned; otherwise the built bar stays unattached.
        if (selectStatus.HasAssignableSubCategoryGeomItems == true)
        {
            CommandBar.Controls.AddPopup(ContextualAddInspectRasterImageCmb, 1);
        }

    }

    /// <summary>
    /// Keyed by resource name and kept for the life of this instance; entries are never removed.
    /// </summary>
    private readonly Dictionary<string, IPictureDisp> subCategoryPictureCache = new Dictionary<string, IPictureDisp>();

    /// <summary>
    /// The first call for a name loads a 16x16 icon from the resource path, converts it to a
    /// picture and stores it. For example, a second request for RES_Custom_SubCategory returns the
    /// same picture without reading the file again.
    /// </summary>
    private IPictureDisp GetSubCategoryPicture(string resourceName)
    {
        if (!subCategoryPictureCache.TryGetValue(resourceName, out IPictureDisp picture))
        {
            Icon icon = new Icon(ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceRootPath, resourceName)), new Size(16, 16));
            Bitmap bitmap = icon.ToBitmap();
            dynamicIconReferences.Add(icon);
            dynamicBitmapReferences.Add(bitmap);
            picture = AxHostPictureConverter.ImageToPictureDisp(bitmap);
            subCategoryPictureCache[resourceName] = picture;
        }
        return picture;
    }

    private bool SelectedCategoryHasParent()
    {
        // Uses this browser's own document rather than the current one, and returns false when
        // that document has no parameters manager or no category type id.
        CeParametersManager parametersManager = CeDocumentManager.Instance[document]?.ParametersManager;
        if (parametersManager == null || string.IsNullOrWhiteSpace(parametersManager.RevitCategoryTypeId))
        {
            return false;
        }

        Autodesk.BIMContent.Inventor.API.InventorInternal.CeRevitCategory revitCategory =
            Autodesk.BIMContent.Inventor.API.InventorInternal.RevitBuiltInUtils.GetBuiltInCategoryByTypeId(
                parametersManager.RevitCategoryTypeId);
        // True only when the type id resolves to a built-in category whose Parent is not blank; an
        // id with no built-in match gives false.
        return !string.IsNullOrWhiteSpace(revitCategory?.Parent);
    }

    /// <summary>
    /// Reports the event as handled without doing anything.
    /// </summary>
    private void OnBrowserNodeActivate(object browserNodeDefinition, NameValueMap context, out HandlingCodeEnum handlingCode)
    {
        handlingCode = HandlingCodeEnum.kEventHandled;
    }

    /// <summary>
    /// No display objects are supplied for any node.
    /// </summary>
    private void OnBrowserNodeGetDisplayObjects(object browserNodeDefinition, out ObjectCollection objects, NameValueMap context, out HandlingCodeEnum handlingCode)
    {
        objects = null;
        handlingCode = HandlingCodeEnum.kEventHandled;
    }

    private void OnBrowserNodeLabelEdit(object browserNodeDefinition, string newLabel, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
    {
        handlingCode = HandlingCodeEnum.kEventHandled;

        // Only the committed edit is processed; the before phase returns as handled.
        if (beforeOrAfter != EventTimingEnum.kAfter) return;

        if (!(browserNodeDefinition is ClientBrowserNodeDefinition clientNode)) return;

        string refNodeId = CeBrowserHelper.GetNodeId(clientNode);
        if (string.IsNullOrEmpty(refNodeId)) return;

        CeParametersManager parametersManager = CeDocumentManager.Instance[document].ParametersManager;
        if (parametersManager == null) return;

        // Find the subcategory by name
        CeSubCategoryInfo subCategoryInfo = parametersManager.RevitSubCategories
            .FirstOrDefault(x => x.Name.Equals(refNodeId));
        if (subCategoryInfo == null) return;

        string originalName = subCategoryInfo.Name;

        // Each rejection below follows the same pattern: error status text, a message box,
        // restoring the original label, and reporting not handled.
        if (!subCategoryInfo.IsCustom)
        {
            // Built-in subcategories cannot be renamed
            CeAddInGlobals.Application.StatusBarText = Resources.STATUS_BAR_SUB_RENAME_ERROR;
            string msg = "Only custom subcategories can be renamed.";
            string caption = "Rename";
            CeMessageBox.ShowOK(msg, caption, "OK", MessageBoxImage.Warning);
            clientNode.SetLabel(originalName); // Revert
            handlingCode = HandlingCodeEnum.kEventNotHandled;
            return;
        }

        // A label made only of spaces counts as empty.
        if (string.IsNullOrWhiteSpace(newLabel))
        {
            CeAddInGlobals.Application.StatusBarText = Resources.STATUS_BAR_SUB_RENAME_ERROR;
            string msg = "Subcategory name cannot be empty.";
            string caption = "Rename";
            CeMessageBox.ShowOK(msg, caption, "Close", MessageBoxImage.Warning);
            clientNode.SetLabel(originalName); // Revert
            handlingCode = HandlingCodeEnum.kEventNotHandled;
            return;
        }
        // Control and surrogate characters are rejected along with this list, so characters
        // outside the Basic Multilingual Plane, such as emoji, are refused. The check runs before
        // trimming, but spaces are not control characters and pass.
        char[] invalidCharacters = ['\"', '\\', ':', '\u007b', '}', '[', ']', '|', ';', '<', '>', '?', '`', '~'];
        bool containsInvalidCharacters = newLabel.Any(c =>
            char.IsControl(c) ||
            char.IsSurrogate(c) ||
            invalidCharacters.Contains(c)
        );

        // Invalid characters validation
        if (containsInvalidCharacters)
        {
            CeAddInGlobals.Application.StatusBarText = Resources.STATUS_BAR_SUB_RENAME_ERROR;
            string msg = "Subcategory names must not contain any of the following characters:\n \\:{}[]|;<>?`~\nor any of the non-printable characters.";
            string caption = "Rename";
            CeMessageBox.ShowOK(msg, caption, "Close", MessageBoxImage.Warning);
            clientNode.SetLabel(originalName); // Revert
            handlingCode = HandlingCodeEnum.kEventNotHandled;
            return;
        }

        // Trim spaces at the beginning and end.
        var trimmedName = newLabel.Trim();

        // Length validation
        if (trimmedName.Length > 1025)
        {
            CeAddInGlobals.Application.StatusBarText = Resources.STATUS_BAR_SUB_RENAME_ERROR;
            string msg = Resources.SUB_RENAME_ERROR_LENGTH;
            string caption = "Rename";
            CeMessageBox.ShowOK(msg, caption, "Close", MessageBoxImage.Warning);
            clientNode.SetLabel(originalName); // Revert
            handlingCode = HandlingCodeEnum.kEventNotHandled;
            return;
        }

        // When the flag is set it is cleared and this edit stops before the duplicate check and
        // commit, so exactly one edit is skipped.
        if (isProcessingRenameValidation)
        {
            isProcessingRenameValidation = false;
            handlingCode = HandlingCodeEnum.kEventNotHandled;
            return;
        }

        // Check if name already exists (case-sensitive, skip self)
        bool nameExists = parametersManager.RevitSubCategories
            .Any(x => x.Name.Equals(trimmedName) && x != subCategoryInfo);
        if (nameExists)
        {
            CeAddInGlobals.Application.StatusBarText = Resources.STATUS_BAR_SUB_RENAME_ERROR;
            string msg = "The name entered is already in use. Enter a unique name and try again.";
            string caption = "Rename";
            CeMessageBox.ShowOK(msg, caption, "OK", MessageBoxImage.Warning);
            clientNode.SetLabel(originalName); // Revert
            // After the dialog closes, the error status is replaced with the rename prompt.
            CeAddInGlobals.Application.StatusBarText = Resources.STATUS_BAR_SUB_RENAME;
            handlingCode = HandlingCodeEnum.kEventNotHandled;
            return;
        }

        // Keeps the node in step with the stored name; for example " Ducts " becomes "Ducts" on
        // the node.
        if (trimmedName != newLabel)
        {
            clientNode.SetLabel(trimmedName);
        }

        // Accept rename
        subCategoryInfo.Name = clientNode.Label;
        // The flag selects the "created" or "updated" status message, then is cleared so later
        // renames report an update.
        CeAddInGlobals.Application.StatusBarText = this.isConfirmingNewSubCategory ? Resources.STATUS_BAR_SUB_CREATED : Resources.STATUS_BAR_SUB_UPDATED;
        isConfirmingNewSubCategory = false;
        handlingCode = HandlingCodeEnum.kEventNotHandled;
    }

    /// <summary>
    /// Mirror of OnDeactivate: the same two calls with the opposite arguments.
    /// </summary>
    private void OnActivate()
    {
        // Disable the OccurrenceNode children of ParameterGroups, branch nodes are disabled in this method ..
        EnableOccurrenceNodeChildren(false);
        ApplyUnassignableResource(true);
    }

    private void OnDeactivate()
    {
        // Enable the OccurrenceNode children of ParameterGroups, branch nodes are enabled in this method ..
        EnableOccurrenceNodeChildren(true);
        ApplyUnassignableResource(false);
    }

    /// <summary>
    /// Reports help as handled without showing anything.
    /// </summary>
    private void OnHelp(EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
    {
        handlingCode = HandlingCodeEnum.kEventHandled;
    }

    /// <summary>
    /// Only the after phase does any work; both paths end by reporting not handled.
    /// </summary>
    private void OnChangeSelectSet(EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
    {
        if (beforeOrAfter == EventTimingEnum.kAfter)
        {
            // Destroy previously created graphics
            if (graphicsConnector != null)
            {
                graphicsConnector.DestroyGraphics();
                graphicsConnector = null;
            }

            // Skip connector graphics when connectors are hidden
            if (!ShowConnector)
            {
                handlingCode = HandlingCodeEnum.kEventNotHandled;
                return;
            }

            // Check if connectors are selected and create graphics for all selected connectors
            SelectSet selectSet = CeAddInGlobals.ActiveDocument.SelectSet;
            try
            {
                // Selected items that are not client browser nodes yield an empty id and create no
                // graphics.
                foreach (object selected in selectSet)
                {
                    ClientBrowserNodeDefinition clientNode = selected as ClientBrowserNodeDefinition;

                    string selectedId = string.Empty;
                    if (clientNode != null)
                    {
                        selectedId = CeBrowserHelper.GetNodeId(clientNode);
                    }

                    CeConnector connector = null;
                    if (selectedId != string.Empty)
                    {
                        CeConnectorManager connectorManager = CeDocumentManager.Instance[document].ConnectorManager;
                        // The node id is the key into the connector dictionary; an id with no
                        // connector leaves connector null.
                        connectorManager.Connectors.TryGetValue(selectedId, out connector);
                    }

                    if (connector != null)
                    {
                        // The current graphics object is passed to the factory and replaced by its
                        // result, so one field carries the graphics for all selected connectors.
                        graphicsConnector = CeGraphicsFactory.CreateConnectorGraphics(graphicsContext, connector, graphicsConnector);
                    }

                    // The view is refreshed once for each selected item, including items that are
                    // not connectors.
                    graphicsContext.Update();
                }

            }
            catch { }
            int selItemAssignedToSubCategoryCount = GetSelectedItemsAssignedToSubCategoryCount();
            // The status bar changes only when at least two selected items already belong to a
            // subcategory; with zero or one it is left as it was.
            if (selItemAssignedToSubCategoryCount >= 2)
            {
                CeAddInGlobals.Application.StatusBarText = Resources.STATUS_BAR_SUBCATEGORY_MULTIPLE_SELECTED;
            }
        }

        handlingCode = HandlingCodeEnum.kEventNotHandled;
    }
}
