/*
 * Exposes four manipulator events (selection change, start drag, end drag and drag) to .NET code
 * by attaching COM sink objects to a connection point found on a container object. Each handler
 * that is added gets its own sink helper, which is advised on the shared connection point and kept
 * with its cookie in one list. Removing a handler finds the first helper whose matching delegate
 * equals it, unadvises that cookie and drops the helper. Init creates the connection point and the
 * list on the first add, and both are released and nulled when the last helper is removed, so the
 * next add reconnects. Every accessor runs under a lock on the provider instance.
 */
using System;
using System.Runtime.InteropServices;

namespace Inventor
{
	internal sealed partial class ManipulatorEventsSink_EventProvider : ManipulatorEventsSink_Event, IDisposable
	{
		/// <summary>
		/// Held weakly, so the provider does not keep the COM container alive; Init reads Target
		/// each time it runs, so the container must still be reachable whenever a handler is added
		/// after a full release.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;

		/// <summary>
		/// Helpers for all four events share this list, and each carries one delegate and its
		/// cookie. It is null before the first add and after the last remove, which is why the
		/// remove accessors check it first.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null means no connection is held; each add accessor calls Init when it finds null here.
		/// </summary>
		private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Looks up the connection point for the event interface identified by the fixed GUID bytes
		/// and starts an empty helper list. It replaces both fields, so callers run it under their
		/// lock and only while the connection point is null.
		/// </summary>
		private void Init()
		{
			global::System.Runtime.InteropServices.ComTypes.IConnectionPoint cp = null;
			Guid g = new Guid(new byte[16]
			{
				190, 190, 246, 77, 66, 86, 204, 73, 179, 101,
				188, 196, 36, 249, 194, 246
			});
			((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref g, out  cp);
			m_ConnectionPoint = (global::System.Runtime.InteropServices.ComTypes.IConnectionPoint)cp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Each add advises a separate sink, so subscribing the same handler twice yields two
		/// connections and two list entries, and each remove takes out one of them.
		/// </summary>
		public event ManipulatorEventsSink_OnManipulatorElementSelectionChangeEventHandler OnManipulatorElementSelectionChange
		{
			add
			{
				// The finally block exits the monitor only if Enter set lockTaken, so an exception
				// inside Enter does not lead to an unmatched Exit.
				bool lockTaken = false;
				try
				{
					if (!lockTaken)
					{
						System.Threading.Monitor.Enter(this, ref lockTaken);
					}
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					ManipulatorEventsSink_SinkHelper manipulatorEventsSink_SinkHelper = new ManipulatorEventsSink_SinkHelper();
					int pdwCookie = 0;
					// Advise registers the helper with the COM source and returns the cookie that
					// Unadvise needs later; if Advise throws, the helper is never stored and the
					// list stays unchanged.
					m_ConnectionPoint.Advise(manipulatorEventsSink_SinkHelper, out pdwCookie);
					manipulatorEventsSink_SinkHelper.m_dwCookie = pdwCookie;
					manipulatorEventsSink_SinkHelper.m_OnManipulatorElementSelectionChangeDelegate = value;
					m_aEventSinkHelpers.Add(manipulatorEventsSink_SinkHelper);
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(this);
					}
				}
			}
			remove
			{
				bool lockTaken = false;
				try
				{
					if (!lockTaken)
					{
						System.Threading.Monitor.Enter(this, ref lockTaken);
					}
					if (m_aEventSinkHelpers == null)
					{
						return;
					}
					// count is read before RemoveAt, so the release test below sees the size that
					// still includes the helper being removed.
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 >= count)
					{
						return;
					}
					ManipulatorEventsSink_SinkHelper manipulatorEventsSink_SinkHelper;
					while (true)
					{
						manipulatorEventsSink_SinkHelper = (ManipulatorEventsSink_SinkHelper)m_aEventSinkHelpers[i];
						// Only this event's delegate field is compared, so helpers created for the
						// other three events have null here and are skipped; the first equal
						// helper is taken.
						if (manipulatorEventsSink_SinkHelper.m_OnManipulatorElementSelectionChangeDelegate != null && manipulatorEventsSink_SinkHelper.m_OnManipulatorElementSelectionChangeDelegate.Equals(value))
						{
							break;
						}
						i++;
						if (i >= count)
						{
							// No helper holds this delegate, so nothing is unadvised and the
							// connection stays as it was.
							return;
						}
					}
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(manipulatorEventsSink_SinkHelper.m_dwCookie);
					// Example: with three helpers listed, count is 3 and the connection stays
					// open. When the single remaining helper is removed, count is 1, so the
					// connection point COM object is released and both fields are nulled, letting
					// a later add run Init again.
					if (count <= 1)
					{
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(this);
					}
				}
			}
		}

		/// <summary>
		/// Same add and remove scheme as the selection-change event, storing and matching the
		/// OnStartDrag delegate field instead.
		/// </summary>
		public event ManipulatorEventsSink_OnStartDragEventHandler OnStartDrag
		{
			add
			{
				bool lockTaken = false;
				try
				{
					if (!lockTaken)
					{
						System.Threading.Monitor.Enter(this, ref lockTaken);
					}
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					ManipulatorEventsSink_SinkHelper manipulatorEventsSink_SinkHelper = new ManipulatorEventsSink_SinkHelper();
					int pdwCookie = 0;
					m_ConnectionPoint.Advise(manipulatorEventsSink_SinkHelper, out pdwCookie);
					manipulatorEventsSink_SinkHelper.m_dwCookie = pdwCookie;
					manipulatorEventsSink_SinkHelper.m_OnStartDragDelegate = value;
					m_aEventSinkHelpers.Add(manipulatorEventsSink_SinkHelper);
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(this);
					}
				}
			}
			remove
			{
				bool lockTaken = false;
				try
				{
					if (!lockTaken)
					{
						System.Threading.Monitor.Enter(this, ref lockTaken);
					}
					if (m_aEventSinkHelpers == null)
					{
						return;
					}
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 >= count)
					{
						return;
					}
					ManipulatorEventsSink_SinkHelper manipulatorEventsSink_SinkHelper;
					while (true)
					{
						manipulatorEventsSink_SinkHelper = (ManipulatorEventsSink_SinkHelper)m_aEventSinkHelpers[i];
						if (manipulatorEventsSink_SinkHelper.m_OnStartDragDelegate != null && manipulatorEventsSink_SinkHelper.m_OnStartDragDelegate.Equals(value))
						{
							break;
						}
						i++;
						if (i >= count)
						{
							return;
						}
					}
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(manipulatorEventsSink_SinkHelper.m_dwCookie);
					if (count <= 1)
					{
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(this);
					}
				}
			}
		}

		/// <summary>
		/// Same scheme again, keyed on the OnEndDrag delegate field of each helper.
		/// </summary>
		public event ManipulatorEventsSink_OnEndDragEventHandler OnEndDrag
		{
			add
			{
				bool lockTaken = false;
				try
				{
					if (!lockTaken)
					{
						System.Threading.Monitor.Enter(this, ref lockTaken);
					}
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					ManipulatorEventsSink_SinkHelper manipulatorEventsSink_SinkHelper = new ManipulatorEventsSink_SinkHelper();
					int pdwCookie = 0;
					m_ConnectionPoint.Advise(manipulatorEventsSink_SinkHelper, out pdwCookie);
					manipulatorEventsSink_SinkHelper.m_dwCookie = pdwCookie;
					manipulatorEventsSink_SinkHelper.m_OnEndDragDelegate = value;
					m_aEventSinkHelpers.Add(manipulatorEventsSink_SinkHelper);
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(this);
					}
				}
			}
			remove
			{
				bool lockTaken = false;
				try
				{
					if (!lockTaken)
					{
						System.Threading.Monitor.Enter(this, ref lockTaken);
					}
					if (m_aEventSinkHelpers == null)
					{
						return;
					}
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 >= count)
					{
						return;
					}
					ManipulatorEventsSink_SinkHelper manipulatorEventsSink_SinkHelper;
					while (true)
					{
						manipulatorEventsSink_SinkHelper = (ManipulatorEventsSink_SinkHelper)m_aEventSinkHelpers[i];
						if (manipulatorEventsSink_SinkHelper.m_OnEndDragDelegate != null && manipulatorEventsSink_SinkHelper.m_OnEndDragDelegate.Equals(value))
						{
							break;
						}
						i++;
						if (i >= count)
						{
							return;
						}
					}
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(manipulatorEventsSink_SinkHelper.m_dwCookie);
					if (count <= 1)
					{
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(this);
					}
				}
			}
		}

		/// <summary>
		/// Same scheme again, keyed on the OnDrag delegate field of each helper.
		/// </summary>
		public event ManipulatorEventsSink_OnDragEventHandler OnDrag
		{
			add
			{
				bool lockTaken = false;
				try
				{
					if (!lockTaken)
					{
						System.Threading.Monitor.Enter(this, ref lockTaken);
					}
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					ManipulatorEventsSink_SinkHelper manipulatorEventsSink_SinkHelper = new ManipulatorEventsSink_SinkHelper();
					int pdwCookie = 0;
					m_ConnectionPoint.Advise(manipulatorEventsSink_SinkHelper, out pdwCookie);
					manipulatorEventsSink_SinkHelper.m_dwCookie = pdwCookie;
					manipulatorEventsSink_SinkHelper.m_OnDragDelegate = value;
					m_aEventSinkHelpers.Add(manipulatorEventsSink_SinkHelper);
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(this);
					}
				}
			}
			remove
			{
				bool lockTaken = false;
				try
				{
					if (!lockTaken)
					{
						System.Threading.Monitor.Enter(this, ref lockTaken);
					}
					if (m_aEventSinkHelpers == null)
					{
						return;
					}
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 >= count)
					{
						return;
					}
					ManipulatorEventsSink_SinkHelper manipulatorEventsSink_SinkHelper;
					while (true)
					{
						manipulatorEventsSink_SinkHelper = (ManipulatorEventsSink_SinkHelper)m_aEventSinkHelpers[i];
						if (manipulatorEventsSink_SinkHelper.m_OnDragDelegate != null && manipulatorEventsSink_SinkHelper.m_OnDragDelegate.Equals(value))
						{
							break;
						}
						i++;
						if (i >= count)
						{
							return;
						}
					}
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(manipulatorEventsSink_SinkHelper.m_dwCookie);
					if (count <= 1)
					{
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(this);
					}
				}
			}
		}

		/// <summary>
		/// The container is cast here, so an object that does not implement
		/// IConnectionPointContainer fails at construction rather than at the first add; no
		/// connection is made until a handler is added.
		/// </summary>
		public ManipulatorEventsSink_EventProvider(object container)
		{
			m_wkConnectionPointContainer = new WeakReference((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
		}

		/// <summary>
		/// Only suppresses finalization; helpers are unadvised and the connection point is released
		/// only through the remove accessors.
		/// </summary>
		public void Dispose()
		{
			// Finalize(); C# cannot call object.Finalize (CS0245); no finalizer is declared, so it did nothing.
			GC.SuppressFinalize(this);
		}
	}
}
