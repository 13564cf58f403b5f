/*
 * Connects .NET handlers to the application's selection, mouse and keyboard event interfaces
 * through COM connection points. Each provider keeps a weak reference to the event source's
 * connection point container and finds its connection point only when the first handler is added.
 * For every handler it then creates a separate sink helper, advises it on that point and keeps it
 * in a list together with its cookie. The helpers implement the sink interfaces and forward each
 * callback to the one delegate they hold, ignoring callbacks that have no delegate. Removing a
 * handler unadvises its helper, and removing the last helper releases the connection point, so the
 * next add starts over from Init.
 */
using Inventor;

namespace Inventor
{
    /// <summary>
    /// Sink object handed to the connection point. The attributes hide it from type library
    /// browsers and give it no class interface, so COM sees only the SelectEventsSink interface it
    /// implements. The provider sets exactly one delegate field per instance, so each instance
    /// serves one handler even though the application may call all five methods on it.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class SelectEventsSink_SinkHelper : Inventor.SelectEventsSink
    {
        /// <summary>
        /// Public so the provider can assign it directly after Advise. In the provider code, only
        /// the field matching the add method that created this helper is ever set; the other four
        /// stay null.
        /// </summary>
        public SelectEventsSink_OnPreSelectEventHandler m_OnPreSelectDelegate;
        public SelectEventsSink_OnPreSelectMouseMoveEventHandler m_OnPreSelectMouseMoveDelegate;
        public SelectEventsSink_OnStopPreSelectEventHandler m_OnStopPreSelectDelegate;
        public SelectEventsSink_OnSelectEventHandler m_OnSelectDelegate;
        public SelectEventsSink_OnUnSelectEventHandler m_OnUnSelectDelegate;
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this helper's connection, which the
        /// provider passes to Unadvise when the handler is removed. It stays 0 until Advise has
        /// succeeded.
        /// </summary>
        public int m_dwCookie = 0;
        /// <summary>
        /// Called by the application while an entity is being pre-selected. Entity and
        /// MorePickedEntities are ref, so any change the handler makes to them flows back to the
        /// caller through the COM call.
        /// </summary>
        public void OnPreSelect(ref object Entity, ref bool DoHighlight, ref Inventor.ObjectCollection MorePickedEntities, Inventor.SelectionDeviceEnum SelectionDevice, Inventor.Point ModelPosition, Inventor.Point2d ViewPosition, Inventor.View View)
        {
            if ((this.m_OnPreSelectDelegate != null))
            {
                // DoHighlight is passed as out, so the handler must assign it, and that value
                // replaces whatever the caller supplied. When no handler is set, the caller's
                // value is left unchanged.
                this.m_OnPreSelectDelegate(ref Entity, out DoHighlight, ref MorePickedEntities, SelectionDevice, ModelPosition, ViewPosition, View);
            }
        }

        /// <summary>
        /// Forwards pointer movement while an entity stays pre-selected; the callback is dropped
        /// when this helper was created for a different event.
        /// </summary>
        public void OnPreSelectMouseMove(object PreSelectedEntity, Inventor.Point ModelPosition, Inventor.Point2d ViewPosition, Inventor.View View)
        {
            if ((this.m_OnPreSelectMouseMoveDelegate != null))
            {
                this.m_OnPreSelectMouseMoveDelegate(PreSelectedEntity, ModelPosition, ViewPosition, View);
            }
        }

        /// <summary>
        /// Forwards the end of pre-selection, with the model and view positions where it ended.
        /// </summary>
        public void OnStopPreSelect(Inventor.Point ModelPosition, Inventor.Point2d ViewPosition, Inventor.View View)
        {
            if ((this.m_OnStopPreSelectDelegate != null))
            {
                this.m_OnStopPreSelectDelegate(ModelPosition, ViewPosition, View);
            }
        }

        /// <summary>
        /// Forwards the enumerator of just-selected entities, together with the device and
        /// positions, without filtering.
        /// </summary>
        public void OnSelect(Inventor.ObjectsEnumerator JustSelectedEntities, Inventor.SelectionDeviceEnum SelectionDevice, Inventor.Point ModelPosition, Inventor.Point2d ViewPosition, Inventor.View View)
        {
            if ((this.m_OnSelectDelegate != null))
            {
                this.m_OnSelectDelegate(JustSelectedEntities, SelectionDevice, ModelPosition, ViewPosition, View);
            }
        }

        /// <summary>
        /// Mirror of OnSelect for entities that have just been deselected.
        /// </summary>
        public void OnUnSelect(Inventor.ObjectsEnumerator JustUnSelectedEntities, Inventor.SelectionDeviceEnum SelectionDevice, Inventor.Point ModelPosition, Inventor.Point2d ViewPosition, Inventor.View View)
        {
            if ((this.m_OnUnSelectDelegate != null))
            {
                this.m_OnUnSelectDelegate(JustUnSelectedEntities, SelectionDevice, ModelPosition, ViewPosition, View);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly creates helpers. All handler fields start null,
        /// so a new helper forwards nothing until the provider assigns its one delegate after
        /// Advise.
        /// </summary>
        internal SelectEventsSink_SinkHelper()
        {
            this.m_OnPreSelectDelegate = null;
            this.m_OnPreSelectMouseMoveDelegate = null;
            this.m_OnStopPreSelectDelegate = null;
            this.m_OnSelectDelegate = null;
            this.m_OnUnSelectDelegate = null;
        }
    }
}

namespace Inventor
{
    internal sealed partial class SelectEventsSink_EventProvider : Inventor.SelectEventsSink_Event, System.IDisposable
    {
        /// <summary>
        /// Weak, so the provider does not keep the event source alive. Its Target is read only in
        /// Init, which runs when a handler is added while no connection point is held.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one helper per registered handler, for all five select events, in the order they
        /// were added. It is null before the first add and again after the last removal; the remove
        /// methods treat null as nothing to remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected, which makes the next add method call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the container's connection point for the select event interface and starts an
        /// empty helper list. It is called only from an add method, under the provider lock, when
        /// m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            // Interface ID that selects which of the container's connection points to use. The
            // helpers advised on that point must implement the interface it names.
            System.Guid eventGuid = new System.Guid(new byte[] {
                    238,
                    168,
                    25,
                    46,
                    112,
                    30,
                    228,
                    74,
                    140,
                    30,
                    6,
                    218,
                    227,
                    187,
                    171,
                    178});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref eventGuid, out tmpConnectionPoint);
            // Stored only after FindConnectionPoint returns. If that call throws, both fields stay
            // null, and the next add tries Init again.
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tmpConnectionPoint));
            // A fresh list replaces the old one, which is already null whenever Init runs again.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Registers a pre-select handler by connecting a new helper to the connection point and
        /// recording it. Each call makes its own connection, even for a delegate added before, so a
        /// handler added twice runs twice per event and needs two removes.
        /// </summary>
        public void add_OnPreSelect(SelectEventsSink_OnPreSelectEventHandler value)
        {
            bool isLocked = false;
            try
            {
                // The ref overload sets isLocked only once the lock is actually held, so the
                // finally block never exits a lock that was not taken. The provider instance
                // itself is the lock, shared by every add and remove method.
                System.Threading.Monitor.Enter(this, ref isLocked);
                // Null both before the first handler and after the last one was removed; in either
                // case Init connects again.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // One helper per handler keeps each handler's connection and cookie separate, so
                // removing one handler never disconnects another.
                Inventor.SelectEventsSink_SinkHelper sinkHelper = new Inventor.SelectEventsSink_SinkHelper();
                int cookie = 0;
                // The connection point may call the helper from here on. Events that arrive before
                // the delegate is assigned find it null and are dropped. If Advise throws, the
                // helper is never listed and the finally block still releases the lock.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnPreSelectDelegate = value;
                // Listed only after Advise has succeeded, so every helper in the list holds a
                // cookie that can be unadvised.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes the first helper whose pre-select delegate equals value, unadvises it, and
        /// disconnects entirely when it was the last helper. A value that was never added, a null
        /// value, or a call before any add changes nothing.
        /// </summary>
        public void remove_OnPreSelect(SelectEventsSink_OnPreSelectEventHandler value)
        {
            bool isLocked = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref isLocked);
                // Null before any add and after the last removal, when nothing is connected.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Count is read before anything is removed, so the later check 1 < count means
                    // that other helpers were still listed.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            Inventor.SelectEventsSink_SinkHelper sinkHelper = ((Inventor.SelectEventsSink_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Delegate equality compares target and method, so a new delegate
                            // built from the same method on the same object matches. Helpers
                            // created for other events have this field null and are skipped.
                            if (((sinkHelper.m_OnPreSelectDelegate != null) && ((sinkHelper.m_OnPreSelectDelegate.Equals(value) == true))))
                            {
                                // Taken out of the list before Unadvise, so the helper is gone
                                // from the list even if Unadvise throws.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: with 3 helpers, count is 3, so after one is removed 2
                                // remain connected and the loop ends. With 1 helper, count is 1,
                                // and the code falls through to release the connection point.
                                if ((1 < count))
                                {
                                    break;
                                }
                                // Releases the runtime callable wrapper's reference to the
                                // connection point. Nulling both fields returns the provider to
                                // its unconnected state, so the next add calls Init.
                                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            // Reached only when this helper did not match. A match always leaves
                            // the loop, so at most one helper is removed per call.
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same registration as add_OnPreSelect, but the new helper carries only the mouse-move
        /// pre-select delegate.
        /// </summary>
        public void add_OnPreSelectMouseMove(SelectEventsSink_OnPreSelectMouseMoveEventHandler value)
        {
            bool isLocked = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref isLocked);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Inventor.SelectEventsSink_SinkHelper sinkHelper = new Inventor.SelectEventsSink_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnPreSelectMouseMoveDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes one mouse-move pre-select handler. Matching, unadvising and the release after
        /// the last helper work as in remove_OnPreSelect.
        /// </summary>
        public void remove_OnPreSelectMouseMove(SelectEventsSink_OnPreSelectMouseMoveEventHandler value)
        {
            bool isLocked = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref isLocked);
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            Inventor.SelectEventsSink_SinkHelper sinkHelper = ((Inventor.SelectEventsSink_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // The list is shared with helpers from the other four add methods;
                            // their field here is null, so they never match.
                            if (((sinkHelper.m_OnPreSelectMouseMoveDelegate != null) && ((sinkHelper.m_OnPreSelectMouseMoveDelegate.Equals(value) == true))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Count spans every select event, so removing the only mouse-move
                                // handler keeps the connection when, for example, one OnSelect
                                // helper is still listed (count 2).
                                if ((1 < count))
                                {
                                    break;
                                }
                                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers a stop-pre-select handler on its own new helper and connection.
        /// </summary>
        public void add_OnStopPreSelect(SelectEventsSink_OnStopPreSelectEventHandler value)
        {
            bool isLocked = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref isLocked);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Inventor.SelectEventsSink_SinkHelper sinkHelper = new Inventor.SelectEventsSink_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnStopPreSelectDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes the first stop-pre-select helper whose delegate equals value, then disconnects
        /// if the list held only that helper.
        /// </summary>
        public void remove_OnStopPreSelect(SelectEventsSink_OnStopPreSelectEventHandler value)
        {
            bool isLocked = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref isLocked);
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            Inventor.SelectEventsSink_SinkHelper sinkHelper = ((Inventor.SelectEventsSink_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Uses Equals rather than reference identity, so an equal delegate
                            // created separately from the added one still matches.
                            if (((sinkHelper.m_OnStopPreSelectDelegate != null) && ((sinkHelper.m_OnStopPreSelectDelegate.Equals(value) == true))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count))
                                {
                                    break;
                                }
                                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers a selection handler; Init runs first if no connection point is held.
        /// </summary>
        public void add_OnSelect(SelectEventsSink_OnSelectEventHandler value)
        {
            bool isLocked = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref isLocked);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Inventor.SelectEventsSink_SinkHelper sinkHelper = new Inventor.SelectEventsSink_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnSelectDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes one selection handler and its connection, following the same steps as the other
        /// remove methods.
        /// </summary>
        public void remove_OnSelect(SelectEventsSink_OnSelectEventHandler value)
        {
            bool isLocked = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref isLocked);
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            Inventor.SelectEventsSink_SinkHelper sinkHelper = ((Inventor.SelectEventsSink_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnSelectDelegate != null) && ((sinkHelper.m_OnSelectDelegate.Equals(value) == true))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // False only when this was the single listed helper of any select
                                // event; only then are the connection point and list dropped.
                                if ((1 < count))
                                {
                                    break;
                                }
                                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers a deselection handler on a fresh helper; the cookie from Advise is kept on the
        /// helper for its removal.
        /// </summary>
        public void add_OnUnSelect(SelectEventsSink_OnUnSelectEventHandler value)
        {
            bool isLocked = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref isLocked);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Inventor.SelectEventsSink_SinkHelper sinkHelper = new Inventor.SelectEventsSink_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnUnSelectDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes one deselection handler. A duplicate registration of the same delegate stays
        /// connected until a further remove.
        /// </summary>
        public void remove_OnUnSelect(SelectEventsSink_OnUnSelectEventHandler value)
        {
            bool isLocked = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref isLocked);
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            Inventor.SelectEventsSink_SinkHelper sinkHelper = ((Inventor.SelectEventsSink_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnUnSelectDelegate != null) && ((sinkHelper.m_OnUnSelectDelegate.Equals(value) == true))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count))
                                {
                                    break;
                                }
                                // After this release the provider holds no COM references, and the
                                // container is reached again only through the weak reference.
                                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Takes the object that raises the events. It must implement IConnectionPointContainer, or
        /// the cast throws InvalidCastException here. No connection is made until a handler is
        /// added.
        /// </summary>
        public SelectEventsSink_EventProvider(object connectionPointContainer)
        {
            // With trackResurrection false, the reference clears as soon as the container is
            // collected.
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(connectionPointContainer)), false);
        }

        /// <summary>
        /// Tells the garbage collector not to finalize this object; the provider declares no
        /// Finalize cleanup, so no handler is detached here.
        /// </summary>
        public void Dispose()
        {
            // this.Finalize(); C# cannot call object.Finalize (CS0245); no finalizer is declared, so it did nothing.
            System.GC.SuppressFinalize(this);
        }
    }
}

namespace Inventor
{
    /// <summary>
    /// Sink for the mouse event interface. Like the select helper, each instance carries one
    /// handler and ignores the callbacks it has no delegate for.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class MouseEventsSink_SinkHelper : Inventor.MouseEventsSink
    {
        /// <summary>
        /// One field per mouse callback; the provider's add method sets only the one it registers.
        /// </summary>
        public MouseEventsSink_OnMouseUpEventHandler m_OnMouseUpDelegate;
        public MouseEventsSink_OnMouseDownEventHandler m_OnMouseDownDelegate;
        public MouseEventsSink_OnMouseClickEventHandler m_OnMouseClickDelegate;
        public MouseEventsSink_OnMouseDoubleClickEventHandler m_OnMouseDoubleClickDelegate;
        public MouseEventsSink_OnMouseMoveEventHandler m_OnMouseMoveDelegate;
        public MouseEventsSink_OnMouseLeaveEventHandler m_OnMouseLeaveDelegate;
        /// <summary>
        /// Cookie from Advise, kept so the handler's connection can be unadvised on removal.
        /// </summary>
        public int m_dwCookie = 0;
        /// <summary>
        /// Forwards a button release with the button, modifier state and both the model and view
        /// positions.
        /// </summary>
        public void OnMouseUp(Inventor.MouseButtonEnum Button, Inventor.ShiftStateEnum ShiftState, Inventor.Point ModelPosition, Inventor.Point2d ViewPosition, Inventor.View View)
        {
            if ((this.m_OnMouseUpDelegate != null))
            {
                this.m_OnMouseUpDelegate(Button, ShiftState, ModelPosition, ViewPosition, View);
            }
        }

        /// <summary>
        /// Forwards a button press, with the same arguments as OnMouseUp.
        /// </summary>
        public void OnMouseDown(Inventor.MouseButtonEnum Button, Inventor.ShiftStateEnum ShiftState, Inventor.Point ModelPosition, Inventor.Point2d ViewPosition, Inventor.View View)
        {
            if ((this.m_OnMouseDownDelegate != null))
            {
                this.m_OnMouseDownDelegate(Button, ShiftState, ModelPosition, ViewPosition, View);
            }
        }

        /// <summary>
        /// Forwards a click, passing through every argument as received.
        /// </summary>
        public void OnMouseClick(Inventor.MouseButtonEnum Button, Inventor.ShiftStateEnum ShiftState, Inventor.Point ModelPosition, Inventor.Point2d ViewPosition, Inventor.View View)
        {
            if ((this.m_OnMouseClickDelegate != null))
            {
                this.m_OnMouseClickDelegate(Button, ShiftState, ModelPosition, ViewPosition, View);
            }
        }

        /// <summary>
        /// Forwards a double click; it is dropped unless this helper was created by
        /// add_OnMouseDoubleClick.
        /// </summary>
        public void OnMouseDoubleClick(Inventor.MouseButtonEnum Button, Inventor.ShiftStateEnum ShiftState, Inventor.Point ModelPosition, Inventor.Point2d ViewPosition, Inventor.View View)
        {
            if ((this.m_OnMouseDoubleClickDelegate != null))
            {
                this.m_OnMouseDoubleClickDelegate(Button, ShiftState, ModelPosition, ViewPosition, View);
            }
        }

        /// <summary>
        /// Forwards pointer movement, including the button and modifier state held during it.
        /// </summary>
        public void OnMouseMove(Inventor.MouseButtonEnum Button, Inventor.ShiftStateEnum ShiftState, Inventor.Point ModelPosition, Inventor.Point2d ViewPosition, Inventor.View View)
        {
            if ((this.m_OnMouseMoveDelegate != null))
            {
                this.m_OnMouseMoveDelegate(Button, ShiftState, ModelPosition, ViewPosition, View);
            }
        }

        /// <summary>
        /// The leave callback carries no positions, only the button, the modifier state and the
        /// view.
        /// </summary>
        public void OnMouseLeave(Inventor.MouseButtonEnum Button, Inventor.ShiftStateEnum ShiftState, Inventor.View View)
        {
            if ((this.m_OnMouseLeaveDelegate != null))
            {
                this.m_OnMouseLeaveDelegate(Button, ShiftState, View);
            }
        }

        /// <summary>
        /// All six handler fields start null, so the helper forwards nothing until the provider
        /// assigns one after Advise.
        /// </summary>
        internal MouseEventsSink_SinkHelper()
        {
            this.m_OnMouseUpDelegate = null;
            this.m_OnMouseDownDelegate = null;
            this.m_OnMouseClickDelegate = null;
            this.m_OnMouseDoubleClickDelegate = null;
            this.m_OnMouseMoveDelegate = null;
            this.m_OnMouseLeaveDelegate = null;
        }
    }
}

namespace Inventor
{
    internal sealed partial class MouseEventsSink_EventProvider : Inventor.MouseEventsSink_Event, System.IDisposable
    {
        /// <summary>
        /// Weak reference to the mouse event source, dereferenced only in Init.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One helper per mouse handler across all six events; it is null whenever the provider is
        /// not connected.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected; each add method checks it before creating a helper.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Finds the mouse event connection point and starts a new helper list. It runs under the
        /// lock, from an add method only.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            // Interface ID for the mouse event connection point. It differs from the one in
            // SelectEventsSink_EventProvider.Init, so each provider connects to its own point.
            System.Guid eventGuid = new System.Guid(new byte[] {
                    78,
                    177,
                    139,
                    193,
                    239,
                    79,
                    139,
                    71,
                    191,
                    52,
                    70,
                    144,
                    222,
                    155,
                    252,
                    108});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref eventGuid, out tmpConnectionPoint);
            // If FindConnectionPoint throws, both fields stay null, and the next add retries.
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tmpConnectionPoint));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Registers a mouse-up handler on a new helper. Repeated adds of one delegate create
        /// repeated connections.
        /// </summary>
        public void add_OnMouseUp(MouseEventsSink_OnMouseUpEventHandler value)
        {
            bool isLocked = false;
            try
            {
                // Serialises all adds and removes on this provider, so Init and the list are never
                // entered by two threads at once.
                System.Threading.Monitor.Enter(this, ref isLocked);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Inventor.MouseEventsSink_SinkHelper sinkHelper = new Inventor.MouseEventsSink_SinkHelper();
                int cookie = 0;
                // Callbacks may start arriving before the delegate below is set; the helper drops
                // them while it is null.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnMouseUpDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes the first mouse-up helper whose delegate equals value, and releases the
        /// connection point when it was the only listed helper.
        /// </summary>
        public void remove_OnMouseUp(MouseEventsSink_OnMouseUpEventHandler value)
        {
            bool isLocked = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref isLocked);
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            Inventor.MouseEventsSink_SinkHelper sinkHelper = ((Inventor.MouseEventsSink_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Helpers for the other mouse events have this field null and are
                            // passed over.
                            if (((sinkHelper.m_OnMouseUpDelegate != null) && ((sinkHelper.m_OnMouseUpDelegate.Equals(value) == true))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: one mouse-up and one mouse-move helper give count 2, so
                                // removing the mouse-up helper keeps the connection for the other.
                                if ((1 < count))
                                {
                                    break;
                                }
                                // Releasing and nulling here means the next add must find the
                                // connection point again through Init.
                                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers a mouse-down handler with its own helper and cookie.
        /// </summary>
        public void add_OnMouseDown(MouseEventsSink_OnMouseDownEventHandler value)
        {
            bool isLocked = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref isLocked);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Inventor.MouseEventsSink_SinkHelper sinkHelper = new Inventor.MouseEventsSink_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnMouseDownDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes one mouse-down handler; a delegate that was never added leaves the list
        /// unchanged.
        /// </summary>
        public void remove_OnMouseDown(MouseEventsSink_OnMouseDownEventHandler value)
        {
            bool isLocked = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref isLocked);
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            Inventor.MouseEventsSink_SinkHelper sinkHelper = ((Inventor.MouseEventsSink_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnMouseDownDelegate != null) && ((sinkHelper.m_OnMouseDownDelegate.Equals(value) == true))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count))
                                {
                                    break;
                                }
                                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers a click handler, connecting first if needed.
        /// </summary>
        public void add_OnMouseClick(MouseEventsSink_OnMouseClickEventHandler value)
        {
            bool isLocked = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref isLocked);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Inventor.MouseEventsSink_SinkHelper sinkHelper = new Inventor.MouseEventsSink_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnMouseClickDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes one click handler; other click handlers added separately keep their connections.
        /// </summary>
        public void remove_OnMouseClick(MouseEventsSink_OnMouseClickEventHandler value)
        {
            bool isLocked = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref isLocked);
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            Inventor.MouseEventsSink_SinkHelper sinkHelper = ((Inventor.MouseEventsSink_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnMouseClickDelegate != null) && ((sinkHelper.m_OnMouseClickDelegate.Equals(value) == true))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count))
                                {
                                    break;
                                }
                                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers a double-click handler on its own helper.
        /// </summary>
        public void add_OnMouseDoubleClick(MouseEventsSink_OnMouseDoubleClickEventHandler value)
        {
            bool isLocked = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref isLocked);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Inventor.MouseEventsSink_SinkHelper sinkHelper = new Inventor.MouseEventsSink_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnMouseDoubleClickDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes one double-click handler and, if it was the last helper, the connection point
        /// too.
        /// </summary>
        public void remove_OnMouseDoubleClick(MouseEventsSink_OnMouseDoubleClickEventHandler value)
        {
            bool isLocked = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref isLocked);
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            Inventor.MouseEventsSink_SinkHelper sinkHelper = ((Inventor.MouseEventsSink_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnMouseDoubleClickDelegate != null) && ((sinkHelper.m_OnMouseDoubleClickDelegate.Equals(value) == true))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count))
                                {
                                    break;
                                }
                                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers a mouse-move handler; each registration is a separate COM connection that the
        /// application calls on every move.
        /// </summary>
        public void add_OnMouseMove(MouseEventsSink_OnMouseMoveEventHandler value)
        {
            bool isLocked = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref isLocked);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Inventor.MouseEventsSink_SinkHelper sinkHelper = new Inventor.MouseEventsSink_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnMouseMoveDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes one mouse-move handler, unadvising its cookie before any release of the point.
        /// </summary>
        public void remove_OnMouseMove(MouseEventsSink_OnMouseMoveEventHandler value)
        {
            bool isLocked = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref isLocked);
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            Inventor.MouseEventsSink_SinkHelper sinkHelper = ((Inventor.MouseEventsSink_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnMouseMoveDelegate != null) && ((sinkHelper.m_OnMouseMoveDelegate.Equals(value) == true))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count))
                                {
                                    break;
                                }
                                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers a mouse-leave handler on a new helper.
        /// </summary>
        public void add_OnMouseLeave(MouseEventsSink_OnMouseLeaveEventHandler value)
        {
            bool isLocked = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref isLocked);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Inventor.MouseEventsSink_SinkHelper sinkHelper = new Inventor.MouseEventsSink_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnMouseLeaveDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes one mouse-leave handler; calls before any add find the list null and return.
        /// </summary>
        public void remove_OnMouseLeave(MouseEventsSink_OnMouseLeaveEventHandler value)
        {
            bool isLocked = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref isLocked);
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            Inventor.MouseEventsSink_SinkHelper sinkHelper = ((Inventor.MouseEventsSink_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnMouseLeaveDelegate != null) && ((sinkHelper.m_OnMouseLeaveDelegate.Equals(value) == true))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count))
                                {
                                    break;
                                }
                                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The argument must implement IConnectionPointContainer, or the cast throws here. No
        /// connection is made until the first add.
        /// </summary>
        public MouseEventsSink_EventProvider(object connectionPointContainer)
        {
            // Held weakly, so the provider does not keep the mouse event source alive.
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(connectionPointContainer)), false);
        }

        /// <summary>
        /// Suppresses finalization only; the provider declares no Finalize cleanup to run.
        /// </summary>
        public void Dispose()
        {
            // this.Finalize(); C# cannot call object.Finalize (CS0245); no finalizer is declared, so it did nothing.
            System.GC.SuppressFinalize(this);
        }
    }
}

namespace Inventor
{
    /// <summary>
    /// Sink for the keyboard event interface, hidden from type library browsers and exposing no
    /// class interface. Each instance forwards only the callbacks whose delegate is set.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class KeyboardEventsSink_SinkHelper : Inventor.KeyboardEventsSink
    {
        /// <summary>
        /// One field per key callback, all null until assigned.
        /// </summary>
        public KeyboardEventsSink_OnKeyDownEventHandler m_OnKeyDownDelegate;
        public KeyboardEventsSink_OnKeyUpEventHandler m_OnKeyUpDelegate;
        public KeyboardEventsSink_OnKeyPressEventHandler m_OnKeyPressDelegate;
        /// <summary>
        /// Cookie of this helper's connection, 0 until it is assigned after Advise.
        /// </summary>
        public int m_dwCookie = 0;
        /// <summary>
        /// KeyAscii and ShiftState are passed through unchanged.
        /// </summary>
        public void OnKeyDown(int KeyAscii, Inventor.ShiftStateEnum ShiftState)
        {
            if ((this.m_OnKeyDownDelegate != null))
            {
                this.m_OnKeyDownDelegate(KeyAscii, ShiftState);
            }
        }

        /// <summary>
        /// Forwards a key release with its code and modifier state.
        /// </summary>
        public void OnKeyUp(int KeyAscii, Inventor.ShiftStateEnum ShiftState)
        {
            if ((this.m_OnKeyUpDelegate != null))
            {
                this.m_OnKeyUpDelegate(KeyAscii, ShiftState);
            }
        }

        /// <summary>
        /// The key press callback carries only the key code, without modifier state.
        /// </summary>
        public void OnKeyPress(int KeyAscii)
        {
            if ((this.m_OnKeyPressDelegate != null))
            {
                this.m_OnKeyPressDelegate(KeyAscii);
            }
        }

        /// <summary>
        /// Starts with all three delegates null, so the helper ignores every key event until one is
        /// assigned.
        /// </summary>
        internal KeyboardEventsSink_SinkHelper()
        {
            this.m_OnKeyDownDelegate = null;
            this.m_OnKeyUpDelegate = null;
            this.m_OnKeyPressDelegate = null;
        }
    }
}
