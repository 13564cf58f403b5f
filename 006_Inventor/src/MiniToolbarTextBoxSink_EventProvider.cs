/*
 * Connects .NET handlers for seven mini toolbar text box events to a COM connection point. The
 * constructor keeps only a weak reference to the container. The first add_ call runs Init, which
 * looks up the connection point and creates the sink list. Each add_ call advises a new sink
 * helper holding the handler and its cookie, and each remove_ call unadvises the first sink whose
 * matching delegate equals the argument. When the last sink is removed, the connection point is
 * released and both fields are nulled, so a later add_ starts over through Init.
 */
namespace Inventor
{
    internal sealed partial class MiniToolbarTextBoxSink_EventProvider : MiniToolbarTextBoxSink_Event, System.IDisposable
    {
        /// <summary>
        /// Runs under the caller's lock, only when m_ConnectionPoint is null. It reads the
        /// container through the weak reference, so the container must still be alive here; if it
        /// has been collected, Target is null and the FindConnectionPoint call throws. It always
        /// starts a fresh empty sink list, which pairs with remove_ nulling the list together with
        /// the connection point.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint _connectionPoint = null;
            // Interface ID passed to FindConnectionPoint; the container returns the connection
            // point registered under this ID.
            System.Guid guid = new System.Guid(new byte[] { 0x9d, 0x86, 0xdb, 0xc3, 0x34, 0xca, 0x69, 0x42, 0xba, 0xec, 0xbb, 0x08, 0xf8, 0xfd, 0x7c, 0xb3 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref guid, out _connectionPoint);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)_connectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Every call creates and advises its own sink, even for a delegate that was already added.
        /// Adding the same handler twice therefore gives two sinks, two cookies and two calls per
        /// event, and each needs its own remove_.
        /// </summary>
        public void add_OnChange(MiniToolbarTextBoxSink_OnChangeEventHandler value)
        {
            lock (this)
            {
                // A null connection point means no sink is live, either because nothing has been
                // added yet or because the last remove_ released it.
                if (m_ConnectionPoint == null)
                    Init();
                MiniToolbarTextBoxSink_SinkHelper newSink = new MiniToolbarTextBoxSink_SinkHelper();
                int cookie = 0;
                // The cookie from Advise is stored on the sink because Unadvise needs it to detach
                // exactly this sink. If Advise throws, the sink is never added to the list.
                m_ConnectionPoint.Advise(newSink, out cookie);
                newSink.m_dwCookie = cookie;
                newSink.m_OnChangeDelegate = value;
                // The list holds sinks for all seven events together, so its count is the total
                // number of live subscriptions, not a per-event count.
                m_aEventSinkHelpers.Add(newSink);
            }
        }

        /// <summary>
        /// Removes only the first sink whose OnChange delegate equals value. A value that was never
        /// added leaves everything unchanged, and sinks with a null OnChange field are skipped by
        /// the null check.
        /// </summary>
        public void remove_OnChange(MiniToolbarTextBoxSink_OnChangeEventHandler value)
        {
            lock (this)
            {
                // Null means no handler was ever added or the last one has been removed, so there
                // is nothing to unadvise.
                if (m_aEventSinkHelpers == null) return;
                // count is taken before removal, and the loop breaks right after RemoveAt, so no
                // index is read after the list shifts.
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    MiniToolbarTextBoxSink_SinkHelper sink = (MiniToolbarTextBoxSink_SinkHelper)m_aEventSinkHelpers[index];
                    if (sink.m_OnChangeDelegate != null && ((sink.m_OnChangeDelegate.Equals(value) == true)))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                        // count is the size before removal, so count <= 1 means the list is now
                        // empty. Example: two handlers for any events give count 2. Removing one
                        // keeps the connection point; removing the other sees count 1 and releases
                        // it.
                        if (count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            // Nulling the list as well makes later remove_ calls return early and
                            // lets the next add_ rebuild both through Init.
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_OnChange, with the handler stored in the sink's OnEnter field.
        /// </summary>
        public void add_OnEnter(MiniToolbarTextBoxSink_OnEnterEventHandler value)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                MiniToolbarTextBoxSink_SinkHelper newSink = new MiniToolbarTextBoxSink_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(newSink, out cookie);
                newSink.m_dwCookie = cookie;
                newSink.m_OnEnterDelegate = value;
                m_aEventSinkHelpers.Add(newSink);
            }
        }

        /// <summary>
        /// Same matching and teardown as remove_OnChange, comparing the OnEnter field.
        /// </summary>
        public void remove_OnEnter(MiniToolbarTextBoxSink_OnEnterEventHandler value)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    MiniToolbarTextBoxSink_SinkHelper sink = (MiniToolbarTextBoxSink_SinkHelper)m_aEventSinkHelpers[index];
                    if (sink.m_OnEnterDelegate != null && ((sink.m_OnEnterDelegate.Equals(value) == true)))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                        if (count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_OnChange, with the handler stored in the OnExit field.
        /// </summary>
        public void add_OnExit(MiniToolbarTextBoxSink_OnExitEventHandler value)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                MiniToolbarTextBoxSink_SinkHelper newSink = new MiniToolbarTextBoxSink_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(newSink, out cookie);
                newSink.m_dwCookie = cookie;
                newSink.m_OnExitDelegate = value;
                m_aEventSinkHelpers.Add(newSink);
            }
        }

        /// <summary>
        /// Same as remove_OnChange, comparing the OnExit field; the count &lt;= 1 test still counts
        /// sinks for every event.
        /// </summary>
        public void remove_OnExit(MiniToolbarTextBoxSink_OnExitEventHandler value)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    MiniToolbarTextBoxSink_SinkHelper sink = (MiniToolbarTextBoxSink_SinkHelper)m_aEventSinkHelpers[index];
                    if (sink.m_OnExitDelegate != null && ((sink.m_OnExitDelegate.Equals(value) == true)))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                        if (count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_OnChange, with the handler stored in the OnItemHoverEnd field.
        /// </summary>
        public void add_OnItemHoverEnd(MiniToolbarTextBoxSink_OnItemHoverEndEventHandler value)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                MiniToolbarTextBoxSink_SinkHelper newSink = new MiniToolbarTextBoxSink_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(newSink, out cookie);
                newSink.m_dwCookie = cookie;
                newSink.m_OnItemHoverEndDelegate = value;
                m_aEventSinkHelpers.Add(newSink);
            }
        }

        /// <summary>
        /// Same as remove_OnChange, comparing the OnItemHoverEnd field.
        /// </summary>
        public void remove_OnItemHoverEnd(MiniToolbarTextBoxSink_OnItemHoverEndEventHandler value)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    MiniToolbarTextBoxSink_SinkHelper sink = (MiniToolbarTextBoxSink_SinkHelper)m_aEventSinkHelpers[index];
                    if (sink.m_OnItemHoverEndDelegate != null && ((sink.m_OnItemHoverEndDelegate.Equals(value) == true)))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                        if (count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_OnChange, with the handler stored in the OnItemHoverStart field.
        /// </summary>
        public void add_OnItemHoverStart(MiniToolbarTextBoxSink_OnItemHoverStartEventHandler value)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                MiniToolbarTextBoxSink_SinkHelper newSink = new MiniToolbarTextBoxSink_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(newSink, out cookie);
                newSink.m_dwCookie = cookie;
                newSink.m_OnItemHoverStartDelegate = value;
                m_aEventSinkHelpers.Add(newSink);
            }
        }

        /// <summary>
        /// Same as remove_OnChange, comparing the OnItemHoverStart field.
        /// </summary>
        public void remove_OnItemHoverStart(MiniToolbarTextBoxSink_OnItemHoverStartEventHandler value)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    MiniToolbarTextBoxSink_SinkHelper sink = (MiniToolbarTextBoxSink_SinkHelper)m_aEventSinkHelpers[index];
                    if (sink.m_OnItemHoverStartDelegate != null && ((sink.m_OnItemHoverStartDelegate.Equals(value) == true)))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                        if (count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_OnChange, with the handler stored in the OnItemRemove field.
        /// </summary>
        public void add_OnItemRemove(MiniToolbarTextBoxSink_OnItemRemoveEventHandler value)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                MiniToolbarTextBoxSink_SinkHelper newSink = new MiniToolbarTextBoxSink_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(newSink, out cookie);
                newSink.m_dwCookie = cookie;
                newSink.m_OnItemRemoveDelegate = value;
                m_aEventSinkHelpers.Add(newSink);
            }
        }

        /// <summary>
        /// Same as remove_OnChange, comparing the OnItemRemove field.
        /// </summary>
        public void remove_OnItemRemove(MiniToolbarTextBoxSink_OnItemRemoveEventHandler value)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    MiniToolbarTextBoxSink_SinkHelper sink = (MiniToolbarTextBoxSink_SinkHelper)m_aEventSinkHelpers[index];
                    if (sink.m_OnItemRemoveDelegate != null && ((sink.m_OnItemRemoveDelegate.Equals(value) == true)))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                        if (count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_OnChange, with the handler stored in the OnSelect field.
        /// </summary>
        public void add_OnSelect(MiniToolbarTextBoxSink_OnSelectEventHandler value)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                MiniToolbarTextBoxSink_SinkHelper newSink = new MiniToolbarTextBoxSink_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(newSink, out cookie);
                newSink.m_dwCookie = cookie;
                newSink.m_OnSelectDelegate = value;
                m_aEventSinkHelpers.Add(newSink);
            }
        }

        /// <summary>
        /// Same as remove_OnChange, comparing the OnSelect field.
        /// </summary>
        public void remove_OnSelect(MiniToolbarTextBoxSink_OnSelectEventHandler value)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    MiniToolbarTextBoxSink_SinkHelper sink = (MiniToolbarTextBoxSink_SinkHelper)m_aEventSinkHelpers[index];
                    if (sink.m_OnSelectDelegate != null && ((sink.m_OnSelectDelegate.Equals(value) == true)))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                        if (count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if container does not implement
        /// IConnectionPointContainer, so a wrong argument fails here rather than at the first add_.
        /// The weak reference does not keep the container alive and does not track resurrection.
        /// </summary>
        public MiniToolbarTextBoxSink_EventProvider(object container)
        {
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

        public void Dispose()
        {
            // The MethodInfo comes from object, and Invoke dispatches virtually, so the most
            // derived Finalize on this instance runs. SuppressFinalize afterwards stops the
            // runtime from finalizing the object again.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Read only in Init, so the container is needed only when the first handler after an empty
        /// state is added.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds sink helpers in the order they were added; it is null before Init and again after
        /// the last remove_.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null before the first add_ and after the last remove_; add_ checks it to decide whether
        /// to run Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    }
}
