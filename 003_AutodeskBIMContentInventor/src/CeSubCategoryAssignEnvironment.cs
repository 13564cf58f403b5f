/*
 * Runs the sub-category assignment environment. On activation or resume it works out the target
 * sub-category name, reports the current selection count in the status bar, opens the special
 * assignment browser and subscribes to selection and document-change events. While the environment
 * is active, the select, unselect and pre-select handlers keep the status bar in step with the
 * select set, and selecting a sketch entity pulls its parent sketch into the selection. On suspend
 * it gathers the selected geometry and the assignment pane's pending items, moves each eligible
 * item into the target sub-category, refreshes the browser and schedules deferred node expansion.
 * Terminate only unsubscribes the handlers and closes the special browser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.BIMContent.Inventor.API.Utility;
using Autodesk.BIMContent.Inventor.UI;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API;
using Autodesk.BIMContent.Inventor.Common;
using Inventor;
using Environment = Inventor.Environment;
using Autodesk.BIMContent.Inventor.Properties;

namespace Autodesk.BIMContent.Inventor
{
	/// <summary>
	///     CeSubCategoryAssignEnvironment provides sub-category assign environment, it does the following actions:
	///     <list type="number">
	///         <item>
	///             <description>Create specific BIM Definition browser(update it's content as well).</description>
	///         </item>
	///         <item>
	///             <description>Assign the selected geometry items to specified sub-category.</description>
	///         </item>
	///     </list>
	/// </summary>
	internal partial class CeSubCategoryAssignEnvironment : IDisposable
	{
		/// <summary>
		/// Items gathered on suspend from the select set and from the assignment pane. The list is
		/// cleared on each activation or resume and again at the end of suspend, so it only holds
		/// data for one assignment pass.
		/// </summary>
		private readonly List<object> selectedOccElements;
		private readonly Application application;
		/// <summary>
		/// Set by AddCustomBrowser on activation and null until the first activation, which is why
		/// the later handlers check it before use.
		/// </summary>
		private CeBrowser browser;
		private DocumentEvents documentEvents;
		/// <summary>
		/// Target sub-category name. It is non-empty only between activation and the end of
		/// suspend, and UpdateStatusBarForSelection relies on that to skip work outside the
		/// environment.
		/// </summary>
		private string subCategoryName;

		/// <summary>
		/// Each delegate is created once and kept in a field, so ContextMenuInitialize and
		/// ContextMenuDispose add and remove the same instances.
		/// </summary>
		private readonly DocumentEventsSink_OnChangeEventHandler onDocumentChange;
		private readonly UserInputEventsSink_OnSelectEventHandler onSelectHandler;
		private readonly UserInputEventsSink_OnPreSelectEventHandler onPreSelectHandler;
		private readonly UserInputEventsSink_OnUnSelectEventHandler onUnselectHandler;

		/// <summary>
		/// Both delays start at the same moment, so the retry pass runs about 240 ms after the
		/// first one (520 - 280).
		/// </summary>
		private const int PANE_ACTIVATION_SETTLE_DELAY_MS = 280;
		private const int PANE_ACTIVATION_RETRY_DELAY_MS = 520;
		private UserInterfaceEvents userInterfaceEvents;

		/// <summary>
		/// Registers the environment through CeVoidBodyEnvironment.Register, passing whether an
		/// environment with the sub-category internal name already exists. It keeps the returned UI
		/// events object so Dispose can detach the environment-change handler.
		/// </summary>
		public CeSubCategoryAssignEnvironment(Application application)
		{
			this.application = application;
			selectedOccElements = new List<object>();
			onDocumentChange = OnDocumentChange;
			onSelectHandler = InputEvents_OnSelect;
			onPreSelectHandler = InputEvents_OnPreSelect;
			onUnselectHandler = InputEvents_OnUnSelect;
			userInterfaceEvents = CeVoidBodyEnvironment.Register(application, IsSubCategoryAssignEnvCreated(), Resources.IDS_CONTEXTUAL_AssignElementsToSubcategory, CeModelerConstants.EnvironmentSubCategory, UserInterfaceEvents_OnEnvironmentChange);
		}

		/// <summary>
		/// Only the environment-change handler is detached here. Nulling the field makes a second
		/// call return at once.
		/// </summary>
		public void Dispose()
		{
			if (userInterfaceEvents == null)
				return;
			userInterfaceEvents.OnEnvironmentChange -= UserInterfaceEvents_OnEnvironmentChange;
			userInterfaceEvents = null;
		}

		/// <summary>
		/// Events for other environments are passed on as unhandled, and every kBefore notification
		/// is acknowledged without any action. All work happens on kAfter: Activate and Resume
		/// share one path, Suspend performs the assignment and Terminate only tears down.
		/// </summary>
		private void UserInterfaceEvents_OnEnvironmentChange(Environment Environment, EnvironmentStateEnum EnvironmentState, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
		{
			if (Environment?.InternalName != CeModelerConstants.EnvironmentSubCategory)
			{
				HandlingCode = HandlingCodeEnum.kEventNotHandled;
				return;
			}

			if (BeforeOrAfter == EventTimingEnum.kBefore)
			{
				HandlingCode = HandlingCodeEnum.kEventHandled;
				return;
			}

			if (EnvironmentState == EnvironmentStateEnum.kTerminateEnvironment)
			{
				ContextMenuDispose();
				RemoveCustomBrowser();
				HandlingCode = HandlingCodeEnum.kEventHandled;
				return;
			}

			if (EnvironmentState == EnvironmentStateEnum.kActivateEnvironment || EnvironmentState == EnvironmentStateEnum.kResumeEnvironment)
			{
				// The name is resolved afresh on each activation, and elements left over from an
				// earlier pass are dropped.
				subCategoryName = ResolveTargetSubCategoryName();
				if (selectedOccElements.Any())
				{
					selectedOccElements.Clear();
				}

				if (!string.IsNullOrEmpty(subCategoryName))
				{
					// Only selected items of a valid and active geometry type are counted. A count
					// of 0 shows the "before" prompt with the name, 1 shows the "after" prompt
					// with the name, and 2 or more shows the plain multi-selection message.
					var selectedItemsCount = 0;
					var activeDocument = (Document)application.ActiveDocument;
					var selectedSubcategoryElements = activeDocument.SelectSet;

					foreach (var geometryReference in selectedSubcategoryElements)
					{
						if (InventorUtils.IsValidSubCategoryGeometryType(geometryReference) &&
							InventorUtils.IsSubCategoryGeometryActive(geometryReference))
						{
							selectedItemsCount++;
						}
					}

					if (selectedItemsCount == 0)
					{
						application.StatusBarText = string.Format(Resources.STATUS_BAR_SUB_ELEMENT_ASSIGN_BEFORE_FORMAT, subCategoryName);
					}
					else if (selectedItemsCount >= 2)
					{
						application.StatusBarText = Resources.STATUS_BAR_SUB_ELEMENTS_SELECTED;
					}
					else
					{
						application.StatusBarText = string.Format(Resources.STATUS_BAR_SUB_ELEMENT_ASSIGN_AFTER_FORMAT, subCategoryName);
					}
				}

				// The browser is opened before the handlers are subscribed, so the change and
				// unselect handlers find the browser field set.
				AddCustomBrowser();
				ContextMenuInitialize();
			}
			else if (EnvironmentState == EnvironmentStateEnum.kSuspendEnvironment)
			{
				// Unsubscribing first stops the select handlers from running while the select set
				// is read and the browser is changed below.
				ContextMenuDispose();
				var activeDocument = CeAddInGlobals.ActiveDocument;
				SelectSet sketchElements = activeDocument.SelectSet;

				// Only the geometry type is checked here. Whether each item is active and belongs
				// to the active document is checked per item just before it is assigned.
				foreach (var item in sketchElements)
				{
					if (InventorUtils.IsValidSubCategoryGeometryType(item))
					{
						selectedOccElements.Add(item);
					}
				}

				// Only the first assignment pane operator found is used. Its ItemsToSelect holds
				// the items picked in the special browser.
				CeSubCategoryAssignmentBrowserPaneOperator subCategoryAssignmentBrowserPaneOperator = null;

				foreach (var paneOperator in browser.SpecialBrowserPaneOperators)
				{
					if (paneOperator is CeSubCategoryAssignmentBrowserPaneOperator)
					{
						subCategoryAssignmentBrowserPaneOperator = paneOperator as CeSubCategoryAssignmentBrowserPaneOperator;
						break;
					}
				}

				if (subCategoryAssignmentBrowserPaneOperator != null && subCategoryAssignmentBrowserPaneOperator.ItemsToSelect != null)
				{
					foreach (var item in subCategoryAssignmentBrowserPaneOperator.ItemsToSelect)
					{
						selectedOccElements.Add(item);
					}
				}

				// The special browser is closed only after its pane operator's pending items have
				// been copied into the list.
				RemoveCustomBrowser();

				if (selectedOccElements != null)
				{
					var manager = CeDocumentManager.Instance.Current.ParametersManager;
					// The name match ignores case, so "Glass" finds "GLASS". If no sub-category
					// matches, nothing is reassigned, but the browser refresh and document update
					// below still run.
					var subCategory = manager.RevitSubCategories.Find(x => x.Name.Equals(subCategoryName, StringComparison.OrdinalIgnoreCase));
					bool hasAssignmentChanges = false;
					var modifiedElements = new List<object>();

					if (subCategory != null)
					{
						foreach (var item in selectedOccElements)
						{
							// An item is assigned only if it is a valid geometry type, is active
							// and is a component of the active document.
							if (InventorUtils.IsValidSubCategoryGeometryType(item) &&
								InventorUtils.IsSubCategoryGeometryActive(item) &&
								InventorUtils.IsItemComponentOfCurrentDocument(item, (Document)application.ActiveDocument))
							{
								var previousSubCategory = manager.GetSubCategoryInfoByGeometryReference(item);
								// An item already in a sub-category with the same TypeId is
								// skipped, so assigning an item to the sub-category it already has
								// records no change.
								if (previousSubCategory == null || previousSubCategory.TypeId != subCategory.TypeId)
								{
									// Each supported type goes through the same steps: it is
									// removed from its old sub-category if it has one, added to
									// the target, the change is flagged and the item is recorded
									// for the deferred pass. An item that matches none of the
									// branches is left as it is.
									if (item is ComponentOccurrence occurrence)
									{
										if (previousSubCategory != null)
										{
											previousSubCategory.RemoveGeometryElementReference(occurrence);
										}
										subCategory.AddGeometryElementReference(occurrence);
										hasAssignmentChanges = true;
										modifiedElements.Add(occurrence);
									}
									else if (item is PlanarSketch planarSketch)
									{
										if (previousSubCategory != null)
										{
											previousSubCategory.RemoveGeometryElementReference(planarSketch);
										}
										subCategory.AddGeometryElementReference(planarSketch);
										hasAssignmentChanges = true;
										modifiedElements.Add(planarSketch);
									}
									else if (item is OccurrencePattern occurrencePattern)
									{
										// A pattern is moved only when none of its children
										// already has a sub-category. Otherwise it stays in its
										// previous sub-category, no change is recorded and the
										// pattern is not listed in modifiedElements.
										if (!manager.IsPatternOccurrenceHasAssignedChildren(occurrencePattern))
										{
											if (previousSubCategory != null)
											{
												previousSubCategory.RemoveGeometryElementReference(occurrencePattern);
											}
											subCategory.AddGeometryElementReference(occurrencePattern);
											hasAssignmentChanges = true;
											modifiedElements.Add(occurrencePattern);
										}
									}
									else if (item is Sketch3D sketch3D)
									{
										if (previousSubCategory != null)
										{
											previousSubCategory.RemoveGeometryElementReference(sketch3D);
										}
										subCategory.AddGeometryElementReference(sketch3D);
										hasAssignmentChanges = true;
										modifiedElements.Add(sketch3D);
									}
									else if (item is SurfaceBody surfaceBody)
									{
										if (previousSubCategory != null)
										{
											previousSubCategory.RemoveGeometryElementReference(surfaceBody);
										}
										subCategory.AddGeometryElementReference(surfaceBody);
										hasAssignmentChanges = true;
										modifiedElements.Add(surfaceBody);
									}
								}
							}
						}
					}

					// The BIM Definition pane is activated before the sub-category refresh.
					if (browser != null && !string.IsNullOrEmpty(subCategoryName))
					{
						var activeNavPane = browser.GetBIMDefinitionBrowserPane(false);
						activeNavPane?.Activate();
					}

					if (browser != null)
					{
						// The name is passed only when at least one item moved, and an empty
						// string is passed otherwise.
						browser.UpdateSubCategoriesAndRestoreState(hasAssignmentChanges ? subCategoryName : string.Empty, false);
					}

					CeDocumentManager.Instance.UpdateDocument(CeAddInGlobals.ActiveDocument);

					// Navigation runs on every suspend that has a target name, whether or not
					// anything moved.
					if (browser != null && !string.IsNullOrEmpty(subCategoryName))
					{
						NavigateToBIMDefinition(browser, subCategoryName);
					}

					if (hasAssignmentChanges)
					{
						CeAddInGlobals.Application.StatusBarText = string.Format(Resources.STATUS_BAR_SUB_ELEMENT_SELECTED_REASSIGNED_FORMAT, subCategoryName);
					}

					if (hasAssignmentChanges)
					{
						// modifiedElements holds only the items actually reassigned, so the
						// deferred pass is skipped when it is empty.
						DeferredExpandSubcategoryAndSelectInView(subCategoryName, modifiedElements);
					}
				}

				if (browser != null)
				{
					// These resets run even when nothing was assigned. An empty name stops
					// UpdateStatusBarForSelection from running until the next activation.
					browser.ClearAssignEnvironmentContext();
				}

				subCategoryName = string.Empty;
				selectedOccElements.Clear();
			}

			HandlingCode = HandlingCodeEnum.kEventHandled;
		}

		/// <summary>
		/// The browser's AssignSubCategoryName is used first. Failing that, the label of the first
		/// selected client browser node with a non-blank label is used. Otherwise the result is
		/// empty, and activation then leaves the status bar unchanged.
		/// </summary>
		private string ResolveTargetSubCategoryName()
		{
			var browser = CeDocumentManager.Instance.GetDocumentUIManager(application.ActiveDocument)?.Browser;
			if (!string.IsNullOrWhiteSpace(browser?.AssignSubCategoryName))
			{
				return browser.AssignSubCategoryName;
			}

			var activeDocument = (Document)application.ActiveDocument;
			var selectedItems = activeDocument.SelectSet;
			foreach (var selectedItem in selectedItems)
			{
				if (selectedItem is ClientBrowserNodeDefinition nodeDefinition && !string.IsNullOrWhiteSpace(nodeDefinition.Label))
				{
					return nodeDefinition.Label;
				}
			}

			return string.Empty;
		}

		/// <summary>
		/// The browser is fetched from the active document's UI manager on each activation, so the
		/// field follows the current document. AssignSubCategoryName is used as a fallback when no
		/// name was resolved.
		/// </summary>
		private void AddCustomBrowser()
		{
			browser = CeDocumentManager.Instance.GetDocumentUIManager(application.ActiveDocument).Browser;
			if (string.IsNullOrEmpty(subCategoryName))
			{
				subCategoryName = browser.AssignSubCategoryName;
			}
			browser.RunSpecialBrowser((Document)application.ActiveDocument, SpecialBrowserType.SubCategoryAssigment, subCategoryName);
		}

		/// <summary>
		/// Does nothing if no activation has set the browser field yet.
		/// </summary>
		private void RemoveCustomBrowser()
		{
			if (browser != null)
			{
				browser.CanCloseSpecialBrowser(SpecialBrowserType.SubCategoryAssigment);
			}
		}

	/// <summary>
	/// Navigates straight away: it activates the BIM Definition pane and expands the named node. If
	/// either the pane or the node is missing it logs a warning and stops, and a failure while
	/// expanding is logged rather than thrown.
	/// </summary>
	private void NavigateToBIMDefinition(CeBrowser browser, string subCategoryName)
	{
		if (browser == null)
		{
			return;
		}

		// Activate BIM Definition Browser pane
		var bimDefinitionPane = browser.GetBIMDefinitionBrowserPane(false);
		if (bimDefinitionPane == null)
		{
			Logger.Warn($"BIM Definition Browser pane not found for subcategory '{subCategoryName}'");
			return;
		}

		bimDefinitionPane.Activate();

		// Find and expand the subcategory node
		var subcategoryNode = browser.GetSubcategoryNodeByName(subCategoryName);
		if (subcategoryNode == null)
		{
			Logger.Warn($"Subcategory node '{subCategoryName}' not found in BIM Definition Browser");
			return;
		}

		try	
		{
			// Expand the subcategory node to show geometry elements
			subcategoryNode.Expanded = true;
	}
	catch (Exception ex)
	{
		Logger.Error($"Error expanding subcategory node '{subCategoryName}': {ex.Message}", ex);
	}
}

/// <summary>
/// Schedules two identical UI passes that activate the BIM Definition pane, expand the
/// Subcategories group and the named node, and then set the status text again. The name, browser
/// and message are captured in locals at scheduling time, so clearing subCategoryName after suspend
/// does not change them. assignedElements is only checked for being empty.
/// </summary>
private void DeferredExpandSubcategoryAndSelectInView(string subCategoryName, List<object> assignedElements)
{
	if (assignedElements == null || assignedElements.Count == 0)
		return;

	var nameToExpand = subCategoryName;
	var browserRef = browser;
	var statusMessage = string.Format(Resources.STATUS_BAR_SUB_ELEMENT_SELECTED_REASSIGNED_FORMAT, subCategoryName);
	// The continuations run on the captured UI context when one exists, and on the thread pool
	// otherwise.
	var scheduler = System.Threading.SynchronizationContext.Current != null
		? System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext()
		: System.Threading.Tasks.TaskScheduler.Default;

	// Delay to let Inventor's browser pane settle after environment exit and parameter updates.
	// Inventor drains its internal event queue shortly after OnSelectHandler returns, which
	// can reset the browser pane back to the Document Browser / Model View. We use two passes:
	// first at 280ms, then a safety retry at 520ms in case Inventor resets the UI a little late.
	System.Threading.Tasks.Task.Delay(PANE_ACTIVATION_SETTLE_DELAY_MS)
		.ContinueWith(_ => RunExpandAndStatusOnUiThread(), scheduler);

	System.Threading.Tasks.Task.Delay(PANE_ACTIVATION_RETRY_DELAY_MS)
		.ContinueWith(_ => RunExpandAndStatusOnUiThread(), scheduler);

	// A failed node lookup is caught on its own, so the status-bar step still runs. Every failure
	// in this method only logs a warning.
	void RunExpandAndStatusOnUiThread()
	{
		try
		{
			// Expand subcategory node first (focus BIM Definition, expand Subcategories group, expand our node)
			if (browserRef != null && !string.IsNullOrEmpty(nameToExpand))
			{
				var activeNavPane = browserRef.GetBIMDefinitionBrowserPane(false);
				activeNavPane?.Activate();
				browserRef.ExpandSubCategoriesGroup();
				try
				{
					var node = browserRef.GetSubcategoryNodeByName(nameToExpand);
					if (node != null)
					{
						node.Expanded = true;
					}
				}
				catch (Exception exNode)
				{
					Logger.Warn($"Could not expand subcategory node '{nameToExpand}': {exNode.Message}");
				}
			}
		}
		catch (Exception ex)
		{
			Logger.Warn($"Deferred expand/select failed: {ex.Message}");
		}

		// Restore final status bar message last so nothing can overwrite it
		try
		{
			application.StatusBarText = statusMessage;
		}
		catch (Exception exStatus)
		{
			Logger.Warn($"Failed to restore status bar: {exStatus.Message}");
		}
	}
}

/// <summary>
/// The active document's DocumentEvents is kept in a field, so ContextMenuDispose detaches from the
/// same object even if the active document has changed since.
/// </summary>
private void ContextMenuInitialize()
{
	var commandManager = application.CommandManager;

	// Add an event handler for selections.
	var inputEvents = commandManager.UserInputEvents;
	var document = (Document)application.ActiveDocument;

	documentEvents = document.DocumentEvents;

	inputEvents.OnSelect += onSelectHandler;
	inputEvents.OnUnSelect += onUnselectHandler;
	inputEvents.OnPreSelect += onPreSelectHandler;
	documentEvents.OnChange += onDocumentChange;
}

		/// <summary>
		/// Looks for an environment by internal name. The result is passed to Register in the
		/// constructor.
		/// </summary>
		private bool IsSubCategoryAssignEnvCreated()
		{
			var uiMan = application.UserInterfaceManager;
			foreach (Environment item in uiMan.Environments)
			{
				if (item.InternalName.Equals(CeModelerConstants.EnvironmentSubCategory))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Mirrors ContextMenuInitialize and uses the cached documentEvents, so it depends on an
		/// earlier initialization.
		/// </summary>
		private void ContextMenuDispose()
		{
			var commandManager = application.CommandManager;

			var inputEvents = commandManager.UserInputEvents;

			inputEvents.OnSelect -= onSelectHandler;
			inputEvents.OnPreSelect -= onPreSelectHandler;
			inputEvents.OnUnSelect -= onUnselectHandler;
			documentEvents.OnChange -= onDocumentChange;
		}

		/// <summary>
		/// After any document change it refreshes the tooltips in the assignment pane if that pane
		/// is open. kBefore notifications are passed on as unhandled.
		/// </summary>
		private void OnDocumentChange(CommandTypesEnum ReasonsForChange, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
		{
			if (BeforeOrAfter == EventTimingEnum.kBefore)
			{
				HandlingCode = HandlingCodeEnum.kEventNotHandled;
				return;
			}

			HandlingCode = HandlingCodeEnum.kEventHandled;

			if (browser == null)
			{
				return;
			}

			var paneOperator = browser.SpecialBrowserPaneOperators.FirstOrDefault(item => item is CeSubCategoryAssignmentBrowserPaneOperator) as CeSubCategoryAssignmentBrowserPaneOperator;
			paneOperator?.RefreshTooltips();
		}

		/// <summary>
		/// For deselections made with the native device, each entity that has a native browser node
		/// loses its selected highlight and is removed from the pane's pending ItemsToSelect, so
		/// the suspend pass no longer takes that entity from the pane's list. The status bar is
		/// updated for every device.
		/// </summary>
		private void InputEvents_OnUnSelect(ObjectsEnumerator UnSelectedEntities, SelectionDeviceEnum SelectionDevice, Point ModelPosition, Point2d ViewPosition, View View)
		{
			if (browser == null)
			{
				return;
			}

			if (SelectionDevice == SelectionDeviceEnum.kNative)
			{
				foreach (var entity in UnSelectedEntities)
				{
					var nativeBrowserNodeDefinition = ((Document)application.ActiveDocument).BrowserPanes.GetNativeBrowserNodeDefinition(entity);

					if (nativeBrowserNodeDefinition != null)
					{
						if (nativeBrowserNodeDefinition.DisplayState == BrowserNodeDisplayStateEnum.kDisplaySelected)
						{
							nativeBrowserNodeDefinition.DisplayState = BrowserNodeDisplayStateEnum.kDisplayNormal;
						}

						var subCategoryAssignmentBrowserPaneOperator = browser.SpecialBrowserPaneOperators.FirstOrDefault(op => op is CeSubCategoryAssignmentBrowserPaneOperator) as CeSubCategoryAssignmentBrowserPaneOperator;

						subCategoryAssignmentBrowserPaneOperator?.ItemsToSelect.RemoveByObject(entity);
					}
				}
			}
			
			// Update status bar after deselection
			UpdateStatusBarForSelection();
		}

		private void InputEvents_OnSelect(ObjectsEnumerator JustSelectedEntities, ref ObjectCollection MoreSelectedEntities, SelectionDeviceEnum SelectionDevice, Point ModelPosition, Point2d ViewPosition, View View)
		{
			// Only native and collector selections are handled. Selections from other devices
			// leave both the status bar and the extra selection untouched.
			var eventValid = SelectionDevice == SelectionDeviceEnum.kNative || SelectionDevice == SelectionDeviceEnum.kCollector;

			if (!eventValid)
			{
				return;
			}
			
			// Update status bar after selection
			UpdateStatusBarForSelection();

			// When we select 3D Sketch element in 3D viewport than this event not hangding because in
			// this case we don't select PlanarSketch object. This is why we need to modify MoreSelectedEntities
			// collection to add the PlanarSketch element in the selection set.
			ObjectCollection objCollection = null;

			// For each selected sketch entity, its parent PlanarSketch or Sketch3D is added to the
			// extra collection. Several entities from one sketch add that parent several times.
			// MoreSelectedEntities is replaced only if at least one sketch entity was seen.
			foreach (var entity in JustSelectedEntities)
			{
				if (entity is SketchEntity sketchEntity)
				{
					if (objCollection == null)
					{
						objCollection = CeAddInGlobals.Application.TransientObjects.CreateObjectCollection();
					}

					var sketch = sketchEntity.Parent;

					if (sketch is PlanarSketch subSketch)
					{
						objCollection.Add(subSketch);
					}

					if (sketch is Sketch3D tmpSketch3D)
					{
						objCollection.Add(tmpSketch3D);
					}
				}
			}

			if (objCollection != null)
			{
				MoreSelectedEntities = objCollection;
			}
		}

		private void InputEvents_OnPreSelect(ref object PreSelectEntity, out bool DoHighlight, ref ObjectCollection MorePreSelectEntities, SelectionDeviceEnum SelectionDevice, Point ModelPosition, Point2d ViewPosition, View View)
		{
			// Highlighting is never suppressed. The handler only refreshes the status bar while
			// the cursor hovers.
			DoHighlight = true;
			
			// Update status bar during hover
			UpdateStatusBarForSelection();
		}
		
		/// <summary>
		/// Uses the same counting and message rules as activation. It does nothing when no target
		/// name is set or when a different environment is active.
		/// </summary>
		private void UpdateStatusBarForSelection()
		{
			// Only update status bar if we're in subcategory assign environment
			if (string.IsNullOrEmpty(subCategoryName))
			{
				return;
			}
			
			var activeEnvironment = application.UserInterfaceManager.ActiveEnvironment;
			if (activeEnvironment?.InternalName != CeModelerConstants.EnvironmentSubCategory)
			{
				return;
			}
			
			// Count valid selected items
			var activeDocument = (Document)application.ActiveDocument;
			var selectedSubcategoryElements = activeDocument.SelectSet;
			var selectedItemsCount = 0;
			
			foreach (var geometryReference in selectedSubcategoryElements)
			{
				if (InventorUtils.IsValidSubCategoryGeometryType(geometryReference) &&
				    InventorUtils.IsSubCategoryGeometryActive(geometryReference))
				{
					selectedItemsCount++;
				}
			}
			
			// Set appropriate status bar message
			if (selectedItemsCount == 0)
			{
				application.StatusBarText = string.Format(Resources.STATUS_BAR_SUB_ELEMENT_ASSIGN_BEFORE_FORMAT, subCategoryName);
			}
			else if (selectedItemsCount >= 2)
			{
				application.StatusBarText = Resources.STATUS_BAR_SUB_ELEMENTS_SELECTED;
			}
			else
			{
				application.StatusBarText = string.Format(Resources.STATUS_BAR_SUB_ELEMENT_ASSIGN_AFTER_FORMAT, subCategoryName);
			}
		}
	}
}
