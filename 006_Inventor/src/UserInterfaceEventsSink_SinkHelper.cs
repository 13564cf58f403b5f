/*
 * Receives user interface callbacks as a UserInterfaceEventsSink implementation and forwards each
 * one to the matching delegate field. UserInterfaceEventsSink_EventProvider advises one helper per
 * handler and sets a single delegate on it, so every other callback on that helper finds its field
 * null and returns doing nothing. m_dwCookie holds the Advise cookie used to unadvise the helper.
 */
namespace Inventor
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;


	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class UserInterfaceEventsSink_SinkHelper : UserInterfaceEventsSink
	{
		public int m_dwCookie = 0;

		public UserInterfaceEventsSink_OnResetEnvironmentsEventHandler m_OnResetEnvironmentsDelegate = null;
		/// <summary>
		/// SkippedObjects and Context go to the delegate as received; the method returns nothing to
		/// the caller.
		/// </summary>
		public void OnResetEnvironments(ObjectsEnumerator SkippedObjects, NameValueMap Context)
		{
			if (this.m_OnResetEnvironmentsDelegate != null)
			{
				this.m_OnResetEnvironmentsDelegate(SkippedObjects, Context);
				return;
			}
		}



		public UserInterfaceEventsSink_OnResetCommandBarsEventHandler m_OnResetCommandBarsDelegate = null;

		public void OnResetCommandBars(ObjectsEnumerator SkippedObjects, NameValueMap Context)
		{
			if (this.m_OnResetCommandBarsDelegate != null)
			{
				this.m_OnResetCommandBarsDelegate(SkippedObjects, Context);
				return;
			}
		}


		public UserInterfaceEventsSink_OnEnvironmentChangeEventHandler m_OnEnvironmentChangeDelegate = null;

		public void OnEnvironmentChange(Environment EnvironmentObject, EnvironmentStateEnum State, EventTimingEnum Timing, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
		{
			if (this.m_OnEnvironmentChangeDelegate != null)
			{
				// HandlingCode arrives by ref but is passed on as out, so the handler must assign
				// it and that value goes back to the caller; with no delegate, the caller's value
				// stays.
				this.m_OnEnvironmentChangeDelegate(EnvironmentObject, State, Timing, Context, out HandlingCode);
				return;
			}
		}

		public UserInterfaceEventsSink_OnResetShortcutsEventHandler m_OnResetShortcutsDelegate = null;

		public void OnResetShortcuts(NameValueMap Context)
		{
			if (this.m_OnResetShortcutsDelegate != null)
			{
				this.m_OnResetShortcutsDelegate(Context);
				return;
			}
		}


		public UserInterfaceEventsSink_OnResetRibbonInterfaceEventHandler m_OnResetRibbonInterfaceDelegate = null;

		public void OnResetRibbonInterface(NameValueMap Context)
		{
			if (this.m_OnResetRibbonInterfaceDelegate != null)
			{
				this.m_OnResetRibbonInterfaceDelegate(Context);
				return;
			}
		}


		public UserInterfaceEventsSink_OnResetMarkingMenuEventHandler m_OnResetMarkingMenuDelegate = null;

		/// <summary>
		/// MarkingMenuName is passed through unchanged, null included; no check is made here.
		/// </summary>
		public void OnResetMarkingMenu(string MarkingMenuName, NameValueMap Context)
		{
			if (this.m_OnResetMarkingMenuDelegate != null)
			{
				this.m_OnResetMarkingMenuDelegate(MarkingMenuName, Context);
				return;
			}
		}


		public UserInterfaceEventsSink_OnResetInventorLayoutEventHandler m_OnResetInventorLayoutDelegate = null;

		public void OnResetInventorLayout(NameValueMap Context)
		{
			if (this.m_OnResetInventorLayoutDelegate != null)
			{
				this.m_OnResetInventorLayoutDelegate(Context);
				return;
			}
		}


		internal UserInterfaceEventsSink_SinkHelper()
		{
		}
	}
}
