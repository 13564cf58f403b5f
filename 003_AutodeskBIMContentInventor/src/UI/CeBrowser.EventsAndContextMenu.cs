using System;
using System.Collections.Generic; // Required for List<>
using System.Diagnostics;
using System.Linq; // Required for LINQ methods
using System.Threading;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.Utility;
using Autodesk.BIMContent.Inventor.Commands;
using Autodesk.BIMContent.Inventor.Dialog;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;
using Resources = Autodesk.BIMContent.Inventor.Properties.Resources;

namespace Autodesk.BIMContent.Inventor.UI;

public partial class CeBrowser : IDisposable
{
	private bool ProcessNodeRename(ClientBrowserNodeDefinition? nodeDefinition)
	{
		if (nodeDefinition == null) return false;
		string refNodeId = CeBrowserHelper.GetNodeId(nodeDefinition);
		if (refNodeId.Equals(string.Empty)) return false;

		// Here we can define rename rules for each specific type of node (refNodeId based)
		CeConnector? connector = null;
		CeVoidGeometryElement? voidGeometryElement = null;
		CeSubCategoryInfo? subCategoryInfo = null;

		var vgMgr = CeDocumentManager.Instance[document].VoidGeometryManager;
		var connectorMgr = CeDocumentManager.Instance[document].ConnectorManager;
		var paramMgr = CeDocumentManager.Instance[document].ParametersManager;

		if (connectorMgr != null)
			connectorMgr.Connectors.TryGetValue(refNodeId, out connector);

		if (vgMgr != null)
			voidGeometryElement = vgMgr.VoidBodies.Values.FirstOrDefault(x => x.GeometryReferenceName.Equals(refNodeId, StringComparison.OrdinalIgnoreCase));

		if (paramMgr != null)
		{
			subCategoryInfo = paramMgr.RevitSubCategories.FirstOrDefault(
				x => x.Name.Equals(refNodeId));
		}

		// Nodes that are none of the three renamable kinds are rejected, so the browser keeps the
		// old label.
		if (connector == null && voidGeometryElement == null && subCategoryInfo == null) return false;

		// Process node rename
		if (connector != null)
		{
			connector.ConnectorName = nodeDefinition.Label;
		}

		if (voidGeometryElement != null)
		{
			// Should update dictionary key based on new name
			vgMgr!.VoidBodies.Remove(voidGeometryElement.Name);
			voidGeometryElement.Name = nodeDefinition.Label;
			vgMgr.VoidBodies[voidGeometryElement.Name] = voidGeometryElement;
		}

		if (subCategoryInfo != null)
		{
			// Only custom subcategories can be renamed
			if (!subCategoryInfo.IsCustom)
			{
				const string errorMessage = "Only custom subcategories can be renamed.";
				const string title = "Rename";
				CeMessageBox.ShowOK(errorMessage, title, okButtonContent: "OK", image: MessageBoxImage.Warning);
				// Revert the label change
				nodeDefinition.SetLabel(subCategoryInfo.Name);
				return false; // Return false to trigger the browser to revert the label
			}

			// Validate the new name is not empty
			if (string.IsNullOrWhiteSpace(nodeDefinition.Label))
			{
				CeAddInGlobals.Application.StatusBarText =
					Resources.STATUS_BAR_SUB_RENAME_ERROR;
				const string errorMessage = "Subcategory name cannot be empty.";
				const string title = "Rename";
				CeMessageBox.ShowOK(errorMessage, title, okButtonContent: "Close", image: MessageBoxImage.Warning);
				// Revert the label change
				nodeDefinition.SetLabel(subCategoryInfo.Name);
				return false; // Return false to trigger the browser to revert the label
			}

			// Validate against Revit's forbidden characters
			// Revit subcategory names must not contain any of the following characters: \ : { } [ ] | ; < > ? ` ~ or any of the non-printable attribute characters
			var invalidCharacters = new[] { '\"', '\\', ':', '{', '}', '[', ']', '|', ';', '<', '>', '?', '`', '~' };
			// Surrogate characters are rejected along with control characters, so any label
			// containing an emoji or other non-BMP character fails here.
			var hasInvalidCharacters = nodeDefinition.Label.Any(c =>
				char.IsControl(c) || char.IsSurrogate(c) || invalidCharacters.Contains(c));
			if (hasInvalidCharacters)
			{
				CeAddInGlobals.Application.StatusBarText =
					Resources.STATUS_BAR_SUB_RENAME_ERROR;
				const string errorMessage =
					"Subcategory names must not contain any of the following characters:\n \\:{}[]|;<>?`~\nor any of the non-printable characters.";
				const string title = "Rename";
				CeMessageBox.ShowOK(errorMessage, title, okButtonContent: "Close", image: MessageBoxImage.Warning);
				nodeDefinition.SetLabel(subCategoryInfo.Name);
				return false;
			}

			// Validate against 1,025-character limit (match schema maxLength)
			var labelTrimmed = nodeDefinition.Label.Trim();
			if (labelTrimmed.Length > 1025)
			{
				CeAddInGlobals.Application.StatusBarText =
					Resources.STATUS_BAR_SUB_RENAME_ERROR;
				CeMessageBox.ShowOK(
					Resources.SUB_RENAME_ERROR_LENGTH,
					"Rename",
					okButtonContent: "Close",
					image: MessageBoxImage.Warning);
				nodeDefinition.SetLabel(subCategoryInfo.Name);
				return false;
			}

			// If normalized differs, apply it to the node definition before uniqueness checks
			if (!string.Equals(labelTrimmed, nodeDefinition.Label, StringComparison.Ordinal))
			{
				nodeDefinition.SetLabel(labelTrimmed);
			}
			// Set flag to prevent re-entrant calls during validation
			isProcessingRenameValidation = true;

			// Validate uniqueness of the new name (against all subcategories)
			var otherSubCategories = paramMgr!.RevitSubCategories
			    .Where(x => x.Name.Equals(nodeDefinition.Label) && !ReferenceEquals(x, subCategoryInfo));
			if (otherSubCategories.Any())
			{
				CeAddInGlobals.Application.StatusBarText =
					Resources.STATUS_BAR_SUB_RENAME_ERROR;
				const string errorMessage = "The name entered is already in use. Enter a unique name and try again.";
				const string title = "Rename";
				CeMessageBox.ShowOK(errorMessage, title, okButtonContent: "OK", image: MessageBoxImage.Warning);
				// Revert the label change
				// The browser doesn't allow this to be simply returning false
				nodeDefinition.SetLabel(subCategoryInfo.Name);

				CeAddInGlobals.Application.StatusBarText = Resources.STATUS_BAR_SUB_RENAME;
				return false; // Return false to trigger the browser to revert the label
			}
			// Update the subcategory type name
			subCategoryInfo.Name = nodeDefinition.Label;
		}

		// Defer the cleanup and refresh to happen after Inventor's rename operation completes
		System.Windows.Forms.Timer? deferredUpdateTimer = null;
		try
		{
			deferredUpdateTimer = new System.Windows.Forms.Timer { Interval = 100 };
			deferredUpdateTimer.Tick += (_, _) =>
			{
				// Stopping and disposing on the first tick makes this a one-shot callback; without
				// it the cleanup and serialization would repeat every 100 ms.
				deferredUpdateTimer.Stop();
				deferredUpdateTimer.Dispose();
				// Re-check document availability after deferred execution
				if (CeDocumentManager.Instance?[document] == null)
				{
					Logger.Warn("Document manager or document no longer valid, skipping deferred update");
					return;
				}
				try
				{
					if (paramMgr?.RevitSubCategories != null)
					{
						// Remove commands for all subcategories to ensure clean state
						CeRuntimeCommandExtensions.RemoveAllSubCategoryCommands(CeRuntimeCommandHandler.Instance, paramMgr.RevitSubCategories);
						CeUIManager.Instance.ClearAllRuntimeSubCategoryCommands();
					}
				}
				catch (Exception ex)
				{
					Logger.Error($"Error cleaning up subcategory commands: {ex.Message}", ex);
				}
				// Update parameters and refresh browser
				var documentUIManager = CeDocumentManager.Instance?.GetDocumentUIManager(document);
				documentUIManager?.Browser.UpdateSubCategoriesAndRestoreState();
				// Serialize the document after the rename operation
				try
				{
					CeDocumentManager.Instance?[document]?.SerializeDocument(document);
				}
				catch (Exception ex)
				{
					Logger.Error($"Error serializing document: {ex.Message}", ex);
				}
			};
			deferredUpdateTimer.Start();
		}
		catch
		{
			// Dispose only if setup failed before Start; once started, the tick handler owns
			// disposal.
			deferredUpdateTimer?.Dispose();
			throw;
		}

		// Show appropriate UP-FRONT message about the subcategory operation
		if (subCategoryInfo != null)
		{
			// isConfirmingNewSubCategory is consumed here and reset, so only the first confirmed
			// rename after creation reports "created" and later ones report "updated".
			CeAddInGlobals.Application.StatusBarText = isConfirmingNewSubCategory
				? Resources.STATUS_BAR_SUB_CREATED
				: Resources.STATUS_BAR_SUB_UPDATED;
			isConfirmingNewSubCategory = false;
		}

		return true;
	}

	public void SuspendOnChangeEvents(bool bSuspend) => isSuspendOnChange = bSuspend;

	private void StartEvents()
	{
		StartDocumentEvents();
		StartBrowserPaneEvents();
	}

	private void EndEvents()
	{
		StopDocumentEvents();
		StopBrowserPaneEvents();
	}

	private void StartDocumentEvents()
	{
		if (documentEventsRegistered)
			return;
		documentEvents.OnChange += OnDocumentChange;
		documentEvents.OnChangeSelectSet += OnChangeSelectSet;
		documentEventsRegistered = true;
	}

	private void StopDocumentEvents()
	{
		if (!documentEventsRegistered)
			return;
		documentEvents.OnChange -= OnDocumentChange;
		documentEvents.OnChangeSelectSet -= OnChangeSelectSet;
		documentEventsRegistered = false;
	}

	private void StartBrowserPaneEvents()
	{
		if (browserPaneEventsRegistered)
			return;
		browserEvents.OnBrowserNodeActivate += OnBrowserNodeActivate;
		browserEvents.OnBrowserNodeGetDisplayObjects += OnBrowserNodeGetDisplayObjects;
		browserEvents.OnBrowserNodeLabelEdit += OnBrowserNodeLabelEdit;
		eventsPane = browserPane;
		if (eventsPane != null)
		{
			eventsPane.OnActivate += OnActivate;
			eventsPane.OnDeactivate += OnDeactivate;
			eventsPane.OnHelp += OnHelp;
		}
		browserPaneEventsRegistered = true;
	}

	private void StopBrowserPaneEvents()
	{
		if (!browserPaneEventsRegistered)
			return;
		browserEvents.OnBrowserNodeActivate -= OnBrowserNodeActivate;
		browserEvents.OnBrowserNodeGetDisplayObjects -= OnBrowserNodeGetDisplayObjects;
		browserEvents.OnBrowserNodeLabelEdit -= OnBrowserNodeLabelEdit;
		if (eventsPane != null)
		{
			eventsPane.OnActivate -= OnActivate;
			eventsPane.OnDeactivate -= OnDeactivate;
			eventsPane.OnHelp -= OnHelp;
			eventsPane = null;
		}
		browserPaneEventsRegistered = false;
	}

	/// <summary>
	/// After a built-in command has changed the document: a new work point becomes the insertion
	/// point, a new UCS the BIM coordinate system, and a rename of a browser node is validated.
	/// </summary>
	private void OnDocumentChange(CommandTypesEnum ReasonsForChange, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
	{
		HandlingCode = HandlingCodeEnum.kEventNotHandled;
		if (isSuspendOnChange || BeforeOrAfter != EventTimingEnum.kAfter || Context == null)
			return;

		var commandNames = Context.Value["InternalNamesList"] as System.Collections.IEnumerable;
		var commands = commandNames == null ? string.Empty : string.Join(";", commandNames.Cast<object>());
		if (commands.Contains("WorkPointCmd"))
			OnInsPointCreate();
		else if (commands.Contains("UCSCmd"))
			OnUCSCreate();
		else if (commands.Contains("RenameCmd"))
			CustomNodeRename();
	}

	/// <summary>
	/// Sorts the current selection: browser nodes of the BIM definition by their node type, and
	/// model geometry that can go into a subcategory.
	/// </summary>
	public CeBrowserSelectStatus GetBrowserSelectStatus()
	{
		var status = new CeBrowserSelectStatus();
		var parametersManager = CeDocumentManager.Instance[document]?.ParametersManager;
		var selectSet = document.SelectSet;
		foreach (object selected in selectSet)
		{
			if (selected is ClientBrowserNodeDefinition nodeDefinition)
			{
				var type = CeBrowserHelper.GetNodeType(nodeDefinition);
				var id = CeBrowserHelper.GetNodeId(nodeDefinition);
				status.LastSelectedBrowserNodeType = type;
				if (type == BrowserNodeType.eTopDefinitionNode)
					status.TopNodeSelected = true;
				else if (type == BrowserNodeType.eConnectorGroupsNode)
					status.ConnectorsNodeSelected = true;
				else if (type == BrowserNodeType.eReferencePointGroupNode)
					status.ReferencePointsGroupNodeSelected = true;
				else if (CeBrowserHelper.IsConnectorGroupNode(type))
					status.SelectedConnectorGroupNodeCount++;
				else if (CeBrowserHelper.IsConnectorDefinitionNode(type))
					status.SelectedConnectors.Add(id);
				else if (CeBrowserHelper.IsPlacementPlaneNode(type))
					status.PlacementPlaneNodeSelected = true;
				else if (CeBrowserHelper.IsVoidBodyNode(type) || CeBrowserHelper.IsVoidBodyGroupNode(type))
				{
					status.VoidBodyNodeSelected = true;
					// The remove request and the node removal key a void body by its name, the node's label.
					if (CeBrowserHelper.IsVoidBodyNode(type))
						status.SelectedVoidsGeometries.Add(nodeDefinition.Label);
				}
				else if (CeBrowserHelper.IsSubCategoriesTopGroupNode(type))
					status.SubCategoriesTopNodeSelected = true;
				else if (CeBrowserHelper.IsSubCategoryGroupNode(type))
				{
					status.SubCategoryNodeSelected = true;
					status.SelectedSubCategories.Add(id);
				}
				else if (selectSet.Count > 1)
					status.ExistUnsupportedNodes = true;
			}
			else if (InventorUtils.IsValidSubCategoryGeometryType(selected))
			{
				status.SelectedBuiltInNode = true;
				if (!InventorUtils.IsSubCategoryGeometryActive(selected))
				{
					status.SubCategorySuppressedGeomItemSelected = true;
					continue;
				}
				status.HasAssignableSubCategoryGeomItems = true;
				var subCategory = parametersManager?.GetSubCategoryInfoByGeometryReference(selected);
				if (subCategory != null)
				{
					status.SubCategoryGeomItemSelected = true;
					status.SelectedSubCategoryGeomNodes.Add(subCategory.Name);
				}
			}
			else if (selectSet.Count > 1)
			{
				status.ExistUnsupportedNodes = true;
			}
		}
		return status;
	}

	/// <summary>
	///     Handle the context menu event when any node in the browser tree is selected.
	/// </summary>
	/// <param name="SelectionDevice"></param>
	/// <param name="AdditionalInfo"></param>
	/// <param name="CommandBar"></param>
	public void OnContextMenu(SelectionDeviceEnum SelectionDevice, NameValueMap AdditionalInfo, CommandBar CommandBar)
	{
		var selectStatus = GetBrowserSelectStatus();

		// Skip context menu if multiple nodes are selected and they're not all eligible types
		if (selectStatus.ExistUnsupportedNodes)
			return;

		// Handle context menu based on selection type
		if (selectStatus.SelectedBuiltInNode)
		{
			// Special pane nodes are built-in (top node, connector group, etc.)
			// Preserve the previous behavior where special pane nodes do not show category context menu.
			if (specialBrowserSpecialPane.Count == 0)
			{
				// Only add "Add Item to SubCategory" for non-special pane built-in nodes
				// This prevents it from showing for top node, connector group, placement plane group, and void body group
				CreateAddItemToSubCategoryContextCmd(CommandBar, selectStatus);
				var removeItemFromSubButtonDef = CeUIManager.Instance[CeModelerConstants.ContextualRemoveItemFromSubCategoryCommand];
				var hasAny = HasAnySelectedAssignedToAnySubCategory();
				// Remove is shown but disabled unless at least one object in the document
				// selection belongs to a subcategory.
				removeItemFromSubButtonDef.Enabled = hasAny;
				CommandBar.Controls.AddButton(removeItemFromSubButtonDef, 2);
			}
			return;
		}

		// Top node only
		if (selectStatus is { IsOnlyTopNodeSelected: true })
		{
			CommandBar.Controls.AddButton(CeUIManager.Instance[CeModelerConstants.ContextualRemoveMIDParametersCommand], 1);
			return;
		}

		// Connection chain
		if (selectStatus.IsOnlyOneConnectorGroupNodeSelected)
		{
			CommandBar.Controls.AddButton(CeUIManager.Instance[CeModelerConstants.ContextualAddConnectorCommand], 1);
			return;
		}

		if (selectStatus.IsOnlyConnectorDefinitionSelected)
		{
			var suppressBtnDef = CeUIManager.Instance[CeModelerConstants.ContextualSuppressConnectorCommand];

			CommandBar.Controls.AddButton(CeUIManager.Instance[CeModelerConstants.ContextualDeleteConnectorCommand], 1);
			CommandBar.Controls.AddButton(suppressBtnDef, 1);

			// Edit and the suppress pressed state depend on a single connector; with several
			// selected only delete and suppress are added.
			if (selectStatus.SelectedConnectorCount != 1) return;
			{
				var connector = CeDocumentManager.Instance.Current.ConnectorManager.Connectors[selectStatus.SelectedConnectors[0]];
				// Edit is offered only for connectors that are not hidden, and the suppress
				// button's pressed state mirrors whether the connector is hidden.
				if (connector.DisplayState != ConnectorDisplayState.Suppressed)
				{
					// release pressed state if not hidden
					suppressBtnDef.Pressed = false;
					CommandBar.Controls.AddButton(CeUIManager.Instance[CeModelerConstants.ContextualEditConnectorCommand], 1);
					return;
				}

				// pressed state if hidden
				suppressBtnDef.Pressed = true;
				return;
			}
		}

		// Placement plane
		if (selectStatus.IsOnlyPlacementPlaneGroupSelected)
		{
			// Existing controls are checked by internal name so these buttons are not added twice
			// if the bar already holds them.
			if (!CommandBar.Controls.OfType<CommandBarControl>().Any(x => x.InternalName.Equals(CeModelerConstants.ContextualRemovePlacementPlaneCommand)))
			{
				CommandBar.Controls.AddButton(CeUIManager.Instance[CeModelerConstants.ContextualRemovePlacementPlaneCommand], 1);
			}

			if (!CommandBar.Controls.OfType<CommandBarControl>().Any(x => x.InternalName.Equals(CeModelerConstants.ContextualRedefinePlacementPlaneCommand)))
			{
				CommandBar.Controls.AddButton(CeUIManager.Instance[CeModelerConstants.ContextualRedefinePlacementPlaneCommand], 1);
			}

			return;
		}

		// Void body
		if (selectStatus is
		    {
			    IsOnlyVoidBodySelected: true, LastSelectedBrowserNodeType: BrowserNodeType.eVoidBodyGroupNode
		    })
		{
			CommandBar.Controls.AddButton(CeUIManager.Instance[CeModelerConstants.ContextualRemoveAllVoidBodiesCommand], 1);
			CommandBar.Controls.AddButton(CeUIManager.Instance[CeModelerConstants.ContextualRedefineVoidBodyCommand], 1);
			return;
		}

		if (selectStatus is
		    {
			    IsOnlyVoidBodySelected: true,
			    LastSelectedBrowserNodeType: BrowserNodeType.eVoidBodyDefinitionNode
		    })
		{
			CommandBar.Controls.AddButton(CeUIManager.Instance[CeModelerConstants.ContextualRemoveVoidBodyCommand], 1);
			return;
		}

		// Sub-category
		if (selectStatus.SubCategoriesTopNodeSelected)
		{
			// Determine visibility of create based on ancestry depth
			var addSubBtnDef = CeUIManager.Instance[CeModelerConstants.ContextualAddSubCategoryCommand];
			// Creating a subcategory is disabled when the selected category already has a parent,
			// which limits nesting to one level.
			addSubBtnDef.Enabled = !SelectedCategoryHasParent();
			CommandBar.Controls.AddButton(addSubBtnDef, 1);
			return;
		}

		if (selectStatus.SubCategoryNodeSelected)
		{
			// Allow adding items to subcategory even when multiple subcategories are selected
			CommandBar.Controls.AddButton(CeUIManager.Instance[CeModelerConstants.ContextualAddItemToSubCategoryCommand], 1);
			CommandBar.Controls.AddButton(CeUIManager.Instance[CeModelerConstants.ContextualSelectSubCategoryElementsCommand], 2);
			CommandBar.Controls.AddButton(CeUIManager.Instance[CeModelerConstants.ContextualRenameSubCategoryCommand], 3);
			CommandBar.Controls.AddButton(CeUIManager.Instance[CeModelerConstants.ContextualDeleteSubCategoryCommand], 4);
			// Enable/disable rename and delete based on whether all selected subcategories are custom
			var subCategories = CeDocumentManager.Instance.Current.ParametersManager.RevitSubCategories;
			if (subCategories != null)
			{
				// Selected subcategories are matched by name; rename and delete are enabled only
				// when every match is custom, and disabled when none match.
				var selectedSubCategories = subCategories.Where(sc => selectStatus.SelectedSubCategories.Contains(sc.Name)).ToList();
				var renameButtonDef = CeUIManager.Instance[CeModelerConstants.ContextualRenameSubCategoryCommand];
				var deleteButtonDef = CeUIManager.Instance[CeModelerConstants.ContextualDeleteSubCategoryCommand];

				if (selectedSubCategories.Any())
				{
					// Only enable rename/delete if all selected subcategories are custom
					var allAreCustom = selectedSubCategories.All(sc => sc.IsCustom);
					renameButtonDef.Enabled = allAreCustom;
					deleteButtonDef.Enabled = allAreCustom;
				}
				else
				{
					// No subcategories selected, disable both
					renameButtonDef.Enabled = false;
					deleteButtonDef.Enabled = false;
				}
			}
		}
	}

	private bool HasAnySelectedAssignedToAnySubCategory()
	{
		var manager = CeDocumentManager.Instance[document]?.ParametersManager;
		if (manager == null) return false;
		var ss = document.SelectSet;
		// A null or empty selection set counts as nothing assigned.
		if (ss == null || ss.Count == 0) return false;
		foreach (object? obj in ss)
		{
			// The method returns at the first object that maps to a subcategory; objects that map
			// to none are skipped.
			var info = manager.GetSubCategoryInfoByGeometryReference(obj);
			if (info != null) return true;
		}
		return false;
	}

	/// <summary>
	/// Counts each selected object that maps to a subcategory; returns 0 when there is no manager
	/// or the selection is empty.
	/// </summary>
	private int GetSelectedItemsAssignedToSubCategoryCount()
	{
		var manager = CeDocumentManager.Instance[document]?.ParametersManager;
		if (manager == null) return 0;
		var ss = document.SelectSet;
		if (ss == null || ss.Count == 0) return 0;
		int count = 0;
		foreach (object? obj in ss)
		{
			var info = manager.GetSubCategoryInfoByGeometryReference(obj);
			if (info != null) count++;
		}
		return count;
	}
}
