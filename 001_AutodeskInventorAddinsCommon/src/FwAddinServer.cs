/*
 * Hosts an Inventor add-in. Inventor calls Activate, which checks the host version against
 * MinInvVersion and MaxInvVersion, starts logging, publishes the application object, and runs the
 * derived OnActivate. It then builds the managers, hooks the event sources, sets up the ribbon and
 * loads settings. While the add-in runs, Inventor events pass through the protected handlers to
 * the document, command, transaction, environment, dialog and context menu managers. Deactivate
 * undoes all of this and clears the shared application object once no server is left in the static
 * list. Derived classes extend each phase through the virtual On hooks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Autodesk.InventorAddins.Common.Properties;
using Inventor;
using Application = Inventor.Application;
using Attribute = System.Attribute;

namespace Autodesk.InventorAddins.Common
{
	[ComVisible(true)]
	public abstract partial class FwAddinServer : ApplicationAddInServer
	{
		/// <summary>
		/// Servers that finished Activate, shared by every server in the process so that the last
		/// one to deactivate can clear FwGlobalUtils.InventorApplication. A server is added only as
		/// the final step of a successful activation.
		/// </summary>
		private static List<FwAddinServer> ActiveAddinServers = new List<FwAddinServer>();

		/// <summary>
		/// Created on first read of the RibbonCustomizer property, not in the constructor.
		/// </summary>
		private RibbonCustomizer m_ribbonCustomizer = null;

		protected Inventor.ApplicationEvents m_applicationEvents = null;
		protected UserInterfaceEvents m_uiEvents = null;
		protected UserInputEvents m_userInputEvents = null;
		protected TransactionEvents m_transactionEvents = null;

		/// <summary>
		/// Snapshot of the font name and size from FwGlobalUtils, so that an options change resets
		/// the non-modal dialogs' font only when one of these two values differs.
		/// </summary>
		private class OptionSettings
		{
			/// <summary>
			/// saved font name
			/// </summary>
			private string fontName;

			/// <summary>
			/// saved font size
			/// </summary>
			private int fontSize;

			public void updateValues()
			{
				fontName = FwGlobalUtils.FontName;
				fontSize = FwGlobalUtils.FontSize;
			}

			/// <summary>
			/// Reads the current values into a fresh snapshot and compares both fields, returning
			/// true if either differs. Until updateValues has run on the saved instance it holds
			/// null and 0, so the first check reports a change unless the globals hold those same
			/// values.
			/// </summary>
			public bool settingsHaveChanged()
			{
				OptionSettings current = new OptionSettings();
				current.updateValues();

				return !Equals(current);
			}

			/// <summary>
			/// This private overload is what settingsHaveChanged calls, not object.Equals.
			/// </summary>
			private bool Equals(OptionSettings other)
			{
				return fontName == other.fontName && fontSize == other.fontSize;
			}
		}

		public System.Guid ClientId { get; private set; }
		/// <summary>
		/// The "B" format gives the GUID in braces with hyphens. This string is the key for
		/// document interests and is passed to every command factory.
		/// </summary>
		public string ClientIdString => ClientId.ToString("B");
		public string DisplayName { get; private set; }
		public virtual string InternalNamePrefix => string.Empty;
		public FwDocumentMgr DocumentManager { get; protected set; }
		public FwCommandMgr CommandManager { get; protected set; }
		public FwRequestMgr RequestManager { get; protected set; }
		public FwTransactionMgr TransactionManager { get; protected set; }
		public FwEnvironmentManager EnvironmentManager { get; protected set; }
		public FwNonModalDlgManager NonModalDlgManager { get; protected set; }
		public FwContextMenuManager ContextMenuManager { get; protected set; }

		/// <summary>
		/// The defaults accept any host, from 0.0 up to 9999.0. Activate reads them first, so a
		/// derived class sets them in its constructor.
		/// </summary>
		protected System.Version MinInvVersion = new System.Version();
		protected System.Version MaxInvVersion = new System.Version(9999, 0);

		/// <summary>
		/// Starts empty and is refreshed only after a detected change; see
		/// OnApplicationOptionChange.
		/// </summary>
		private OptionSettings savedOptionSettings = new OptionSettings();

		public abstract int AddinDataVersion { get; }
		public abstract System.Resources.ResourceManager CommandResources { get; }

		//
		// constructors
		//
		protected FwAddinServer(string displayName)
		{
			DisplayName = displayName;
			// The concrete add-in type must carry a GuidAttribute, otherwise attr is null and the
			// constructor throws. Because GetType() is used, the attribute comes from the derived
			// class.
			var attr = (GuidAttribute)Attribute.GetCustomAttribute(GetType(), typeof(GuidAttribute));
			ClientId = new Guid(attr.Value);
		}

		//
		// Operations
		//

		/// <summary>
		/// The concrete addin can override this method to accept or reject opening the doc.
		/// </summary>
		/// <param name="invDoc"></param>
		/// <returns></returns>
		public virtual bool IsSupportedDocument(Document invDoc)
		{
			// Consulted by OnActivateDocument: a false result there skips the dialog switch and
			// the button refresh.
			return true;
		}

		public bool HasAddinInterest(Document invDoc)
		{
			if (invDoc == null)
			{
				return false;
			}
			// An interest counts only when it is registered under this add-in's id with the
			// file-open type. An entry under the same id with another type returns false.
			return invDoc.DocumentInterests.HasInterest(ClientIdString)
					&& invDoc.DocumentInterests[ClientIdString].InterestType == DocumentInterestTypeEnum.kAppFileOpenDocumentInterest;
		}

		public void AddAddinInterest(Document invDoc)
		{
			if (invDoc != null && !HasAddinInterest(invDoc))
			{
				// Adds the interest once, with AddinDataVersion as its data version, so a repeat
				// call on the same document does nothing.
				invDoc.DocumentInterests.Add(ClientIdString, DisplayName, DocumentInterestTypeEnum.kAppFileOpenDocumentInterest, AddinDataVersion);
			}
		}

		//
		// ApplicationAddInServer implementation
		//

		public void Activate(ApplicationAddInSite addInSiteObject, bool firstTime)
		{
			Version invVersion = FwGlobalUtils.GetVersion((InventorServer)addInSiteObject.Application);

			// Both branches show a message box and then throw, because
			// ThrowInvalidOperationException never returns. The throw happens outside the try, so
			// no Deactivate cleanup runs.
			if (invVersion < MinInvVersion)
			{
				string msg = String.Format(Resources.InventorMinVersionError, DisplayName, MinInvVersion.Major, MinInvVersion.Minor, MinInvVersion.Build);
				MessageBox.Show(msg, Resources.ActivationError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				ThrowInvalidOperationException(msg);
			}
			else if (invVersion > MaxInvVersion)
			{
				string msg = String.Format(Resources.InventorMaxVersionError, DisplayName, MaxInvVersion.Major, MaxInvVersion.Minor, MaxInvVersion.Build);
				MessageBox.Show(msg, Resources.ActivationError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				ThrowInvalidOperationException(msg);
			}

			// From here on logging is enabled; earlier LogFile.Log calls were dropped.
			LogFile.InitializeLog(this);

			try
			{
				// Set first because the managers and hooks below reach the application through
				// FwGlobalUtils.
				FwGlobalUtils.InventorApplication = addInSiteObject.Application;
				// OnActivate runs before any manager exists, so overrides cannot use
				// DocumentManager, CommandManager or the other manager properties yet.
				OnActivate(firstTime);
				CreateTopLevelObjects();
				InitUserInterface(firstTime);
				LoadAppSettings();
				ActiveAddinServers.Add(this);
			}
			catch (Exception e)
			{
				// Tears down whatever was built without saving settings or ribbon state, then
				// reports the error and throws, so that Inventor sees the activation fail.
				Deactivate(true);
				MessageBox.Show(e.ToString(), @"Activation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ThrowInvalidOperationException(e.ToString());
			}
		}

		public void Deactivate()
		{
			Deactivate(false);
		}

		/// <summary>
		/// Shared teardown for a normal unload and for a failed activation; wasActivating is true
		/// only when called from the catch in Activate.
		/// </summary>
		private void Deactivate(bool wasActivating = false)
		{
			Trace.WriteLine(String.Format(" -- Deactivating {0}", DisplayName));

			// Settings and ribbon layout are saved only after a completed activation, so a failed
			// start does not overwrite them.
			if (!wasActivating)
			{
				SaveAppSettings();
				RibbonCustomizer.SaveRibbonState();
			}

			// Reading RibbonCustomizer creates it here if activation failed before the UI step.
			RibbonCustomizer.DeleteCustomPanels();

			OnDeactivate();

			DetachObjects();

			// Removing a server that was never added does nothing. Once the list is empty, the
			// shared application object is cleared.
			ActiveAddinServers.Remove(this);
			if (ActiveAddinServers.Count == 0)
			{
				FwGlobalUtils.InventorApplication = null;
			}

			int maxGen = GC.MaxGeneration;
			Trace.WriteLine("GC Maximum Generation: " + maxGen);
			// Four rounds of full collection, each followed by waiting for finalizers, so that
			// dropped objects, including wrappers of Inventor COM objects, are finalized before
			// the unload finishes.
			for (int i = 1; i <= 4; i++)
			{
				GC.Collect(2);
				GC.WaitForPendingFinalizers();
			}
			Trace.WriteLine(String.Format(" -- Deactivating {0} done", DisplayName));
		}

		/// <summary>
		/// Derived classes can override this function to handle the extra activation body.
		/// </summary>
		/// <param name="firstTime"></param>
		protected virtual void OnActivate(bool firstTime)
		{
		}

		/// <summary>
		/// Derived classes can override this function to handle the extra deactivation body.
		/// </summary>
		protected virtual void OnDeactivate()
		{
		}

		/// <summary>
		/// Reached from OnReady in its after phase and passes straight on to the overridable hook.
		/// </summary>
		internal void DelayedReady()
		{
			OnDelayedReady();
		}

		protected virtual void OnDelayedReady()
		{
		}

		private void registerCommandFactories()
		{
			// create command factory for each command
			var cmdTypes = GetType().Assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && t.IsSubclassOf(typeof(FwCommand)));
			foreach (Type cmdType in cmdTypes)
			{
				CommandManager.AddCommandFactory(new FwCommandFactory(CommandManager, cmdType, ClientIdString));
			}
		}

		private void registerClientRequests()
		{
			// register each request type
			var requestTypes = GetType().Assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && t.IsSubclassOf(typeof(FwRequest)));
			foreach (Type requestType in requestTypes)
			{
				RequestManager.AddRequest(requestType);
			}
		}

		/// <summary>
		/// Create managers
		/// </summary>
		private void CreateTopLevelObjects()
		{
			// first the doc mgr, it needs to me there before any UI stuff happens
			DocumentManager = new FwDocumentMgr(this);
			// Derived hook, called while every other manager is still null.
			OnInitDocumentManager();

			// Each manager is created before its registration step, because the factories and the
			// request registration use it.
			CommandManager = new FwCommandMgr(this);
			registerCommandFactories();

			RequestManager = new FwRequestMgr(this);
			registerClientRequests();

			TransactionManager = new FwTransactionMgr(this);

			EnvironmentManager = new FwEnvironmentManager();

			ContextMenuManager = new FwContextMenuManager(this);
			OnInitContextMenuManager();

			FwInteractiveCommand.Activate();

			NonModalDlgManager = new FwNonModalDlgManager(this);

			// Runs after all managers exist but before any event is hooked.
			OnCreateTopLevelObjects();

			// Events are hooked last because handlers such as OnActivateDocument and OnUndo
			// dereference the managers and would fail on an earlier event.
			setupApplicationEvents();

			setupUserInputEvents();

			setupUserInterfaceEvents();

			setupTransactionEvents();
		}

		/// <summary>
		/// Derived classes implement this function to initialize the document manager
		/// </summary>
		protected abstract void OnInitDocumentManager();

		/// <summary>
		/// Derived classes implement this function to initialize the context menu manager
		/// </summary>
		protected abstract void OnInitContextMenuManager();

		//
		// Application Events
		//
		virtual protected void onSetupApplicationEvents()
		{ }

		virtual protected void onCleanupApplicationEvents()
		{ }

		virtual protected void OnReady(EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
		{
			HandlingCode = HandlingCodeEnum.kEventHandled;
			if (BeforeOrAfter == EventTimingEnum.kAfter)
			{
				DelayedReady();
			}
		}

		/// <summary>
		/// Runs in the after phase only. Example: a font size change from 9 to 10 triggers one
		/// ResetFont and refreshes the snapshot, while a later change to an unrelated option leaves
		/// the font alone.
		/// </summary>
		virtual protected void OnApplicationOptionChange(EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
		{
			HandlingCode = HandlingCodeEnum.kEventHandled;
			if (BeforeOrAfter == EventTimingEnum.kAfter)
			{
				if (savedOptionSettings.settingsHaveChanged())
				{
					NonModalDlgManager.ResetFont();
					savedOptionSettings.updateValues();
				}
			}
		}

		virtual protected void OnActivateDocument(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
		{
			HandlingCode = HandlingCodeEnum.kEventHandled;
			// Only after the switch, and only for documents that IsSupportedDocument accepts, are
			// the dialogs moved to the document and the buttons refreshed.
			if (BeforeOrAfter == EventTimingEnum.kAfter)
			{
				if (IsSupportedDocument(DocumentObject))
				{
					NonModalDlgManager.SwitchDocument(DocumentObject);
					CommandManager.UpdateButtonStates();
				}
			}
		}

		virtual protected void OnDeactivateDocument(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
		{
			HandlingCode = HandlingCodeEnum.kEventHandled;
			// Dialogs are detached from the outgoing document before it stops being active.
			if (BeforeOrAfter == EventTimingEnum.kBefore)
			{
				NonModalDlgManager.SwitchDocument(null);
			}
		}

		virtual protected void OnCloseDocument(_Document DocumentObject, string FullDocumentName, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
		{
			HandlingCode = HandlingCodeEnum.kEventHandled;
			// Removed in the before phase, while the document object is still valid.
			if (BeforeOrAfter == EventTimingEnum.kBefore)
			{
				DocumentManager.RemoveDocument(DocumentObject);
			}
		}

		//
		//  UserInterface Events
		//
		virtual protected void onSetupUserInterfaceEvents()
		{ }

		virtual protected void onCleanupUserInterfaceEvents()
		{ }

		/// <summary>
		/// Just use the environment manager to do the right thing.
		/// </summary>
		/// <param name="Environments"></param>
		/// <param name="Context"></param>
		virtual protected void OnResetEnvironments(ObjectsEnumerator Environments, NameValueMap Context)
		{
			EnvironmentManager.OnResetEnvironments(Environments, Context);
		}

		virtual protected void OnEnvironmentChange(Inventor.Environment Environment, EnvironmentStateEnum EnvironmentState, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
		{
			HandlingCode = HandlingCodeEnum.kEventHandled;
			// On a resume of the main frame environment, dialogs are detached in the before phase
			// and the buttons are refreshed in the after phase.
			if (EnvironmentState == EnvironmentStateEnum.kResumeEnvironmentState)
			{
				// reset the non-modal dialog and button states when the main frame environment resumes
				if (Environment.InternalName == "FWxMainFrameEnvironment")
				{
					if (BeforeOrAfter == EventTimingEnum.kBefore)
					{
						NonModalDlgManager.SwitchDocument(null);
					}
					else
					{
						CommandManager.UpdateButtonStates();
					}
				}
			}

			// Every environment change, whatever its state, is forwarded to EnvironmentManager in
			// the after phase only.
			if( BeforeOrAfter == EventTimingEnum.kAfter)
			{
				EnvironmentManager.OnEnvironmentChange(Environment, EnvironmentState);
			}
		}

		/// <summary>
		/// Reset the ribbon interface back to defaults.
		/// </summary>
		/// <param name="Context"></param>
		virtual protected void OnResetRibbonInterface(NameValueMap Context)
		{
			// Get the new ribbon bar.
			RibbonCustomizer.LoadDefaultRibbons();
		}

		//
		// UserInput Events
		//
		virtual protected void onSetupUserInputEvents()
		{ }

		virtual protected void onCleanupUserInputEvents()
		{ }

		/// <summary>
		/// handle context menu event from Inventor
		/// </summary>
		/// <param name="SelectionDevice"></param>
		/// <param name="AdditionalInfo"></param>
		/// <param name="CommandBar"></param>
		virtual protected void OnContextMenu(SelectionDeviceEnum SelectionDevice, NameValueMap AdditionalInfo, CommandBar CommandBar)
		{
			ContextMenuManager.OnContextMenu(SelectionDevice, AdditionalInfo, CommandBar);
		}

		virtual protected void OnRadialMarkingMenu(ObjectsEnumerator SelectedEntities, SelectionDeviceEnum SelectionDevice, RadialMarkingMenu RadialMenu, NameValueMap AdditionalInfo)
		{
			ContextMenuManager.OnRadialMarkingMenu(SelectedEntities, SelectionDevice, RadialMenu, AdditionalInfo);
		}

		virtual protected void OnLinearMarkingMenu(ObjectsEnumerator SelectedEntities, SelectionDeviceEnum SelectionDevice, CommandControls LinearMenu, NameValueMap AdditionalInfo)
		{
			ContextMenuManager.OnLinearMarkingMenu(SelectedEntities, SelectionDevice, LinearMenu, AdditionalInfo);
		}

		//
		// Transaction Events
		//
		virtual protected void onSetupTransactionEvents()
		{ }

		virtual protected void onCleanupTransactionEvents()
		{ }

		protected void OnCommit(Transaction TransactionObject, NameValueMap Context, EventTimingEnum BeforeOrAfter, out HandlingCodeEnum HandlingCode)
		{
			HandlingCode = HandlingCodeEnum.kEventHandled;
			// Commits are pushed onto TransactionManager in the before phase.
			if (BeforeOrAfter == EventTimingEnum.kBefore)
			{
				TransactionManager.Push(TransactionObject);
			}
		}

		protected void OnDelete(Transaction TransactionObject, NameValueMap Context, EventTimingEnum BeforeOrAfter)
		{
			if (BeforeOrAfter == EventTimingEnum.kBefore)
			{
				TransactionManager.Delete(TransactionObject);
			}
		}

		protected void OnRedo(Transaction TransactionObject, NameValueMap Context, EventTimingEnum BeforeOrAfter, out HandlingCodeEnum HandlingCode)
		{
			HandlingCode = HandlingCodeEnum.kEventHandled;
			// The manager is called in both phases with a flag that says which one, and the
			// buttons refresh only afterwards; OnUndo follows the same pattern.
			TransactionManager.Redo(BeforeOrAfter == EventTimingEnum.kBefore);
			if (BeforeOrAfter == EventTimingEnum.kAfter)
			{
				CommandManager.UpdateButtonStates();
			}
		}

		protected void OnUndo(Transaction TransactionObject, NameValueMap Context, EventTimingEnum BeforeOrAfter, out HandlingCodeEnum HandlingCode)
		{
			HandlingCode = HandlingCodeEnum.kEventHandled;
			TransactionManager.Undo(BeforeOrAfter == EventTimingEnum.kBefore);
			if (BeforeOrAfter == EventTimingEnum.kAfter)
			{
				// After an undo, DocumentManager checks for closed documents before the buttons
				// are refreshed.
				DocumentManager.CheckForClosed();
				CommandManager.UpdateButtonStates();
			}
		}

		virtual protected void OnCreateTopLevelObjects()
		{ }

		/// <summary>
		/// Always throws, which is how Activate is left on failure. DisplayName is prefixed to the
		/// message.
		/// </summary>
		protected void ThrowInvalidOperationException(string message)
		{
			throw new InvalidOperationException(string.Format("{0} addin activation error: {1}", DisplayName, message));
		}

		//
		// UI stuff
		//

		private void InitUserInterface(bool firstTime)
		{
			OnInitUserInterface(firstTime);

			RibbonCustomizer.CustomizeRibbons();
		}

		/// <summary>
		/// Built lazily through the overridable factory below, and the same instance is reused
		/// after that.
		/// </summary>
		internal RibbonCustomizer RibbonCustomizer
		{
			get
			{
				if (m_ribbonCustomizer == null)
				{
					m_ribbonCustomizer = createRibbonCustomizer();
				}
				return m_ribbonCustomizer;
			}
		}

		protected virtual RibbonCustomizer createRibbonCustomizer()
		{
			return new RibbonCustomizer(this);
		}

		virtual protected void OnInitUserInterface(bool firstTime)
		{ }

		virtual protected void LoadAppSettings()
		{ }

		virtual protected void SaveAppSettings()
		{ }

		/// <summary>
		/// Display the help file for the command
		/// </summary>
		/// <param name="commandId"></param>
		public virtual void ShowHelp(string commandId)
		{
		}

		//
		// Properties
		//

		object Inventor.ApplicationAddInServer.Automation
		{
			// Whatever ExternalApi returns is what Inventor hands out as this add-in's automation
			// object, null by default.
			get { return ExternalApi; }
		}

		protected virtual object ExternalApi
		{
			get { return null; }
		}

		//
		//  Operations
		//
		private void DetachObjects()
		{
			// Event hooks are removed before the managers are cleared, so no handler runs against
			// a null manager.
			cleanupApplicationEvents();

			cleanupUserInterfaceEvents();

			cleanupUserInputEvents();

			cleanupTransactionEvents();

			// Each manager is null-checked because this also runs after a partial activation; each
			// is detached and then set to null.
			if (NonModalDlgManager != null)
			{
				NonModalDlgManager.CloseAll();
				NonModalDlgManager = null;
			}

			if (CommandManager != null)
			{
				CommandManager.Detach();
				CommandManager = null;
			}

			if (RequestManager != null)
			{
				RequestManager.Detach();
				RequestManager = null;
			}

			if (EnvironmentManager != null)
			{
				EnvironmentManager.DeleteAllEnvionments();
				EnvironmentManager = null;
			}

			if (ContextMenuManager != null)
			{
				ContextMenuManager.ClearAllMenuItems();
				ContextMenuManager = null;
			}

			// Pairs with FwInteractiveCommand.Activate in CreateTopLevelObjects.
			FwInteractiveCommand.Deactivate();

			OnDetachObjects();
		}

		virtual protected void OnDetachObjects()
		{
			// override to do stuff
		}

		void ApplicationAddInServer.ExecuteCommand(int CommandID)
		{
		}
	}
}
