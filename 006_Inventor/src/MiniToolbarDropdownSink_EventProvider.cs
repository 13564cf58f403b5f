/*
 * Exposes five callbacks of a mini-toolbar dropdown COM source as .NET events. The first handler
 * added makes Init look up the connection point on the weakly held container. Each add creates a
 * MiniToolbarDropdownSink_SinkHelper that carries only that handler, advises it, and keeps it with
 * its cookie in a list shared by every event. Removing a handler unadvises the first helper with
 * an equal delegate; when that helper was the last one, the connection point is released and both
 * fields are nulled so the next add starts over. A lock on the provider guards all of it.
 */
namespace Inventor
{
    internal sealed partial class MiniToolbarDropdownSink_EventProvider : MiniToolbarDropdownSink_Event, System.IDisposable
    {
        /// <summary>
        /// Weak, so subscribing does not keep the container alive. The container must still be
        /// reachable when Init dereferences it.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Helpers for all five events live here. It is null before the first add and again after
        /// the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Whether this is null decides, at each add, whether Init runs first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only from an add accessor, under the lock and while no connection exists. It
        /// creates the connection point and an empty helper list together.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint loConnectionPoint = null;
            // Identifies the outgoing sink interface whose connection point the container is asked
            // for.
            System.Guid loInterfaceID = new System.Guid(new byte[] { 0x24, 0x59, 0xAC, 0x8A, 0xF8, 0x81, 0x60, 0x47, 0x9B, 0xA0, 0x3B, 0xD4, 0x08, 0xFA, 0x7B, 0xA5 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref loInterfaceID, out loConnectionPoint);
            m_ConnectionPoint = loConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each handler added here gets its own helper and COM connection. The source's pre-menu
        /// callback reaches it through that helper.
        /// </summary>
        public event Inventor.MiniToolbarDropdownSink_OnPreMenuDisplayEventHandler OnPreMenuDisplay
        {
            add
            {
                // Serializes this add with every other add and remove on the provider.
                System.Threading.Monitor.Enter(this);
                try {

                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }

                    // A new helper per add means duplicate handlers are separate connections, each
                    // removed by a separate remove.
                    Inventor.MiniToolbarDropdownSink_SinkHelper loHelper = new Inventor.MiniToolbarDropdownSink_SinkHelper();
                    int cookie = 0;
                    // The cookie from Advise is stored on the helper, because Unadvise needs it
                    // later to drop this sink alone.
                    m_ConnectionPoint.Advise(loHelper, out cookie);
                    loHelper.m_dwCookie = cookie;
                    loHelper.m_OnPreMenuDisplayDelegate = value;
                    m_aEventSinkHelpers.Add(loHelper);

                } finally {
                    //this code will always execute.
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try {
                    // A null list means nothing is subscribed, so the remove returns without
                    // touching the connection point.
                    if (m_aEventSinkHelpers != null)
                    {
                        // Captured before RemoveAt, so it still includes the helper being removed.
                        int nCount = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < nCount; i++)
                        {
                            Inventor.MiniToolbarDropdownSink_SinkHelper loHelper = (Inventor.MiniToolbarDropdownSink_SinkHelper)m_aEventSinkHelpers[i];
                            // Helpers for other events hold null here and are skipped. An equal
                            // delegate, meaning the same target and method, matches even if it is
                            // a different instance.
                            if (loHelper.m_OnPreMenuDisplayDelegate != null && (loHelper.m_OnPreMenuDisplayDelegate.Equals(value) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(loHelper.m_dwCookie);

                                // True only when this helper was the last of any event. Example:
                                // one select handler and one hover handler give nCount 2 on the
                                // first remove, so the connection stays; the second remove sees 1
                                // and releases it.
                                if (nCount <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                        }
                    }
                } finally {
                    //this code will always execute.
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Select handlers receive the chosen item and share the helper list and connection with
        /// the other events.
        /// </summary>
        public event Inventor.MiniToolbarDropdownSink_OnSelectEventHandler OnSelect
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try {

                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }

                    Inventor.MiniToolbarDropdownSink_SinkHelper loHelper = new Inventor.MiniToolbarDropdownSink_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(loHelper, out cookie);
                    loHelper.m_dwCookie = cookie;
                    // Assigned after Advise; until then the helper's null check ignores any
                    // callback.
                    loHelper.m_OnSelectDelegate = value;
                    m_aEventSinkHelpers.Add(loHelper);

                } finally {
                    //this code will always execute.
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try {
                    // Removing before any add, or after everything was removed, finds a null list
                    // and does nothing.
                    if (m_aEventSinkHelpers != null)
                    {
                        int nCount = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < nCount; i++)
                        {
                            Inventor.MiniToolbarDropdownSink_SinkHelper loHelper = (Inventor.MiniToolbarDropdownSink_SinkHelper)m_aEventSinkHelpers[i];
                            if (loHelper.m_OnSelectDelegate != null && (loHelper.m_OnSelectDelegate.Equals(value) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(loHelper.m_dwCookie);

                                // Releasing and nulling here is what makes the next add call Init
                                // again.
                                if (nCount <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                // Only one helper goes per call; the break also keeps the loop
                                // from using the stale nCount.
                                break;
                            }
                        }
                    }
                } finally {
                    //this code will always execute.
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Handlers here receive the item the source reports as removed.
        /// </summary>
        public event Inventor.MiniToolbarDropdownSink_OnItemRemoveEventHandler OnItemRemove
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try {

                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }

                    Inventor.MiniToolbarDropdownSink_SinkHelper loHelper = new Inventor.MiniToolbarDropdownSink_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(loHelper, out cookie);
                    loHelper.m_dwCookie = cookie;
                    // Only this delegate is set on the helper, so its other callbacks are no-ops.
                    loHelper.m_OnItemRemoveDelegate = value;
                    m_aEventSinkHelpers.Add(loHelper);

                } finally {
                    //this code will always execute.
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_aEventSinkHelpers != null)
                    {
                        int nCount = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < nCount; i++)
                        {
                            Inventor.MiniToolbarDropdownSink_SinkHelper loHelper = (Inventor.MiniToolbarDropdownSink_SinkHelper)m_aEventSinkHelpers[i];
                            // A null value or an unknown delegate never matches, so every
                            // connection stays in place.
                            if (loHelper.m_OnItemRemoveDelegate != null && (loHelper.m_OnItemRemoveDelegate.Equals(value) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(loHelper.m_dwCookie);

                                if (nCount <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                        }
                    }
                } finally {
                    //this code will always execute.
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Hover-end handlers receive the item the pointer left.
        /// </summary>
        public event Inventor.MiniToolbarDropdownSink_OnItemHoverEndEventHandler OnItemHoverEnd
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try {

                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }

                    Inventor.MiniToolbarDropdownSink_SinkHelper loHelper = new Inventor.MiniToolbarDropdownSink_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(loHelper, out cookie);
                    loHelper.m_dwCookie = cookie;
                    // If Advise threw above, this line is never reached and the helper stays out
                    // of the list.
                    loHelper.m_OnItemHoverEndDelegate = value;
                    m_aEventSinkHelpers.Add(loHelper);

                } finally {
                    //this code will always execute.
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_aEventSinkHelpers != null)
                    {
                        int nCount = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < nCount; i++)
                        {
                            Inventor.MiniToolbarDropdownSink_SinkHelper loHelper = (Inventor.MiniToolbarDropdownSink_SinkHelper)m_aEventSinkHelpers[i];
                            // Only the first equal delegate is removed, so one remove undoes one
                            // add.
                            if (loHelper.m_OnItemHoverEndDelegate != null && (loHelper.m_OnItemHoverEndDelegate.Equals(value) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(loHelper.m_dwCookie);

                                if (nCount <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                        }
                    }
                } finally {
                    //this code will always execute.
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Hover-start handlers follow the same connection and cookie steps as the other events.
        /// </summary>
        public event Inventor.MiniToolbarDropdownSink_OnItemHoverStartEventHandler OnItemHoverStart
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try {

                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }

                    Inventor.MiniToolbarDropdownSink_SinkHelper loHelper = new Inventor.MiniToolbarDropdownSink_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(loHelper, out cookie);
                    loHelper.m_dwCookie = cookie;
                    // Stored after Advise, so a callback arriving first is ignored.
                    loHelper.m_OnItemHoverStartDelegate = value;
                    m_aEventSinkHelpers.Add(loHelper);

                } finally {
                    //this code will always execute.
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_aEventSinkHelpers != null)
                    {
                        int nCount = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < nCount; i++)
                        {
                            Inventor.MiniToolbarDropdownSink_SinkHelper loHelper = (Inventor.MiniToolbarDropdownSink_SinkHelper)m_aEventSinkHelpers[i];
                            if (loHelper.m_OnItemHoverStartDelegate != null && (loHelper.m_OnItemHoverStartDelegate.Equals(value) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(loHelper.m_dwCookie);

                                // The connection point is kept while helpers for any other event
                                // remain.
                                if (nCount <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                        }
                    }
                } finally {
                    //this code will always execute.
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Only records the container; the cast throws InvalidCastException if the object does not
        /// expose IConnectionPointContainer.
        /// </summary>
        public MiniToolbarDropdownSink_EventProvider(object iConnectionContainer)
        {
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)iConnectionContainer, false);
        }

        public void Dispose(){
            // Runs the type's Finalize through reflection, then stops the garbage collector from
            // finalizing this object again.
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
