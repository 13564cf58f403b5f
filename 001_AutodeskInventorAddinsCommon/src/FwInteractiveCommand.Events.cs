/*
 * Manages the host event subscriptions of one interactive command. Setup creates the command's own
 * interaction-events object and hooks its lifecycle and mouse events, plus select events when
 * UseSelectEvents is true. A separate step hooks the marking-menu buttons and the radial-menu
 * event. Cleanup unhooks in reverse and nulls each field. The command ends through OnTerminate or,
 * when the command manager ends it from outside, through Stop.
 */
namespace Autodesk.InventorAddins.Common
{
    /// <summary>
    /// Hooks an interactive command to the host's interaction, mouse and select events and to the
    /// shared marking-menu OK and Cancel buttons, and ends it.
    /// </summary>
    public abstract partial class FwInteractiveCommand
    {
        private void SetupInteractionEvents()
        {
            // Each call creates a new interaction-events object rather than reusing one from an
            // earlier command.
            m_interactionEvents = FwGlobalUtils.InventorCommandManager.CreateInteractionEvents();
            m_interactionEvents.OnActivate += InteractionEvents_OnActivate;
            m_interactionEvents.OnTerminate += InteractionEvents_OnTerminate;
            m_interactionEvents.OnSuspend += InteractionEvents_OnSuspend;
            m_interactionEvents.OnResume += InteractionEvents_OnResume;
            m_interactionEvents.OnHelp += InteractionEvents_OnHelp;

            m_mouseEvents = m_interactionEvents.MouseEvents;
            m_mouseEvents.OnMouseMove += OnMouseMove;
            m_mouseEvents.OnMouseDown += OnMouseDown;

            // When select events are skipped, m_selectEvents stays null, and that is what makes
            // cleanup skip unhooking them.
            if (UseSelectEvents)
            {
                m_selectEvents = m_interactionEvents.SelectEvents;
                m_selectEvents.OnPreSelect += OnPreSelect;
                m_selectEvents.OnPreSelectMouseMove += OnPreSelectMouseMove;
                m_selectEvents.OnStopPreSelect += OnStopPreSelect;
                m_selectEvents.OnSelect += OnSelect;
                m_selectEvents.OnUnSelect += OnUnSelect;
            }

            // Runs after all base handlers are attached, so the mouse and select event fields are
            // already set when the derived command adds its own handlers.
            OnCreateEvents();
        }

        private void SetupMarkingMenu()
        {
            MarkingMenuOKButton.OnExecute += okButton_OnExecute;
            MarkingMenuCancelButton.OnExecute += cancelButton_OnExecute;
            m_userInputEvents.OnRadialMarkingMenu += userInputEvents_OnRadialMarkingMenu;
        }

        private void CleanupInteractionEvents()
        {
            MarkingMenuOKButton.OnExecute -= okButton_OnExecute;
            MarkingMenuCancelButton.OnExecute -= cancelButton_OnExecute;
            m_userInputEvents.OnRadialMarkingMenu -= userInputEvents_OnRadialMarkingMenu;

            // Unhooked in the reverse order of setup: select events, then mouse events, then the
            // interaction events they were taken from.
            if (m_selectEvents != null)
            {
                m_selectEvents.OnPreSelect -= OnPreSelect;
                m_selectEvents.OnPreSelectMouseMove -= OnPreSelectMouseMove;
                m_selectEvents.OnStopPreSelect -= OnStopPreSelect;
                m_selectEvents.OnSelect -= OnSelect;
                m_selectEvents.OnUnSelect -= OnUnSelect;
                m_selectEvents = null;
            }

            if (m_mouseEvents != null)
            {
                m_mouseEvents.OnMouseMove -= OnMouseMove;
                m_mouseEvents.OnMouseDown -= OnMouseDown;
                m_mouseEvents = null;
            }

            if (m_interactionEvents != null)
            {
                m_interactionEvents.OnActivate -= InteractionEvents_OnActivate;
                m_interactionEvents.OnTerminate -= InteractionEvents_OnTerminate;
                m_interactionEvents.OnSuspend -= InteractionEvents_OnSuspend;
                m_interactionEvents.OnResume -= InteractionEvents_OnResume;
                m_interactionEvents.OnHelp -= InteractionEvents_OnHelp;
                m_interactionEvents = null;
            }
        }

        /// <summary>
        /// Ends the interaction, whose terminate event then releases the events, and closes the
        /// dialog.
        /// </summary>
        protected override void OnTerminate()
        {
            // The flag is set before EndInteraction, so it is already true while the terminate
            // handler that ending the interaction leads to runs.
            m_commandTerminated = true;
            EndInteraction();
            CloseDialog();
        }

        internal override void Stop()
        {
            // StopActiveCommand has already cleared ActiveCommand, so this skips Terminate and its
            // CommandTerminated call and releases the events directly. It neither sets the flag
            // nor closes the dialog.
            EndInteraction();
            Cleanup();
        }

        private sealed partial class CloseDocumentTracker
        {
            /// <summary>
            /// Hooks the close-document event once, on the first interactive command made.
            /// </summary>
            internal void EnsureEventHandler()
            {
                // The flag stops a second subscription. While the application events are null,
                // nothing is hooked and the flag stays false, so a later call tries again.
                if (!m_eventHandlerAdded && mobjApplicationEvents != null)
                {
                    mobjApplicationEvents.OnCloseDocument += mobjApplicationEvents_OnCloseDocument;
                    m_eventHandlerAdded = true;
                }
            }
        }
    }
}
