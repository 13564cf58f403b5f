/*
 * Receives mini-toolbar callbacks from COM and forwards each one to its own delegate field when
 * that field is set, skipping the call otherwise. The apply, cancel and OK notifications carry no
 * arguments, while the move, hide and show callbacks also pass a handling code that the delegate
 * may set.
 */
using System.Runtime.InteropServices;

namespace Inventor
{
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class MiniToolbarSink_SinkHelper : MiniToolbarSink
	{
		public MiniToolbarSink_OnApplyEventHandler m_OnApplyDelegate;

		public MiniToolbarSink_OnCancelEventHandler m_OnCancelDelegate;

		public MiniToolbarSink_OnOKEventHandler m_OnOKDelegate;

		public MiniToolbarSink_OnStartMoveEventHandler m_OnStartMoveDelegate;

		public MiniToolbarSink_OnMoveEventHandler m_OnMoveDelegate;

		public MiniToolbarSink_OnEndMoveEventHandler m_OnEndMoveDelegate;

		public MiniToolbarSink_OnHideEventHandler m_OnHideDelegate;

		public MiniToolbarSink_OnShowEventHandler m_OnShowDelegate;

		public int m_dwCookie;

		public void OnApply()
		{
			if (m_OnApplyDelegate != null)
			{
				m_OnApplyDelegate();
			}
		}

		public void OnCancel()
		{
			if (m_OnCancelDelegate != null)
			{
				m_OnCancelDelegate();
			}
		}

		public void OnOK()
		{
			if (m_OnOKDelegate != null)
			{
				m_OnOKDelegate();
			}
		}

		public void OnStartMove(NameValueMap ActionParameter, ref HandlingCodeEnum HandlingCode)
		{
			if (m_OnStartMoveDelegate != null)
			{
				// The ref parameter is passed on as out, so the value the handler assigns to
				// HandlingCode goes back to the caller; with no handler attached, the incoming
				// value is left as it was.
				m_OnStartMoveDelegate(ActionParameter, out  HandlingCode);
			}
		}

		public void OnMove(NameValueMap ActionParameter, ref HandlingCodeEnum HandlingCode)
		{
			if (m_OnMoveDelegate != null)
			{
				m_OnMoveDelegate(ActionParameter, out  HandlingCode);
			}
		}

		public void OnEndMove(NameValueMap ActionParameter, ref HandlingCodeEnum HandlingCode)
		{
			if (m_OnEndMoveDelegate != null)
			{
				m_OnEndMoveDelegate(ActionParameter, out  HandlingCode);
			}
		}

		public void OnHide(EventTimingEnum EventTiming, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
		{
			if (m_OnHideDelegate != null)
			{
				m_OnHideDelegate(EventTiming, Context, out  HandlingCode);
			}
		}

		public void OnShow(EventTimingEnum EventTiming, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
		{
			if (m_OnShowDelegate != null)
			{
				m_OnShowDelegate(EventTiming, Context, out  HandlingCode);
			}
		}

		/// <summary>
		/// Starts with cookie 0 and all eight delegates null, so every callback is ignored until a
		/// delegate is assigned.
		/// </summary>
		internal MiniToolbarSink_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnApplyDelegate = null;
			m_OnCancelDelegate = null;
			m_OnOKDelegate = null;
			m_OnStartMoveDelegate = null;
			m_OnMoveDelegate = null;
			m_OnEndMoveDelegate = null;
			m_OnHideDelegate = null;
			m_OnShowDelegate = null;
		}
	}
}
