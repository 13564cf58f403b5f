namespace Inventor
{
    /// <summary>
    /// This class handles the connection between the implementation
    /// object and the IRxFileAccessEvents_Event object that contains
    /// references to the delegates the client has supplied.
    /// </summary>
    internal sealed partial class IRxFileAccessEvents_EventProvider: IRxFileAccessEvents_Event,System.IDisposable
    {
        // Holds the connection-point container for the implementation object.
        private System.WeakReference m_wkConnectionPointContainer;
        // Holds connection point for the this event interface.
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first handler is added and again after the last one is removed. The add
        /// methods treat null as the sign that Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for this interface and starts an empty helper list. Both
        /// fields are set together, so whenever m_ConnectionPoint is non-null the list is too.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            // This GUID names the outgoing event interface whose connection point is looked up. It
            // has to match the interface that IRxFileAccessEvents_SinkHelper implements, or Advise
            // will be handed a sink of the wrong kind. The container is read through the weak
            // reference, so the client must still hold it when the first handler is added.
            System.Guid interfaceId=new System.Guid(new byte[]{(byte)24, (byte)163, (byte)228, (byte)50, (byte)232, (byte)197, (byte)210, (byte)17, (byte)183, (byte)127, (byte)0, (byte)96, (byte)176, (byte)241, (byte)89, (byte)239});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref interfaceId, out pConnectionPoint);
            this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pConnectionPoint;
            // A new list is made on every Init, so helpers from a released connection point are
            // never mixed with new ones.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        // Adds the specified delegate to the invocation list for the specified event.
        public void add_OnFileResolution(Inventor.IRxFileAccessEvents_OnFileResolutionEventHandler pDelegate)
        {
            // Locks on the provider itself, so adds and removes for every event of this interface
            // are serialized against one another.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                // Every added delegate gets its own helper and its own connection. Adding the same
                // delegate twice therefore advises twice and needs two removes.
                Inventor.IRxFileAccessEvents_SinkHelper aSinkHelper = new Inventor.IRxFileAccessEvents_SinkHelper();
                int aCookie = 0;
                // Advise runs before the delegate is stored. A call that arrives in between finds
                // a null delegate, and the helper skips it.
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                // The cookie is what remove later passes to Unadvise to end this one connection.
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_OnFileResolutionDelegate = pDelegate;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        // Removes the specified delegate from the invocation list for the specified event.
        public void remove_OnFileResolution(Inventor.IRxFileAccessEvents_OnFileResolutionEventHandler pDelegate)
        {
            int nIndex, nHelpers;
            Inventor.IRxFileAccessEvents_SinkHelper aSinkHelper;
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null before the first add and after the last remove; a remove at those times
                // does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    nHelpers = m_aEventSinkHelpers.Count;
                    for (nIndex = 0; nIndex < nHelpers; nIndex++)
                    {
                        aSinkHelper = (Inventor.IRxFileAccessEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                        // Only this event's field is compared. Helpers made for the other event
                        // leave it null and are passed over. Delegate equality compares target and
                        // method, so a new delegate built from the same method still matches.
                        if (aSinkHelper.m_OnFileResolutionDelegate != null && aSinkHelper.m_OnFileResolutionDelegate.Equals(pDelegate))
                        {
                            // Only the first match is removed, and the loop breaks right after.
                            // That is why a count taken before RemoveAt stays valid.
                            this.m_aEventSinkHelpers.RemoveAt(nIndex);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            // nHelpers was counted before RemoveAt, so a value of 1 means the list
                            // is now empty. The connection point is then released and both fields
                            // are cleared, so the next add runs Init again from scratch.
                            if (nHelpers <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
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
        // Adds the specified delegate to the invocation list for the specified event.
        public void add_OnFileDirty(Inventor.IRxFileAccessEvents_OnFileDirtyEventHandler pDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                Inventor.IRxFileAccessEvents_SinkHelper aSinkHelper = new Inventor.IRxFileAccessEvents_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_OnFileDirtyDelegate = pDelegate;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        // Removes the specified delegate from the invocation list for the specified event.
        public void remove_OnFileDirty(Inventor.IRxFileAccessEvents_OnFileDirtyEventHandler pDelegate)
        {
            int nIndex, nHelpers;
            Inventor.IRxFileAccessEvents_SinkHelper aSinkHelper;
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    nHelpers = m_aEventSinkHelpers.Count;
                    for (nIndex = 0; nIndex < nHelpers; nIndex++)
                    {
                        aSinkHelper = (Inventor.IRxFileAccessEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                        if (aSinkHelper.m_OnFileDirtyDelegate != null && aSinkHelper.m_OnFileDirtyDelegate.Equals(pDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(nIndex);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (nHelpers <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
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
        /// objToWrap must implement IConnectionPointContainer, or the cast throws and no provider
        /// is made. Passing false makes this a short weak reference, which stops tracking the
        /// container once it is finalized.
        /// </summary>
        public IRxFileAccessEvents_EventProvider(object objToWrap)
        {
            // Create a weak reference to the connection point container
            // that was passed in; for the life of this object the container
            // object will be held alive by the client.
            this.m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objToWrap, false);
        }
        /// <summary>
        /// Suppresses finalization only: this class declares no finalizer, so no handler is
        /// detached here.
        /// </summary>
        public void Dispose()
        {
            // this.Finalize(); C# cannot call object.Finalize (CS0245); no finalizer is declared, so it did nothing.
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// This coclass handles event connection for ModelStateEventsSink
    /// It basically provides helper functions so clients can do
    /// easy '+=' and '-=' operations of event delegates, without
    /// having to worry about the underlying connection point
    /// protocol interfaces (that's what this class takes care of internally.)
    /// 
    /// This class is for internal use by the Delegates call backs
    /// and should never be used directly by a programmer.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ModelStateEventsSink_SinkHelper: ModelStateEventsSink
    {
        /// <summary>
        /// With ClassInterfaceType.None, COM reaches this object only through the sink interface it
        /// implements. Any one helper has just one of these delegate fields set, by the matching
        /// add method on the provider; the rest stay null.
        /// </summary>
        public ModelStateEventsSink_OnDeleteModelStateEventHandler m_OnDeleteModelStateDelegate;
        
        public ModelStateEventsSink_OnNewModelStateEventHandler m_OnNewModelStateDelegate;
        
        public ModelStateEventsSink_OnActivateModelStateEventHandler m_OnActivateModelStateDelegate;
         
        /// <summary>
        /// Zero until the provider's Advise returns. After that it holds the cookie that Unadvise
        /// needs to drop this helper.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The ref parameter is forwarded as out, so the delegate must assign HandlingCode, and
        /// what it writes goes back to the caller. With no delegate set, HandlingCode keeps the
        /// value the caller passed in.
        /// </summary>
        public void OnDeleteModelState(Inventor._Document pDoc, object item, Inventor.EventTimingEnum BeforeOrAfter, Inventor.NameValueMap Context, ref Inventor.HandlingCodeEnum HandlingCode)
        {
            if (m_OnDeleteModelStateDelegate != null)
                m_OnDeleteModelStateDelegate(pDoc, item, BeforeOrAfter, Context, out HandlingCode);
        }
        
        public void OnNewModelState(Inventor._Document pDoc, Inventor.ModelState pModelState, Inventor.EventTimingEnum BeforeOrAfter, Inventor.NameValueMap Context, ref Inventor.HandlingCodeEnum HandlingCode)
        {
            if (m_OnNewModelStateDelegate != null)
                m_OnNewModelStateDelegate(pDoc, pModelState, BeforeOrAfter, Context, out HandlingCode);
        }
        
        public void OnActivateModelState(Inventor._Document pDoc, Inventor.ModelState pModelState, Inventor.EventTimingEnum BeforeOrAfter, Inventor.NameValueMap Context, ref Inventor.HandlingCodeEnum HandlingCode)
        {
            if (m_OnActivateModelStateDelegate != null)
                m_OnActivateModelStateDelegate(pDoc, pModelState, BeforeOrAfter, Context, out HandlingCode);
        }
        
        /// <summary>
        /// Internal, so only code in this assembly creates helpers. The assignments give the same
        /// values the fields would have by default.
        /// </summary>
        internal ModelStateEventsSink_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnDeleteModelStateDelegate = null;
            m_OnNewModelStateDelegate = null;
            m_OnActivateModelStateDelegate = null;
        }
    }
    /// <summary>
    /// This class handles the connection between the implementation
    /// object and the ModelStateEventsSink_Event object that contains
    /// references to the delegates the client has supplied.
    /// </summary>
    internal sealed partial class ModelStateEventsSink_EventProvider: ModelStateEventsSink_Event,System.IDisposable
    {
        // Holds the connection-point container for the implementation object.
        private System.WeakReference m_wkConnectionPointContainer;
        // Holds connection point for the this event interface.
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Same lifecycle as the file-access provider: null with no handlers, and set again by Init
        /// on the next add.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            // GUID of the model-state event interface. It has to match the interface
            // ModelStateEventsSink_SinkHelper implements. The container is read through the weak
            // reference, so the client must still hold it.
            System.Guid interfaceId=new System.Guid(new byte[]{(byte)105, (byte)92, (byte)85, (byte)225, (byte)96, (byte)20, (byte)247, (byte)78, (byte)161, (byte)2, (byte)164, (byte)49, (byte)222, (byte)236, (byte)62, (byte)191});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref interfaceId, out pConnectionPoint);
            this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        // Adds the specified delegate to the invocation list for the specified event.
        public void add_OnDeleteModelState(ModelStateEventsSink_OnDeleteModelStateEventHandler pDelegate)
        {
            // One lock on the provider covers all three model-state events.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                // One helper and one connection per added delegate. A delegate added twice is
                // advised twice.
                Inventor.ModelStateEventsSink_SinkHelper aSinkHelper = new Inventor.ModelStateEventsSink_SinkHelper();
                int aCookie = 0;
                // The delegate is stored only after Advise; calls in that gap reach a null
                // delegate and are skipped.
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_OnDeleteModelStateDelegate = pDelegate;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        // Removes the specified delegate from the invocation list for the specified event.
        public void remove_OnDeleteModelState(ModelStateEventsSink_OnDeleteModelStateEventHandler pDelegate)
        {
            int nIndex, nHelpers;
            Inventor.ModelStateEventsSink_SinkHelper aSinkHelper;
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // Counted once before the loop; valid because the loop breaks after its single
                    // RemoveAt.
                    nHelpers = m_aEventSinkHelpers.Count;
                    for (nIndex = 0; nIndex < nHelpers; nIndex++)
                    {
                        aSinkHelper = (Inventor.ModelStateEventsSink_SinkHelper)m_aEventSinkHelpers[nIndex];
                        // Matches on this event's field only, so helpers for the other two
                        // model-state events are never removed here.
                        if (aSinkHelper.m_OnDeleteModelStateDelegate != null && aSinkHelper.m_OnDeleteModelStateDelegate.Equals(pDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(nIndex);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            // A count of 1 before removal means no helpers remain. The connection
                            // point is released and both fields are nulled so the next add
                            // reconnects.
                            if (nHelpers <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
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
        // Adds the specified delegate to the invocation list for the specified event.
        public void add_OnNewModelState(ModelStateEventsSink_OnNewModelStateEventHandler pDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                Inventor.ModelStateEventsSink_SinkHelper aSinkHelper = new Inventor.ModelStateEventsSink_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_OnNewModelStateDelegate = pDelegate;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        // Removes the specified delegate from the invocation list for the specified event.
        public void remove_OnNewModelState(ModelStateEventsSink_OnNewModelStateEventHandler pDelegate)
        {
            int nIndex, nHelpers;
            Inventor.ModelStateEventsSink_SinkHelper aSinkHelper;
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    nHelpers = m_aEventSinkHelpers.Count;
                    for (nIndex = 0; nIndex < nHelpers; nIndex++)
                    {
                        aSinkHelper = (Inventor.ModelStateEventsSink_SinkHelper)m_aEventSinkHelpers[nIndex];
                        if (aSinkHelper.m_OnNewModelStateDelegate != null && aSinkHelper.m_OnNewModelStateDelegate.Equals(pDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(nIndex);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (nHelpers <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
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
        // Adds the specified delegate to the invocation list for the specified event.
        public void add_OnActivateModelState(ModelStateEventsSink_OnActivateModelStateEventHandler pDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                Inventor.ModelStateEventsSink_SinkHelper aSinkHelper = new Inventor.ModelStateEventsSink_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_OnActivateModelStateDelegate = pDelegate;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        // Removes the specified delegate from the invocation list for the specified event.
        public void remove_OnActivateModelState(ModelStateEventsSink_OnActivateModelStateEventHandler pDelegate)
        {
            int nIndex, nHelpers;
            Inventor.ModelStateEventsSink_SinkHelper aSinkHelper;
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    nHelpers = m_aEventSinkHelpers.Count;
                    for (nIndex = 0; nIndex < nHelpers; nIndex++)
                    {
                        aSinkHelper = (Inventor.ModelStateEventsSink_SinkHelper)m_aEventSinkHelpers[nIndex];
                        if (aSinkHelper.m_OnActivateModelStateDelegate != null && aSinkHelper.m_OnActivateModelStateDelegate.Equals(pDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(nIndex);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (nHelpers <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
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
        /// The cast throws if objToWrap is not a connection-point container. The weak reference
        /// relies on the client to keep the container alive.
        /// </summary>
        public ModelStateEventsSink_EventProvider(object objToWrap)
        {
            // Create a weak reference to the connection point container
            // that was passed in; for the life of this object the container
            // object will be held alive by the client.
            this.m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objToWrap, false);
        }
        /// <summary>
        /// Suppresses finalization only; this class declares no finalizer to run.
        /// </summary>
        public void Dispose()
        {
            // this.Finalize(); C# cannot call object.Finalize (CS0245); no finalizer is declared, so it did nothing.
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// This coclass handles event connection for TransactionEventsSink
    /// It basically provides helper functions so clients can do
    /// easy '+=' and '-=' operations of event delegates, without
    /// having to worry about the underlying connection point
    /// protocol interfaces (that's what this class takes care of internally.)
    /// 
    /// This class is for internal use by the Delegates call backs
    /// and should never be used directly by a programmer.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class TransactionEventsSink_SinkHelper: TransactionEventsSink
    {
        /// <summary>
        /// Only one of these five delegates is set on a given helper, chosen by which add method
        /// made it.
        /// </summary>
        public TransactionEventsSink_OnCommitEventHandler m_OnCommitDelegate;
        
        public TransactionEventsSink_OnUndoEventHandler m_OnUndoDelegate;
        
        public TransactionEventsSink_OnRedoEventHandler m_OnRedoDelegate;
        
        public TransactionEventsSink_OnAbortEventHandler m_OnAbortDelegate;
        
        public TransactionEventsSink_OnDeleteEventHandler m_OnDeleteDelegate;
         
        /// <summary>
        /// Zero until Advise returns, then the cookie used to Unadvise this helper.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// HandlingCode goes to the delegate as out, so the delegate must set it and its value
        /// returns to the caller. With no delegate set, the caller's value is left as it was.
        /// </summary>
        public void OnCommit(Inventor.Transaction pTransaction, Inventor.NameValueMap Context, Inventor.EventTimingEnum BeforeOrAfter, ref Inventor.HandlingCodeEnum HandlingCode)
        {
            if (m_OnCommitDelegate != null)
                m_OnCommitDelegate(pTransaction, Context, BeforeOrAfter, out HandlingCode);
        }
        
        public void OnUndo(Inventor.Transaction pTransaction, Inventor.NameValueMap Context, Inventor.EventTimingEnum BeforeOrAfter, ref Inventor.HandlingCodeEnum HandlingCode)
        {
            if (m_OnUndoDelegate != null)
                m_OnUndoDelegate(pTransaction, Context, BeforeOrAfter, out HandlingCode);
        }
        
        public void OnRedo(Inventor.Transaction pTransaction, Inventor.NameValueMap Context, Inventor.EventTimingEnum BeforeOrAfter, ref Inventor.HandlingCodeEnum HandlingCode)
        {
            if (m_OnRedoDelegate != null)
                m_OnRedoDelegate(pTransaction, Context, BeforeOrAfter, out HandlingCode);
        }
        
        /// <summary>
        /// Abort and delete carry no handling code, so nothing is written back to the caller.
        /// </summary>
        public void OnAbort(Inventor.Transaction pTransaction, Inventor.NameValueMap Context, Inventor.EventTimingEnum BeforeOrAfter)
        {
            if (m_OnAbortDelegate != null)
                m_OnAbortDelegate(pTransaction, Context, BeforeOrAfter);
        }
        
        public void OnDelete(Inventor.Transaction pTransaction, Inventor.NameValueMap Context, Inventor.EventTimingEnum BeforeOrAfter)
        {
            if (m_OnDeleteDelegate != null)
                m_OnDeleteDelegate(pTransaction, Context, BeforeOrAfter);
        }
        
        /// <summary>
        /// Internal, so only this assembly creates helpers. The assignments match the field
        /// defaults.
        /// </summary>
        internal TransactionEventsSink_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnCommitDelegate = null;
            m_OnUndoDelegate = null;
            m_OnRedoDelegate = null;
            m_OnAbortDelegate = null;
            m_OnDeleteDelegate = null;
        }
    }
    /// <summary>
    /// This class handles the connection between the implementation
    /// object and the TransactionEventsSink_Event object that contains
    /// references to the delegates the client has supplied.
    /// </summary>
    internal sealed partial class TransactionEventsSink_EventProvider: TransactionEventsSink_Event,System.IDisposable
    {
        // Holds the connection-point container for the implementation object.
        private System.WeakReference m_wkConnectionPointContainer;
        // Holds connection point for the this event interface.
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null with no handlers. Init sets it, and the last remove clears it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            // GUID of the transaction event interface. It has to match what
            // TransactionEventsSink_SinkHelper implements. The container is read through the weak
            // reference, so the client must still hold it.
            System.Guid interfaceId=new System.Guid(new byte[]{(byte)225, (byte)228, (byte)140, (byte)186, (byte)195, (byte)63, (byte)76, (byte)65, (byte)167, (byte)58, (byte)38, (byte)189, (byte)179, (byte)142, (byte)206, (byte)112});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref interfaceId, out pConnectionPoint);
            this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        // Adds the specified delegate to the invocation list for the specified event.
        public void add_OnCommit(TransactionEventsSink_OnCommitEventHandler pDelegate)
        {
            // One lock on the provider covers all five transaction events.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                // One helper and one Advise per added delegate, so a delegate added twice needs
                // two removes.
                Inventor.TransactionEventsSink_SinkHelper aSinkHelper = new Inventor.TransactionEventsSink_SinkHelper();
                int aCookie = 0;
                // The delegate is stored after Advise; calls in that gap find it null and are
                // skipped.
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_OnCommitDelegate = pDelegate;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        // Removes the specified delegate from the invocation list for the specified event.
        public void remove_OnCommit(TransactionEventsSink_OnCommitEventHandler pDelegate)
        {
            int nIndex, nHelpers;
            Inventor.TransactionEventsSink_SinkHelper aSinkHelper;
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // Counted before the loop; valid because the loop breaks after its one
                    // removal.
                    nHelpers = m_aEventSinkHelpers.Count;
                    for (nIndex = 0; nIndex < nHelpers; nIndex++)
                    {
                        aSinkHelper = (Inventor.TransactionEventsSink_SinkHelper)m_aEventSinkHelpers[nIndex];
                        // Only the commit field is compared, so helpers for undo, redo, abort or
                        // delete are skipped.
                        if (aSinkHelper.m_OnCommitDelegate != null && aSinkHelper.m_OnCommitDelegate.Equals(pDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(nIndex);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            // A count of 1 before removal means the list is now empty. The
                            // connection point is released and the fields are nulled so the next
                            // add runs Init.
                            if (nHelpers <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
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
        // Adds the specified delegate to the invocation list for the specified event.
        public void add_OnUndo(TransactionEventsSink_OnUndoEventHandler pDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                Inventor.TransactionEventsSink_SinkHelper aSinkHelper = new Inventor.TransactionEventsSink_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_OnUndoDelegate = pDelegate;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        // Removes the specified delegate from the invocation list for the specified event.
        public void remove_OnUndo(TransactionEventsSink_OnUndoEventHandler pDelegate)
        {
            int nIndex, nHelpers;
            Inventor.TransactionEventsSink_SinkHelper aSinkHelper;
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    nHelpers = m_aEventSinkHelpers.Count;
                    for (nIndex = 0; nIndex < nHelpers; nIndex++)
                    {
                        aSinkHelper = (Inventor.TransactionEventsSink_SinkHelper)m_aEventSinkHelpers[nIndex];
                        if (aSinkHelper.m_OnUndoDelegate != null && aSinkHelper.m_OnUndoDelegate.Equals(pDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(nIndex);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (nHelpers <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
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
        // Adds the specified delegate to the invocation list for the specified event.
        public void add_OnRedo(TransactionEventsSink_OnRedoEventHandler pDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                Inventor.TransactionEventsSink_SinkHelper aSinkHelper = new Inventor.TransactionEventsSink_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_OnRedoDelegate = pDelegate;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        // Removes the specified delegate from the invocation list for the specified event.
        public void remove_OnRedo(TransactionEventsSink_OnRedoEventHandler pDelegate)
        {
            int nIndex, nHelpers;
            Inventor.TransactionEventsSink_SinkHelper aSinkHelper;
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    nHelpers = m_aEventSinkHelpers.Count;
                    for (nIndex = 0; nIndex < nHelpers; nIndex++)
                    {
                        aSinkHelper = (Inventor.TransactionEventsSink_SinkHelper)m_aEventSinkHelpers[nIndex];
                        if (aSinkHelper.m_OnRedoDelegate != null && aSinkHelper.m_OnRedoDelegate.Equals(pDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(nIndex);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (nHelpers <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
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
        // Adds the specified delegate to the invocation list for the specified event.
        public void add_OnAbort(TransactionEventsSink_OnAbortEventHandler pDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                Inventor.TransactionEventsSink_SinkHelper aSinkHelper = new Inventor.TransactionEventsSink_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_OnAbortDelegate = pDelegate;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        // Removes the specified delegate from the invocation list for the specified event.
        public void remove_OnAbort(TransactionEventsSink_OnAbortEventHandler pDelegate)
        {
            int nIndex, nHelpers;
            Inventor.TransactionEventsSink_SinkHelper aSinkHelper;
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    nHelpers = m_aEventSinkHelpers.Count;
                    for (nIndex = 0; nIndex < nHelpers; nIndex++)
                    {
                        aSinkHelper = (Inventor.TransactionEventsSink_SinkHelper)m_aEventSinkHelpers[nIndex];
                        if (aSinkHelper.m_OnAbortDelegate != null && aSinkHelper.m_OnAbortDelegate.Equals(pDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(nIndex);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (nHelpers <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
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
        // Adds the specified delegate to the invocation list for the specified event.
        public void add_OnDelete(TransactionEventsSink_OnDeleteEventHandler pDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                Inventor.TransactionEventsSink_SinkHelper aSinkHelper = new Inventor.TransactionEventsSink_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_OnDeleteDelegate = pDelegate;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        // Removes the specified delegate from the invocation list for the specified event.
        public void remove_OnDelete(TransactionEventsSink_OnDeleteEventHandler pDelegate)
        {
            int nIndex, nHelpers;
            Inventor.TransactionEventsSink_SinkHelper aSinkHelper;
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    nHelpers = m_aEventSinkHelpers.Count;
                    for (nIndex = 0; nIndex < nHelpers; nIndex++)
                    {
                        aSinkHelper = (Inventor.TransactionEventsSink_SinkHelper)m_aEventSinkHelpers[nIndex];
                        if (aSinkHelper.m_OnDeleteDelegate != null && aSinkHelper.m_OnDeleteDelegate.Equals(pDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(nIndex);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (nHelpers <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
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
        /// The cast throws if objToWrap is not a connection-point container. The client keeps the
        /// container alive behind the weak reference.
        /// </summary>
        public TransactionEventsSink_EventProvider(object objToWrap)
        {
            // Create a weak reference to the connection point container
            // that was passed in; for the life of this object the container
            // object will be held alive by the client.
            this.m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objToWrap, false);
        }
        /// <summary>
        /// Suppresses finalization only: this class declares no finalizer, so no handler is
        /// detached here.
        /// </summary>
        public void Dispose()
        {
            // this.Finalize(); C# cannot call object.Finalize (CS0245); no finalizer is declared, so it did nothing.
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// This coclass handles event connection for IRxTransactionEvents
    /// It basically provides helper functions so clients can do
    /// easy '+=' and '-=' operations of event delegates, without
    /// having to worry about the underlying connection point
    /// protocol interfaces (that's what this class takes care of internally.)
    /// 
    /// This class is for internal use by the Delegates call backs
    /// and should never be used directly by a programmer.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IRxTransactionEvents_SinkHelper: IRxTransactionEvents
    {
        /// <summary>
        /// Same layout as the transaction sink helper, except that these callbacks get no Context
        /// map. Only one delegate is set per helper.
        /// </summary>
        public IRxTransactionEvents_OnCommitEventHandler m_OnCommitDelegate;
        
        public IRxTransactionEvents_OnUndoEventHandler m_OnUndoDelegate;
        
        public IRxTransactionEvents_OnRedoEventHandler m_OnRedoDelegate;
        
        public IRxTransactionEvents_OnAbortEventHandler m_OnAbortDelegate;
        
        public IRxTransactionEvents_OnDeleteEventHandler m_OnDeleteDelegate;
         
        /// <summary>
        /// Zero until Advise returns, then the cookie needed to Unadvise this helper.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The ref HandlingCode is passed on as out, so the delegate must set it. With no delegate
        /// set, the caller's value stays as it was.
        /// </summary>
        public void OnCommit(Inventor.Transaction Transaction, Inventor.EventTimingEnum BeforeOrAfter, ref Inventor.HandlingCodeEnum HandlingCode)
        {
            if (m_OnCommitDelegate != null)
                m_OnCommitDelegate(Transaction, BeforeOrAfter, out HandlingCode);
        }
        
        public void OnUndo(Inventor.Transaction Transaction, Inventor.EventTimingEnum BeforeOrAfter, ref Inventor.HandlingCodeEnum HandlingCode)
        {
            if (m_OnUndoDelegate != null)
                m_OnUndoDelegate(Transaction, BeforeOrAfter, out HandlingCode);
        }
        
        public void OnRedo(Inventor.Transaction Transaction, Inventor.EventTimingEnum BeforeOrAfter, ref Inventor.HandlingCodeEnum HandlingCode)
        {
            if (m_OnRedoDelegate != null)
                m_OnRedoDelegate(Transaction, BeforeOrAfter, out HandlingCode);
        }
        
        /// <summary>
        /// No handling code for abort or delete; the delegate gets only the transaction and the
        /// timing.
        /// </summary>
        public void OnAbort(Inventor.Transaction Transaction, Inventor.EventTimingEnum BeforeOrAfter)
        {
            if (m_OnAbortDelegate != null)
                m_OnAbortDelegate(Transaction, BeforeOrAfter);
        }
        
        public void OnDelete(Inventor.Transaction Transaction, Inventor.EventTimingEnum BeforeOrAfter)
        {
            if (m_OnDeleteDelegate != null)
                m_OnDeleteDelegate(Transaction, BeforeOrAfter);
        }
        
        /// <summary>
        /// Internal, so only this assembly creates helpers. The assignments match the field
        /// defaults.
        /// </summary>
        internal IRxTransactionEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnCommitDelegate = null;
            m_OnUndoDelegate = null;
            m_OnRedoDelegate = null;
            m_OnAbortDelegate = null;
            m_OnDeleteDelegate = null;
        }
    }
}
