/*
 * Receives dockable window callbacks as a DockableWindowsEventsSink implementation and forwards
 * each one to the matching delegate field. DockableWindowsEventsSink_EventProvider creates one
 * helper per subscribed handler, sets a single delegate on it and stores the Advise cookie in
 * m_dwCookie for the later Unadvise.
 */
namespace Inventor
{
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;


	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class DockableWindowsEventsSink_SinkHelper : DockableWindowsEventsSink
	{
		public int m_dwCookie = 0;

		public DockableWindowsEventsSink_OnHelpEventHandler m_OnHelpDelegate = null;
		public void OnHelp(DockableWindow DockableWindow, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
		{
			if (this.m_OnHelpDelegate != null)
			{
				// The ref HandlingCode is handed on as out, so the handler must assign it and that
				// value returns to the caller; with no delegate set, HandlingCode stays as it was
				// passed in.
				this.m_OnHelpDelegate(DockableWindow, Context, out HandlingCode);
				return;
			}
		}



		public DockableWindowsEventsSink_OnHideEventHandler m_OnHideDelegate = null;

		public void OnHide(DockableWindow DockableWindow, EventTimingEnum EventTiming, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
		{
			if (this.m_OnHideDelegate != null)
			{
				this.m_OnHideDelegate(DockableWindow, EventTiming, Context, out HandlingCode);
				return;
			}
		}


		public DockableWindowsEventsSink_OnShowEventHandler m_OnShowDelegate = null;

		public void OnShow(DockableWindow DockableWindow, EventTimingEnum EventTiming, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
		{
			if (this.m_OnShowDelegate != null)
			{
				this.m_OnShowDelegate(DockableWindow, EventTiming, Context, out HandlingCode);
				return;
			}
		}


		internal DockableWindowsEventsSink_SinkHelper()
		{
		}
	}
}
