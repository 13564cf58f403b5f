/*
 * Turns COM connection-point callbacks for a mini-toolbar combo box into ordinary .NET events. The
 * first handler added makes Init find the connection point on the weakly held container. Each add
 * then creates a sink helper carrying just that handler, advises it, and keeps the helper with its
 * cookie in one list shared by all five events. When the source calls the sink interface, the
 * helper forwards the call to its delegate. A remove unadvises the first helper holding an equal
 * delegate and releases the connection point once the last helper is gone, all under a lock on the
 * provider.
 */
namespace Inventor
{
    /// <summary>
    /// Hidden from type library browsers and given no generated class interface, so COM sees the
    /// object only through the sink interface it implements. The provider sets exactly one delegate
    /// field below on each instance it creates.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class MiniToolbarComboBoxSink_SinkHelper : MiniToolbarComboBoxSink 
    {
        /// <summary>
        /// The fields are public so the provider can fill them after Advise and compare them during
        /// removal. A null field makes the matching callback return without doing anything.
        /// </summary>
        public Inventor.MiniToolbarComboBoxSink_OnPreMenuDisplayEventHandler m_OnPreMenuDisplayDelegate;
        public Inventor.MiniToolbarComboBoxSink_OnItemHoverEndEventHandler m_OnItemHoverEndDelegate;
        public Inventor.MiniToolbarComboBoxSink_OnItemHoverStartEventHandler m_OnItemHoverStartDelegate;
        public Inventor.MiniToolbarComboBoxSink_OnItemRemoveEventHandler m_OnItemRemoveDelegate;
        public Inventor.MiniToolbarComboBoxSink_OnSelectEventHandler m_OnSelectDelegate;

        /// <summary>
        /// Holds the cookie that IConnectionPoint.Advise returned for this helper; the provider
        /// hands it back to Unadvise to end just this connection. It is 0 until Advise succeeds.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The event source calls this through the sink interface. It forwards to the stored
        /// handler, or does nothing when this helper was made for another event.
        /// </summary>
        public void OnPreMenuDisplay() {

            if (m_OnPreMenuDisplayDelegate != null)
            {
                m_OnPreMenuDisplayDelegate();
                return;
            }
        }

        /// <summary>
        /// The item from the source goes straight to the handler; the helper neither inspects it
        /// nor keeps it.
        /// </summary>
        public void OnItemHoverEnd(Inventor.MiniToolbarListItem item) {

            if (m_OnItemHoverEndDelegate != null)
            {
                m_OnItemHoverEndDelegate(item);
                return;
            }
        }

        public void OnItemHoverStart(Inventor.MiniToolbarListItem item) {

            if (m_OnItemHoverStartDelegate != null)
            {
                m_OnItemHoverStartDelegate(item);
                return;
            }
        }

        public void OnItemRemove(Inventor.MiniToolbarListItem item) {

            if (m_OnItemRemoveDelegate != null)
            {
                m_OnItemRemoveDelegate(item);
                return;
            }
        }

        /// <summary>
        /// Forwards the chosen item the same way, and is a no-op when no select handler was
        /// attached to this helper.
        /// </summary>
        public void OnSelect(Inventor.MiniToolbarListItem item) {

            if (m_OnSelectDelegate != null)
            {
                m_OnSelectDelegate(item);
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly creates helpers. The explicit resets leave every
        /// callback inert until the provider assigns a delegate.
        /// </summary>
        internal MiniToolbarComboBoxSink_SinkHelper()
        {
        	m_dwCookie = 0;
            m_OnPreMenuDisplayDelegate = null;
            m_OnItemHoverEndDelegate = null;
            m_OnItemHoverStartDelegate = null;
            m_OnItemRemoveDelegate = null;
            m_OnSelectDelegate = null;
        }
    }

    internal sealed partial class MiniToolbarComboBoxSink_EventProvider : MiniToolbarComboBoxSink_Event, System.IDisposable
    {
        /// <summary>
        /// Holds only a weak reference, so the provider does not by itself keep the container
        /// alive. Init dereferences it, so the container must still be reachable when the first
        /// handler is added.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One list serves all five events. Init creates it and the last removal sets it back to
        /// null, so null means there are no active subscriptions.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null both before the first add and after the last remove. Each add tests it to decide
        /// whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs only inside an add accessor, under the lock and while no connection is held. It
        /// sets the connection point and a fresh helper list together.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint loConnectionPoint = null;
            // Identifies the outgoing interface whose connection point is wanted.
            // FindConnectionPoint returns that point through the out parameter.
            System.Guid loInterfaceID = new System.Guid(new byte[] { 0xAD, 0x3E, 0x21, 0x5A, 0x62, 0x8C, 0xE8, 0x4E, 0xB9, 0x9A, 0x61, 0xA0, 0x9F, 0x2F, 0x56, 0xE3 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref loInterfaceID, out loConnectionPoint);
            m_ConnectionPoint = loConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each add advises a new helper, so every handler gets its own COM connection and cookie.
        /// Adding the same delegate twice makes two connections, and each one forwards to it.
        /// </summary>
        public event Inventor.MiniToolbarComboBoxSink_OnPreMenuDisplayEventHandler OnPreMenuDisplay
        {
            add
            {
                // Locking on the provider makes the add and remove accessors run one at a time, so
                // Init is not run twice and the list is not changed concurrently.
                System.Threading.Monitor.Enter(this);
                try {

                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }

                    Inventor.MiniToolbarComboBoxSink_SinkHelper loHelper = new Inventor.MiniToolbarComboBoxSink_SinkHelper();
                    int cookie = 0;
                    // Advise registers the helper as a sink and returns its cookie. If Advise
                    // throws, the helper never reaches the list and the finally block still
                    // releases the lock.
                    m_ConnectionPoint.Advise(loHelper, out cookie);
                    loHelper.m_dwCookie = cookie;
                    // The delegate is stored only after Advise returns. Until then the helper's
                    // null check turns any early callback into a no-op.
                    loHelper.m_OnPreMenuDisplayDelegate = value;
                    m_aEventSinkHelpers.Add(loHelper);

                } finally {
                    //this code will always execute.
                    System.Threading.Monitor.Exit(this);
                }
            }
            // Disconnects only the first helper whose pre-menu handler equals value. If no helper
            // exists, or the delegate was never added, nothing changes.
            remove
            {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_aEventSinkHelpers != null)
                    {
                        // nCount is the list size before removal, and it counts helpers for all
                        // five events, not just this one.
                        int nCount = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < nCount; i++)
                        {
                            Inventor.MiniToolbarComboBoxSink_SinkHelper loHelper = (Inventor.MiniToolbarComboBoxSink_SinkHelper)m_aEventSinkHelpers[i];
                            // The null test skips helpers made for other events. Delegate Equals
                            // compares target and method, so a separately created delegate for the
                            // same method and object also matches.
                            if (loHelper.m_OnPreMenuDisplayDelegate != null && (loHelper.m_OnPreMenuDisplayDelegate.Equals(value) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(loHelper.m_dwCookie);

                                // nCount of 1 means this was the only helper of any event.
                                // Example: with one OnSelect and one OnItemRemove handler,
                                // removing OnSelect sees nCount 2 and keeps the connection;
                                // removing OnItemRemove then sees 1 and releases it.
                                if (nCount <= 1)
                                {
                                    // Drops the runtime's reference to the connection point.
                                    // Nulling both fields afterwards makes the next add run Init
                                    // again.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                // Only one helper is removed per call. Stopping here also matters
                                // because nCount no longer matches the shortened list.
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
        /// Handlers added here receive the list item that the source passes to the helper's
        /// OnItemHoverEnd.
        /// </summary>
        public event Inventor.MiniToolbarComboBoxSink_OnItemHoverEndEventHandler OnItemHoverEnd
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try {

                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }

                    Inventor.MiniToolbarComboBoxSink_SinkHelper loHelper = new Inventor.MiniToolbarComboBoxSink_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(loHelper, out cookie);
                    loHelper.m_dwCookie = cookie;
                    // Only this field is set, so the helper's other four callbacks do nothing.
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
                            Inventor.MiniToolbarComboBoxSink_SinkHelper loHelper = (Inventor.MiniToolbarComboBoxSink_SinkHelper)m_aEventSinkHelpers[i];
                            if (loHelper.m_OnItemHoverEndDelegate != null && (loHelper.m_OnItemHoverEndDelegate.Equals(value) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(loHelper.m_dwCookie);

                                // Releasing waits until no helper of any kind remains. Removing
                                // the last hover-end handler keeps the connection while an
                                // OnSelect handler is still subscribed.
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
        /// Hover-start subscriptions follow the same add and remove steps, and each one holds its
        /// own connection and cookie.
        /// </summary>
        public event Inventor.MiniToolbarComboBoxSink_OnItemHoverStartEventHandler OnItemHoverStart
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try {

                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }

                    Inventor.MiniToolbarComboBoxSink_SinkHelper loHelper = new Inventor.MiniToolbarComboBoxSink_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(loHelper, out cookie);
                    loHelper.m_dwCookie = cookie;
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
                            Inventor.MiniToolbarComboBoxSink_SinkHelper loHelper = (Inventor.MiniToolbarComboBoxSink_SinkHelper)m_aEventSinkHelpers[i];
                            if (loHelper.m_OnItemHoverStartDelegate != null && (loHelper.m_OnItemHoverStartDelegate.Equals(value) == true))
                            {
                                // The cookie saved at add time tells the connection point which
                                // sink to drop.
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
        /// Handlers here receive the item that the source reports through OnItemRemove.
        /// </summary>
        public event Inventor.MiniToolbarComboBoxSink_OnItemRemoveEventHandler OnItemRemove
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try {

                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }

                    Inventor.MiniToolbarComboBoxSink_SinkHelper loHelper = new Inventor.MiniToolbarComboBoxSink_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(loHelper, out cookie);
                    loHelper.m_dwCookie = cookie;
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
                            Inventor.MiniToolbarComboBoxSink_SinkHelper loHelper = (Inventor.MiniToolbarComboBoxSink_SinkHelper)m_aEventSinkHelpers[i];
                            // Passing null, or a delegate that is not stored, never matches, so
                            // the call leaves every connection in place.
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
        /// Select handlers get the chosen item. They share the helper list and the connection point
        /// with the other four events.
        /// </summary>
        public event Inventor.MiniToolbarComboBoxSink_OnSelectEventHandler OnSelect
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try {

                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }

                    Inventor.MiniToolbarComboBoxSink_SinkHelper loHelper = new Inventor.MiniToolbarComboBoxSink_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(loHelper, out cookie);
                    loHelper.m_dwCookie = cookie;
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
                    if (m_aEventSinkHelpers != null)
                    {
                        int nCount = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < nCount; i++)
                        {
                            Inventor.MiniToolbarComboBoxSink_SinkHelper loHelper = (Inventor.MiniToolbarComboBoxSink_SinkHelper)m_aEventSinkHelpers[i];
                            // Matching stops at the first equal delegate, so one remove undoes one
                            // add of that delegate.
                            if (loHelper.m_OnSelectDelegate != null && (loHelper.m_OnSelectDelegate.Equals(value) == true))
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
        /// No connection is made here; nothing connects until the first handler is added. The cast
        /// throws InvalidCastException if the object does not expose IConnectionPointContainer.
        /// </summary>
        public MiniToolbarComboBoxSink_EventProvider(object iConnectionContainer)
        {
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)iConnectionContainer, false);
        }

        public void Dispose(){
            // Invokes the type's Finalize method through reflection to run its cleanup, then tells
            // the garbage collector not to finalize this object again.
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
