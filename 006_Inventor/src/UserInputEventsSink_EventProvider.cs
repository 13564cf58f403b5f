namespace Inventor
{
	/// <summary>
	/// ComEventHelpers Provider class.
	/// </summary>

	internal sealed partial class UserInputEventsSink_EventProvider : 
		Inventor.UserInputEventsSink_Event, //The COM event provider class
		System.IDisposable //Used to release Inventor's event connection point
	{
		/// <summary>
		/// Held weakly so this provider does not keep the application's event source alive; Target
		/// becomes null once that object is collected.
		/// </summary>
		private System.WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// One list holds the sink helpers for every event on this class. Each helper carries one
		/// delegate and its own cookie. The list is null before the first add and again after the
		/// last remove.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null means no subscription is active. Add checks this field and remove checks the list,
		/// and the two are set and cleared together.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Runs under the caller's lock, on the first add or the first add after the last handler
		/// was removed. The weakly held container must still be alive here, since a collected one
		/// gives a null Target.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnPt = null;
			// Interface ID of the outgoing event interface, which FindConnectionPoint uses to pick
			// the container's matching connection point.
			System.Guid guid = new
				System.Guid(new byte[] {205,48,31,113,11,160,21,64,147,168,57,126,200,245,162,132});
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)
				m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out pConnPt);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pConnPt;
			// A fresh list each time, so a re-initialized provider never holds helpers whose
			// cookies were already unadvised.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		#region "OnStartCommand"

		/// <summary>
		/// Every event below follows this same pattern and differs only in which helper delegate
		/// field it sets and matches.
		/// </summary>
		public event Inventor.UserInputEventsSink_OnStartCommandEventHandler OnStartCommand
		{
		add
		{
			// Locking this instance serializes add and remove across all events, since they share
			// the connection point and the helper list.
			lock (this)
			{
				
				if (m_ConnectionPoint == null)
					Init(); //Lazy Initialization of Inventor's connection point
			

				// Each handler gets its own helper and its own Advise, so adding the same delegate
				// twice advises twice and needs two removes.
				Inventor.UserInputEventsSink_SinkHelper EvSinkHelper = new Inventor.UserInputEventsSink_SinkHelper();
				int cookie = 0;
				//Advise event sink
				m_ConnectionPoint.Advise(EvSinkHelper, out cookie);
				// Unadvise accepts only this cookie, so it must stay with the helper that was
				// advised.
				EvSinkHelper.m_dwCookie = cookie;
				EvSinkHelper.m_OnStartCommandDelegate = value;
				// Recorded only after Advise returns; if Advise throws, no helper is listed,
				// though the connection point stays initialized.
				m_aEventSinkHelpers.Add(EvSinkHelper);
			
			}
		}
   
		remove
		{
			lock (this)
			{
				
				// Nothing was added, or the last handler already released the connection point;
				// removing then does nothing.
				if (m_aEventSinkHelpers == null) return;

				// Taken before RemoveAt, so it still counts the helper being removed; a value of 1
				// means that helper was the last one for any event.
				int count = m_aEventSinkHelpers.Count;

				for (int i = 0; i < count; i++)
				{
					Inventor.UserInputEventsSink_SinkHelper EvSinkHelper =
						(Inventor.UserInputEventsSink_SinkHelper)m_aEventSinkHelpers[i];

					// Helpers made for other events leave this field null and are skipped. Equals
					// compares target and method, so a new delegate built from the same method on
					// the same object matches. A delegate that matches nothing leaves every
					// subscription in place.
					if (EvSinkHelper.m_OnStartCommandDelegate != null && 
						EvSinkHelper.m_OnStartCommandDelegate.Equals(value))
					{
						// Taken out of the list before Unadvise, so if Unadvise throws the helper
						// is already unlisted while the connection point is kept.
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(EvSinkHelper.m_dwCookie); //Unadvise event sink

						// Uses the count from before removal. With count 1 the list is now empty
						// and the connection point is given up; with count 3, the two remaining
						// helpers of any events keep it.
						if (count <= 1) //No other event sinks attached
						{
							//Release the Inventor connection point to let listener go away properly
							System.Runtime.InteropServices.Marshal.ReleaseComObject((object)m_ConnectionPoint);
							// Clearing both fields makes the next add run Init again.
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						// Required, because after RemoveAt the indices have shifted and count is
						// stale, so continuing would skip an entry or read past the end. Only the
						// first matching helper goes per call.
						break; //Done
					}
				}
			}
		}
		}

		#endregion

		#region "OnActivateCommand"

		/// <summary>
		/// Same add and remove pattern as OnStartCommand, matching on m_OnActivateCommandDelegate.
		/// </summary>
		public event Inventor.UserInputEventsSink_OnActivateCommandEventHandler OnActivateCommand
		{
		add
		{
			lock (this)
			{
				
				if (m_ConnectionPoint == null)
					Init(); //Lazy Initialization of Inventor's connection point
			

				Inventor.UserInputEventsSink_SinkHelper EvSinkHelper = new Inventor.UserInputEventsSink_SinkHelper();
				int cookie = 0;
				//Advise event sink
				m_ConnectionPoint.Advise(EvSinkHelper, out cookie);
				EvSinkHelper.m_dwCookie = cookie;
				EvSinkHelper.m_OnActivateCommandDelegate = value;
				m_aEventSinkHelpers.Add(EvSinkHelper);
			
			}
		}
   
		remove
		{
			lock (this)
			{
				
				if (m_aEventSinkHelpers == null) return;

				int count = m_aEventSinkHelpers.Count;

				for (int i = 0; i < count; i++)
				{
					Inventor.UserInputEventsSink_SinkHelper EvSinkHelper =
						(Inventor.UserInputEventsSink_SinkHelper)m_aEventSinkHelpers[i];

					if (EvSinkHelper.m_OnActivateCommandDelegate != null && 
						EvSinkHelper.m_OnActivateCommandDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(EvSinkHelper.m_dwCookie); //Unadvise event sink

						if (count <= 1) //No other event sinks attached
						{
							//Release the Inventor connection point to let listener go away properly
							System.Runtime.InteropServices.Marshal.ReleaseComObject((object)m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break; //Done
					}
				}
			}
		}
		}

		#endregion

		#region "OnTerminateCommand"

		/// <summary>
		/// Same pattern, matching on m_OnTerminateCommandDelegate.
		/// </summary>
		public event Inventor.UserInputEventsSink_OnTerminateCommandEventHandler OnTerminateCommand
		{
		add
		{
			lock (this)
			{
				
				if (m_ConnectionPoint == null)
					Init(); //Lazy Initialization of Inventor's connection point
			

				Inventor.UserInputEventsSink_SinkHelper EvSinkHelper = new Inventor.UserInputEventsSink_SinkHelper();
				int cookie = 0;
				//Advise event sink
				m_ConnectionPoint.Advise(EvSinkHelper, out cookie);
				EvSinkHelper.m_dwCookie = cookie;
				EvSinkHelper.m_OnTerminateCommandDelegate = value;
				m_aEventSinkHelpers.Add(EvSinkHelper);
			
			}
		}
   
		remove
		{
			lock (this)
			{
				
				if (m_aEventSinkHelpers == null) return;

				int count = m_aEventSinkHelpers.Count;

				for (int i = 0; i < count; i++)
				{
					Inventor.UserInputEventsSink_SinkHelper EvSinkHelper =
						(Inventor.UserInputEventsSink_SinkHelper)m_aEventSinkHelpers[i];

					if (EvSinkHelper.m_OnTerminateCommandDelegate != null && 
						EvSinkHelper.m_OnTerminateCommandDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(EvSinkHelper.m_dwCookie); //Unadvise event sink

						if (count <= 1) //No other event sinks attached
						{
							//Release the Inventor connection point to let listener go away properly
							System.Runtime.InteropServices.Marshal.ReleaseComObject((object)m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break; //Done
					}
				}
			}
		}
		}

		#endregion

		#region "OnStopCommand"

		/// <summary>
		/// Same pattern, matching on m_OnStopCommandDelegate.
		/// </summary>
		public event Inventor.UserInputEventsSink_OnStopCommandEventHandler OnStopCommand
		{
		add
		{
			lock (this)
			{
				
				if (m_ConnectionPoint == null)
					Init(); //Lazy Initialization of Inventor's connection point
			

				Inventor.UserInputEventsSink_SinkHelper EvSinkHelper = new Inventor.UserInputEventsSink_SinkHelper();
				int cookie = 0;
				//Advise event sink
				m_ConnectionPoint.Advise(EvSinkHelper, out cookie);
				EvSinkHelper.m_dwCookie = cookie;
				EvSinkHelper.m_OnStopCommandDelegate = value;
				m_aEventSinkHelpers.Add(EvSinkHelper);
			
			}
		}
   
		remove
		{
			lock (this)
			{
				
				if (m_aEventSinkHelpers == null) return;

				int count = m_aEventSinkHelpers.Count;

				for (int i = 0; i < count; i++)
				{
					Inventor.UserInputEventsSink_SinkHelper EvSinkHelper =
						(Inventor.UserInputEventsSink_SinkHelper)m_aEventSinkHelpers[i];

					if (EvSinkHelper.m_OnStopCommandDelegate != null && 
						EvSinkHelper.m_OnStopCommandDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(EvSinkHelper.m_dwCookie); //Unadvise event sink

						if (count <= 1) //No other event sinks attached
						{
							//Release the Inventor connection point to let listener go away properly
							System.Runtime.InteropServices.Marshal.ReleaseComObject((object)m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break; //Done
					}
				}
			}
		}
		}

		#endregion

		#region "OnContextMenuOld"

		/// <summary>
		/// Same pattern, matching on m_OnContextMenuOldDelegate.
		/// </summary>
		public event Inventor.UserInputEventsSink_OnContextMenuOldEventHandler OnContextMenuOld
		{
		add
		{
			lock (this)
			{
				
				if (m_ConnectionPoint == null)
					Init(); //Lazy Initialization of Inventor's connection point
			

				Inventor.UserInputEventsSink_SinkHelper EvSinkHelper = new Inventor.UserInputEventsSink_SinkHelper();
				int cookie = 0;
				//Advise event sink
				m_ConnectionPoint.Advise(EvSinkHelper, out cookie);
				EvSinkHelper.m_dwCookie = cookie;
				EvSinkHelper.m_OnContextMenuOldDelegate = value;
				m_aEventSinkHelpers.Add(EvSinkHelper);
			
			}
		}
   
		remove
		{
			lock (this)
			{
				
				if (m_aEventSinkHelpers == null) return;

				int count = m_aEventSinkHelpers.Count;

				for (int i = 0; i < count; i++)
				{
					Inventor.UserInputEventsSink_SinkHelper EvSinkHelper =
						(Inventor.UserInputEventsSink_SinkHelper)m_aEventSinkHelpers[i];

					if (EvSinkHelper.m_OnContextMenuOldDelegate != null && 
						EvSinkHelper.m_OnContextMenuOldDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(EvSinkHelper.m_dwCookie); //Unadvise event sink

						if (count <= 1) //No other event sinks attached
						{
							//Release the Inventor connection point to let listener go away properly
							System.Runtime.InteropServices.Marshal.ReleaseComObject((object)m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break; //Done
					}
				}
			}
		}
		}

		#endregion

		#region "OnDrag"

		/// <summary>
		/// Same pattern, matching on m_OnDragDelegate.
		/// </summary>
		public event Inventor.UserInputEventsSink_OnDragEventHandler OnDrag
		{
		add
		{
			lock (this)
			{
				
				if (m_ConnectionPoint == null)
					Init(); //Lazy Initialization of Inventor's connection point
			

				Inventor.UserInputEventsSink_SinkHelper EvSinkHelper = new Inventor.UserInputEventsSink_SinkHelper();
				int cookie = 0;
				//Advise event sink
				m_ConnectionPoint.Advise(EvSinkHelper, out cookie);
				EvSinkHelper.m_dwCookie = cookie;
				EvSinkHelper.m_OnDragDelegate = value;
				m_aEventSinkHelpers.Add(EvSinkHelper);
			
			}
		}
   
		remove
		{
			lock (this)
			{
				
				if (m_aEventSinkHelpers == null) return;

				int count = m_aEventSinkHelpers.Count;

				for (int i = 0; i < count; i++)
				{
					Inventor.UserInputEventsSink_SinkHelper EvSinkHelper =
						(Inventor.UserInputEventsSink_SinkHelper)m_aEventSinkHelpers[i];

					if (EvSinkHelper.m_OnDragDelegate != null && 
						EvSinkHelper.m_OnDragDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(EvSinkHelper.m_dwCookie); //Unadvise event sink

						if (count <= 1) //No other event sinks attached
						{
							//Release the Inventor connection point to let listener go away properly
							System.Runtime.InteropServices.Marshal.ReleaseComObject((object)m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break; //Done
					}
				}
			}
		}
		}

		#endregion

		#region "OnContextMenu"

		/// <summary>
		/// Same pattern, matching on m_OnContextMenuDelegate.
		/// </summary>
		public event Inventor.UserInputEventsSink_OnContextMenuEventHandler OnContextMenu
		{
		add
		{
			lock (this)
			{
				
				if (m_ConnectionPoint == null)
					Init(); //Lazy Initialization of Inventor's connection point
			

				Inventor.UserInputEventsSink_SinkHelper EvSinkHelper = new Inventor.UserInputEventsSink_SinkHelper();
				int cookie = 0;
				//Advise event sink
				m_ConnectionPoint.Advise(EvSinkHelper, out cookie);
				EvSinkHelper.m_dwCookie = cookie;
				EvSinkHelper.m_OnContextMenuDelegate = value;
				m_aEventSinkHelpers.Add(EvSinkHelper);
			
			}
		}
   
		remove
		{
			lock (this)
			{
				
				if (m_aEventSinkHelpers == null) return;

				int count = m_aEventSinkHelpers.Count;

				for (int i = 0; i < count; i++)
				{
					Inventor.UserInputEventsSink_SinkHelper EvSinkHelper =
						(Inventor.UserInputEventsSink_SinkHelper)m_aEventSinkHelpers[i];

					if (EvSinkHelper.m_OnContextMenuDelegate != null && 
						EvSinkHelper.m_OnContextMenuDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(EvSinkHelper.m_dwCookie); //Unadvise event sink

						if (count <= 1) //No other event sinks attached
						{
							//Release the Inventor connection point to let listener go away properly
							System.Runtime.InteropServices.Marshal.ReleaseComObject((object)m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break; //Done
					}
				}
			}
		}
		}

		#endregion

		#region "OnDoubleClick"

		/// <summary>
		/// Same pattern, matching on m_OnDoubleClickDelegate.
		/// </summary>
		public event Inventor.UserInputEventsSink_OnDoubleClickEventHandler OnDoubleClick
		{
		add
		{
			lock (this)
			{
				
				if (m_ConnectionPoint == null)
					Init(); //Lazy Initialization of Inventor's connection point
			

				Inventor.UserInputEventsSink_SinkHelper EvSinkHelper = new Inventor.UserInputEventsSink_SinkHelper();
				int cookie = 0;
				//Advise event sink
				m_ConnectionPoint.Advise(EvSinkHelper, out cookie);
				EvSinkHelper.m_dwCookie = cookie;
				EvSinkHelper.m_OnDoubleClickDelegate = value;
				m_aEventSinkHelpers.Add(EvSinkHelper);
			
			}
		}
   
		remove
		{
			lock (this)
			{
				
				if (m_aEventSinkHelpers == null) return;

				int count = m_aEventSinkHelpers.Count;

				for (int i = 0; i < count; i++)
				{
					Inventor.UserInputEventsSink_SinkHelper EvSinkHelper =
						(Inventor.UserInputEventsSink_SinkHelper)m_aEventSinkHelpers[i];

					if (EvSinkHelper.m_OnDoubleClickDelegate != null && 
						EvSinkHelper.m_OnDoubleClickDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(EvSinkHelper.m_dwCookie); //Unadvise event sink

						if (count <= 1) //No other event sinks attached
						{
							//Release the Inventor connection point to let listener go away properly
							System.Runtime.InteropServices.Marshal.ReleaseComObject((object)m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break; //Done
					}
				}
			}
		}
		}

		#endregion

		#region "OnDeleteKeyUp"

		/// <summary>
		/// Same pattern, matching on m_OnDeleteKeyUpDelegate.
		/// </summary>
		public event Inventor.UserInputEventsSink_OnDeleteKeyUpEventHandler OnDeleteKeyUp
		{
		add
		{
			lock (this)
			{
				
				if (m_ConnectionPoint == null)
					Init(); //Lazy Initialization of Inventor's connection point
			

				Inventor.UserInputEventsSink_SinkHelper EvSinkHelper = new Inventor.UserInputEventsSink_SinkHelper();
				int cookie = 0;
				//Advise event sink
				m_ConnectionPoint.Advise(EvSinkHelper, out cookie);
				EvSinkHelper.m_dwCookie = cookie;
				EvSinkHelper.m_OnDeleteKeyUpDelegate = value;
				m_aEventSinkHelpers.Add(EvSinkHelper);
			
			}
		}
   
		remove
		{
			lock (this)
			{
				
				if (m_aEventSinkHelpers == null) return;

				int count = m_aEventSinkHelpers.Count;

				for (int i = 0; i < count; i++)
				{
					Inventor.UserInputEventsSink_SinkHelper EvSinkHelper =
						(Inventor.UserInputEventsSink_SinkHelper)m_aEventSinkHelpers[i];

					if (EvSinkHelper.m_OnDeleteKeyUpDelegate != null && 
						EvSinkHelper.m_OnDeleteKeyUpDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(EvSinkHelper.m_dwCookie); //Unadvise event sink

						if (count <= 1) //No other event sinks attached
						{
							//Release the Inventor connection point to let listener go away properly
							System.Runtime.InteropServices.Marshal.ReleaseComObject((object)m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break; //Done
					}
				}
			}
		}
		}

		#endregion

		#region "OnPreSelect"

		/// <summary>
		/// Same pattern, matching on m_OnPreSelectDelegate.
		/// </summary>
		public event Inventor.UserInputEventsSink_OnPreSelectEventHandler OnPreSelect
		{
		add
		{
			lock (this)
			{
				
				if (m_ConnectionPoint == null)
					Init(); //Lazy Initialization of Inventor's connection point
			

				Inventor.UserInputEventsSink_SinkHelper EvSinkHelper = new Inventor.UserInputEventsSink_SinkHelper();
				int cookie = 0;
				//Advise event sink
				m_ConnectionPoint.Advise(EvSinkHelper, out cookie);
				EvSinkHelper.m_dwCookie = cookie;
				EvSinkHelper.m_OnPreSelectDelegate = value;
				m_aEventSinkHelpers.Add(EvSinkHelper);
			
			}
		}
   
		remove
		{
			lock (this)
			{
				
				if (m_aEventSinkHelpers == null) return;

				int count = m_aEventSinkHelpers.Count;

				for (int i = 0; i < count; i++)
				{
					Inventor.UserInputEventsSink_SinkHelper EvSinkHelper =
						(Inventor.UserInputEventsSink_SinkHelper)m_aEventSinkHelpers[i];

					if (EvSinkHelper.m_OnPreSelectDelegate != null && 
						EvSinkHelper.m_OnPreSelectDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(EvSinkHelper.m_dwCookie); //Unadvise event sink

						if (count <= 1) //No other event sinks attached
						{
							//Release the Inventor connection point to let listener go away properly
							System.Runtime.InteropServices.Marshal.ReleaseComObject((object)m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break; //Done
					}
				}
			}
		}
		}

		#endregion

		#region "OnStopPreSelect"

		/// <summary>
		/// Same pattern, matching on m_OnStopPreSelectDelegate.
		/// </summary>
		public event Inventor.UserInputEventsSink_OnStopPreSelectEventHandler OnStopPreSelect
		{
		add
		{
			lock (this)
			{
				
				if (m_ConnectionPoint == null)
					Init(); //Lazy Initialization of Inventor's connection point
			

				Inventor.UserInputEventsSink_SinkHelper EvSinkHelper = new Inventor.UserInputEventsSink_SinkHelper();
				int cookie = 0;
				//Advise event sink
				m_ConnectionPoint.Advise(EvSinkHelper, out cookie);
				EvSinkHelper.m_dwCookie = cookie;
				EvSinkHelper.m_OnStopPreSelectDelegate = value;
				m_aEventSinkHelpers.Add(EvSinkHelper);
			
			}
		}
   
		remove
		{
			lock (this)
			{
				
				if (m_aEventSinkHelpers == null) return;

				int count = m_aEventSinkHelpers.Count;

				for (int i = 0; i < count; i++)
				{
					Inventor.UserInputEventsSink_SinkHelper EvSinkHelper =
						(Inventor.UserInputEventsSink_SinkHelper)m_aEventSinkHelpers[i];

					if (EvSinkHelper.m_OnStopPreSelectDelegate != null && 
						EvSinkHelper.m_OnStopPreSelectDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(EvSinkHelper.m_dwCookie); //Unadvise event sink

						if (count <= 1) //No other event sinks attached
						{
							//Release the Inventor connection point to let listener go away properly
							System.Runtime.InteropServices.Marshal.ReleaseComObject((object)m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break; //Done
					}
				}
			}
		}
		}

		#endregion

		#region "OnSelect"

		/// <summary>
		/// Same pattern, matching on m_OnSelectDelegate.
		/// </summary>
		public event Inventor.UserInputEventsSink_OnSelectEventHandler OnSelect
		{
		add
		{
			lock (this)
			{
				
				if (m_ConnectionPoint == null)
					Init(); //Lazy Initialization of Inventor's connection point
			

				Inventor.UserInputEventsSink_SinkHelper EvSinkHelper = new Inventor.UserInputEventsSink_SinkHelper();
				int cookie = 0;
				//Advise event sink
				m_ConnectionPoint.Advise(EvSinkHelper, out cookie);
				EvSinkHelper.m_dwCookie = cookie;
				EvSinkHelper.m_OnSelectDelegate = value;
				m_aEventSinkHelpers.Add(EvSinkHelper);
			
			}
		}
   
		remove
		{
			lock (this)
			{
				
				if (m_aEventSinkHelpers == null) return;

				int count = m_aEventSinkHelpers.Count;

				for (int i = 0; i < count; i++)
				{
					Inventor.UserInputEventsSink_SinkHelper EvSinkHelper =
						(Inventor.UserInputEventsSink_SinkHelper)m_aEventSinkHelpers[i];

					if (EvSinkHelper.m_OnSelectDelegate != null && 
						EvSinkHelper.m_OnSelectDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(EvSinkHelper.m_dwCookie); //Unadvise event sink

						if (count <= 1) //No other event sinks attached
						{
							//Release the Inventor connection point to let listener go away properly
							System.Runtime.InteropServices.Marshal.ReleaseComObject((object)m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break; //Done
					}
				}
			}
		}
		}

		#endregion

		#region "OnUnSelect"

		/// <summary>
		/// Same pattern, matching on m_OnUnSelectDelegate.
		/// </summary>
		public event Inventor.UserInputEventsSink_OnUnSelectEventHandler OnUnSelect
		{
		add
		{
			lock (this)
			{
				
				if (m_ConnectionPoint == null)
					Init(); //Lazy Initialization of Inventor's connection point
			

				Inventor.UserInputEventsSink_SinkHelper EvSinkHelper = new Inventor.UserInputEventsSink_SinkHelper();
				int cookie = 0;
				//Advise event sink
				m_ConnectionPoint.Advise(EvSinkHelper, out cookie);
				EvSinkHelper.m_dwCookie = cookie;
				EvSinkHelper.m_OnUnSelectDelegate = value;
				m_aEventSinkHelpers.Add(EvSinkHelper);
			
			}
		}
   
		remove
		{
			lock (this)
			{
				
				if (m_aEventSinkHelpers == null) return;

				int count = m_aEventSinkHelpers.Count;

				for (int i = 0; i < count; i++)
				{
					Inventor.UserInputEventsSink_SinkHelper EvSinkHelper =
						(Inventor.UserInputEventsSink_SinkHelper)m_aEventSinkHelpers[i];

					if (EvSinkHelper.m_OnUnSelectDelegate != null && 
						EvSinkHelper.m_OnUnSelectDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(EvSinkHelper.m_dwCookie); //Unadvise event sink

						if (count <= 1) //No other event sinks attached
						{
							//Release the Inventor connection point to let listener go away properly
							System.Runtime.InteropServices.Marshal.ReleaseComObject((object)m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break; //Done
					}
				}
			}
		}
		}

		#endregion

		#region "OnRadialMarkingMenu"

		/// <summary>
		/// Same pattern, matching on m_OnRadialMarkingMenuDelegate.
		/// </summary>
		public event Inventor.UserInputEventsSink_OnRadialMarkingMenuEventHandler OnRadialMarkingMenu
		{
		add
		{
			lock (this)
			{
				
				if (m_ConnectionPoint == null)
					Init(); //Lazy Initialization of Inventor's connection point
			

				Inventor.UserInputEventsSink_SinkHelper EvSinkHelper = new Inventor.UserInputEventsSink_SinkHelper();
				int cookie = 0;
				//Advise event sink
				m_ConnectionPoint.Advise(EvSinkHelper, out cookie);
				EvSinkHelper.m_dwCookie = cookie;
				EvSinkHelper.m_OnRadialMarkingMenuDelegate = value;
				m_aEventSinkHelpers.Add(EvSinkHelper);
			
			}
		}
   
		remove
		{
			lock (this)
			{
				
				if (m_aEventSinkHelpers == null) return;

				int count = m_aEventSinkHelpers.Count;

				for (int i = 0; i < count; i++)
				{
					Inventor.UserInputEventsSink_SinkHelper EvSinkHelper =
						(Inventor.UserInputEventsSink_SinkHelper)m_aEventSinkHelpers[i];

					if (EvSinkHelper.m_OnRadialMarkingMenuDelegate != null && 
						EvSinkHelper.m_OnRadialMarkingMenuDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(EvSinkHelper.m_dwCookie); //Unadvise event sink

						if (count <= 1) //No other event sinks attached
						{
							//Release the Inventor connection point to let listener go away properly
							System.Runtime.InteropServices.Marshal.ReleaseComObject((object)m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break; //Done
					}
				}
			}
		}
		}

		#endregion

		#region "OnLinearMarkingMenu"

		/// <summary>
		/// Same pattern, matching on m_OnLinearMarkingMenuDelegate.
		/// </summary>
		public event Inventor.UserInputEventsSink_OnLinearMarkingMenuEventHandler OnLinearMarkingMenu
		{
		add
		{
			lock (this)
			{
				
				if (m_ConnectionPoint == null)
					Init(); //Lazy Initialization of Inventor's connection point
			

				Inventor.UserInputEventsSink_SinkHelper EvSinkHelper = new Inventor.UserInputEventsSink_SinkHelper();
				int cookie = 0;
				//Advise event sink
				m_ConnectionPoint.Advise(EvSinkHelper, out cookie);
				EvSinkHelper.m_dwCookie = cookie;
				EvSinkHelper.m_OnLinearMarkingMenuDelegate = value;
				m_aEventSinkHelpers.Add(EvSinkHelper);
			
			}
		}
   
		remove
		{
			lock (this)
			{
				
				if (m_aEventSinkHelpers == null) return;

				int count = m_aEventSinkHelpers.Count;

				for (int i = 0; i < count; i++)
				{
					Inventor.UserInputEventsSink_SinkHelper EvSinkHelper =
						(Inventor.UserInputEventsSink_SinkHelper)m_aEventSinkHelpers[i];

					if (EvSinkHelper.m_OnLinearMarkingMenuDelegate != null && 
						EvSinkHelper.m_OnLinearMarkingMenuDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(EvSinkHelper.m_dwCookie); //Unadvise event sink

						if (count <= 1) //No other event sinks attached
						{
							//Release the Inventor connection point to let listener go away properly
							System.Runtime.InteropServices.Marshal.ReleaseComObject((object)m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break; //Done
					}
				}
			}
		}
		}

		#endregion

		#region "OnContextualMiniToolbar"

		/// <summary>
		/// Same pattern, matching on m_OnContextualMiniToolbarDelegate.
		/// </summary>
		public event Inventor.UserInputEventsSink_OnContextualMiniToolbarEventHandler OnContextualMiniToolbar
		{
		add
		{
			lock (this)
			{
				
				if (m_ConnectionPoint == null)
					Init(); //Lazy Initialization of Inventor's connection point
			

				Inventor.UserInputEventsSink_SinkHelper EvSinkHelper = new Inventor.UserInputEventsSink_SinkHelper();
				int cookie = 0;
				//Advise event sink
				m_ConnectionPoint.Advise(EvSinkHelper, out cookie);
				EvSinkHelper.m_dwCookie = cookie;
				EvSinkHelper.m_OnContextualMiniToolbarDelegate = value;
				m_aEventSinkHelpers.Add(EvSinkHelper);
			
			}
		}
   
		remove
		{
			lock (this)
			{
				
				if (m_aEventSinkHelpers == null) return;

				int count = m_aEventSinkHelpers.Count;

				for (int i = 0; i < count; i++)
				{
					Inventor.UserInputEventsSink_SinkHelper EvSinkHelper =
						(Inventor.UserInputEventsSink_SinkHelper)m_aEventSinkHelpers[i];

					if (EvSinkHelper.m_OnContextualMiniToolbarDelegate != null && 
						EvSinkHelper.m_OnContextualMiniToolbarDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(EvSinkHelper.m_dwCookie); //Unadvise event sink

						if (count <= 1) //No other event sinks attached
						{
							//Release the Inventor connection point to let listener go away properly
							System.Runtime.InteropServices.Marshal.ReleaseComObject((object)m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break; //Done
					}
				}
			}
		}
		}

		#endregion

		#region "OnMarkTutorialCommand"

		/// <summary>
		/// Same pattern, matching on m_OnMarkTutorialCommandDelegate.
		/// </summary>
		public event Inventor.UserInputEventsSink_OnMarkTutorialCommandEventHandler OnMarkTutorialCommand
		{
		add
		{
			lock (this)
			{
				
				if (m_ConnectionPoint == null)
					Init(); //Lazy Initialization of Inventor's connection point
			

				Inventor.UserInputEventsSink_SinkHelper EvSinkHelper = new Inventor.UserInputEventsSink_SinkHelper();
				int cookie = 0;
				//Advise event sink
				m_ConnectionPoint.Advise(EvSinkHelper, out cookie);
				EvSinkHelper.m_dwCookie = cookie;
				EvSinkHelper.m_OnMarkTutorialCommandDelegate = value;
				m_aEventSinkHelpers.Add(EvSinkHelper);
			
			}
		}
   
		remove
		{
			lock (this)
			{
				
				if (m_aEventSinkHelpers == null) return;

				int count = m_aEventSinkHelpers.Count;

				for (int i = 0; i < count; i++)
				{
					Inventor.UserInputEventsSink_SinkHelper EvSinkHelper =
						(Inventor.UserInputEventsSink_SinkHelper)m_aEventSinkHelpers[i];

					if (EvSinkHelper.m_OnMarkTutorialCommandDelegate != null && 
						EvSinkHelper.m_OnMarkTutorialCommandDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(EvSinkHelper.m_dwCookie); //Unadvise event sink

						if (count <= 1) //No other event sinks attached
						{
							//Release the Inventor connection point to let listener go away properly
							System.Runtime.InteropServices.Marshal.ReleaseComObject((object)m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break; //Done
					}
				}
			}
		}
		}

		#endregion

		#region "Constructor"

		/// <summary>
		/// Only stores the container; no connection is made until the first handler is added.
		/// </summary>
		public UserInputEventsSink_EventProvider(object container)
		{
			// The cast runs here, so an object that is not an IConnectionPointContainer fails at
			// construction rather than on first add. With trackResurrection false, the reference
			// stops tracking the object once it is finalized.
			m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
		}

		#endregion

		#region "Deconstructor"

		/// <summary>
		/// Finalize cannot be called directly in C#, so the method is looked up by reflection and
		/// invoked on this instance. If it throws, the exception arrives wrapped by Invoke and
		/// SuppressFinalize is not reached. After a normal return, suppressing finalization keeps
		/// the garbage collector from running it a second time.
		/// </summary>
		public void Dispose()
		{
			//Release connection point to let COM listener go away
			typeof(UserInputEventsSink_EventProvider).GetMethod("Finalize",
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.Invoke(this, null);
			//Remove this object from finalization queue
			System.GC.SuppressFinalize(this);

		}

		#endregion

	} // class UserInputEventsSink_EventProvider
}
