namespace Inventor
{
    /// <summary>
    /// Sink helper for MiniToolbarDropdownSink_EventProvider: Advise hands one to the connection point per handler.
    /// Hidden from type-library browsers; with ClassInterfaceType.None, COM sees only the sink
    /// interface. The provider sets one delegate field per helper and the others stay null.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class MiniToolbarDropdownSink_SinkHelper : MiniToolbarDropdownSink
    {
        public MiniToolbarDropdownSink_OnPreMenuDisplayEventHandler m_OnPreMenuDisplayDelegate;
        public MiniToolbarDropdownSink_OnItemHoverEndEventHandler m_OnItemHoverEndDelegate;
        public MiniToolbarDropdownSink_OnItemHoverStartEventHandler m_OnItemHoverStartDelegate;
        public MiniToolbarDropdownSink_OnItemRemoveEventHandler m_OnItemRemoveDelegate;
        public MiniToolbarDropdownSink_OnSelectEventHandler m_OnSelectDelegate;

        /// <summary>
        /// Advise cookie, passed to Unadvise when the handler is removed.
        /// </summary>
        public int m_dwCookie;

        public void OnPreMenuDisplay()
        {
            if (m_OnPreMenuDisplayDelegate != null)
            {
                m_OnPreMenuDisplayDelegate();
                return;
            }
        }

        public void OnItemHoverEnd(MiniToolbarListItem ListItem)
        {
            if (m_OnItemHoverEndDelegate != null)
            {
                m_OnItemHoverEndDelegate(ListItem);
                return;
            }
        }

        public void OnItemHoverStart(MiniToolbarListItem ListItem)
        {
            if (m_OnItemHoverStartDelegate != null)
            {
                m_OnItemHoverStartDelegate(ListItem);
                return;
            }
        }

        public void OnItemRemove(MiniToolbarListItem ListItem)
        {
            if (m_OnItemRemoveDelegate != null)
            {
                m_OnItemRemoveDelegate(ListItem);
                return;
            }
        }

        public void OnSelect(MiniToolbarListItem ListItem)
        {
            if (m_OnSelectDelegate != null)
            {
                m_OnSelectDelegate(ListItem);
                return;
            }
        }

        internal MiniToolbarDropdownSink_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnPreMenuDisplayDelegate = null;
            m_OnItemHoverEndDelegate = null;
            m_OnItemHoverStartDelegate = null;
            m_OnItemRemoveDelegate = null;
            m_OnSelectDelegate = null;
        }
    }
}
