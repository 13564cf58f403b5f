/*
 * Runs one host interaction on behalf of an interactive command. StartInteraction creates, names
 * and starts the interaction and hooks its terminate and help events. SubscribeToEvent attaches
 * the command's select, mouse or triad handlers and returns the event source. StopInteraction
 * removes every handler and then stops the interaction. The event-source fields are set only while
 * handlers are attached, and UnsubscribeFromEvents uses them to know what to undo. Subscribing,
 * enabling or disabling must follow StartInteraction, since before that interactionEvents is null.
 */
using Inventor;

namespace Autodesk.BIMContent.Inventor.Commands
{
    /// <summary>
    /// Runs one host interaction for an interactive command and forwards the select, mouse and
    /// triad events the command subscribes to on to the command's handlers.
    /// </summary>
    public class CeInventorInteraction
    {
        /// <summary>
        /// Each kind selects one of the interaction's three event sources in SubscribeToEvent.
        /// </summary>
        public enum CeInteractionTypeEnum
        {
            kSelection,
            kMouse,
            kTriad
        }

        /// <summary>
        /// Holds the handlers that every forwarded event reaches, and the StopCommand that a host
        /// termination calls.
        /// </summary>
        private readonly IInteractiveCommand command;
        /// <summary>
        /// Null before StartInteraction and after StopInteraction, so a second stop returns at
        /// once.
        /// </summary>
        private InteractionEvents interactionEvents;
        /// <summary>
        /// Like the mouse and triad fields below, this is non-null only while the command's
        /// handlers are attached to that source.
        /// </summary>
        private SelectEvents selectEvents;
        private MouseEvents mouseEvents;
        private TriadEvents triadEvents;

        public CeInventorInteraction(IInteractiveCommand command)
        {
            this.command = command;
        }

        /// <summary>
        /// The started interaction is also handed back through events, so the caller can set it up
        /// further.
        /// </summary>
        public void StartInteraction(Application application, string name, out InteractionEvents events)
        {
            interactionEvents = application.CommandManager.CreateInteractionEvents();
            interactionEvents.Name = name;
            // When the host ends the interaction, it reaches OnInteractionTerminate and from there
            // the command.
            interactionEvents.OnTerminate += OnInteractionTerminate;
            interactionEvents.OnHelp += command.OnHelp;
            interactionEvents.Start();
            events = interactionEvents;
        }

        public void StopInteraction()
        {
            if (interactionEvents == null)
                return;
            // The command's handlers are removed before the interaction stops, and the source
            // fields are cleared with them.
            UnsubscribeFromEvents();
            interactionEvents.OnTerminate -= OnInteractionTerminate;
            interactionEvents.OnHelp -= command.OnHelp;
            interactionEvents.Stop();
            interactionEvents = null;
        }

        public void EnableInteraction()
        {
            // This and DisableInteraction only toggle the host's flag on the running interaction
            // and keep all subscriptions.
            interactionEvents.InteractionDisabled = false;
        }

        public void DisableInteraction()
        {
            interactionEvents.InteractionDisabled = true;
        }

        /// <summary>
        /// Hooks the command to the events of the given kind and returns their source.
        /// </summary>
        public void SubscribeToEvent(CeInteractionTypeEnum interactionType, ref object events)
        {
            // A kind that is not listed leaves events unchanged and attaches nothing.
            switch (interactionType)
            {
                case CeInteractionTypeEnum.kSelection:
                    selectEvents = interactionEvents.SelectEvents;
                    // Pre-select goes through this class's own OnPreSelect, which adapts the
                    // host's ref parameters to the command's signature. The other select events go
                    // straight to the command.
                    selectEvents.OnPreSelect += OnPreSelect;
                    selectEvents.OnPreSelectMouseMove += command.OnPreSelectMouseMove;
                    selectEvents.OnStopPreSelect += command.OnStopPreSelect;
                    selectEvents.OnSelect += command.OnSelect;
                    selectEvents.OnUnSelect += command.OnUnSelect;
                    events = selectEvents;
                    break;
                case CeInteractionTypeEnum.kMouse:
                    mouseEvents = interactionEvents.MouseEvents;
                    mouseEvents.OnMouseUp += command.OnMouseUp;
                    mouseEvents.OnMouseDown += command.OnMouseDown;
                    mouseEvents.OnMouseClick += command.OnMouseClick;
                    mouseEvents.OnMouseDoubleClick += command.OnMouseDoubleClick;
                    mouseEvents.OnMouseMove += command.OnMouseMove;
                    mouseEvents.OnMouseLeave += command.OnMouseLeave;
                    events = mouseEvents;
                    break;
                case CeInteractionTypeEnum.kTriad:
                    triadEvents = interactionEvents.TriadEvents;
                    triadEvents.OnActivate += command.OnActivate;
                    triadEvents.OnStartMove += command.OnStartMove;
                    triadEvents.OnMove += command.OnMove;
                    triadEvents.OnEndMove += command.OnEndMove;
                    triadEvents.OnStartSequence += command.OnStartSequence;
                    triadEvents.OnEndSequence += command.OnEndSequence;
                    // The triad's own terminate event goes to the command's OnTerminate, apart
                    // from the interaction's terminate that stops the command.
                    triadEvents.OnTerminate += command.OnTerminate;
                    events = triadEvents;
                    break;
            }
        }

        public void UnsubscribeFromEvents()
        {
            // Each source is checked on its own, so only the kinds that were subscribed are
            // undone.
            if (selectEvents != null)
            {
                selectEvents.OnPreSelect -= OnPreSelect;
                selectEvents.OnPreSelectMouseMove -= command.OnPreSelectMouseMove;
                selectEvents.OnStopPreSelect -= command.OnStopPreSelect;
                selectEvents.OnSelect -= command.OnSelect;
                selectEvents.OnUnSelect -= command.OnUnSelect;
                selectEvents = null;
            }
            if (mouseEvents != null)
            {
                mouseEvents.OnMouseUp -= command.OnMouseUp;
                mouseEvents.OnMouseDown -= command.OnMouseDown;
                mouseEvents.OnMouseClick -= command.OnMouseClick;
                mouseEvents.OnMouseDoubleClick -= command.OnMouseDoubleClick;
                mouseEvents.OnMouseMove -= command.OnMouseMove;
                mouseEvents.OnMouseLeave -= command.OnMouseLeave;
                mouseEvents = null;
            }
            if (triadEvents != null)
            {
                triadEvents.OnActivate -= command.OnActivate;
                triadEvents.OnStartMove -= command.OnStartMove;
                triadEvents.OnMove -= command.OnMove;
                triadEvents.OnEndMove -= command.OnEndMove;
                triadEvents.OnStartSequence -= command.OnStartSequence;
                triadEvents.OnEndSequence -= command.OnEndSequence;
                triadEvents.OnTerminate -= command.OnTerminate;
                triadEvents = null;
            }
        }

        private void OnPreSelect(ref object preSelectEntity, out bool doHighlight, ref ObjectCollection morePreSelectEntities,
            SelectionDeviceEnum selectionDevice, Point modelPosition, Point2d viewPosition, View view)
        {
            // The entity and the extra-entities collection are passed by value, so the command can
            // add to the collection but cannot replace either one. Only doHighlight flows back to
            // the host.
            command.OnPreSelect(preSelectEntity, out doHighlight, morePreSelectEntities, selectionDevice, modelPosition, viewPosition, view);
        }

        /// <summary>
        /// The host ends the interaction (Esc, another command): the command stops.
        /// </summary>
        private void OnInteractionTerminate()
        {
            command.StopCommand();
        }
    }
}
