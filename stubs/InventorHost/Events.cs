// Part of the stand-in host (stands in for the host program): its event objects. Application, document,
// modeling, user-input, user-interface and transaction events are C# events raised by the host; the
// interaction events (select and mouse) go through the interop's event providers and sink helpers,
// with the host side a connection point container, as the host's COM events do.
// A member that no add-in reaches throws NotSupportedException plainly.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;

namespace InventorHost
{
    /// <summary>Raises an event to its handlers; a handler's exception is logged, as the host would swallow it.</summary>
    public abstract class EventSource
    {
        internal static Action<string> Log = _ => { };

        internal void Raise<T>(string name, object timing, Action<T> invoke) where T : EventSource
        {
            Log($"event {name}{(timing == null ? "" : " " + timing.ToString().Substring(1))}");
            try
            {
                invoke((T)this);
            }
            catch (Exception ex)
            {
                Log($"  handler of {name} failed: {ex.GetBaseException().GetType().Name}: {ex.GetBaseException().Message}");
                if (System.Environment.GetEnvironmentVariable("HOST_TRACE") == "1") Log(ex.ToString());
            }
        }
    }

    public partial class ApplicationEvents : EventSource, Inventor.ApplicationEvents
    {
        public event Inventor.ApplicationEventsSink_OnActivateDocumentEventHandler OnActivateDocument;
        public event Inventor.ApplicationEventsSink_OnDeactivateDocumentEventHandler OnDeactivateDocument;
        public event Inventor.ApplicationEventsSink_OnCloseDocumentEventHandler OnCloseDocument;
        public event Inventor.ApplicationEventsSink_OnOpenDocumentEventHandler OnOpenDocument;
        public event Inventor.ApplicationEventsSink_OnNewDocumentEventHandler OnNewDocument;
        public event Inventor.ApplicationEventsSink_OnSaveDocumentEventHandler OnSaveDocument;
        public event Inventor.ApplicationEventsSink_OnDocumentChangeEventHandler OnDocumentChange;
        public event Inventor.ApplicationEventsSink_OnNewEditObjectEventHandler OnNewEditObject;
        public event Inventor.ApplicationEventsSink_OnApplicationOptionChangeEventHandler OnApplicationOptionChange;
        public event Inventor.ApplicationEventsSink_OnReadyEventHandler OnReady;
        public event Inventor.ApplicationEventsSink_OnQuitEventHandler OnQuit;
        public event Inventor.ApplicationEventsSink_OnActivateViewEventHandler OnActivateView;
        public event Inventor.ApplicationEventsSink_OnActivateWebViewEventHandler OnActivateWebView;
        public event Inventor.ApplicationEventsSink_OnInitializeDocumentEventHandler OnInitializeDocument;
        public event Inventor.ApplicationEventsSink_OnTerminateDocumentEventHandler OnTerminateDocument;

        internal void Raise(string name, Inventor.EventTimingEnum timing, Action<Handlers> invoke) =>
            Raise<ApplicationEvents>(name, timing, e => invoke(new Handlers(e)));

        /// <summary>The handler lists, readable by the host that raises them.</summary>
        internal sealed class Handlers
        {
            private readonly ApplicationEvents e;

            public Handlers(ApplicationEvents e) => this.e = e;

            public Inventor.ApplicationEventsSink_OnActivateDocumentEventHandler OnActivateDocument => e.OnActivateDocument;
            public Inventor.ApplicationEventsSink_OnDeactivateDocumentEventHandler OnDeactivateDocument => e.OnDeactivateDocument;
            public Inventor.ApplicationEventsSink_OnCloseDocumentEventHandler OnCloseDocument => e.OnCloseDocument;
            public Inventor.ApplicationEventsSink_OnOpenDocumentEventHandler OnOpenDocument => e.OnOpenDocument;
            public Inventor.ApplicationEventsSink_OnNewDocumentEventHandler OnNewDocument => e.OnNewDocument;
            public Inventor.ApplicationEventsSink_OnSaveDocumentEventHandler OnSaveDocument => e.OnSaveDocument;
            public Inventor.ApplicationEventsSink_OnDocumentChangeEventHandler OnDocumentChange => e.OnDocumentChange;
            public Inventor.ApplicationEventsSink_OnReadyEventHandler OnReady => e.OnReady;
            public Inventor.ApplicationEventsSink_OnApplicationOptionChangeEventHandler OnApplicationOptionChange => e.OnApplicationOptionChange;
        }
    }

    public partial class AssemblyEvents : EventSource, Inventor.AssemblyEvents { }

    public partial class PartEvents : EventSource, Inventor.PartEvents { }

    public partial class ModelingEvents : EventSource, Inventor.ModelingEvents
    {
        public event Inventor.ModelingEventsSink_OnDeleteEventHandler OnDelete;
        public event Inventor.ModelingEventsSink_OnParameterChangeEventHandler OnParameterChange;

        internal void RaiseParameterChange(Inventor._Document document, Inventor.Parameter parameter, Inventor.EventTimingEnum timing) =>
            Raise<ModelingEvents>("OnParameterChange " + parameter.Name, timing, e => e.OnParameterChange?.Invoke(document, parameter, timing, new NameValueMap(), out _));

        internal void RaiseDelete(Inventor._Document document, object entity, Inventor.EventTimingEnum timing) =>
            Raise<ModelingEvents>("OnDelete " + entity, timing, e => e.OnDelete?.Invoke(document, entity, timing, new NameValueMap(), out _));
    }

    public partial class ModelStateEvents : EventSource, Inventor.ModelStateEvents
    {
        public event Inventor.ModelStateEventsSink_OnActivateModelStateEventHandler OnActivateModelState;
    }

    public partial class DocumentEvents : EventSource, Inventor.DocumentEvents
    {
        public event Inventor.DocumentEventsSink_OnChangeEventHandler OnChange;
        public event Inventor.DocumentEventsSink_OnChangeSelectSetEventHandler OnChangeSelectSet;
        public event Inventor.DocumentEventsSink_OnSaveEventHandler OnSave;
        public event Inventor.DocumentEventsSink_OnCloseEventHandler OnClose;
        public event Inventor.DocumentEventsSink_OnDeleteEventHandler OnDelete;

        /// <summary>The context names the commands that made the change (InternalNamesList).</summary>
        internal void RaiseChange(Inventor.CommandTypesEnum reason, Inventor.EventTimingEnum timing, string[] commands)
        {
            var context = new NameValueMap();
            context.Add("InternalNamesList", commands);
            Raise<DocumentEvents>("document OnChange" + string.Concat(commands.Select(c => " " + c)), timing, e => e.OnChange?.Invoke(reason, timing, context, out _));
        }

        internal void RaiseDelete(object entity, Inventor.EventTimingEnum timing) =>
            Raise<DocumentEvents>("document OnDelete " + entity, timing, e => e.OnDelete?.Invoke(entity, timing, new NameValueMap(), out _));

        internal void RaiseChangeSelectSet(Inventor.EventTimingEnum timing) =>
            Raise<DocumentEvents>("document OnChangeSelectSet", timing, e => e.OnChangeSelectSet?.Invoke(timing, new NameValueMap(), out _));

        /// <summary>
        /// The handling code a handler returns is discarded, here and in the other raises with an
        /// out handling code. So a handler cannot cancel the operation in this stub, as the host
        /// lets it do by returning kEventCanceled in a before event.
        /// </summary>
        internal void RaiseSave(Inventor.EventTimingEnum timing, Inventor.NameValueMap context) =>
            Raise<DocumentEvents>("document OnSave", timing, e => e.OnSave?.Invoke(timing, context, out _));

        internal void RaiseClose(Inventor.EventTimingEnum timing) =>
            Raise<DocumentEvents>("document OnClose", timing, e => e.OnClose?.Invoke(timing, new NameValueMap(), out _));
    }

    public partial class UserInputEvents : EventSource, Inventor.UserInputEvents
    {
        public event Inventor.UserInputEventsSink_OnContextMenuEventHandler OnContextMenu;
        public event Inventor.UserInputEventsSink_OnRadialMarkingMenuEventHandler OnRadialMarkingMenu;
        public event Inventor.UserInputEventsSink_OnLinearMarkingMenuEventHandler OnLinearMarkingMenu;
        public event Inventor.UserInputEventsSink_OnActivateCommandEventHandler OnActivateCommand;
        public event Inventor.UserInputEventsSink_OnTerminateCommandEventHandler OnTerminateCommand;
        public event Inventor.UserInputEventsSink_OnSelectEventHandler OnSelect;
        public event Inventor.UserInputEventsSink_OnUnSelectEventHandler OnUnSelect;
        public event Inventor.UserInputEventsSink_OnPreSelectEventHandler OnPreSelect;
        public event Inventor.UserInputEventsSink_OnStopPreSelectEventHandler OnStopPreSelect;
        public event Inventor.UserInputEventsSink_OnDragEventHandler OnDrag;

        internal void RaiseActivateCommand(string command) =>
            Raise<UserInputEvents>("OnActivateCommand " + command, null, e => e.OnActivateCommand?.Invoke(command, new NameValueMap()));

        internal void RaiseSelect(ObjectCollection selected, Inventor.SelectionDeviceEnum device, Inventor.Point at)
        {
            Raise<UserInputEvents>("OnSelect", null, e =>
            {
                // Objects a handler adds to the extra selection are dropped, and the view position
                // and view passed are new empty objects rather than the window's, unlike the host.
                Inventor.ObjectCollection more = new ObjectCollection();
                e.OnSelect?.Invoke(selected, ref more, device, at, new Point2d(), new View());
            });
        }

        internal void RaiseMarkingMenus(ObjectCollection selected, RadialMarkingMenu radial, CommandControls linear)
        {
            Raise<UserInputEvents>("OnRadialMarkingMenu", null, e => e.OnRadialMarkingMenu?.Invoke(selected, Inventor.SelectionDeviceEnum.kGraphicsWindowSelection, radial, new NameValueMap()));
            Raise<UserInputEvents>("OnLinearMarkingMenu", null, e => e.OnLinearMarkingMenu?.Invoke(selected, Inventor.SelectionDeviceEnum.kGraphicsWindowSelection, linear, new NameValueMap()));
        }

        internal void RaiseContextMenu(Inventor.SelectionDeviceEnum device, CommandBar menu) =>
            Raise<UserInputEvents>("OnContextMenu", null, e => e.OnContextMenu?.Invoke(device, new NameValueMap(), menu));
    }

    public partial class UserInterfaceEvents : EventSource, Inventor.UserInterfaceEvents
    {
        public event Inventor.UserInterfaceEventsSink_OnEnvironmentChangeEventHandler OnEnvironmentChange;
        public event Inventor.UserInterfaceEventsSink_OnResetEnvironmentsEventHandler OnResetEnvironments;
        public event Inventor.UserInterfaceEventsSink_OnResetRibbonInterfaceEventHandler OnResetRibbonInterface;
        public event Inventor.UserInterfaceEventsSink_OnResetCommandBarsEventHandler OnResetCommandBars;

        internal void RaiseEnvironmentChange(Inventor.Environment environment, Inventor.EnvironmentStateEnum state, Inventor.EventTimingEnum timing) =>
            Raise<UserInterfaceEvents>($"OnEnvironmentChange {environment.InternalName} {state}", timing, e => e.OnEnvironmentChange?.Invoke(environment, state, timing, new NameValueMap(), out _));
    }

    public partial class TransactionEvents : EventSource, Inventor.TransactionEvents
    {
        public event Inventor.TransactionEventsSink_OnCommitEventHandler OnCommit;
        public event Inventor.TransactionEventsSink_OnDeleteEventHandler OnDelete;
        public event Inventor.TransactionEventsSink_OnUndoEventHandler OnUndo;
        public event Inventor.TransactionEventsSink_OnRedoEventHandler OnRedo;
        public event Inventor.TransactionEventsSink_OnAbortEventHandler OnAbort;

        internal void RaiseCommit(Inventor.Transaction transaction, Inventor.EventTimingEnum timing) =>
            Raise<TransactionEvents>("OnCommit " + transaction.DisplayName, timing, e => e.OnCommit?.Invoke(transaction, new NameValueMap(), timing, out _));

        internal void RaiseUndo(Inventor.Transaction transaction, Inventor.EventTimingEnum timing) =>
            Raise<TransactionEvents>("OnUndo " + transaction.DisplayName, timing, e => e.OnUndo?.Invoke(transaction, new NameValueMap(), timing, out _));

        internal void RaiseRedo(Inventor.Transaction transaction, Inventor.EventTimingEnum timing) =>
            Raise<TransactionEvents>("OnRedo " + transaction.DisplayName, timing, e => e.OnRedo?.Invoke(transaction, new NameValueMap(), timing, out _));

        internal void RaiseAbort(Inventor.Transaction transaction, Inventor.EventTimingEnum timing) =>
            Raise<TransactionEvents>("OnAbort " + transaction.DisplayName, timing, e => e.OnAbort?.Invoke(transaction, new NameValueMap(), timing));
    }

    /// <summary>
    /// The host side of an outgoing interface: sinks advised here (the interop's sink helpers) are
    /// called back by method name, as a COM connection point does.
    /// </summary>
    public class ConnectionPoint : IConnectionPoint
    {
        private readonly IConnectionPointContainer container;
        private readonly Guid iid;
        private readonly Dictionary<int, object> sinks = new Dictionary<int, object>();
        private int nextCookie = 1;

        public ConnectionPoint(IConnectionPointContainer container, Guid iid)
        {
            this.container = container;
            this.iid = iid;
        }

        public int Count => sinks.Count;

        /// <summary>
        /// Any object is accepted as a sink and stored under the next cookie, counting from 1. A
        /// COM connection point instead checks that the sink implements the outgoing interface and
        /// refuses it with CONNECT_E_CANNOTCONNECT.
        /// </summary>
        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = nextCookie++;
            sinks[pdwCookie] = pUnkSink;
        }

        public void Unadvise(int dwCookie)
        {
            // An unknown cookie throws ArgumentException here, where a COM connection point
            // returns CONNECT_E_NOCONNECTION.
            if (!sinks.Remove(dwCookie)) throw new ArgumentException("No sink with cookie " + dwCookie);
        }

        public void GetConnectionInterface(out Guid pIID) => pIID = iid;

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => ppCPC = container;

        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException("Connections are not enumerated in the stand-in host");

        /// <summary>Calls the named method on every sink; the argument array carries ref/out values back.</summary>
        public void Call(string method, object[] args)
        {
            foreach (var sink in sinks.Values.ToList())
            {
                // Sinks are reached by reflection on the method name, so a sink without that
                // method throws MissingMethodException, which Fire catches and logs. A COM
                // connection point calls through the outgoing interface the sink was checked for
                // at Advise.
                var m = sink.GetType().GetMethod(method) ?? throw new MissingMethodException(sink.GetType().Name, method);
                m.Invoke(sink, args);
            }
        }
    }

    /// <summary>A connection point container with one point per outgoing interface id it is asked for.</summary>
    public abstract class ConnectionPointContainer : EventSource, IConnectionPointContainer
    {
        private readonly Dictionary<Guid, ConnectionPoint> points = new Dictionary<Guid, ConnectionPoint>();

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            // A point is made for whatever interface id is asked for, where a COM container
            // returns CONNECT_E_NOCONNECTION for an interface it does not source.
            if (!points.TryGetValue(riid, out var point)) points[riid] = point = new ConnectionPoint(this, riid);
            ppCP = point;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException("Connection points are not enumerated in the stand-in host");

        /// <summary>Raises the named sink method on every connection point's sinks.</summary>
        protected void Fire(string method, params object[] args)
        {
            Log("event " + method);
            foreach (var point in points.Values.ToList())
            {
                try
                {
                    point.Call(method, args);
                }
                catch (Exception ex)
                {
                    Log($"  handler of {method} failed: {ex.GetBaseException().GetType().Name}: {ex.GetBaseException().Message}");
                }
            }
        }

        protected int Sinks => points.Values.Sum(p => p.Count);
    }
}
