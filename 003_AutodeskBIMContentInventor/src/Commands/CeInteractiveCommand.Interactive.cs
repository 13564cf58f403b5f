/*
 * Base class for commands that drive Inventor interaction events and handle selection, mouse and
 * triad callbacks. StartCommand opens an interaction tied to this command's button before running
 * the base start. Derived commands then call SubscribeToEvent, which stores the returned event
 * object in the matching select, mouse or triad field. StopCommand reverses this: it unsubscribes,
 * stops the interaction and then runs the base stop. Every IInteractiveCommand handler has a
 * default that does nothing, or reports the event as not handled, so subclasses override only what
 * they need.
 */
using System;
using Inventor;

namespace Autodesk.BIMContent.Inventor.Commands;

public abstract class CeInteractiveCommand : CeCommand, IInteractiveCommand
{
    /// <summary>
    /// Non-null only between StartInteraction and StopInteraction; the methods below that call
    /// through it need it set.
    /// </summary>
    protected CeInventorInteraction interaction;
    /// <summary>
    /// Filled through the out parameter of StartInteraction and cleared with the interaction.
    /// </summary>
    protected InteractionEvents interactionEvents;
    /// <summary>
    /// This and the next two fields are set only by SubscribeToEvent and reset to null by
    /// UnsubscribeFromEvents.
    /// </summary>
    protected SelectEvents selectEvents;
    protected MouseEvents mouseEvents;
    protected TriadEvents triadEvents;

    protected CeInteractiveCommand(Application application, string internalName) : base(application,
        internalName)
    {
        interaction = null;
        interactionEvents = null;
        selectEvents = null;
        mouseEvents = null;
        triadEvents = null;
    }

    protected override void StartCommand()
    {
        // The interaction must exist before the base start runs, so subclass code can subscribe to
        // events straight away.
        StartInteraction();
        base.StartCommand();
    }

    public override void StopCommand()
    {
        // Unsubscribing must come before StopInteraction, because StopInteraction nulls the
        // interaction that UnsubscribeFromEvents calls through. Any exception is swallowed, and a
        // throw in an earlier step skips the steps after it, including base.StopCommand.
        try
        {
            UnsubscribeFromEvents();
            StopInteraction();

            base.StopCommand();
        }
        catch (Exception)
        {
        }
    }

    public virtual void EnableInteraction()
    {
        // Calls through the interaction with no null check, so this is only valid after a
        // successful StartInteraction.
        interaction.EnableInteraction();
    }

    public virtual void DisableInteraction()
    {
        interaction.DisableInteraction();
    }

    protected void StartInteraction()
    {
        try
        {
            // If the constructor or StartInteraction throws, the error is swallowed. The
            // interaction may then be null, or set while interactionEvents stays null.
            interaction = new CeInventorInteraction(this);
            // The button's internal name identifies this command to the interaction.
            var buttonName = buttonDefinition.InternalName;

            interaction.StartInteraction(Application, buttonName, out interactionEvents);
        }
        catch (Exception)
        {
        }
    }

    protected void StopInteraction()
    {
        if (interaction != null)
        {
            interaction.StopInteraction();
        }

        interaction = null;
        interactionEvents = null;
    }

    protected void SubscribeToEvent(CeInventorInteraction.CeInteractionTypeEnum interactionType)
    {
        object events = null;

        // The interaction fills events by reference; a null result leaves all three stored event
        // fields unchanged.
        interaction.SubscribeToEvent(interactionType, ref events);

        if (events != null)
        {
            // Each type test is independent, so an object of an unrecognised type is ignored and
            // none of the fields change.
            if (events is SelectEvents)
            {
                selectEvents = (SelectEvents)events;
            }

            if (events is MouseEvents)
            {
                mouseEvents = (MouseEvents)events;
            }

            if (events is TriadEvents)
            {
                triadEvents = (TriadEvents)events;
            }
        }
    }

    protected void UnsubscribeFromEvents()
    {
        if (interaction != null)
        {
            interaction.UnsubscribeFromEvents();
        }

        // Cleared even when no interaction exists, so stale event references never outlive a stop.
        selectEvents = null;
        mouseEvents = null;
        triadEvents = null;
    }

    public virtual void OnHelp(EventTimingEnum beforeOrAfter, NameValueMap context,
        out HandlingCodeEnum handlingCode)
    {
        // Default handlers report the event as not handled; subclasses override to claim it.
        handlingCode = HandlingCodeEnum.kEventNotHandled;
    }

    public virtual void OnPreSelect(object preSelectEntity, out bool doHighlight,
        ObjectCollection morePreSelectEntities, SelectionDeviceEnum selectionDevice, Point modelPosition,
        Point2d viewPosition, View view)
    {
        // No pre-selection highlighting unless a subclass overrides this.
        doHighlight = false;
    }

    /// <summary>
    /// Not virtual, unlike most handlers, so subclasses cannot override this no-op; the same holds
    /// for OnStopPreSelect.
    /// </summary>
    public void OnPreSelectMouseMove(object preSelectEntity, Point modelPosition, Point2d viewPosition, View view)
    {
    }

    public void OnStopPreSelect(Point modelPosition, Point2d viewPosition, View view)
    {
    }

    public virtual void OnSelect(ObjectsEnumerator justSelectedEntities, SelectionDeviceEnum selectionDevice,
        Point modelPosition, Point2d viewPosition, View view)
    {
    }

    public virtual void OnUnSelect(ObjectsEnumerator unSelectedEntities, SelectionDeviceEnum selectionDevice,
        Point modelPosition, Point2d viewPosition, View view)
    {
    }

    public virtual string SetConnectorName(API.InventorInternal.CeConnector connector = null)
    {
        // A null result means no connector name is supplied; subclasses may return one based on
        // the given connector, which defaults to null.
        return null;
    }

    public virtual void OnMouseUp(MouseButtonEnum button, ShiftStateEnum shiftKeys, Point modelPosition,
        Point2d viewPosition, View view)
    {
    }

    public virtual void OnMouseDown(MouseButtonEnum button, ShiftStateEnum shiftKeys, Point modelPosition,
        Point2d viewPosition, View view)
    {
    }

    public virtual void OnMouseClick(MouseButtonEnum button, ShiftStateEnum shiftKeys, Point modelPosition,
        Point2d viewPosition, View view)
    {
    }

    public virtual void OnMouseDoubleClick(MouseButtonEnum button, ShiftStateEnum shiftKeys, Point modelPosition,
        Point2d viewPosition, View view)
    {
    }

    public virtual void OnMouseMove(MouseButtonEnum button, ShiftStateEnum shiftKeys, Point modelPosition,
        Point2d viewPosition, View view)
    {
    }

    public virtual void OnMouseLeave(MouseButtonEnum button, ShiftStateEnum shiftKeys, View view)
    {
    }

    public virtual void OnActivate(NameValueMap context, out HandlingCodeEnum handlingCode)
    {
        // The triad handlers below follow the same not-handled default.
        handlingCode = HandlingCodeEnum.kEventNotHandled;
    }

    public virtual void OnEndMove(TriadSegmentEnum selectedTriadSegment, ShiftStateEnum shiftKeys,
        Matrix coordinateSystem, NameValueMap context, out HandlingCodeEnum handlingCode)
    {
        handlingCode = HandlingCodeEnum.kEventNotHandled;
    }

    public virtual void OnMove(TriadSegmentEnum selectedTriadSegment, ShiftStateEnum shiftKeys,
        Matrix coordinateSystem, NameValueMap context, out HandlingCodeEnum handlingCode)
    {
        handlingCode = HandlingCodeEnum.kEventNotHandled;
    }

    public virtual void OnEndSequence(bool cancelled, Matrix coordinateSystem, NameValueMap context,
        out HandlingCodeEnum handlingCode)
    {
        handlingCode = HandlingCodeEnum.kEventNotHandled;
    }

    public virtual void OnStartSequence(Matrix coordinateSystem, NameValueMap context,
        out HandlingCodeEnum handlingCode)
    {
        handlingCode = HandlingCodeEnum.kEventNotHandled;
    }

    public virtual void OnMoveTriadOnlyToggle(bool moveTriadOnly, EventTimingEnum beforeOrAfter,
        NameValueMap context, out HandlingCodeEnum handlingCode)
    {
        handlingCode = HandlingCodeEnum.kEventNotHandled;
    }

    public virtual void OnStartMove(TriadSegmentEnum selectedTriadSegment, ShiftStateEnum shiftKeys,
        Matrix coordinateSystem, NameValueMap context, out HandlingCodeEnum handlingCode)
    {
        handlingCode = HandlingCodeEnum.kEventNotHandled;
    }

    public virtual void OnTerminate(bool cancelled, NameValueMap context, out HandlingCodeEnum handlingCode)
    {
        handlingCode = HandlingCodeEnum.kEventNotHandled;
    }

    public virtual void OnSegmentSelectionChange(TriadSegmentEnum selectedTriadSegment,
        EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
    {
        handlingCode = HandlingCodeEnum.kEventNotHandled;
    }
}
