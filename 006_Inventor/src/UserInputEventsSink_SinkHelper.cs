/*
 * Receives calls on the UserInputEventsSink interface and forwards each one to its own delegate
 * field when that field is set. A field left null makes that event a no-op. For parameters passed
 * by ref, whatever the handler writes flows back to the caller. Several of these parameters go to
 * the delegate as out, so the handler must assign them.
 */
namespace Inventor
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients reach this
    /// object only through the interfaces it implements. FHidden marks the type hidden in the type
    /// library.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class UserInputEventsSink_SinkHelper : UserInputEventsSink
    {
        /// <summary>
        /// Starts at 0 and is never read inside this class.
        /// </summary>
        public int m_dwCookie;
        public UserInputEventsSink_OnStartCommandEventHandler m_OnStartCommandDelegate;
        public UserInputEventsSink_OnActivateCommandEventHandler m_OnActivateCommandDelegate;
        public UserInputEventsSink_OnTerminateCommandEventHandler m_OnTerminateCommandDelegate;
        public UserInputEventsSink_OnStopCommandEventHandler m_OnStopCommandDelegate;
        public UserInputEventsSink_OnContextMenuOldEventHandler m_OnContextMenuOldDelegate;
        public UserInputEventsSink_OnDragEventHandler m_OnDragDelegate;
        public UserInputEventsSink_OnContextMenuEventHandler m_OnContextMenuDelegate;
        public UserInputEventsSink_OnDoubleClickEventHandler m_OnDoubleClickDelegate;
        public UserInputEventsSink_OnDeleteKeyUpEventHandler m_OnDeleteKeyUpDelegate;
        public UserInputEventsSink_OnPreSelectEventHandler m_OnPreSelectDelegate;
        public UserInputEventsSink_OnStopPreSelectEventHandler m_OnStopPreSelectDelegate;
        public UserInputEventsSink_OnSelectEventHandler m_OnSelectDelegate;
        public UserInputEventsSink_OnUnSelectEventHandler m_OnUnSelectDelegate;
        public UserInputEventsSink_OnRadialMarkingMenuEventHandler m_OnRadialMarkingMenuDelegate;
        public UserInputEventsSink_OnLinearMarkingMenuEventHandler m_OnLinearMarkingMenuDelegate;
        public UserInputEventsSink_OnContextualMiniToolbarEventHandler m_OnContextualMiniToolbarDelegate;
        public UserInputEventsSink_OnMarkTutorialCommandEventHandler m_OnMarkTutorialCommandDelegate;

        /// <summary>
        /// Being internal, instances can be created only inside this assembly. Every delegate
        /// starts null, so a new sink ignores all events until a field is assigned.
        /// </summary>
        internal UserInputEventsSink_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnStartCommandDelegate = null;
            m_OnActivateCommandDelegate = null;
            m_OnTerminateCommandDelegate = null;
            m_OnStopCommandDelegate = null;
            m_OnContextMenuOldDelegate = null;
            m_OnDragDelegate = null;
            m_OnContextMenuDelegate = null;
            m_OnDoubleClickDelegate = null;
            m_OnDeleteKeyUpDelegate = null;
            m_OnPreSelectDelegate = null;
            m_OnStopPreSelectDelegate = null;
            m_OnSelectDelegate = null;
            m_OnUnSelectDelegate = null;
            m_OnRadialMarkingMenuDelegate = null;
            m_OnLinearMarkingMenuDelegate = null;
            m_OnContextualMiniToolbarDelegate = null;
            m_OnMarkTutorialCommandDelegate = null;
        }

        public void OnStartCommand(CommandIDEnum CommandID)
        {
            if (m_OnStartCommandDelegate != null)
                m_OnStartCommandDelegate (CommandID);
        }

        public void OnActivateCommand(string Context, NameValueMap Map)
        {
            if (m_OnActivateCommandDelegate != null)
                m_OnActivateCommandDelegate (Context, Map);
        }

        public void OnTerminateCommand(string Context, NameValueMap Map)
        {
            if (m_OnTerminateCommandDelegate != null)
                m_OnTerminateCommandDelegate (Context, Map);
        }

        public void OnStopCommand(CommandIDEnum CommandID)
        {
            if (m_OnStopCommandDelegate != null)
                m_OnStopCommandDelegate (CommandID);
        }

        public void OnContextMenuOld(SelectionDeviceEnum SelectionDevice, NameValueMap Map, CommandBar ContextMenu)
        {
            if (m_OnContextMenuOldDelegate != null)
                m_OnContextMenuOldDelegate (SelectionDevice, Map, ContextMenu);
        }

        /// <summary>
        /// HandlingCode arrives by ref but goes to the delegate as out, so the handler cannot read
        /// the incoming value and must assign one, which then returns to the caller. With no
        /// delegate, the value is returned as received.
        /// </summary>
        public void OnDrag(DragStateEnum DragState, ShiftStateEnum ShiftKeyState, Point ModelPosition, Point2d ViewPosition, View View, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnDragDelegate != null)
            {
                m_OnDragDelegate (DragState, ShiftKeyState, ModelPosition, ViewPosition, View, Context, out HandlingCode);
            }
        }

        public void OnContextMenu(SelectionDeviceEnum SelectionDevice, NameValueMap Map, CommandBar ContextMenu)
        {
            if (m_OnContextMenuDelegate != null)
                m_OnContextMenuDelegate (SelectionDevice, Map, ContextMenu);
        }

        /// <summary>
        /// HandlingCode goes through the same ref-to-out handoff as in OnDrag.
        /// </summary>
        public void OnDoubleClick(ObjectsEnumerator JustSelectedEntities, SelectionDeviceEnum SelectionDevice, MouseButtonEnum Button, ShiftStateEnum ShiftKeyState, Point ModelPosition, Point2d ViewPosition, View View, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnDoubleClickDelegate != null)
            {
                m_OnDoubleClickDelegate(JustSelectedEntities, SelectionDevice, Button, ShiftKeyState, ModelPosition, ViewPosition, View, Context, out HandlingCode);
            }

        }

        /// <summary>
        /// Same ref-to-out handling of HandlingCode; with no delegate, the caller's value comes
        /// back unchanged.
        /// </summary>
        public void OnDeleteKeyUp(ObjectsEnumerator EntitiesToBeDeleted, SelectionDeviceEnum SelectionDevice, View View, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnDeleteKeyUpDelegate != null)
            {
                m_OnDeleteKeyUpDelegate(EntitiesToBeDeleted, SelectionDevice, View, Context, out HandlingCode);
            }
        }

        /// <summary>
        /// PreSelectEntity and MorePreSelectEntities stay ref, so the handler sees the incoming
        /// values and may replace them. DoHighlight goes as out, so the handler must set it.
        /// Without a delegate, all three return unchanged.
        /// </summary>
        public void OnPreSelect(ref object PreSelectEntity, ref bool DoHighlight, ref ObjectCollection MorePreSelectEntities, SelectionDeviceEnum SelectionDevice, Point ModelPosition, Point2d ViewPosition, View View)
        {
            if (m_OnPreSelectDelegate != null)
            {
                m_OnPreSelectDelegate(ref PreSelectEntity, out DoHighlight, ref MorePreSelectEntities, SelectionDevice, ModelPosition, ViewPosition, View);
            }

        }

        public void OnStopPreSelect(Point ModelPosition, Point2d ViewPosition, View View)
        {
            if (m_OnStopPreSelectDelegate != null)
                m_OnStopPreSelectDelegate (ModelPosition, ViewPosition, View);
        }

        /// <summary>
        /// MoreSelectedEntities is passed by ref, so a handler may replace the collection and the
        /// new reference returns to the caller.
        /// </summary>
        public void OnSelect(ObjectsEnumerator JustSelectedEntities, ref ObjectCollection MoreSelectedEntities, SelectionDeviceEnum SelectionDevice, Point ModelPosition, Point2d ViewPosition, View View)
        {
            if (m_OnSelectDelegate != null)
                m_OnSelectDelegate (JustSelectedEntities, ref MoreSelectedEntities, SelectionDevice, ModelPosition, ViewPosition, View);
        }

        public void OnUnSelect(ObjectsEnumerator JustUnSelectedEntities, SelectionDeviceEnum SelectionDevice, Point ModelPosition, Point2d ViewPosition, View View)
        {
            if (m_OnUnSelectDelegate != null)
                m_OnUnSelectDelegate (JustUnSelectedEntities, SelectionDevice, ModelPosition, ViewPosition, View);
        }

        public void OnRadialMarkingMenu(ObjectsEnumerator MenuEntities, SelectionDeviceEnum SelectionDevice, RadialMarkingMenu RadialMarkingMenu, NameValueMap Context)
        {
            if (m_OnRadialMarkingMenuDelegate != null)
                m_OnRadialMarkingMenuDelegate (MenuEntities, SelectionDevice, RadialMarkingMenu, Context);
        }

        public void OnLinearMarkingMenu(ObjectsEnumerator SelectedEntities, SelectionDeviceEnum SelectionDevice, CommandControls LinearMarkingMenu, NameValueMap Context)
        {
            if (m_OnLinearMarkingMenuDelegate != null)
                m_OnLinearMarkingMenuDelegate (SelectedEntities, SelectionDevice, LinearMarkingMenu, Context);
        }

        public void OnContextualMiniToolbar(ObjectsEnumerator SelectedEntities, NameValueMap MiniToolbarCommandClientData, NameValueMap Context)
        {
            if (m_OnContextualMiniToolbarDelegate != null)
                m_OnContextualMiniToolbarDelegate (SelectedEntities, MiniToolbarCommandClientData, Context);
        }

        /// <summary>
        /// As in OnDrag, the handler must assign HandlingCode, and with no delegate the incoming
        /// value is returned unchanged.
        /// </summary>
        public void OnMarkTutorialCommand(string CommandType, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnMarkTutorialCommandDelegate != null)
                m_OnMarkTutorialCommandDelegate(CommandType, Context, out HandlingCode);
        }

    }
}
