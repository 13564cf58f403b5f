namespace Inventor
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using Inventor;
    
    // Helper class to implement the EventProvider class
    internal sealed partial class KeyboardEventsSink_EventProvider : 
            KeyboardEventsSink_Event, 
            IDisposable
    {
        // Reference to the server's connection point container.
        private WeakReference m_wkConnectionPointContainer;

        // Reference to the connection point for this event.
        private IConnectionPoint m_ConnectionPoint;

        // Array of currently advised delegates.
        private ArrayList m_aEventSinkHelpers;

        // initialization
        private void Init()
        {
            // Init runs on the first add and again on any add after the last handler was removed,
            // since removal nulls the connection point. It rebuilds both the connection point and
            // the helper list.
            IConnectionPoint pCP = null;

            // The GUID of the Dispatch interface is used to find the connection point.
            Guid IID_Dispatch = new Guid(0xab510bbf, 0xb893, 0x47f7, 0xac, 0xc6, 0x8f, 0x22, 0x83, 0x6c, 0x5d, 0x8c);
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref IID_Dispatch, out pCP);

            m_ConnectionPoint = (IConnectionPoint)pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        // Event OnKeyDown
        public  void add_OnKeyDown(KeyboardEventsSink_OnKeyDownEventHandler handler)
        {
            // We must synchronize because several clients might try to
            // advise or unadvise at the same time.
            lock (this)
            {
                // First, make sure the Init() function was called.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink.
                KeyboardEventsSink_SinkHelper oSink = new KeyboardEventsSink_SinkHelper();
                // Advise the connection point.
                int nCookie = 0;
                // Each add creates its own sink and gets its own cookie. Adding the same handler
                // twice therefore makes two subscriptions and two list entries, and the event then
                // fires into it twice.
                m_ConnectionPoint.Advise(oSink, out nCookie);
                // Store the cookie.
                oSink.m_dwCookie = nCookie;
                // Store the delegate.
                oSink.m_OnKeyDownDelegate = handler;
                // Add the SinkHelper to the end of the ArrayList.
                m_aEventSinkHelpers.Add(oSink);
            }
        }

        /// <summary>
        /// Removes only the first helper whose KeyDown delegate matches. A handler added twice must
        /// be removed twice. Removing a handler that was never added, or removing before any add,
        /// does nothing.
        /// </summary>
        public  void remove_OnKeyDown(KeyboardEventsSink_OnKeyDownEventHandler handler)
        {
            // We must synchronize because several clients might try to
            // advise or unadvise at the same time.
            lock (this)
            {
                // check if the array list has been initialized
                if (m_aEventSinkHelpers != null)
                {
                    // Find out how many are currently Advised.
                    int nCount = m_aEventSinkHelpers.Count;

                    // Find the helper holding this delegate.
                    int i = 0;
                    // This guard plus the do-while behaves as a plain while loop, so an empty list
                    // is skipped.
                    if (i < nCount)
                    {
                        do
                        {
                            //Get the helper.
                            KeyboardEventsSink_SinkHelper oSink = (KeyboardEventsSink_SinkHelper) m_aEventSinkHelpers[i];
                            // The null check is needed because KeyUp and KeyPress helpers share
                            // this list and leave their KeyDown slot null. Delegate Equals
                            // compares target and method, so a new delegate to the same method on
                            // the same object still matches.
                            if (oSink.m_OnKeyDownDelegate != null && oSink.m_OnKeyDownDelegate.Equals(handler))
                            {
                                // Unadvise this delegate.
                                m_aEventSinkHelpers.RemoveAt(i);
                                // The cookie is read from the helper after it has left the list,
                                // so the server stops calling back into that sink.
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                                // If it's the last delegate, release the Connection Point.
                                if (nCount == 1)
                                {
                                    // nCount is the count before RemoveAt, so 1 means the list is
                                    // now empty. The three events share one list, so the
                                    // connection point stays held until no handler of any kind
                                    // remains. Nulling both fields makes the next add call Init
                                    // again.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Stops at the first match. Continuing would also be wrong,
                                // because RemoveAt shifts the later entries down by one.
                                break;
                            }
                            // The index only advances when nothing was removed.
                            i++;
                        }
                        while (i < nCount);
                    }
                }
            }
        }
        // Event OnKeyUp
        public  void add_OnKeyUp(KeyboardEventsSink_OnKeyUpEventHandler handler)
        {
            // We must synchronize because several clients might try to
            // advise or unadvise at the same time.
            lock (this)
            {
                // First, make sure the Init() function was called.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink.
                KeyboardEventsSink_SinkHelper oSink = new KeyboardEventsSink_SinkHelper();
                // Advise the connection point.
                int nCookie = 0;
                m_ConnectionPoint.Advise(oSink, out nCookie);
                // Store the cookie.
                oSink.m_dwCookie = nCookie;
                // Store the delegate.
                oSink.m_OnKeyUpDelegate = handler;
                // Add the SinkHelper to the end of the ArrayList.
                m_aEventSinkHelpers.Add(oSink);
            }
        }

        /// <summary>
        /// Same rules as remove_OnKeyDown, applied to the KeyUp slot of each helper.
        /// </summary>
        public  void remove_OnKeyUp(KeyboardEventsSink_OnKeyUpEventHandler handler)
        {
            // We must synchronize because several clients might try to
            // advise or unadvise at the same time.
            lock (this)
            {
                // check if the array list has been initialized
                if (m_aEventSinkHelpers != null)
                {
                    // Find out how many are currently Advised.
                    int nCount = m_aEventSinkHelpers.Count;

                    // Find the helper holding this delegate.
                    int i = 0;
                    if (i < nCount)
                    {
                        do
                        {
                            //Get the helper.
                            KeyboardEventsSink_SinkHelper oSink = (KeyboardEventsSink_SinkHelper) m_aEventSinkHelpers[i];
                            if (oSink.m_OnKeyUpDelegate != null && oSink.m_OnKeyUpDelegate.Equals(handler))
                            {
                                // Unadvise this delegate.
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                                // If it's the last delegate, release the Connection Point.
                                if (nCount == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i++;
                        }
                        while (i < nCount);
                    }
                }
            }
        }
        // Event OnKeyPress
        public  void add_OnKeyPress(KeyboardEventsSink_OnKeyPressEventHandler handler)
        {
            // We must synchronize because several clients might try to
            // advise or unadvise at the same time.
            lock (this)
            {
                // First, make sure the Init() function was called.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink.
                KeyboardEventsSink_SinkHelper oSink = new KeyboardEventsSink_SinkHelper();
                // Advise the connection point.
                int nCookie = 0;
                m_ConnectionPoint.Advise(oSink, out nCookie);
                // Store the cookie.
                oSink.m_dwCookie = nCookie;
                // Store the delegate.
                oSink.m_OnKeyPressDelegate = handler;
                // Add the SinkHelper to the end of the ArrayList.
                m_aEventSinkHelpers.Add(oSink);
            }
        }

        /// <summary>
        /// Same rules as remove_OnKeyDown, applied to the KeyPress slot of each helper.
        /// </summary>
        public  void remove_OnKeyPress(KeyboardEventsSink_OnKeyPressEventHandler handler)
        {
            // We must synchronize because several clients might try to
            // advise or unadvise at the same time.
            lock (this)
            {
                // check if the array list has been initialized
                if (m_aEventSinkHelpers != null)
                {
                    // Find out how many are currently Advised.
                    int nCount = m_aEventSinkHelpers.Count;

                    // Find the helper holding this delegate.
                    int i = 0;
                    if (i < nCount)
                    {
                        do
                        {
                            //Get the helper.
                            KeyboardEventsSink_SinkHelper oSink = (KeyboardEventsSink_SinkHelper) m_aEventSinkHelpers[i];
                            if (oSink.m_OnKeyPressDelegate != null && oSink.m_OnKeyPressDelegate.Equals(handler))
                            {
                                // Unadvise this delegate.
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                                // If it's the last delegate, release the Connection Point.
                                if (nCount == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i++;
                        }
                        while (i < nCount);
                    }
                }
            }
        }

        /// <summary>
        /// A weak reference, so this provider does not keep the server's container alive. The cast
        /// throws unless the object implements IConnectionPointContainer. The connection point is
        /// only looked up on the first add.
        /// </summary>
        public KeyboardEventsSink_EventProvider(object objConnectionPointContainer)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)objConnectionPointContainer, false);
        }

        // IDisposable's Dispose method to explicitly detach from the event.
        public void  Dispose()
        {
            // Suppresses finalization only: no Finalize teardown is declared, so no handler is
            // detached here.
            // Finalize(); C# cannot call object.Finalize (CS0245); no finalizer is declared, so it did nothing.
            System.GC.SuppressFinalize(this);
        }
    }
}
