/*
 * Adapts the ApplicationEventsSink interface to plain delegates. Each interface method checks its
 * matching public delegate field and, if one is set, forwards every argument to it, so code
 * holding an instance attaches handlers by assigning or combining into those fields. A field left
 * null turns its event into a no-op that hands the caller's handling code back unchanged. The
 * constructor can only be called from within the assembly and starts every delegate field at null
 * and the integer field at zero. The class itself never touches that integer again.
 */
using System.Runtime.InteropServices;
using Inventor;
namespace Inventor
{
	/// <summary>
	/// With ClassInterfaceType.None, COM interop generates no class interface, so COM callers reach
	/// this object only through the ApplicationEventsSink interface it implements.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class ApplicationEventsSink_SinkHelper : ApplicationEventsSink
	{
		/// <summary>
		/// There is one delegate field per interface method, declared in the same order as the
		/// methods below. Each field holds null or a handler list that may be multicast. Because
		/// each method passes its final ref parameter as out, that parameter in the matching
		/// delegate type is an out parameter.
		/// </summary>
		public ApplicationEventsSink_OnNewDocumentEventHandler m_OnNewDocumentDelegate;
		public ApplicationEventsSink_OnInitializeDocumentEventHandler m_OnInitializeDocumentDelegate;
		public ApplicationEventsSink_OnOpenDocumentEventHandler m_OnOpenDocumentDelegate;
		public ApplicationEventsSink_OnSaveDocumentEventHandler m_OnSaveDocumentDelegate;
		public ApplicationEventsSink_OnCloseDocumentEventHandler m_OnCloseDocumentDelegate;
		public ApplicationEventsSink_OnTerminateDocumentEventHandler m_OnTerminateDocumentDelegate;
		public ApplicationEventsSink_OnActivateDocumentEventHandler m_OnActivateDocumentDelegate;
		public ApplicationEventsSink_OnDeactivateDocumentEventHandler m_OnDeactivateDocumentDelegate;
		public ApplicationEventsSink_OnUndoOpenDocumentEventHandler m_OnUndoOpenDocumentDelegate;
		public ApplicationEventsSink_OnNewViewEventHandler m_OnNewViewDelegate;
		public ApplicationEventsSink_OnDisplayModeChangeEventHandler m_OnDisplayModeChangeDelegate;
		public ApplicationEventsSink_OnCloseViewEventHandler m_OnCloseViewDelegate;
		public ApplicationEventsSink_OnActivateViewEventHandler m_OnActivateViewDelegate;
		public ApplicationEventsSink_OnDeactivateViewEventHandler m_OnDeactivateViewDelegate;
		public ApplicationEventsSink_OnNewWebViewEventHandler m_OnNewWebViewDelegate;
		public ApplicationEventsSink_OnCloseWebViewEventHandler m_OnCloseWebViewDelegate;
		public ApplicationEventsSink_OnActivateWebViewEventHandler m_OnActivateWebViewDelegate;
		public ApplicationEventsSink_OnDeactivateWebViewEventHandler m_OnDeactivateWebViewDelegate;
		public ApplicationEventsSink_OnWebViewActEventHandler m_OnWebViewActDelegate;
		public ApplicationEventsSink_OnQuitEventHandler m_OnQuitDelegate;
		public ApplicationEventsSink_OnNewEditObjectEventHandler m_OnNewEditObjectDelegate;
		public ApplicationEventsSink_OnTranslateDocumentEventHandler m_OnTranslateDocumentDelegate;
		public ApplicationEventsSink_OnActiveProjectChangedEventHandler m_OnActiveProjectChangedDelegate;
		public ApplicationEventsSink_OnProjectDeletedEventHandler m_OnProjectDeletedDelegate;
		public ApplicationEventsSink_OnProjectRenamedEventHandler m_OnProjectRenamedDelegate;
		public ApplicationEventsSink_OnProjectAddedEventHandler m_OnProjectAddedDelegate;
		public ApplicationEventsSink_OnDocumentChangeEventHandler m_OnDocumentChangeDelegate;
		public ApplicationEventsSink_OnReadyEventHandler m_OnReadyDelegate;
		public ApplicationEventsSink_OnMigrateDocumentEventHandler m_OnMigrateDocumentDelegate;
		public ApplicationEventsSink_OnRestart32BitHostEventHandler m_OnRestart32BitHostDelegate;
		public ApplicationEventsSink_OnApplicationOptionChangeEventHandler m_OnApplicationOptionChangeDelegate;
		public ApplicationEventsSink_OnMoveApplicationWindowEventHandler m_OnMoveApplicationWindowDelegate;
		public ApplicationEventsSink_OnResizeApplicationWindowEventHandler m_OnResizeApplicationWindowDelegate;
		public ApplicationEventsSink_OnMoveViewEventHandler m_OnMoveViewDelegate;
		public ApplicationEventsSink_OnResizeViewEventHandler m_OnResizeViewDelegate;
		/// <summary>
		/// The constructor sets this to zero, and no method of this class reads or writes it
		/// afterwards, so any meaning it has comes from whatever code assigns it.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// This is the pattern every method below follows. When the field is non-null, the handler
		/// runs with the caller's arguments. Because d is passed as out, the handler must assign it
		/// and never sees the value the caller passed in. When the field is null, the method
		/// returns with d exactly as the caller supplied it.
		/// </summary>
		public void OnNewDocument(_Document a, EventTimingEnum b, NameValueMap c, ref HandlingCodeEnum d)
		{
			if (m_OnNewDocumentDelegate!=null)
			{
				// If several handlers are combined into the field, they run in order against the
				// same d, so the caller gets the value the last handler wrote. An exception thrown
				// by any handler stops the remaining ones and propagates out of this method to the
				// caller.
				m_OnNewDocumentDelegate(a, b, c, out d);
				return;
			}
		}
		/// <summary>
		/// Forwards the same way with an extra string argument in second position. Arguments keep
		/// their order, so the handler receives a, b, c and d positionally and must assign e.
		/// </summary>
		public void OnInitializeDocument(_Document a, string b, EventTimingEnum c, NameValueMap d, ref HandlingCodeEnum e)
		{
			if (m_OnInitializeDocumentDelegate!=null)
			{
				m_OnInitializeDocumentDelegate(a, b, c, d, out e);
				return;
			}
		}
		/// <summary>
		/// Same five-argument shape as the initialize event: document, string, timing, map, then
		/// the out code.
		/// </summary>
		public void OnOpenDocument(_Document a, string b, EventTimingEnum c, NameValueMap d, ref HandlingCodeEnum e)
		{
			if (m_OnOpenDocumentDelegate!=null)
			{
				m_OnOpenDocumentDelegate(a, b, c, d, out e);
				return;
			}
		}
		public void OnSaveDocument(_Document a, EventTimingEnum b, NameValueMap c, ref HandlingCodeEnum d)
		{
			if (m_OnSaveDocumentDelegate!=null)
			{
				m_OnSaveDocumentDelegate(a, b, c, out d);
				return;
			}
		}
		/// <summary>
		/// The close and terminate events below also carry a string second, so their delegates take
		/// five parameters with e as the out value.
		/// </summary>
		public void OnCloseDocument(_Document a, string b, EventTimingEnum c, NameValueMap d, ref HandlingCodeEnum e)
		{
			if (m_OnCloseDocumentDelegate!=null)
			{
				m_OnCloseDocumentDelegate(a, b, c, d, out e);
				return;
			}
		}
		public void OnTerminateDocument(_Document a, string b, EventTimingEnum c, NameValueMap d, ref HandlingCodeEnum e)
		{
			if (m_OnTerminateDocumentDelegate!=null)
			{
				m_OnTerminateDocumentDelegate(a, b, c, d, out e);
				return;
			}
		}
		public void OnActivateDocument(_Document a, EventTimingEnum b, NameValueMap c, ref HandlingCodeEnum d)
		{
			if (m_OnActivateDocumentDelegate!=null)
			{
				m_OnActivateDocumentDelegate(a, b, c, out d);
				return;
			}
		}
		public void OnDeactivateDocument(_Document a, EventTimingEnum b, NameValueMap c, ref HandlingCodeEnum d)
		{
			if (m_OnDeactivateDocumentDelegate!=null)
			{
				m_OnDeactivateDocumentDelegate(a, b, c, out d);
				return;
			}
		}
		public void OnUndoOpenDocument(_Document a, EventTimingEnum b, NameValueMap c, ref HandlingCodeEnum d)
		{
			if (m_OnUndoOpenDocumentDelegate!=null)
			{
				m_OnUndoOpenDocumentDelegate(a, b, c, out d);
				return;
			}
		}
		/// <summary>
		/// From here the view events take a View instead of a document but forward identically. For
		/// example, with m_OnNewViewDelegate null, a caller passing some HandlingCodeEnum value in
		/// d gets that same value back.
		/// </summary>
		public void OnNewView(View a, EventTimingEnum b, NameValueMap c, ref HandlingCodeEnum d)
		{
			if (m_OnNewViewDelegate!=null)
			{
				m_OnNewViewDelegate(a, b, c, out d);
				return;
			}
		}
		public void OnDisplayModeChange(View a, EventTimingEnum b, NameValueMap c, ref HandlingCodeEnum d)
		{
			if (m_OnDisplayModeChangeDelegate!=null)
			{
				m_OnDisplayModeChangeDelegate(a, b, c, out d);
				return;
			}
		}
		public void OnCloseView(View a, EventTimingEnum b, NameValueMap c, ref HandlingCodeEnum d)
		{
			if (m_OnCloseViewDelegate!=null)
			{
				m_OnCloseViewDelegate(a, b, c, out d);
				return;
			}
		}
		public void OnActivateView(View a, EventTimingEnum b, NameValueMap c, ref HandlingCodeEnum d)
		{
			if (m_OnActivateViewDelegate!=null)
			{
				m_OnActivateViewDelegate(a, b, c, out d);
				return;
			}
		}
		public void OnDeactivateView(View a, EventTimingEnum b, NameValueMap c, ref HandlingCodeEnum d)
		{
			if (m_OnDeactivateViewDelegate!=null)
			{
				m_OnDeactivateViewDelegate(a, b, c, out d);
				return;
			}
		}
		/// <summary>
		/// The web view events follow the same four-argument shape with a WebView as the subject.
		/// </summary>
		public void OnNewWebView(WebView a, EventTimingEnum b, NameValueMap c, ref HandlingCodeEnum d)
		{
			if (m_OnNewWebViewDelegate!=null)
			{
				m_OnNewWebViewDelegate(a, b, c, out d);
				return;
			}
		}
		public void OnCloseWebView(WebView a, EventTimingEnum b, NameValueMap c, ref HandlingCodeEnum d)
		{
			if (m_OnCloseWebViewDelegate!=null)
			{
				m_OnCloseWebViewDelegate(a, b, c, out d);
				return;
			}
		}
		public void OnActivateWebView(WebView a, EventTimingEnum b, NameValueMap c, ref HandlingCodeEnum d)
		{
			if (m_OnActivateWebViewDelegate!=null)
			{
				m_OnActivateWebViewDelegate(a, b, c, out d);
				return;
			}
		}
		public void OnDeactivateWebView(WebView a, EventTimingEnum b, NameValueMap c, ref HandlingCodeEnum d)
		{
			if (m_OnDeactivateWebViewDelegate!=null)
			{
				m_OnDeactivateWebViewDelegate(a, b, c, out d);
				return;
			}
		}
		/// <summary>
		/// Unlike the other web view events, this one carries a string second, so the handler
		/// receives five arguments and assigns e.
		/// </summary>
		public void OnWebViewAct(WebView a, string b, EventTimingEnum c, NameValueMap d, ref HandlingCodeEnum e)
		{
			if (m_OnWebViewActDelegate!=null)
			{
				m_OnWebViewActDelegate(a, b, c, d, out e);
				return;
			}
		}
		/// <summary>
		/// Has no subject object. The handler receives only timing and the map, and c is the value
		/// it must assign.
		/// </summary>
		public void OnQuit(EventTimingEnum a, NameValueMap b, ref HandlingCodeEnum c)
		{
			if (m_OnQuitDelegate!=null)
			{
				m_OnQuitDelegate(a, b, out c);
				return;
			}
		}
		/// <summary>
		/// The subject arrives as object and is forwarded without any cast or check, so the handler
		/// must test its runtime type itself.
		/// </summary>
		public void OnNewEditObject(object a, EventTimingEnum b, NameValueMap c, ref HandlingCodeEnum d)
		{
			if (m_OnNewEditObjectDelegate!=null)
			{
				m_OnNewEditObjectDelegate(a, b, c, out d);
				return;
			}
		}
		/// <summary>
		/// This is the only event with six parameters: a bool first, then the document and a
		/// string. f is the out value, and swapping any positions here would break the match with
		/// the delegate's parameter order.
		/// </summary>
		public void OnTranslateDocument(bool a, _Document b, string c, EventTimingEnum d, NameValueMap e, ref HandlingCodeEnum f)
		{
			if (m_OnTranslateDocumentDelegate!=null)
			{
				m_OnTranslateDocumentDelegate(a, b, c, d, e, out f);
				return;
			}
		}
		/// <summary>
		/// The four project events from here on take a DesignProject as their subject and forward
		/// it unchanged.
		/// </summary>
		public void OnActiveProjectChanged(DesignProject a, EventTimingEnum b, NameValueMap c, ref HandlingCodeEnum d)
		{
			if (m_OnActiveProjectChangedDelegate!=null)
			{
				m_OnActiveProjectChangedDelegate(a, b, c, out d);
				return;
			}
		}
		public void OnProjectDeleted(DesignProject a, EventTimingEnum b, NameValueMap c, ref HandlingCodeEnum d)
		{
			if (m_OnProjectDeletedDelegate!=null)
			{
				m_OnProjectDeletedDelegate(a, b, c, out d);
				return;
			}
		}
		public void OnProjectRenamed(DesignProject a, EventTimingEnum b, NameValueMap c, ref HandlingCodeEnum d)
		{
			if (m_OnProjectRenamedDelegate!=null)
			{
				m_OnProjectRenamedDelegate(a, b, c, out d);
				return;
			}
		}
		public void OnProjectAdded(DesignProject a, EventTimingEnum b, NameValueMap c, ref HandlingCodeEnum d)
		{
			if (m_OnProjectAddedDelegate!=null)
			{
				m_OnProjectAddedDelegate(a, b, c, out d);
				return;
			}
		}
		/// <summary>
		/// A CommandTypesEnum sits between the timing and the map, and it is forwarded in that same
		/// third position.
		/// </summary>
		public void OnDocumentChange(_Document a, EventTimingEnum b, CommandTypesEnum c, NameValueMap d, ref HandlingCodeEnum e)
		{
			if (m_OnDocumentChangeDelegate!=null)
			{
				m_OnDocumentChangeDelegate(a, b, c, d, out e);
				return;
			}
		}
		/// <summary>
		/// Like the quit event, this carries no subject object and forwards three arguments with c
		/// as the out value.
		/// </summary>
		public void OnReady(EventTimingEnum a, NameValueMap b, ref HandlingCodeEnum c)
		{
			if (m_OnReadyDelegate!=null)
			{
				m_OnReadyDelegate(a, b, out c);
				return;
			}
		}
		public void OnMigrateDocument(_Document a, EventTimingEnum b, NameValueMap c, ref HandlingCodeEnum d)
		{
			if (m_OnMigrateDocumentDelegate!=null)
			{
				m_OnMigrateDocumentDelegate(a, b, c, out d);
				return;
			}
		}
		/// <summary>
		/// Same three-argument shape. The handler's assignment to c becomes the caller's result.
		/// </summary>
		public void OnRestart32BitHost(EventTimingEnum a, NameValueMap b, ref HandlingCodeEnum c)
		{
			if (m_OnRestart32BitHostDelegate!=null)
			{
				m_OnRestart32BitHostDelegate(a, b, out c);
				return;
			}
		}
		public void OnApplicationOptionChange(EventTimingEnum a, NameValueMap b, ref HandlingCodeEnum c)
		{
			if (m_OnApplicationOptionChangeDelegate!=null)
			{
				m_OnApplicationOptionChangeDelegate(a, b, out c);
				return;
			}
		}
		/// <summary>
		/// The two application window events pass the Application object itself as the subject.
		/// </summary>
		public void OnMoveApplicationWindow(Application a, EventTimingEnum b, NameValueMap c, ref HandlingCodeEnum d)
		{
			if (m_OnMoveApplicationWindowDelegate!=null)
			{
				m_OnMoveApplicationWindowDelegate(a, b, c, out d);
				return;
			}
		}
		public void OnResizeApplicationWindow(Application a, EventTimingEnum b, NameValueMap c, ref HandlingCodeEnum d)
		{
			if (m_OnResizeApplicationWindowDelegate!=null)
			{
				m_OnResizeApplicationWindowDelegate(a, b, c, out d);
				return;
			}
		}
		/// <summary>
		/// The move and resize view events close the list and use the same View-based shape as the
		/// earlier view events.
		/// </summary>
		public void OnMoveView(View a, EventTimingEnum b, NameValueMap c, ref HandlingCodeEnum d)
		{
			if (m_OnMoveViewDelegate!=null)
			{
				m_OnMoveViewDelegate(a, b, c, out d);
				return;
			}
		}
		public void OnResizeView(View a, EventTimingEnum b, NameValueMap c, ref HandlingCodeEnum d)
		{
			if (m_OnResizeViewDelegate!=null)
			{
				m_OnResizeViewDelegate(a, b, c, out d);
				return;
			}
		}
		/// <summary>
		/// Being internal, this constructor can only be called by code in the same assembly. Its
		/// explicit null assignments match the defaults the runtime already gives these fields, so
		/// a fresh instance forwards nothing until some field is set.
		/// </summary>
		internal ApplicationEventsSink_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnNewDocumentDelegate = null;
			m_OnInitializeDocumentDelegate = null;
			m_OnOpenDocumentDelegate = null;
			m_OnSaveDocumentDelegate = null;
			m_OnCloseDocumentDelegate = null;
			m_OnTerminateDocumentDelegate = null;
			m_OnActivateDocumentDelegate = null;
			m_OnDeactivateDocumentDelegate = null;
			m_OnUndoOpenDocumentDelegate = null;
			m_OnNewViewDelegate = null;
			m_OnDisplayModeChangeDelegate = null;
			m_OnCloseViewDelegate = null;
			m_OnActivateViewDelegate = null;
			m_OnDeactivateViewDelegate = null;
			m_OnNewWebViewDelegate = null;
			m_OnCloseWebViewDelegate = null;
			m_OnActivateWebViewDelegate = null;
			m_OnDeactivateWebViewDelegate = null;
			m_OnWebViewActDelegate = null;
			m_OnQuitDelegate = null;
			m_OnNewEditObjectDelegate = null;
			m_OnTranslateDocumentDelegate = null;
			m_OnActiveProjectChangedDelegate = null;
			m_OnProjectDeletedDelegate = null;
			m_OnProjectRenamedDelegate = null;
			m_OnProjectAddedDelegate = null;
			m_OnDocumentChangeDelegate = null;
			m_OnReadyDelegate = null;
			m_OnMigrateDocumentDelegate = null;
			m_OnRestart32BitHostDelegate = null;
			m_OnApplicationOptionChangeDelegate = null;
			m_OnMoveApplicationWindowDelegate = null;
			m_OnResizeApplicationWindowDelegate = null;
			m_OnMoveViewDelegate = null;
			m_OnResizeViewDelegate = null;
		}
	}
}
