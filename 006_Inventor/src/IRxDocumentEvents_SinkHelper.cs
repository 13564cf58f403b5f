/*
 * Forwards the document events that COM raises on the IRxDocumentEvents sink interface to .NET
 * delegates. Each method checks its own delegate field and, when it is set, calls it with the same
 * arguments; when it is unset, the method returns and this helper does nothing with the event. The
 * ref HandlingCode of each COM method goes to the delegate as an out argument. So every handler
 * must assign it, and that value is what COM gets back. The public fields are the state shared
 * with the code that hooks the helper up: the delegates must be set before events arrive, and the
 * cookie is kept for detaching.
 */
namespace Inventor
{
    /// <summary>
    /// Sink helper for IRxDocumentEvents_EventProvider: Advise hands one to the connection point per handler.
    /// Hidden from type-library browsers; with ClassInterfaceType.None, COM sees only the sink
    /// interface. The provider sets one delegate field per helper and the others stay null.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IRxDocumentEvents_SinkHelper : IRxDocumentEvents
    {
        /// <summary>
        /// Each of these fields is read only by the sink method of the same event name. A field
        /// left null makes that event a no-op for this helper.
        /// </summary>
        public IRxDocumentEvents_OnSaveEventHandler m_OnSaveDelegate;
        public IRxDocumentEvents_OnCloseEventHandler m_OnCloseDelegate;
        public IRxDocumentEvents_OnNewViewEventHandler m_OnNewViewDelegate;
        public IRxDocumentEvents_OnCloseViewEventHandler m_OnCloseViewDelegate;
        public IRxDocumentEvents_OnActivateViewEventHandler m_OnActivateViewDelegate;
        public IRxDocumentEvents_OnDeactivateViewEventHandler m_OnDeactivateViewDelegate;
        public IRxDocumentEvents_OnActivateEventHandler m_OnActivateDelegate;
        public IRxDocumentEvents_OnDeactivateEventHandler m_OnDeactivateDelegate;

        /// <summary>
        /// Advise cookie, passed to Unadvise when the handler is removed.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// With no handler, nothing writes to HandlingCode, so COM gets back the same value it
        /// passed in.
        /// </summary>
        public void OnSave(EventTimingEnum BeforeOrAfter, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnSaveDelegate != null)
            {
                m_OnSaveDelegate(BeforeOrAfter, Context, out HandlingCode);
                return;
            }
        }

        public void OnClose(EventTimingEnum BeforeOrAfter, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnCloseDelegate != null)
            {
                m_OnCloseDelegate(BeforeOrAfter, Context, out HandlingCode);
                return;
            }
        }

        /// <summary>
        /// The view events take the View as their first argument and hand it on first. Otherwise
        /// they forward exactly like OnSave.
        /// </summary>
        public void OnNewView(View ViewObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnNewViewDelegate != null)
            {
                m_OnNewViewDelegate(ViewObject, BeforeOrAfter, Context, out HandlingCode);
                return;
            }
        }

        public void OnCloseView(View ViewObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnCloseViewDelegate != null)
            {
                m_OnCloseViewDelegate(ViewObject, BeforeOrAfter, Context, out HandlingCode);
                return;
            }
        }

        public void OnActivateView(View ViewObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnActivateViewDelegate != null)
            {
                m_OnActivateViewDelegate(ViewObject, BeforeOrAfter, Context, out HandlingCode);
                return;
            }
        }

        public void OnDeactivateView(View ViewObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnDeactivateViewDelegate != null)
            {
                m_OnDeactivateViewDelegate(ViewObject, BeforeOrAfter, Context, out HandlingCode);
                return;
            }
        }

        /// <summary>
        /// As in OnSave, HandlingCode changes only when a handler is set, because the handler's out
        /// value then replaces it.
        /// </summary>
        public void OnActivate(EventTimingEnum BeforeOrAfter, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnActivateDelegate != null)
            {
                m_OnActivateDelegate(BeforeOrAfter, Context, out HandlingCode);
                return;
            }
        }

        public void OnDeactivate(EventTimingEnum BeforeOrAfter, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnDeactivateDelegate != null)
            {
                m_OnDeactivateDelegate(BeforeOrAfter, Context, out HandlingCode);
                return;
            }
        }

        /// <summary>
        /// Being internal, this constructor lets only this assembly create helpers. The assignments
        /// repeat the defaults C# already gives fields, so every event starts without a handler and
        /// the cookie starts at zero until they are set.
        /// </summary>
        internal IRxDocumentEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnSaveDelegate = null;
            m_OnCloseDelegate = null;
            m_OnNewViewDelegate = null;
            m_OnCloseViewDelegate = null;
            m_OnActivateViewDelegate = null;
            m_OnDeactivateViewDelegate = null;
            m_OnActivateDelegate = null;
            m_OnDeactivateDelegate = null;
        }
    }
}
