/*
 * Forwards mini-toolbar text box events from COM's MiniToolbarTextBoxSink interface to .NET
 * delegates. Each method calls its delegate only when that field is set; otherwise the event is
 * dropped here. None of these methods takes a HandlingCode or returns a value, so a handler has no
 * way to send a result back to COM. The list item events pass the MiniToolbarListItem through as
 * given, and the change, enter and exit events carry no arguments at all.
 */
namespace Inventor
{
    /// <summary>
    /// Sink helper for MiniToolbarTextBoxSink_EventProvider: Advise hands one to the connection point per handler.
    /// Hidden from type-library browsers; with ClassInterfaceType.None, COM sees only the sink
    /// interface. The provider sets one delegate field per helper and the others stay null.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class MiniToolbarTextBoxSink_SinkHelper : MiniToolbarTextBoxSink
    {
        /// <summary>
        /// Each field is read only by the method of the same event name, and null means that event
        /// has no handler.
        /// </summary>
        public MiniToolbarTextBoxSink_OnChangeEventHandler m_OnChangeDelegate;
        public MiniToolbarTextBoxSink_OnEnterEventHandler m_OnEnterDelegate;
        public MiniToolbarTextBoxSink_OnExitEventHandler m_OnExitDelegate;
        public MiniToolbarTextBoxSink_OnItemHoverEndEventHandler m_OnItemHoverEndDelegate;
        public MiniToolbarTextBoxSink_OnItemHoverStartEventHandler m_OnItemHoverStartDelegate;
        public MiniToolbarTextBoxSink_OnItemRemoveEventHandler m_OnItemRemoveDelegate;
        public MiniToolbarTextBoxSink_OnSelectEventHandler m_OnSelectDelegate;

        /// <summary>
        /// Advise cookie, passed to Unadvise when the handler is removed.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// A text change reaches the handler with nothing describing the new text; only the fact
        /// that the event happened is passed on.
        /// </summary>
        public void OnChange()
        {
            if (m_OnChangeDelegate != null)
            {
                m_OnChangeDelegate();
                return;
            }
        }

        public void OnEnter()
        {
            if (m_OnEnterDelegate != null)
            {
                m_OnEnterDelegate();
                return;
            }
        }

        public void OnExit()
        {
            if (m_OnExitDelegate != null)
            {
                m_OnExitDelegate();
                return;
            }
        }

        /// <summary>
        /// The four item events hand the handler the MiniToolbarListItem exactly as COM supplied
        /// it.
        /// </summary>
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

        /// <summary>
        /// Being internal, this constructor lets only this assembly create helpers. Every delegate
        /// starts null and the cookie starts at zero, which are the same values C# fields default
        /// to.
        /// </summary>
        internal MiniToolbarTextBoxSink_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnChangeDelegate = null;
            m_OnEnterDelegate = null;
            m_OnExitDelegate = null;
            m_OnItemHoverEndDelegate = null;
            m_OnItemHoverStartDelegate = null;
            m_OnItemRemoveDelegate = null;
            m_OnSelectDelegate = null;
        }
    }
}
