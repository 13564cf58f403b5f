/*
 * Connects .NET handlers for user interface events to a COM connection point, with one sink helper
 * per handler. The constructor stores only a weak reference to the container. The first add_ call
 * runs Init, which finds the connection point and creates the helper list. Each add_ advises a
 * fresh UserInterfaceEventsSink_SinkHelper holding just that handler's delegate, and each remove_
 * unadvises the first helper holding an equal delegate. When the last helper of any event goes,
 * the connection point is released and both fields are cleared, so the next add_ runs Init again.
 * Every add_ and remove_ locks on the provider instance.
 */
namespace Inventor
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;


	internal sealed partial class UserInterfaceEventsSink_EventProvider : UserInterfaceEventsSink_Event, IDisposable
	{
		/// <summary>
		/// Held weakly so the provider does not keep the container alive; Init reads Target at the
		/// first subscription after a reset, so the container has to be reachable then.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// Helpers for all seven events share this one list in subscription order; it is null
		/// whenever m_ConnectionPoint is null.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Doubles as the connected flag: add_ methods call Init when it is null.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint tmpConnectionPoint = null;
			// Interface ID of the event interface asked of the container through
			// FindConnectionPoint.
			Guid tmpIID = new Guid(new byte[] { 0xec, 0xa7, 0xc9, 0x9b, 0xad, 0xa0, 0x3b, 0x43, 0xbb, 0x3c, 0x9a, 0xc3, 0xc, 0x90, 0x30, 0xe4 });
			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
			m_ConnectionPoint = (IConnectionPoint)tmpConnectionPoint;
			// The list is created only after the lookup returns, so a lookup that throws leaves
			// both fields null and later remove_ calls return at once.
			m_aEventSinkHelpers = new ArrayList();
		}

		// Event delegate accesors.
		public void add_OnResetEnvironments(UserInterfaceEventsSink_OnResetEnvironmentsEventHandler value)
		{
			// Serializes this call with every other add_ and remove_ on the instance, so two first
			// subscriptions cannot both run Init and list updates do not interleave.
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();

				UserInterfaceEventsSink_SinkHelper tmpSinkHelper = new UserInterfaceEventsSink_SinkHelper();
				int tmpCookie;
				// Advise runs before the helper is stored, so if it throws nothing is added; the
				// cookie it returns is the key that Unadvise takes later.
				this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				// Every helper is advised on the same connection point and so receives all seven
				// callbacks, but only this delegate is set; its other callbacks find null and
				// return.
				tmpSinkHelper.m_OnResetEnvironmentsDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		public void remove_OnResetEnvironments(UserInterfaceEventsSink_OnResetEnvironmentsEventHandler value)
		{
			lock (this)
			{
				// Null here means no handler was added yet or the last one was removed; the call
				// then returns without any COM call.
				if (this.m_aEventSinkHelpers == null)
					return;

				ArrayList tmpSinkHelpers = this.m_aEventSinkHelpers;
				int tmpCount = tmpSinkHelpers.Count;

				// tmpCount is read before RemoveAt, so tmpCount <= 1 below means the list has just
				// emptied. Example: with two OnResetEnvironments handlers, removing one sees 2 and
				// keeps the connection, and removing the other sees 1 and releases it.
				for (int i = 0; i < tmpCount; ++i)
				{
					UserInterfaceEventsSink_SinkHelper tmpSinkHelper = (UserInterfaceEventsSink_SinkHelper)tmpSinkHelpers[i];
					// Delegate equality compares target and method, so a new delegate for the same
					// method on the same object finds the stored helper.
					if ((tmpSinkHelper.m_OnResetEnvironmentsDelegate != null) && tmpSinkHelper.m_OnResetEnvironmentsDelegate.Equals(value))
					{
						// RemoveAt shifts later items down, but the break right after keeps the
						// loop from reading the shifted indexes.
						tmpSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (tmpCount <= 1)
						{
							// Allow ConnectionPoint be garbage collected.
							Marshal.ReleaseComObject(m_ConnectionPoint);
							// Clearing both fields sends the next add_ call back through Init for
							// a fresh connection point.
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}


		// Event delegate accesors.
		public void add_OnResetCommandBars(UserInterfaceEventsSink_OnResetCommandBarsEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();

				// A handler added twice gets two helpers and two cookies; each
				// remove_OnResetCommandBars call unadvises one of them, the earlier first.
				UserInterfaceEventsSink_SinkHelper tmpSinkHelper = new UserInterfaceEventsSink_SinkHelper();
				int tmpCookie;
				this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnResetCommandBarsDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		public void remove_OnResetCommandBars(UserInterfaceEventsSink_OnResetCommandBarsEventHandler value)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers == null)
					return;

				ArrayList tmpSinkHelpers = this.m_aEventSinkHelpers;
				int tmpCount = tmpSinkHelpers.Count;

				for (int i = 0; i < tmpCount; ++i)
				{
					UserInterfaceEventsSink_SinkHelper tmpSinkHelper = (UserInterfaceEventsSink_SinkHelper)tmpSinkHelpers[i];
					// A delegate that no helper holds runs the loop to its end and leaves the list
					// and the connection unchanged.
					if ((tmpSinkHelper.m_OnResetCommandBarsDelegate != null) && tmpSinkHelper.m_OnResetCommandBarsDelegate.Equals(value))
					{
						tmpSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (tmpCount <= 1)
						{
							// Allow ConnectionPoint be garbage collected.
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}


		// Event delegate accesors.
		public void add_OnEnvironmentChange(UserInterfaceEventsSink_OnEnvironmentChangeEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();

				UserInterfaceEventsSink_SinkHelper tmpSinkHelper = new UserInterfaceEventsSink_SinkHelper();
				int tmpCookie;
				this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnEnvironmentChangeDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		public void remove_OnEnvironmentChange(UserInterfaceEventsSink_OnEnvironmentChangeEventHandler value)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers == null)
					return;

				ArrayList tmpSinkHelpers = this.m_aEventSinkHelpers;
				int tmpCount = tmpSinkHelpers.Count;

				for (int i = 0; i < tmpCount; ++i)
				{
					UserInterfaceEventsSink_SinkHelper tmpSinkHelper = (UserInterfaceEventsSink_SinkHelper)tmpSinkHelpers[i];
					if ((tmpSinkHelper.m_OnEnvironmentChangeDelegate != null) && tmpSinkHelper.m_OnEnvironmentChangeDelegate.Equals(value))
					{
						tmpSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						// The count covers helpers for every event, not only this one. Example:
						// with one OnEnvironmentChange and one OnResetShortcuts handler, removing
						// the first sees tmpCount 2, so the connection stays for the second.
						if (tmpCount <= 1)
						{
							// Allow ConnectionPoint be garbage collected.
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}


		// Event delegate accesors.
		public void add_OnResetShortcuts(UserInterfaceEventsSink_OnResetShortcutsEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();

				UserInterfaceEventsSink_SinkHelper tmpSinkHelper = new UserInterfaceEventsSink_SinkHelper();
				int tmpCookie;
				// Each add_ advises a separate sink, so N handlers across these events mean N
				// Advise calls and N sinks called for each event raised, most of which ignore it.
				this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnResetShortcutsDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		public void remove_OnResetShortcuts(UserInterfaceEventsSink_OnResetShortcutsEventHandler value)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers == null)
					return;

				ArrayList tmpSinkHelpers = this.m_aEventSinkHelpers;
				int tmpCount = tmpSinkHelpers.Count;

				for (int i = 0; i < tmpCount; ++i)
				{
					UserInterfaceEventsSink_SinkHelper tmpSinkHelper = (UserInterfaceEventsSink_SinkHelper)tmpSinkHelpers[i];
					if ((tmpSinkHelper.m_OnResetShortcutsDelegate != null) && tmpSinkHelper.m_OnResetShortcutsDelegate.Equals(value))
					{
						tmpSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (tmpCount <= 1)
						{
							// Allow ConnectionPoint be garbage collected.
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}


		// Event delegate accesors.
		public void add_OnResetRibbonInterface(UserInterfaceEventsSink_OnResetRibbonInterfaceEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();

				UserInterfaceEventsSink_SinkHelper tmpSinkHelper = new UserInterfaceEventsSink_SinkHelper();
				int tmpCookie;
				this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnResetRibbonInterfaceDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		public void remove_OnResetRibbonInterface(UserInterfaceEventsSink_OnResetRibbonInterfaceEventHandler value)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers == null)
					return;

				ArrayList tmpSinkHelpers = this.m_aEventSinkHelpers;
				int tmpCount = tmpSinkHelpers.Count;

				for (int i = 0; i < tmpCount; ++i)
				{
					UserInterfaceEventsSink_SinkHelper tmpSinkHelper = (UserInterfaceEventsSink_SinkHelper)tmpSinkHelpers[i];
					if ((tmpSinkHelper.m_OnResetRibbonInterfaceDelegate != null) && tmpSinkHelper.m_OnResetRibbonInterfaceDelegate.Equals(value))
					{
						tmpSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (tmpCount <= 1)
						{
							// Allow ConnectionPoint be garbage collected.
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}


		// Event delegate accesors.
		public void add_OnResetMarkingMenu(UserInterfaceEventsSink_OnResetMarkingMenuEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();

				UserInterfaceEventsSink_SinkHelper tmpSinkHelper = new UserInterfaceEventsSink_SinkHelper();
				int tmpCookie;
				this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnResetMarkingMenuDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		public void remove_OnResetMarkingMenu(UserInterfaceEventsSink_OnResetMarkingMenuEventHandler value)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers == null)
					return;

				ArrayList tmpSinkHelpers = this.m_aEventSinkHelpers;
				int tmpCount = tmpSinkHelpers.Count;

				for (int i = 0; i < tmpCount; ++i)
				{
					UserInterfaceEventsSink_SinkHelper tmpSinkHelper = (UserInterfaceEventsSink_SinkHelper)tmpSinkHelpers[i];
					if ((tmpSinkHelper.m_OnResetMarkingMenuDelegate != null) && tmpSinkHelper.m_OnResetMarkingMenuDelegate.Equals(value))
					{
						tmpSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (tmpCount <= 1)
						{
							// Allow ConnectionPoint be garbage collected.
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}


		// Event delegate accesors.
		public void add_OnResetInventorLayout(UserInterfaceEventsSink_OnResetInventorLayoutEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();

				UserInterfaceEventsSink_SinkHelper tmpSinkHelper = new UserInterfaceEventsSink_SinkHelper();
				int tmpCookie;
				this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnResetInventorLayoutDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		public void remove_OnResetInventorLayout(UserInterfaceEventsSink_OnResetInventorLayoutEventHandler value)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers == null)
					return;

				ArrayList tmpSinkHelpers = this.m_aEventSinkHelpers;
				int tmpCount = tmpSinkHelpers.Count;

				for (int i = 0; i < tmpCount; ++i)
				{
					UserInterfaceEventsSink_SinkHelper tmpSinkHelper = (UserInterfaceEventsSink_SinkHelper)tmpSinkHelpers[i];
					if ((tmpSinkHelper.m_OnResetInventorLayoutDelegate != null) && tmpSinkHelper.m_OnResetInventorLayoutDelegate.Equals(value))
					{
						tmpSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (tmpCount <= 1)
						{
							// Allow ConnectionPoint be garbage collected.
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}


		/// <summary>
		/// The cast throws InvalidCastException when container does not expose
		/// IConnectionPointContainer, so a wrong container fails here rather than at the first
		/// add_.
		/// </summary>
		public UserInterfaceEventsSink_EventProvider(object container)
		{
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
		}

		/// <summary>
		/// Disposal unadvises no helper and keeps the connection point; handlers stay connected
		/// until their remove_ calls.
		/// </summary>
		public void Dispose()
		{
			// Finalize(); C# cannot call object.Finalize (CS0245); no finalizer is declared, so it did nothing.
			GC.SuppressFinalize(this);
		}
	}
}
