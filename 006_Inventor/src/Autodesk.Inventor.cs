namespace Inventor
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>Provides access to event members for the RxDocumentEvents object.</summary>
    internal sealed partial class IRxDocumentEvents_EventProvider : IRxDocumentEvents_Event, IDisposable
    {
        
        /// <summary>
        /// The container is held weakly so this provider does not keep the COM object alive. Init
        /// reads Target at the first add, so the container must still be reachable then. If it has
        /// been collected, Target is null and the call throws.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per added handler, for all event kinds together. It is null before
        /// the first add and again after the last handler is removed, and it is non-null exactly
        /// when m_ConnectionPoint is.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not connected, and each add method treats that null as the signal to run
        /// Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point and starts an empty helper list. Callers hold the lock on
        /// this, so two first subscriptions cannot both run it.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            // Guid(byte[]) needs exactly 16 bytes in its own field layout. This value is the
            // interface ID passed to FindConnectionPoint.
            System.Guid tmpIID = new Guid(new byte[] { 167, 154, 16, 112, 193, 99, 210, 17, 183, 139, 0, 96, 176, 236, 2, 11 });
            // Get the Connection Point Container object
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tmpConnectionPoint));
            // Init runs only while m_ConnectionPoint is null, and remove clears both fields
            // together, so this new list never discards helpers that are still advised.
            m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>Adds a handler for the OnSave event.</summary>
        ///
        /// <param name="handler">RxDocumentEvents_OnSaveEventHandler: Handler to add for the event.</param>
        public void add_OnSave(IRxDocumentEvents_OnSaveEventHandler handler)
        {
            // The Lock keyword ensures that one thread does not enter an 
            // executing segment of code while another thread is in the 
            // executing segment. If another thread attempts to enter a 
            // locked code, it will wait, block, until the object is 
            // released.
            System.Threading.Monitor.Enter(this);
            // The finally releases the lock even when Init or Advise throws. If Advise throws, no
            // helper is added to the list.
            try
            {
                // Does the Client need to seed the instance?
                if ((m_ConnectionPoint == null))
                {
                    // The first add, or the first add after the last remove released the
                    // connection point, connects here.
                    this.Init();
                }
                // Create a Event handler
                IRxDocumentEvents_SinkHelper aEventSinkHelper = new IRxDocumentEvents_SinkHelper();
                int iCookie = 0;
                // Connect to the connection point
                m_ConnectionPoint.Advise(aEventSinkHelper, out iCookie);
                // Unadvise needs this exact cookie to detach this one sink, so the cookie is kept
                // on the helper itself.
                aEventSinkHelper.m_dwCookie = iCookie;
                // Assign the RxDocumentEvents delegate to Underlieing COM object.
                // Object is event sink.
                aEventSinkHelper.m_OnSaveDelegate = handler;
                // The helper joins the list only after Advise has returned its cookie, so every
                // entry can later be unadvised. Adding the same handler twice advises two separate
                // sinks, and each remove call detaches one of them.
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>Removes a handler for the OnSave event.</summary>
        ///
        /// <param name="handler">RxDocumentEvents_OnSaveEventHandler: Handler to remove for the event.</param>
        public void remove_OnSave(IRxDocumentEvents_OnSaveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means nothing is subscribed, so removing then does nothing. A
                // handler that was never added is ignored the same way.
                if (!(m_aEventSinkHelpers == null))
                {
                    // Count is read once, before RemoveAt, so aCount == 1 below means the list
                    // held only this helper and is now empty. Keeping this stale count is sound
                    // only because the loop breaks right after the removal.
                    int aCount = m_aEventSinkHelpers.Count;
                    int i;
                    for (i = 0; (i < aCount); i = (i + 1))
                    {
                        IRxDocumentEvents_SinkHelper aEventSinkHelper = ((IRxDocumentEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Only helpers created by add_OnSave have this field set, and helpers for
                        // other events leave it null and are skipped. Delegate.Equals compares
                        // target and method, so a fresh delegate for the same method and object
                        // still matches. Only the first match is removed.
                        if ((!(aEventSinkHelper.m_OnSaveDelegate == null) 
                                    && aEventSinkHelper.m_OnSaveDelegate.Equals(handler)))
                        {
                            // The entry leaves the list before Unadvise is called with its cookie.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // the given delegate was found
                            // Delegate found!
                            // Need to remove the connection point.
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // Destroy the connection point when all clients have unadvised.
                            if ((aCount == 1))
                            {
                                // Once the last sink is detached, ReleaseComObject drops this
                                // wrapper's reference. The field is nulled right after because a
                                // released wrapper can no longer be called.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Both fields go null together, so the next add runs Init and the
                                // null check at the top of every remove method stays valid.
                                m_aEventSinkHelpers = null;
                            }
                            // Stop at the first match, since aCount no longer equals the list
                            // length after RemoveAt.
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>Adds a handler for the OnClose event.</summary>
        ///
        /// <param name="handler">RxDocumentEvents_OnCloseEventHandler: Handler to add for the event.</param>
        public void add_OnClose(IRxDocumentEvents_OnCloseEventHandler handler)
        {
            // The Lock keyword ensures that one thread does not enter an 
            // executing segment of code while another thread is in the 
            // executing segment. If another thread attempts to enter a 
            // locked code, it will wait, block, until the object is 
            // released.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Does the Client need to seed the instance?
                if ((m_ConnectionPoint == null))
                {
                    // All event kinds share one connection point, so any add method may be the one
                    // that connects.
                    this.Init();
                }
                // Create a Event handler
                IRxDocumentEvents_SinkHelper aEventSinkHelper = new IRxDocumentEvents_SinkHelper();
                int iCookie = 0;
                // Connect to the connection point
                m_ConnectionPoint.Advise(aEventSinkHelper, out iCookie);
                aEventSinkHelper.m_dwCookie = iCookie;
                // Assign the RxDocumentEvents delegate to Underlieing COM object.
                // Object is event sink.
                aEventSinkHelper.m_OnCloseDelegate = handler;
                // Each helper carries only the delegate for the event it was created for. The
                // others stay null.
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>Removes a handler for the OnClose event.</summary>
        ///
        /// <param name="handler">RxDocumentEvents_OnCloseEventHandler: Handler to remove for the event.</param>
        public void remove_OnClose(IRxDocumentEvents_OnCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (!(m_aEventSinkHelpers == null))
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    int i;
                    for (i = 0; (i < aCount); i = (i + 1))
                    {
                        IRxDocumentEvents_SinkHelper aEventSinkHelper = ((IRxDocumentEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Only helpers made by add_OnClose carry this delegate, and the first
                        // equal one is removed.
                        if ((!(aEventSinkHelper.m_OnCloseDelegate == null) 
                                    && aEventSinkHelper.m_OnCloseDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // the given delegate was found
                            // Delegate found!
                            // Need to remove the connection point.
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // Destroy the connection point when all clients have unadvised.
                            if ((aCount == 1))
                            {
                                // The helper list is shared by every event kind, so whichever
                                // remove method detaches the last helper also releases the shared
                                // connection point.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>Adds a handler for the OnNewView event.</summary>
        ///
        /// <param name="handler">RxDocumentEvents_OnNewViewEventHandler: Handler to add for the event.</param>
        public void add_OnNewView(IRxDocumentEvents_OnNewViewEventHandler handler)
        {
            // The Lock keyword ensures that one thread does not enter an 
            // executing segment of code while another thread is in the 
            // executing segment. If another thread attempts to enter a 
            // locked code, it will wait, block, until the object is 
            // released.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Does the Client need to seed the instance?
                if ((m_ConnectionPoint == null))
                {
                    // Shared lazy connect, the same rule as for OnSave.
                    this.Init();
                }
                // Create a Event handler
                IRxDocumentEvents_SinkHelper aEventSinkHelper = new IRxDocumentEvents_SinkHelper();
                int iCookie = 0;
                // Connect to the connection point
                m_ConnectionPoint.Advise(aEventSinkHelper, out iCookie);
                aEventSinkHelper.m_dwCookie = iCookie;
                // Assign the RxDocumentEvents delegate to Underlieing COM object.
                // Object is event sink.
                aEventSinkHelper.m_OnNewViewDelegate = handler;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>Removes a handler for the OnNewView event.</summary>
        ///
        /// <param name="handler">RxDocumentEvents_OnNewViewEventHandler: Handler to remove for the event.</param>
        public void remove_OnNewView(IRxDocumentEvents_OnNewViewEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (!(m_aEventSinkHelpers == null))
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    int i;
                    for (i = 0; (i < aCount); i = (i + 1))
                    {
                        IRxDocumentEvents_SinkHelper aEventSinkHelper = ((IRxDocumentEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Only helpers made by add_OnNewView match here, and the first equal one
                        // is removed.
                        if ((!(aEventSinkHelper.m_OnNewViewDelegate == null) 
                                    && aEventSinkHelper.m_OnNewViewDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // the given delegate was found
                            // Delegate found!
                            // Need to remove the connection point.
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // Destroy the connection point when all clients have unadvised.
                            if ((aCount == 1))
                            {
                                // Runs only when this was the last helper of any event kind.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>Adds a handler for the OnCloseView event.</summary>
        ///
        /// <param name="handler">RxDocumentEvents_OnCloseViewEventHandler: Handler to add for the event.</param>
        public void add_OnCloseView(IRxDocumentEvents_OnCloseViewEventHandler handler)
        {
            // The Lock keyword ensures that one thread does not enter an 
            // executing segment of code while another thread is in the 
            // executing segment. If another thread attempts to enter a 
            // locked code, it will wait, block, until the object is 
            // released.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Does the Client need to seed the instance?
                if ((m_ConnectionPoint == null))
                {
                    // Shared lazy connect, the same rule as for OnSave.
                    this.Init();
                }
                // Create a Event handler
                IRxDocumentEvents_SinkHelper aEventSinkHelper = new IRxDocumentEvents_SinkHelper();
                int iCookie = 0;
                // Connect to the connection point
                m_ConnectionPoint.Advise(aEventSinkHelper, out iCookie);
                aEventSinkHelper.m_dwCookie = iCookie;
                // Assign the RxDocumentEvents delegate to Underlieing COM object.
                // Object is event sink.
                aEventSinkHelper.m_OnCloseViewDelegate = handler;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>Removes a handler for the OnCloseView event.</summary>
        ///
        /// <param name="handler">RxDocumentEvents_OnCloseViewEventHandler: Handler to remove for the event.</param>
        public void remove_OnCloseView(IRxDocumentEvents_OnCloseViewEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (!(m_aEventSinkHelpers == null))
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    int i;
                    for (i = 0; (i < aCount); i = (i + 1))
                    {
                        IRxDocumentEvents_SinkHelper aEventSinkHelper = ((IRxDocumentEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Only helpers made by add_OnCloseView match here, and the first equal one
                        // is removed.
                        if ((!(aEventSinkHelper.m_OnCloseViewDelegate == null) 
                                    && aEventSinkHelper.m_OnCloseViewDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // the given delegate was found
                            // Delegate found!
                            // Need to remove the connection point.
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // Destroy the connection point when all clients have unadvised.
                            if ((aCount == 1))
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
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>Adds a handler for the OnActivateView event.</summary>
        ///
        /// <param name="handler">RxDocumentEvents_OnActivateViewEventHandler: Handler to add for the event.</param>
        public void add_OnActivateView(IRxDocumentEvents_OnActivateViewEventHandler handler)
        {
            // The Lock keyword ensures that one thread does not enter an 
            // executing segment of code while another thread is in the 
            // executing segment. If another thread attempts to enter a 
            // locked code, it will wait, block, until the object is 
            // released.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Does the Client need to seed the instance?
                if ((m_ConnectionPoint == null))
                {
                    // Shared lazy connect, the same rule as for OnSave.
                    this.Init();
                }
                // Create a Event handler
                IRxDocumentEvents_SinkHelper aEventSinkHelper = new IRxDocumentEvents_SinkHelper();
                int iCookie = 0;
                // Connect to the connection point
                m_ConnectionPoint.Advise(aEventSinkHelper, out iCookie);
                aEventSinkHelper.m_dwCookie = iCookie;
                // Assign the RxDocumentEvents delegate to Underlieing COM object.
                // Object is event sink.
                aEventSinkHelper.m_OnActivateViewDelegate = handler;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>Removes a handler for the OnActivateView event.</summary>
        ///
        /// <param name="handler">RxDocumentEvents_OnActivateViewEventHandler: Handler to remove for the event.</param>
        public void remove_OnActivateView(IRxDocumentEvents_OnActivateViewEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (!(m_aEventSinkHelpers == null))
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    int i;
                    for (i = 0; (i < aCount); i = (i + 1))
                    {
                        IRxDocumentEvents_SinkHelper aEventSinkHelper = ((IRxDocumentEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Only helpers made by add_OnActivateView match here, and the first equal
                        // one is removed.
                        if ((!(aEventSinkHelper.m_OnActivateViewDelegate == null) 
                                    && aEventSinkHelper.m_OnActivateViewDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // the given delegate was found
                            // Delegate found!
                            // Need to remove the connection point.
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // Destroy the connection point when all clients have unadvised.
                            if ((aCount == 1))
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
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>Adds a handler for the OnDeactivateView event.</summary>
        ///
        /// <param name="handler">RxDocumentEvents_OnDeactivateViewEventHandler: Handler to add for the event.</param>
        public void add_OnDeactivateView(IRxDocumentEvents_OnDeactivateViewEventHandler handler)
        {
            // The Lock keyword ensures that one thread does not enter an 
            // executing segment of code while another thread is in the 
            // executing segment. If another thread attempts to enter a 
            // locked code, it will wait, block, until the object is 
            // released.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Does the Client need to seed the instance?
                if ((m_ConnectionPoint == null))
                {
                    // Shared lazy connect, the same rule as for OnSave.
                    this.Init();
                }
                // Create a Event handler
                IRxDocumentEvents_SinkHelper aEventSinkHelper = new IRxDocumentEvents_SinkHelper();
                int iCookie = 0;
                // Connect to the connection point
                m_ConnectionPoint.Advise(aEventSinkHelper, out iCookie);
                aEventSinkHelper.m_dwCookie = iCookie;
                // Assign the RxDocumentEvents delegate to Underlieing COM object.
                // Object is event sink.
                aEventSinkHelper.m_OnDeactivateViewDelegate = handler;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>Removes a handler for the OnDeactivateView event.</summary>
        ///
        /// <param name="handler">RxDocumentEvents_OnDeactivateViewEventHandler: Handler to remove for the event.</param>
        public void remove_OnDeactivateView(IRxDocumentEvents_OnDeactivateViewEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (!(m_aEventSinkHelpers == null))
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    int i;
                    for (i = 0; (i < aCount); i = (i + 1))
                    {
                        IRxDocumentEvents_SinkHelper aEventSinkHelper = ((IRxDocumentEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Only helpers made by add_OnDeactivateView match here, and the first
                        // equal one is removed.
                        if ((!(aEventSinkHelper.m_OnDeactivateViewDelegate == null) 
                                    && aEventSinkHelper.m_OnDeactivateViewDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // the given delegate was found
                            // Delegate found!
                            // Need to remove the connection point.
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // Destroy the connection point when all clients have unadvised.
                            if ((aCount == 1))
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
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>Adds a handler for the OnActivate event.</summary>
        ///
        /// <param name="handler">RxDocumentEvents_OnActivateEventHandler: Handler to add for the event.</param>
        public void add_OnActivate(IRxDocumentEvents_OnActivateEventHandler handler)
        {
            // The Lock keyword ensures that one thread does not enter an 
            // executing segment of code while another thread is in the 
            // executing segment. If another thread attempts to enter a 
            // locked code, it will wait, block, until the object is 
            // released.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Does the Client need to seed the instance?
                if ((m_ConnectionPoint == null))
                {
                    // Shared lazy connect, the same rule as for OnSave.
                    this.Init();
                }
                // Create a Event handler
                IRxDocumentEvents_SinkHelper aEventSinkHelper = new IRxDocumentEvents_SinkHelper();
                int iCookie = 0;
                // Connect to the connection point
                m_ConnectionPoint.Advise(aEventSinkHelper, out iCookie);
                aEventSinkHelper.m_dwCookie = iCookie;
                // Assign the RxDocumentEvents delegate to Underlieing COM object.
                // Object is event sink.
                aEventSinkHelper.m_OnActivateDelegate = handler;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>Removes a handler for the OnActivate event.</summary>
        ///
        /// <param name="handler">RxDocumentEvents_OnActivateEventHandler: Handler to remove for the event.</param>
        public void remove_OnActivate(IRxDocumentEvents_OnActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (!(m_aEventSinkHelpers == null))
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    int i;
                    for (i = 0; (i < aCount); i = (i + 1))
                    {
                        IRxDocumentEvents_SinkHelper aEventSinkHelper = ((IRxDocumentEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Only helpers made by add_OnActivate match here, and the first equal one
                        // is removed.
                        if ((!(aEventSinkHelper.m_OnActivateDelegate == null) 
                                    && aEventSinkHelper.m_OnActivateDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // the given delegate was found
                            // Delegate found!
                            // Need to remove the connection point.
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // Destroy the connection point when all clients have unadvised.
                            if ((aCount == 1))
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
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>Adds a handler for the OnDeactivate event.</summary>
        ///
        /// <param name="handler">RxDocumentEvents_OnDeactivateEventHandler: Handler to add for the event.</param>
        public void add_OnDeactivate(IRxDocumentEvents_OnDeactivateEventHandler handler)
        {
            // The Lock keyword ensures that one thread does not enter an 
            // executing segment of code while another thread is in the 
            // executing segment. If another thread attempts to enter a 
            // locked code, it will wait, block, until the object is 
            // released.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Does the Client need to seed the instance?
                if ((m_ConnectionPoint == null))
                {
                    // Shared lazy connect, the same rule as for OnSave.
                    this.Init();
                }
                // Create a Event handler
                IRxDocumentEvents_SinkHelper aEventSinkHelper = new IRxDocumentEvents_SinkHelper();
                int iCookie = 0;
                // Connect to the connection point
                m_ConnectionPoint.Advise(aEventSinkHelper, out iCookie);
                aEventSinkHelper.m_dwCookie = iCookie;
                // Assign the RxDocumentEvents delegate to Underlieing COM object.
                // Object is event sink.
                aEventSinkHelper.m_OnDeactivateDelegate = handler;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>Removes a handler for the OnDeactivate event.</summary>
        ///
        /// <param name="handler">RxDocumentEvents_OnDeactivateEventHandler: Handler to remove for the event.</param>
        public void remove_OnDeactivate(IRxDocumentEvents_OnDeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (!(m_aEventSinkHelpers == null))
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    int i;
                    for (i = 0; (i < aCount); i = (i + 1))
                    {
                        IRxDocumentEvents_SinkHelper aEventSinkHelper = ((IRxDocumentEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Only helpers made by add_OnDeactivate match here, and the first equal
                        // one is removed.
                        if ((!(aEventSinkHelper.m_OnDeactivateDelegate == null) 
                                    && aEventSinkHelper.m_OnDeactivateDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // the given delegate was found
                            // Delegate found!
                            // Need to remove the connection point.
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // Destroy the connection point when all clients have unadvised.
                            if ((aCount == 1))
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
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException unless the object implements
        /// IConnectionPointContainer. Nothing is connected here; the first add does that.
        /// </summary>
        public IRxDocumentEvents_EventProvider(object pConnectionPointContainer)
        {
            m_wkConnectionPointContainer = new WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pConnectionPointContainer)));
        }
        
        /// <summary>
        /// SuppressFinalize keeps the runtime from finalizing this object; no Finalize cleanup is
        /// declared to run first.
        /// </summary>
        public void Dispose()
        {
            // this.Finalize(); C# cannot call object.Finalize (CS0245); no finalizer is declared, so it did nothing.
            GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>Provides access to event members for the BrowserPaneSink object.</summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class BrowserPaneSink_SinkHelper : BrowserPaneSink
    {
        /// <summary>
        /// COM calls every method of the sink interface on each advised sink, but a helper holds
        /// only one delegate. The null check makes the helper ignore events it was not created for.
        /// </summary>
        public void OnActivate()
        {
            // Evaluate the whether the MulticastDelegate is set.
            // If MulticastDelegate is null,then there is no connections point.
            if (m_OnActivateDelegate != null)
            {
                m_OnActivateDelegate();
            }
        }
        
        public void OnDeactivate()
        {
            // Evaluate the whether the MulticastDelegate is set.
            // If MulticastDelegate is null,then there is no connections point.
            if (m_OnDeactivateDelegate != null)
            {
                m_OnDeactivateDelegate();
            }
        }
        
        /// <summary>
        /// HandlingCode is ref on the sink interface but out on the delegate, so a handler must
        /// assign it. With no delegate set, it keeps the value the caller passed in.
        /// </summary>
        public void OnHelp(EventTimingEnum BeforeOrAfter, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            // Evaluate the whether the MulticastDelegate is set.
            // If MulticastDelegate is null,then there is no connections point.
            if (m_OnHelpDelegate != null)
            {
                m_OnHelpDelegate(BeforeOrAfter, Context, out HandlingCode);
            }
        }
        
        /// <summary>
        /// Set by the provider right after Advise and 0 until then. Unadvise needs this value to
        /// detach the sink.
        /// </summary>
        public int m_dwCookie;
        
        public BrowserPaneSink_OnActivateEventHandler m_OnActivateDelegate;
        
        public BrowserPaneSink_OnDeactivateEventHandler m_OnDeactivateDelegate;
        
        public BrowserPaneSink_OnHelpEventHandler m_OnHelpDelegate;
        
        /// <summary>
        /// Only providers in this assembly create helpers. Each one starts with no delegate and no
        /// cookie, so it ignores events until the provider assigns one.
        /// </summary>
        internal BrowserPaneSink_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnActivateDelegate = null;
            m_OnDeactivateDelegate = null;
            m_OnHelpDelegate = null;
        }
    }
    
    /// <summary>Provides access to event members for the BrowserPaneSink object.</summary>
    internal sealed partial class BrowserPaneSink_EventProvider : BrowserPaneSink_Event, IDisposable
    {
        /// <summary>
        /// The container is held weakly so this provider does not keep the COM object alive. It
        /// must still be reachable at the first add, when Init reads Target.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// One helper per added handler across all three events. It is null exactly when
        /// m_ConnectionPoint is null.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not connected, and the add methods use that null to trigger Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs only under the lock and only while m_ConnectionPoint is null, so the new list never
        /// replaces helpers that are still advised.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            // Guid(byte[]) needs exactly 16 bytes. This value is the interface ID passed to
            // FindConnectionPoint.
            System.Guid tmpIID = new Guid(new byte[] { 248, 128, 150, 97, 154, 235, 19, 79, 141, 35, 114, 31, 231, 118, 201, 85 });
            // Get the Connection Point Container object
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tmpConnectionPoint));
            m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>Adds a handler for the OnActivate event.</summary>
        ///
        /// <param name="handler">BrowserPaneSink_OnActivateEventHandler: Handler to add for the event.</param>
        public void add_OnActivate(BrowserPaneSink_OnActivateEventHandler handler)
        {
            // The Lock keyword ensures that one thread does not enter an 
            // executing segment of code while another thread is in the 
            // executing segment. If another thread attempts to enter a 
            // locked code, it will wait, block, until the object is 
            // released.
            System.Threading.Monitor.Enter(this);
            // The finally releases the lock even when Init or Advise throws. If Advise throws, no
            // helper is added.
            try
            {
                // Does the Client need to seed the instance?
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // Create a Event handler
                BrowserPaneSink_SinkHelper aEventSinkHelper = new BrowserPaneSink_SinkHelper();
                int iCookie = 0;
                // Connect to the connection point
                m_ConnectionPoint.Advise(aEventSinkHelper, out iCookie);
                // Unadvise needs this exact cookie, so it is stored on the helper.
                aEventSinkHelper.m_dwCookie = iCookie;
                // Assign the BrowserPaneSink delegate to Underlieing COM object.
                // Object is event sink.
                aEventSinkHelper.m_OnActivateDelegate = handler;
                // Added only after Advise succeeded, so every entry has a cookie. A handler added
                // twice gets two sinks.
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>Removes a handler for the OnActivate event.</summary>
        ///
        /// <param name="handler">BrowserPaneSink_OnActivateEventHandler: Handler to remove for the event.</param>
        public void remove_OnActivate(BrowserPaneSink_OnActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (!(m_aEventSinkHelpers == null))
                {
                    // Counted before RemoveAt, so aCount == 1 means this helper was the last of
                    // any event kind. This holds only because the loop breaks after the first
                    // removal.
                    int aCount = m_aEventSinkHelpers.Count;
                    int i;
                    for (i = 0; (i < aCount); i = (i + 1))
                    {
                        BrowserPaneSink_SinkHelper aEventSinkHelper = ((BrowserPaneSink_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Only helpers made by add_OnActivate carry this delegate. Delegate.Equals
                        // compares target and method, and the first match is removed.
                        if ((!(aEventSinkHelper.m_OnActivateDelegate == null) 
                                    && aEventSinkHelper.m_OnActivateDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // the given delegate was found
                            // Delegate found!
                            // Need to remove the connection point.
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // Destroy the connection point when all clients have unadvised.
                            if ((aCount == 1))
                            {
                                // Releases the shared connection point once no sinks remain. The
                                // wrapper cannot be used again, so the field is nulled next.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Both fields go null together, so the next add reconnects through
                                // Init.
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>Adds a handler for the OnDeactivate event.</summary>
        ///
        /// <param name="handler">BrowserPaneSink_OnDeactivateEventHandler: Handler to add for the event.</param>
        public void add_OnDeactivate(BrowserPaneSink_OnDeactivateEventHandler handler)
        {
            // The Lock keyword ensures that one thread does not enter an 
            // executing segment of code while another thread is in the 
            // executing segment. If another thread attempts to enter a 
            // locked code, it will wait, block, until the object is 
            // released.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Does the Client need to seed the instance?
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // Create a Event handler
                BrowserPaneSink_SinkHelper aEventSinkHelper = new BrowserPaneSink_SinkHelper();
                int iCookie = 0;
                // Connect to the connection point
                m_ConnectionPoint.Advise(aEventSinkHelper, out iCookie);
                aEventSinkHelper.m_dwCookie = iCookie;
                // Assign the BrowserPaneSink delegate to Underlieing COM object.
                // Object is event sink.
                aEventSinkHelper.m_OnDeactivateDelegate = handler;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>Removes a handler for the OnDeactivate event.</summary>
        ///
        /// <param name="handler">BrowserPaneSink_OnDeactivateEventHandler: Handler to remove for the event.</param>
        public void remove_OnDeactivate(BrowserPaneSink_OnDeactivateEventHandler handler)
        {
            // A null list below means nothing is subscribed, and removing is then a no-op.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (!(m_aEventSinkHelpers == null))
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    int i;
                    for (i = 0; (i < aCount); i = (i + 1))
                    {
                        BrowserPaneSink_SinkHelper aEventSinkHelper = ((BrowserPaneSink_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Only helpers made by add_OnDeactivate match here, and the first equal
                        // one is removed.
                        if ((!(aEventSinkHelper.m_OnDeactivateDelegate == null) 
                                    && aEventSinkHelper.m_OnDeactivateDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // the given delegate was found
                            // Delegate found!
                            // Need to remove the connection point.
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // Destroy the connection point when all clients have unadvised.
                            if ((aCount == 1))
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
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>Adds a handler for the OnHelp event.</summary>
        ///
        /// <param name="handler">BrowserPaneSink_OnHelpEventHandler: Handler to add for the event.</param>
        public void add_OnHelp(BrowserPaneSink_OnHelpEventHandler handler)
        {
            // The Lock keyword ensures that one thread does not enter an 
            // executing segment of code while another thread is in the 
            // executing segment. If another thread attempts to enter a 
            // locked code, it will wait, block, until the object is 
            // released.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Does the Client need to seed the instance?
                if ((m_ConnectionPoint == null))
                {
                    // Shared lazy connect, the same rule as for OnActivate.
                    this.Init();
                }
                // Create a Event handler
                BrowserPaneSink_SinkHelper aEventSinkHelper = new BrowserPaneSink_SinkHelper();
                int iCookie = 0;
                // Connect to the connection point
                m_ConnectionPoint.Advise(aEventSinkHelper, out iCookie);
                aEventSinkHelper.m_dwCookie = iCookie;
                // Assign the BrowserPaneSink delegate to Underlieing COM object.
                // Object is event sink.
                aEventSinkHelper.m_OnHelpDelegate = handler;
                // This helper forwards only OnHelp. Its other delegates stay null.
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>Removes a handler for the OnHelp event.</summary>
        ///
        /// <param name="handler">BrowserPaneSink_OnHelpEventHandler: Handler to remove for the event.</param>
        public void remove_OnHelp(BrowserPaneSink_OnHelpEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (!(m_aEventSinkHelpers == null))
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    int i;
                    for (i = 0; (i < aCount); i = (i + 1))
                    {
                        BrowserPaneSink_SinkHelper aEventSinkHelper = ((BrowserPaneSink_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Only helpers made by add_OnHelp match here, and the first equal one is
                        // removed.
                        if ((!(aEventSinkHelper.m_OnHelpDelegate == null) 
                                    && aEventSinkHelper.m_OnHelpDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // the given delegate was found
                            // Delegate found!
                            // Need to remove the connection point.
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // Destroy the connection point when all clients have unadvised.
                            if ((aCount == 1))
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
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException unless the object implements
        /// IConnectionPointContainer. The connection happens at the first add.
        /// </summary>
        public BrowserPaneSink_EventProvider(object pConnectionPointContainer)
        {
            m_wkConnectionPointContainer = new WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pConnectionPointContainer)));
        }
        
        /// <summary>
        /// SuppressFinalize keeps the runtime from finalizing this object; no Finalize cleanup is
        /// declared to run first.
        /// </summary>
        public void Dispose()
        {
            // this.Finalize(); C# cannot call object.Finalize (CS0245); no finalizer is declared, so it did nothing.
            GC.SuppressFinalize(this);
        }
    }
}
