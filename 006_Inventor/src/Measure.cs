/*
 * Bridges the measure COM events to .NET delegates in two parts. MeasureEventsSink_SinkHelper is
 * the object handed to the COM source, and each of its two callbacks forwards to its stored
 * delegate when one is set and otherwise does nothing. MeasureEventsSink_EventProvider creates one
 * such helper per added handler, fills in the delegate for that event only, advises the helper on
 * a lazily found connection point and records its cookie. Removing a handler unadvises the first
 * matching helper, and removing the last one releases the connection point so the next add
 * reconnects.
 */
using System;
using System.Runtime.InteropServices;

namespace Inventor
{
	/// <summary>
	/// FHidden marks the class as hidden in the type library, and ClassInterfaceType.None means COM
	/// reaches it only through the MeasureEventsSink interface it implements.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class MeasureEventsSink_SinkHelper : MeasureEventsSink
	{
		/// <summary>
		/// The provider sets only one of these two delegate fields per helper, so a callback for
		/// the other event still arrives here and is dropped by the null check.
		/// </summary>
		public MeasureEventsSink_OnSelectParameterEventHandler m_OnSelectParameterDelegate;

		public MeasureEventsSink_OnMeasureEventHandler m_OnMeasureDelegate;

		/// <summary>
		/// Connection cookie returned by Advise; the provider passes it to Unadvise when the
		/// matching handler is removed.
		/// </summary>
		public int m_dwCookie;

		public void OnSelectParameter(Parameter Param, NameValueMap Context)
		{
			if (m_OnSelectParameterDelegate != null)
			{
				m_OnSelectParameterDelegate(Param, Context);
			}
		}

		public void OnMeasure(MeasureTypeEnum Type, double Value, NameValueMap MeasureContext)
		{
			if (m_OnMeasureDelegate != null)
			{
				m_OnMeasureDelegate(Type, Value, MeasureContext);
			}
		}

		/// <summary>
		/// Internal, so only code in this assembly creates helpers; each starts with cookie 0 and
		/// no delegates.
		/// </summary>
		internal MeasureEventsSink_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnSelectParameterDelegate = null;
			m_OnMeasureDelegate = null;
		}
	}

	internal sealed partial class MeasureEventsSink_EventProvider : MeasureEventsSink_Event, IDisposable
	{
		/// <summary>
		/// Held weakly, so the provider does not keep the container alive; Init casts its Target
		/// each time a new connection is needed.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;

		private System.Collections.ArrayList m_aEventSinkHelpers;

		private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Finds the connection point by a fixed interface GUID and starts a new helper list; it is
		/// called under the lock and only while m_ConnectionPoint is null.
		/// </summary>
		private void Init()
		{
			global::System.Runtime.InteropServices.ComTypes.IConnectionPoint cp = null;
			Guid g = new Guid(new byte[16]
			{
				254, 173, 117, 60, 192, 24, 191, 66, 168, 61,
				208, 229, 57, 189, 31, 125
			});
			((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref g, out  cp);
			m_ConnectionPoint = (global::System.Runtime.InteropServices.ComTypes.IConnectionPoint)cp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		public event MeasureEventsSink_OnSelectParameterEventHandler OnSelectParameter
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
					MeasureEventsSink_SinkHelper measureEventsSink_SinkHelper = new MeasureEventsSink_SinkHelper();
					int pdwCookie = 0;
					m_ConnectionPoint.Advise(measureEventsSink_SinkHelper, out pdwCookie);
					measureEventsSink_SinkHelper.m_dwCookie = pdwCookie;
					measureEventsSink_SinkHelper.m_OnSelectParameterDelegate = value;
					m_aEventSinkHelpers.Add(measureEventsSink_SinkHelper);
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
					MeasureEventsSink_SinkHelper measureEventsSink_SinkHelper;
					while (true)
					{
						measureEventsSink_SinkHelper = (MeasureEventsSink_SinkHelper)m_aEventSinkHelpers[i];
						// Matches on the OnSelectParameter delegate alone, so OnMeasure helpers
						// are skipped; if the same handler was added twice, one call removes only
						// the first copy.
						if (measureEventsSink_SinkHelper.m_OnSelectParameterDelegate != null && measureEventsSink_SinkHelper.m_OnSelectParameterDelegate.Equals(value))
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
					m_ConnectionPoint.Unadvise(measureEventsSink_SinkHelper.m_dwCookie);
					// count still includes the removed helper: removing one of two leaves the
					// connection open, while removing the only one releases it and resets both
					// fields to null.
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

		public event MeasureEventsSink_OnMeasureEventHandler OnMeasure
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
					MeasureEventsSink_SinkHelper measureEventsSink_SinkHelper = new MeasureEventsSink_SinkHelper();
					int pdwCookie = 0;
					m_ConnectionPoint.Advise(measureEventsSink_SinkHelper, out pdwCookie);
					measureEventsSink_SinkHelper.m_dwCookie = pdwCookie;
					measureEventsSink_SinkHelper.m_OnMeasureDelegate = value;
					m_aEventSinkHelpers.Add(measureEventsSink_SinkHelper);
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
					MeasureEventsSink_SinkHelper measureEventsSink_SinkHelper;
					while (true)
					{
						measureEventsSink_SinkHelper = (MeasureEventsSink_SinkHelper)m_aEventSinkHelpers[i];
						if (measureEventsSink_SinkHelper.m_OnMeasureDelegate != null && measureEventsSink_SinkHelper.m_OnMeasureDelegate.Equals(value))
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
					m_ConnectionPoint.Unadvise(measureEventsSink_SinkHelper.m_dwCookie);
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
		/// The cast makes construction fail for a container that is not an
		/// IConnectionPointContainer; no Advise happens until a handler is added.
		/// </summary>
		public MeasureEventsSink_EventProvider(object container)
		{
			m_wkConnectionPointContainer = new WeakReference((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
		}

		public void Dispose()
		{
			// Finalize(); C# cannot call object.Finalize (CS0245); no finalizer is declared, so it did nothing.
			GC.SuppressFinalize(this);
		}
	}
}
