/*
 * Connects .NET handlers for dockable window help, hide and show events to a COM connection point,
 * with one sink helper per handler. The first add_ call runs Init, which finds the connection
 * point and creates the helper list. Each add_ advises a new DockableWindowsEventsSink_SinkHelper
 * holding one delegate, and each remove_ unadvises the first helper with an equal delegate.
 * Removing the last helper of any event releases the connection point and clears both fields, so a
 * later add_ starts again with Init. All add_ and remove_ calls lock on the provider instance.
 */
namespace Inventor
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;


	internal sealed partial class DockableWindowsEventsSink_EventProvider : DockableWindowsEventsSink_Event, IDisposable
	{
		/// <summary>
		/// Held weakly so the provider does not keep the container alive; Init dereferences it, so
		/// the container must still be reachable when the first handler is added.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint tmpConnectionPoint = null;
			// Interface ID passed to FindConnectionPoint to pick the event interface.
			Guid tmpIID = new Guid(new byte[] { 0x3f, 0x99, 0x3f, 0x86, 0x3c, 0x41, 0x65, 0x49, 0xb3, 0x91, 0xce, 0x4c, 0xf4, 0x76, 0x16, 0xdb });
			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
			m_ConnectionPoint = (IConnectionPoint)tmpConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		// Event delegate accesors.
		public void add_OnHelp(DockableWindowsEventsSink_OnHelpEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();

				DockableWindowsEventsSink_SinkHelper tmpSinkHelper = new DockableWindowsEventsSink_SinkHelper();
				int tmpCookie;
				// Advise comes before the list insert, so a failed Advise adds nothing; the cookie
				// is kept on the helper for the Unadvise in remove_OnHelp.
				this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnHelpDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		public void remove_OnHelp(DockableWindowsEventsSink_OnHelpEventHandler value)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers == null)
					return;

				ArrayList tmpSinkHelpers = this.m_aEventSinkHelpers;
				int tmpCount = tmpSinkHelpers.Count;

				// tmpCount is taken before RemoveAt and counts helpers for all three events.
				// Example: with one OnHelp and one OnShow handler, removing OnHelp sees 2 and
				// keeps the connection, and then removing OnShow sees 1 and releases it.
				for (int i = 0; i < tmpCount; ++i)
				{
					DockableWindowsEventsSink_SinkHelper tmpSinkHelper = (DockableWindowsEventsSink_SinkHelper)tmpSinkHelpers[i];
					if ((tmpSinkHelper.m_OnHelpDelegate != null) && tmpSinkHelper.m_OnHelpDelegate.Equals(value))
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
		public void add_OnHide(DockableWindowsEventsSink_OnHideEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();

				DockableWindowsEventsSink_SinkHelper tmpSinkHelper = new DockableWindowsEventsSink_SinkHelper();
				int tmpCookie;
				this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnHideDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		public void remove_OnHide(DockableWindowsEventsSink_OnHideEventHandler value)
		{
			lock (this)
			{
				// Returns with no effect when nothing was added yet or every handler was already
				// removed.
				if (this.m_aEventSinkHelpers == null)
					return;

				ArrayList tmpSinkHelpers = this.m_aEventSinkHelpers;
				int tmpCount = tmpSinkHelpers.Count;

				for (int i = 0; i < tmpCount; ++i)
				{
					DockableWindowsEventsSink_SinkHelper tmpSinkHelper = (DockableWindowsEventsSink_SinkHelper)tmpSinkHelpers[i];
					// Only the first equal delegate is taken, so a handler added twice needs two
					// remove_OnHide calls.
					if ((tmpSinkHelper.m_OnHideDelegate != null) && tmpSinkHelper.m_OnHideDelegate.Equals(value))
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
		public void add_OnShow(DockableWindowsEventsSink_OnShowEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();

				DockableWindowsEventsSink_SinkHelper tmpSinkHelper = new DockableWindowsEventsSink_SinkHelper();
				int tmpCookie;
				this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnShowDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		public void remove_OnShow(DockableWindowsEventsSink_OnShowEventHandler value)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers == null)
					return;

				ArrayList tmpSinkHelpers = this.m_aEventSinkHelpers;
				int tmpCount = tmpSinkHelpers.Count;

				for (int i = 0; i < tmpCount; ++i)
				{
					DockableWindowsEventsSink_SinkHelper tmpSinkHelper = (DockableWindowsEventsSink_SinkHelper)tmpSinkHelpers[i];
					// A remove_OnShow for a delegate that no helper holds runs the loop to its end
					// and leaves everything unchanged.
					if ((tmpSinkHelper.m_OnShowDelegate != null) && tmpSinkHelper.m_OnShowDelegate.Equals(value))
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


		public DockableWindowsEventsSink_EventProvider(object container)
		{
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
		}

		/// <summary>
		/// Dispose unadvises nothing and keeps the connection point; only finalization is
		/// suppressed.
		/// </summary>
		public void Dispose()
		{
			// Finalize(); C# cannot call object.Finalize (CS0245); no finalizer is declared, so it did nothing.
			GC.SuppressFinalize(this);
		}
	}
}
