namespace Inventor
{
    /// <summary>
    /// Sink helper for ManipulatorEventsSink_EventProvider: Advise hands one to the connection point per handler.
    /// Hidden from type-library browsers; with ClassInterfaceType.None, COM sees only the sink
    /// interface. The provider sets one delegate field per helper and the others stay null.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ManipulatorEventsSink_SinkHelper : ManipulatorEventsSink
    {
        public ManipulatorEventsSink_OnManipulatorElementSelectionChangeEventHandler m_OnManipulatorElementSelectionChangeDelegate;
        public ManipulatorEventsSink_OnStartDragEventHandler m_OnStartDragDelegate;
        public ManipulatorEventsSink_OnDragEventHandler m_OnDragDelegate;
        public ManipulatorEventsSink_OnEndDragEventHandler m_OnEndDragDelegate;

        /// <summary>
        /// Advise cookie, passed to Unadvise when the handler is removed.
        /// </summary>
        public int m_dwCookie;

        public void OnManipulatorElementSelectionChange(NameValueMap Context)
        {
            if (m_OnManipulatorElementSelectionChangeDelegate != null)
            {
                m_OnManipulatorElementSelectionChangeDelegate(Context);
                return;
            }
        }

        public void OnStartDrag(NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnStartDragDelegate != null)
            {
                m_OnStartDragDelegate(Context, out HandlingCode);
                return;
            }
        }

        public void OnDrag(NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnDragDelegate != null)
            {
                m_OnDragDelegate(Context, out HandlingCode);
                return;
            }
        }

        public void OnEndDrag(NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnEndDragDelegate != null)
            {
                m_OnEndDragDelegate(Context, out HandlingCode);
                return;
            }
        }

        internal ManipulatorEventsSink_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnManipulatorElementSelectionChangeDelegate = null;
            m_OnStartDragDelegate = null;
            m_OnDragDelegate = null;
            m_OnEndDragDelegate = null;
        }
    }
}
