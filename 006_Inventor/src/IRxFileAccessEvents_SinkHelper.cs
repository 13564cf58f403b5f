namespace Inventor
{
    /// <summary>
    /// Sink helper for IRxFileAccessEvents_EventProvider: Advise hands one to the connection point per handler.
    /// Hidden from type-library browsers; with ClassInterfaceType.None, COM sees only the sink
    /// interface. The provider sets one delegate field per helper and the others stay null.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IRxFileAccessEvents_SinkHelper : IRxFileAccessEvents
    {
        public IRxFileAccessEvents_OnFileDirtyEventHandler m_OnFileDirtyDelegate;
        public IRxFileAccessEvents_OnFileResolutionEventHandler m_OnFileResolutionDelegate;

        /// <summary>
        /// Advise cookie, passed to Unadvise when the handler is removed.
        /// </summary>
        public int m_dwCookie;

        public void OnFileDirty(string FullFileName, EventTimingEnum BeforeOrAfter, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnFileDirtyDelegate != null)
            {
                m_OnFileDirtyDelegate(FullFileName, BeforeOrAfter, Context, out HandlingCode);
                return;
            }
        }

        public void OnFileResolution(string FullFileName, EventTimingEnum BeforeOrAfter, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnFileResolutionDelegate != null)
            {
                m_OnFileResolutionDelegate(FullFileName, BeforeOrAfter, Context, out HandlingCode);
                return;
            }
        }

        internal IRxFileAccessEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnFileDirtyDelegate = null;
            m_OnFileResolutionDelegate = null;
        }
    }
}
