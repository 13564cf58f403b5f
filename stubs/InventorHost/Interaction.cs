// Part of the stand-in host (stands in for the host program): interaction events that a command starts
// to let the user pick entities, their select and mouse events (through the interop's providers and
// sink helpers), and the document's select set.
using System;
using System.Linq;

namespace InventorHost
{
    public partial class InteractionEvents : EventSource, Inventor.InteractionEvents
    {
        private readonly CommandManager manager;

        public InteractionEvents(CommandManager manager) => this.manager = manager;

        public SelectEvents Select { get; } = new SelectEvents();

        public MouseEvents Mouse { get; } = new MouseEvents();

        public Inventor.SelectEvents SelectEvents => Select;

        public Inventor.MouseEvents MouseEvents => Mouse;

        public Inventor.InteractionGraphics InteractionGraphics { get; } = new InteractionGraphics();

        public string StatusBarText { get; set; }

        public string Name { get; set; }

        public bool Running { get; private set; }

        public bool InteractionDisabled { get; set; }

        public event Inventor.InteractionEventsSink_OnActivateEventHandler OnActivate;
        public event Inventor.InteractionEventsSink_OnTerminateEventHandler OnTerminate;
        public event Inventor.InteractionEventsSink_OnSuspendEventHandler OnSuspend;
        public event Inventor.InteractionEventsSink_OnResumeEventHandler OnResume;
        public event Inventor.InteractionEventsSink_OnHelpEventHandler OnHelp;

        public void Start()
        {
            manager.Interaction?.Stop();
            manager.Interaction = this;
            Running = true;
            Raise<InteractionEvents>("interaction OnActivate", null, e => e.OnActivate?.Invoke());
        }

        public void Stop()
        {
            if (!Running) return;
            Running = false;
            if (manager.Interaction == this) (manager.Interaction, manager.ActiveCommand) = (null, "");
            Raise<InteractionEvents>("interaction OnTerminate", null, e => e.OnTerminate?.Invoke());
        }
    }

    public partial class SelectEvents : ConnectionPointContainer, Inventor.SelectEvents
    {
        private readonly Inventor.SelectEventsSink_EventProvider provider;

        public SelectEvents() => provider = new Inventor.SelectEventsSink_EventProvider(this);

        public bool Enabled { get; set; } = true;

        public bool SingleSelectEnabled { get; set; }

        public System.Collections.Generic.List<Inventor.SelectionFilterEnum> Filters { get; } = new System.Collections.Generic.List<Inventor.SelectionFilterEnum>();

        public ObjectCollection Selected { get; } = new ObjectCollection();

        public Inventor.ObjectsEnumerator SelectedEntities => Selected;

        public Inventor.ComponentOccurrence RestrictSelectionToOccurrence { get; set; }

        public void AddSelectionFilter(Inventor.SelectionFilterEnum Filter) => Filters.Add(Filter);

        public void ClearSelectionFilter() => Filters.Clear();

        public void ResetSelections() => Selected.Clear();

        public void AddToSelectedEntities(object Entity) => Selected.Add(Entity);

        public void RemoveFromSelectedEntities(object Entity) => Selected.RemoveByObject(Entity);

        public event Inventor.SelectEventsSink_OnPreSelectEventHandler OnPreSelect { add => provider.add_OnPreSelect(value); remove => provider.remove_OnPreSelect(value); }
        public event Inventor.SelectEventsSink_OnPreSelectMouseMoveEventHandler OnPreSelectMouseMove { add => provider.add_OnPreSelectMouseMove(value); remove => provider.remove_OnPreSelectMouseMove(value); }
        public event Inventor.SelectEventsSink_OnStopPreSelectEventHandler OnStopPreSelect { add => provider.add_OnStopPreSelect(value); remove => provider.remove_OnStopPreSelect(value); }
        public event Inventor.SelectEventsSink_OnSelectEventHandler OnSelect { add => provider.add_OnSelect(value); remove => provider.remove_OnSelect(value); }
        public event Inventor.SelectEventsSink_OnUnSelectEventHandler OnUnSelect { add => provider.add_OnUnSelect(value); remove => provider.remove_OnUnSelect(value); }

        /// <summary>
        /// The user points at an entity and clicks: pre-select asks whether it may be picked, then it is
        /// selected. Returns false when the filters or a pre-select handler refuse it.
        /// </summary>
        public bool Pick(object entity, Inventor.Point at, Inventor.SelectionDeviceEnum device = Inventor.SelectionDeviceEnum.kGraphicsWindowSelection)
        {
            if (!Enabled) return false;
            var view = new View();
            var view2d = new Point2d();
            var args = new object[] { entity, true, (Inventor.ObjectCollection)new ObjectCollection(), device, at, view2d, view };
            Fire("OnPreSelect", args);
            if (!(bool)args[1])
            {
                Log("  pre-select refused " + entity);
                return false;
            }
            Fire("OnPreSelectMouseMove", entity, at, view2d, view);
            if (SingleSelectEnabled) Selected.Clear();
            Selected.Add(entity);
            Fire("OnSelect", (Inventor.ObjectsEnumerator)new ObjectCollection(new[] { entity }), device, at, view2d, view);
            Fire("OnStopPreSelect", at, view2d, view);
            return true;
        }

        /// <summary>Whether any filter lets the entity through (no filter lets everything through).</summary>
        public bool Accepts(object entity) => Filters.Count == 0 || Filters.Any(f => SelectSet.Matches(f, entity));
    }

    public partial class MouseEvents : ConnectionPointContainer, Inventor.MouseEvents
    {
        private readonly Inventor.MouseEventsSink_EventProvider provider;

        public MouseEvents() => provider = new Inventor.MouseEventsSink_EventProvider(this);

        public bool MouseMoveEnabled { get; set; }

        public event Inventor.MouseEventsSink_OnMouseDownEventHandler OnMouseDown { add => provider.add_OnMouseDown(value); remove => provider.remove_OnMouseDown(value); }
        public event Inventor.MouseEventsSink_OnMouseUpEventHandler OnMouseUp { add => provider.add_OnMouseUp(value); remove => provider.remove_OnMouseUp(value); }
        public event Inventor.MouseEventsSink_OnMouseClickEventHandler OnMouseClick { add => provider.add_OnMouseClick(value); remove => provider.remove_OnMouseClick(value); }
        public event Inventor.MouseEventsSink_OnMouseDoubleClickEventHandler OnMouseDoubleClick { add => provider.add_OnMouseDoubleClick(value); remove => provider.remove_OnMouseDoubleClick(value); }
        public event Inventor.MouseEventsSink_OnMouseMoveEventHandler OnMouseMove { add => provider.add_OnMouseMove(value); remove => provider.remove_OnMouseMove(value); }
        public event Inventor.MouseEventsSink_OnMouseLeaveEventHandler OnMouseLeave { add => provider.add_OnMouseLeave(value); remove => provider.remove_OnMouseLeave(value); }

        /// <summary>A left click at a model position: down, up, click.</summary>
        public void Click(Inventor.Point at)
        {
            var view = new View();
            var view2d = new Point2d();
            foreach (var method in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                Fire(method, Inventor.MouseButtonEnum.kLeftMouseButton, Inventor.ShiftStateEnum.kShiftStateNone, at, view2d, view);
        }
    }

    /// <summary>A view camera looking from Eye at Target, the up direction +Y (or +Z when looking along Y); 100 pixels a cm.</summary>
    public partial class Camera : Inventor.Camera
    {
        public Inventor.Point Eye { get; set; } = new Point(0, 0, 10);

        public Inventor.Point Target { get; set; } = new Point(0, 0, 0);

        public Inventor.Point2d ModelToViewSpace(Inventor.Point ModelPoint)
        {
            var z = Target.VectorTo(Eye).AsUnitVector();
            var up = Math.Abs(z.Y) > 0.99 ? new UnitVector(0, 0, 1) : new UnitVector(0, 1, 0);
            var x = up.CrossProduct(z);
            var y = z.CrossProduct(x);
            var v = Target.VectorTo(ModelPoint);
            return new Point2d { X = 400 + 100 * (v.X * x.X + v.Y * x.Y + v.Z * x.Z), Y = 300 - 100 * (v.X * y.X + v.Y * y.Y + v.Z * y.Z) };
        }
    }

    /// <summary>A command's small floating toolbar: its value editors keep what is typed into them.</summary>
    public partial class MiniToolbar : Inventor.MiniToolbar
    {
        private readonly CommandManager manager;

        public MiniToolbar(CommandManager manager) => this.manager = manager;

        public MiniToolbarControls ControlList { get; } = new MiniToolbarControls();

        public Inventor.MiniToolbarControls Controls => ControlList;

        public Inventor.Point2d Position { get; set; }

        public bool Visible { get; set; }

        public void Delete() => manager.Toolbars.Remove(this);
    }

    public partial class MiniToolbarControls : Items<MiniToolbarValueEditor>, Inventor.MiniToolbarControls
    {
        public Inventor.MiniToolbarValueEditor AddValueEditor(string InternalName, string Text, Inventor.ValueUnitsTypeEnum UnitsType, string Expression = "", string DisplayName = "")
        {
            var editor = new MiniToolbarValueEditor(this, InternalName, DisplayName);
            list.Add(editor);
            return editor;
        }
    }

    public partial class MiniToolbarValueEditor : EventSource, Inventor.MiniToolbarValueEditor
    {
        private readonly MiniToolbarControls parent;

        public MiniToolbarValueEditor(MiniToolbarControls parent, string internalName, string displayName)
        {
            this.parent = parent;
            InternalName = internalName;
            DisplayName = displayName;
        }

        public string InternalName { get; }

        public string DisplayName { get; }

        public double Value { get; set; }

        public event Inventor.MiniToolbarValueEditorSink_OnChangeEventHandler OnChange;

        /// <summary>The user types a value: it is kept and OnChange raised.</summary>
        public void Enter(double value)
        {
            Value = value;
            Raise<MiniToolbarValueEditor>("value editor OnChange " + InternalName, null, e => e.OnChange?.Invoke());
        }

        public void Delete() => parent.List.Remove(this);
    }

    public partial class SelectSet : Items<object>, Inventor.SelectSet
    {
        private readonly HostDocument document;

        public SelectSet(HostDocument document) => this.document = document;

        public void Select(object Entity)
        {
            if (list.Contains(Entity)) return;
            Changing(() => list.Add(Entity));
        }

        public void SelectMultiple(Inventor.ObjectCollection Entities) => Changing(() => list.AddRange(Entities.Cast<object>().Where(e => !list.Contains(e))));

        public void Remove(object Entity) => Changing(() => list.Remove(Entity));

        public void Clear() => Changing(() => list.Clear());

        private void Changing(Action change)
        {
            var events = (DocumentEvents)document.DocumentEvents;
            events.RaiseChangeSelectSet(Inventor.EventTimingEnum.kBefore);
            change();
            events.RaiseChangeSelectSet(Inventor.EventTimingEnum.kAfter);
        }

        internal static bool Matches(Inventor.SelectionFilterEnum filter, object entity)
        {
            var name = filter.ToString();
            return entity switch
            {
                Face f => name.Contains("Face") && (name.Contains("Planar") ? f.SurfaceType == Inventor.SurfaceTypeEnum.kPlaneSurface
                    : name.Contains("Cylindrical") ? f.SurfaceType == Inventor.SurfaceTypeEnum.kCylinderSurface
                    : name.Contains("Spherical") ? f.SurfaceType == Inventor.SurfaceTypeEnum.kSphereSurface
                    : name.Contains("Toroidal") ? f.SurfaceType == Inventor.SurfaceTypeEnum.kTorusSurface : true) || name == "kAllPlanarEntities" && f.SurfaceType == Inventor.SurfaceTypeEnum.kPlaneSurface,
                Edge e => name.Contains("Edge") || name == "kAllLinearEntities" && e.Curve is LineSegment,
                WorkPlane _ => name == "kWorkPlaneFilter" || name == "kAllPlanarEntities",
                WorkPoint _ => name == "kWorkPointFilter" || name == "kAllPointEntities",
                ComponentOccurrence _ => name.Contains("Occurrence"),
                _ => false,
            };
        }
    }
}
