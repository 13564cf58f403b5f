/*
 * Attaches the server's handlers to four host event sources and detaches them, with one setup and
 * cleanup pair per source. Each setup reads its source from FwGlobalUtils into a field,
 * subscribes, and then calls the matching onSetup method, where a derived server can add handlers.
 * Each cleanup calls the matching onCleanup method first, then unsubscribes and clears the field.
 * A non-null field is what tells cleanup that there is something to undo.
 */
namespace Autodesk.InventorAddins.Common
{
	/// <summary>
	/// Hooks the server's handlers to the host's application, user-interface, user-input and
	/// transaction events, and unhooks them again; cleanup also runs after a partial activation.
	/// </summary>
	public abstract partial class FwAddinServer
	{
		private void setupApplicationEvents()
		{
			// The field is set before any handler is attached, so if a later subscription throws,
			// cleanup still finds it non-null and runs.
			m_applicationEvents = FwGlobalUtils.InventorApplication.ApplicationEvents;
			m_applicationEvents.OnReady += OnReady;
			m_applicationEvents.OnApplicationOptionChange += OnApplicationOptionChange;
			m_applicationEvents.OnActivateDocument += OnActivateDocument;
			m_applicationEvents.OnDeactivateDocument += OnDeactivateDocument;
			m_applicationEvents.OnCloseDocument += OnCloseDocument;
			onSetupApplicationEvents();
		}

		private void cleanupApplicationEvents()
		{
			// The field is null when setup never ran or cleanup already ran, so a repeated call
			// does nothing.
			if (m_applicationEvents == null)
				return;
			// The derived cleanup runs while the base handlers are still attached, which mirrors
			// setup, where the derived setup runs after they are added.
			onCleanupApplicationEvents();
			m_applicationEvents.OnReady -= OnReady;
			m_applicationEvents.OnApplicationOptionChange -= OnApplicationOptionChange;
			m_applicationEvents.OnActivateDocument -= OnActivateDocument;
			m_applicationEvents.OnDeactivateDocument -= OnDeactivateDocument;
			m_applicationEvents.OnCloseDocument -= OnCloseDocument;
			m_applicationEvents = null;
		}

		private void setupUserInterfaceEvents()
		{
			m_uiEvents = FwGlobalUtils.UserInterfaceManager.UserInterfaceEvents;
			m_uiEvents.OnResetEnvironments += OnResetEnvironments;
			m_uiEvents.OnEnvironmentChange += OnEnvironmentChange;
			m_uiEvents.OnResetRibbonInterface += OnResetRibbonInterface;
			onSetupUserInterfaceEvents();
		}

		private void cleanupUserInterfaceEvents()
		{
			if (m_uiEvents == null)
				return;
			// Same order as application events: derived cleanup first, then the base handlers,
			// then the field is cleared.
			onCleanupUserInterfaceEvents();
			m_uiEvents.OnResetEnvironments -= OnResetEnvironments;
			m_uiEvents.OnEnvironmentChange -= OnEnvironmentChange;
			m_uiEvents.OnResetRibbonInterface -= OnResetRibbonInterface;
			m_uiEvents = null;
		}

		private void setupUserInputEvents()
		{
			m_userInputEvents = FwGlobalUtils.InventorCommandManager.UserInputEvents;
			m_userInputEvents.OnContextMenu += OnContextMenu;
			m_userInputEvents.OnRadialMarkingMenu += OnRadialMarkingMenu;
			m_userInputEvents.OnLinearMarkingMenu += OnLinearMarkingMenu;
			onSetupUserInputEvents();
		}

		private void cleanupUserInputEvents()
		{
			if (m_userInputEvents == null)
				return;
			onCleanupUserInputEvents();
			m_userInputEvents.OnContextMenu -= OnContextMenu;
			m_userInputEvents.OnRadialMarkingMenu -= OnRadialMarkingMenu;
			m_userInputEvents.OnLinearMarkingMenu -= OnLinearMarkingMenu;
			m_userInputEvents = null;
		}

		private void setupTransactionEvents()
		{
			m_transactionEvents = FwGlobalUtils.InventorServer.TransactionManager.TransactionEvents;
			m_transactionEvents.OnCommit += OnCommit;
			m_transactionEvents.OnDelete += OnDelete;
			m_transactionEvents.OnUndo += OnUndo;
			m_transactionEvents.OnRedo += OnRedo;
			onSetupTransactionEvents();
		}

		private void cleanupTransactionEvents()
		{
			if (m_transactionEvents == null)
				return;
			onCleanupTransactionEvents();
			m_transactionEvents.OnCommit -= OnCommit;
			m_transactionEvents.OnDelete -= OnDelete;
			m_transactionEvents.OnUndo -= OnUndo;
			m_transactionEvents.OnRedo -= OnRedo;
			m_transactionEvents = null;
		}
	}
}
