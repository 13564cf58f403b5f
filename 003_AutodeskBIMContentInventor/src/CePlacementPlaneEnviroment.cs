/*
 * Runs an Inventor environment in which the user picks a work plane, can flip its normal and can
 * turn it by an angle, and on Finish writes that choice into browser nodes and saves it with the
 * document. The constructor hooks only the environment-change handler. Activate or resume builds a
 * graphics context, opens the special browser and hooks the selection, drag and document-change
 * handlers; suspend or terminate removes the graphics and the browser and unhooks them. The fields
 * selectedPlane, flipPlaneNormal and planeOrientationAngle hold the current choice. The select,
 * drag, mouse-move and editor handlers read and change them. A drag runs InputEvents_OnDrag, then
 * MouseEvents_OnMouseMove for each move, then MouseEvents_OnMouseUp.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Autodesk.BIMContent.Inventor.Analytics;
using Autodesk.BIMContent.Inventor.ce.Result;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Graphics;
using Autodesk.BIMContent.Inventor.UI;
using Inventor;
using IApplication = Inventor.Application;
using Point = Inventor.Point;
using Environment = Inventor.Environment;
using MID.AddIn.Common.Analytics;
using Autodesk.BIMContent.Inventor.Log;

namespace Autodesk.BIMContent.Inventor
{
    //Class to define a Placement Plane to restrict the positioning LifeSafetyDevices
    public partial class CePlacementPlaneEnviroment : IDisposable
    { 
        /// <summary>
        /// Used twice: as the limit when comparing the plane normal with a cross product to find
        /// the turn direction, and as the smallest editor change that counts as a new angle.
        /// </summary>
        private const double tolerance = 1E-8;

        /// <summary>
        /// Null until a plane is picked in the current session; AddCustomBrowser clears it on every
        /// activate or resume.
        /// </summary>
        private WorkPlane selectedPlane;
        private bool flipPlaneNormal;
        /// <summary>
        /// Radians; MouseEvents_OnMouseMove wraps it into the range -π to π, while Editor_OnChange
        /// stores the typed value as it is.
        /// </summary>
        private double planeOrientationAngle;
        private readonly IApplication application;
        private CeBrowser browser;
        private MiniToolbar miniBar;
        private MiniToolbarValueEditor editor;
        private DocumentEvents documentEvents;
        private InteractionEvents interactionEvents;
        private MouseEvents mouseEvents;
        private InteractionGraphics oIntGraphics;

        /// <summary>
        /// The delegates are built once and kept, so ContextMenuInitialize attaches and
        /// ContextMenuDispose detaches the very same instances.
        /// </summary>
        private readonly UserInputEventsSink_OnSelectEventHandler onSelectHandler;
        private readonly UserInputEventsSink_OnPreSelectEventHandler onPreSelectHandler;
        private readonly UserInputEventsSink_OnStopPreSelectEventHandler onStopPreSelectHandler;
        private readonly UserInputEventsSink_OnDragEventHandler onDragHandler;
        private readonly DocumentEventsSink_OnChangeEventHandler onDocumentChange;
    
        private CeGraficsPlaneNormal graphicsPlaneNormal;
        private CeGraficsPlaneFlip graphicsPlaneFlipNormal;
        private CeGraficsPlaneTriad graphicsPlaneTriad;
        private CeGraphicsContext graphicsContext;
        /// <summary>
        /// Null means the next mouse move is the first of a drag and only records the start point;
        /// a value holds the point the drag began at.
        /// </summary>
        private Point initialPosition;
        /// <summary>
        /// Angle at drag start; each move adds its delta to this, not to the running angle, so the
        /// delta is always measured from where the drag began.
        /// </summary>
        private double previousAngle;
        /// <summary>
        /// One degree in radians; drag angles are rounded to whole multiples of it.
        /// </summary>
        private const double snapAngle = Math.PI / 180;
        private UserInterfaceEvents userInterfaceEvents;

        public CePlacementPlaneEnviroment(IApplication application)
        {
            this.application = application;
            onSelectHandler = InputEvents_OnSelect;
            onPreSelectHandler = InputEvents_OnPreSelect;
            onStopPreSelectHandler = InputEvents_OnStopPreSelect;
            onDragHandler = InputEvents_OnDrag;
            onDocumentChange = DocumentEvents_OnChange;
            // The returned events object is kept so Dispose can detach
            // UserInterfaceEvents_OnEnvironmentChange.
            userInterfaceEvents = CeVoidBodyEnvironment.Register(application, IsPlacementPlaneEnvCreated(), Properties.Resources.IDS_RIBBON_PlacementPlane, CeModelerConstants.EnviromentPlacementPlane, UserInterfaceEvents_OnEnvironmentChange);
        }

        public void Dispose()
        {
            // Nulling the field after detaching makes a second Dispose call return here.
            if (userInterfaceEvents == null)
                return;
            userInterfaceEvents.OnEnvironmentChange -= UserInterfaceEvents_OnEnvironmentChange;
            userInterfaceEvents = null;
        }

        /// <summary>
        /// Shows the angle of the picked plane in a mini toolbar; typing a value turns the plane.
        /// </summary>
        private void ShowAngleEditingToolbar()
        {
            // Any earlier toolbar is deleted first, so picking a new plane leaves one toolbar on
            // screen.
            editor?.Delete();
            miniBar?.Delete();
            miniBar = application.CommandManager.CreateMiniToolbar();
            editor = miniBar.Controls.AddValueEditor("PlacementPlaneAngle", string.Empty, ValueUnitsTypeEnum.kAngleUnits, string.Empty, "Angle");
            // Right after a pick this is 0, since InputEvents_OnSelect resets the angle before
            // calling here.
            editor.Value = planeOrientationAngle;
            editor.OnChange += Editor_OnChange;
            selectedPlane.GetPosition(out Point origin, out UnitVector _, out UnitVector _);
            // The toolbar sits at the plane origin mapped into view coordinates;
            // ShowPreviewGraphics moves it later to the middle of the drawn arc.
            miniBar.Position = application.ActiveView.Camera.ModelToViewSpace(origin);
            miniBar.Visible = true;
        }

        /// <summary>
        /// A drag on the triad turns the plane: mouse moves go to MouseEvents_OnMouseMove until the
        /// button is released.
        /// </summary>
        private void InputEvents_OnDrag(DragStateEnum DragState, ShiftStateEnum ShiftKeys, Point ModelPosition, Point2d ViewPosition, View View, NameValueMap AdditionalInfo, out HandlingCodeEnum HandlingCode)
        {
            HandlingCode = HandlingCodeEnum.kEventNotHandled;
            // Only a drag that started on a drag handler is taken, and only once a plane and its
            // triad exist; all other drags are left unhandled.
            if (DragState != DragStateEnum.kDragStateDragHandlerSelection || selectedPlane == null || graphicsPlaneTriad == null)
                return;

            // A fresh interaction is started per drag; its graphics are where ShowPreviewGraphics
            // draws the preview lines and arc.
            interactionEvents = application.CommandManager.CreateInteractionEvents();
            oIntGraphics = interactionEvents.InteractionGraphics;
            mouseEvents = interactionEvents.MouseEvents;
            mouseEvents.MouseMoveEnabled = true;
            mouseEvents.OnMouseMove += MouseEvents_OnMouseMove;
            mouseEvents.OnMouseUp += MouseEvents_OnMouseUp;
            // Cleared so the first move event records the start point instead of computing an
            // angle.
            initialPosition = null;
            interactionEvents.Start();
            HandlingCode = HandlingCodeEnum.kEventHandled;
        }

        private void MouseEvents_OnMouseUp(MouseButtonEnum Button, ShiftStateEnum ShiftKeys, Point ModelPosition, Point2d ViewPosition, View View)
        {
            // Handlers are removed before Stop and the fields nulled, so a later drag starts from
            // a clean state.
            mouseEvents.OnMouseMove -= MouseEvents_OnMouseMove;
            mouseEvents.OnMouseUp -= MouseEvents_OnMouseUp;
            interactionEvents.Stop();
            interactionEvents = null;
            mouseEvents = null;
            oIntGraphics = null;
            initialPosition = null;
            // During the drag only the preview and the editor value change, so the triad is
            // rebuilt here with the angle the drag ended at.
            graphicsPlaneTriad = CeGraphicsFactory.CreatePlaneTriadGraphics(graphicsContext,
                selectedPlane, graphicsPlaneTriad, flipPlaneNormal, planeOrientationAngle);
            graphicsContext.Update();
        }


        private void UserInterfaceEvents_OnEnvironmentChange(Environment Environment, EnvironmentStateEnum EnvironmentState, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            // Events for other environments are left unhandled.
            if (Environment?.InternalName != CeModelerConstants.EnviromentPlacementPlane)
            {
                HandlingCode = HandlingCodeEnum.kEventNotHandled;
                return;
            }
            // The before phase is marked handled with no work; all work happens once the change is
            // done.
            if (BeforeOrAfter == EventTimingEnum.kBefore)
            {
                HandlingCode = HandlingCodeEnum.kEventHandled;
                return;
            }

            if (EnvironmentState == EnvironmentStateEnum.kActivateEnvironmentState ||
                EnvironmentState == EnvironmentStateEnum.kResumeEnvironmentState)
            {
                // The context must exist before AddCustomBrowser, because RemoveGraphics inside it
                // calls graphicsContext.Update.
                graphicsContext = new CeGraphicsContext((Document)application.ActiveDocument, 1);
                AddCustomBrowser();
                ContextMenuInitialize();
            }
            else if (EnvironmentState == EnvironmentStateEnum.kSuspendEnvironmentState ||
                     EnvironmentState == EnvironmentStateEnum.kTerminateEnvironmentState)
            {
                // Graphics are removed on both suspend and terminate, so nothing of the preview
                // stays in the model view.
                RemoveGraphics();
                RemoveCustomBrowser();

                // The chosen plane, flip and angle are written to the browser and saved with the
                // document only on suspend (Finish) and when a plane was picked.
                if (selectedPlane != null && EnvironmentState == EnvironmentStateEnum.kSuspendEnvironmentState)
                {
                    // Skipped on terminate, so leaving that way keeps nothing of the session's
                    // choice.
                    browser.AddPlacementPlaneNodes(selectedPlane, flipPlaneNormal, planeOrientationAngle);
                    CeDocumentManager.Instance[application.ActiveDocument].SerializeDocument((Document)application.ActiveDocument);
                }
                // Both events are built on suspend and on terminate alike, each telling whether a
                // plane was picked.
                AnalyticsManager.Instance()?
                    .BuildEvent(AnalyticsEvents.PlacementPlaneSelect)
                    .WithProperty("placementPlaneDefined",selectedPlane!=null);
                AnalyticsManager.Instance()?
                    .BuildEvent(AnalyticsEvents.PlacementPlaneClose)
                    .WithProperty("placementPlaneDefined", selectedPlane != null);
                // The input handlers are unhooked here on suspend and terminate. Activate and resume hook them
                // again, so each handler stays attached only once.
                ContextMenuDispose();
            }
            
            HandlingCode = HandlingCodeEnum.kEventHandled;
        }

        private void AddCustomBrowser()
        {
            // Every session starts with no plane; flip and angle are left as they are here, but
            // each new pick resets them.
            RemoveGraphics();
            selectedPlane = null;
            browser = CeDocumentManager.Instance.GetDocumentUIManager(application.ActiveDocument).Browser;
            browser.RunSpecialBrowser((Document)application.ActiveDocument, SpecialBrowserType.PlacementPlane);

        }

        private void RemoveCustomBrowser()
        {
            // Null only if the environment was never activated, in which case there is nothing to
            // close.
            if (browser!=null)
                browser.CanCloseSpecialBrowser(SpecialBrowserType.PlacementPlane);
        }


        private void RemoveGraphics()
        {
            // Each field is nulled after deletion, so calling this twice is harmless;
            // graphicsContext must already exist, since Update runs unconditionally.
            editor?.Delete();
            editor = null;
            miniBar?.Delete();
            miniBar = null;
            if (graphicsPlaneNormal != null)
            {
                graphicsPlaneNormal.DestroyGraphics();
                graphicsPlaneNormal = null;
            }

            if (graphicsPlaneFlipNormal != null)
            {
                graphicsPlaneFlipNormal.DestroyGraphics();
                graphicsPlaneFlipNormal = null;
            }

            if (graphicsPlaneTriad != null)
            {
                graphicsPlaneTriad.DestroyGraphics();
                graphicsPlaneTriad = null;
            }
            graphicsContext.Update();
        }

        private void ContextMenuInitialize()
        {
            CommandManager oCommandManager = application.CommandManager;
            UserInputEvents oUserInputEvents = oCommandManager.UserInputEvents;
            // The document's events object is kept so ContextMenuDispose detaches from the same
            // object it attached to.
            documentEvents = ((Document)application.ActiveDocument).DocumentEvents;
            
            oUserInputEvents.OnSelect += onSelectHandler;
            oUserInputEvents.OnPreSelect += onPreSelectHandler;
            oUserInputEvents.OnStopPreSelect += onStopPreSelectHandler;
            oUserInputEvents.OnDrag += onDragHandler;
            documentEvents.OnChange += onDocumentChange;
        }
        
        private void DocumentEvents_OnChange(CommandTypesEnum ReasonsForChange, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            // Only the after phase acts; the before phase is passed on unhandled.
            if (BeforeOrAfter == EventTimingEnum.kBefore)
            {
                HandlingCode = HandlingCodeEnum.kEventNotHandled;
                return;
            }
            // Only changes whose context names the work-feature or UCS command reopen the special
            // browser; every other change just returns handled.
            object internalNameObj = Context["InternalName"];
            if (internalNameObj is string internalName)
                if (internalName.Equals("Work Feature") || internalName.Equals("Create UCS"))
                {
                    browser.RunSpecialBrowser((Document)application.ActiveDocument, SpecialBrowserType.PlacementPlane);
                }
                
            HandlingCode = HandlingCodeEnum.kEventHandled;
        }

        private void InputEvents_OnSelect(ObjectsEnumerator justSelectedEntities, ref ObjectCollection moreSelectedEntities, SelectionDeviceEnum selectionDevice, Point modelPosition, Point2d viewPosition, View view)
        {
            // A click on a graphics node whose name contains "Flip" toggles the normal. That node
            // only exists after a plane pick, so selectedPlane is set here. Normal, flip arrow and
            // triad are all rebuilt with the new flag, each reusing its old object.
            if (justSelectedEntities.OfType<object>().FirstOrDefault(ent => ent is GraphicsNode) is GraphicsNode graphicsNode && graphicsNode.DisplayName.Contains("Flip"))
            {
                    flipPlaneNormal = !flipPlaneNormal;
                    graphicsPlaneNormal = CeGraphicsFactory.CreatePlaneNormalGraphics(graphicsContext,
                        selectedPlane, graphicsPlaneNormal, flipPlaneNormal);
                    graphicsPlaneFlipNormal = CeGraphicsFactory.CreatePlaneFlipGraphics(graphicsContext,
                        selectedPlane, graphicsPlaneFlipNormal, flipPlaneNormal);
                    graphicsPlaneTriad = CeGraphicsFactory.CreatePlaneTriadGraphics(graphicsContext,
                        selectedPlane, graphicsPlaneTriad, flipPlaneNormal, planeOrientationAngle);
                    graphicsContext.Update();
                    return;
            }

            // Selections from any other device are ignored.
            if ((int)SelectionDeviceEnum.kBrowserSelection!=(int)selectionDevice &&
                (int)SelectionDeviceEnum.kGraphicsWindowSelection!=(int)selectionDevice)
                return;

            // Acts only when every selected entity is a work plane; the first one is taken.
            if (!(justSelectedEntities.OfType<object>().Any(x => !(x is WorkPlane))) &&
                justSelectedEntities.OfType<object>().First(x => x is WorkPlane) is WorkPlane justSelectedWorkPlane)
            {
                // A pick in the view is mirrored to the browser node; a pick in the browser is
                // already shown there.
                if (selectionDevice == SelectionDeviceEnum.kGraphicsWindowSelection)
                    browser.SelectPlacementPlaneNode(justSelectedWorkPlane);

                //reset variables
                flipPlaneNormal = false;
                // A new pick starts unflipped at 0 degrees, which is why the graphics below get
                // false and 0 directly.
                planeOrientationAngle = 0;
                selectedPlane = justSelectedWorkPlane;
                graphicsPlaneNormal = CeGraphicsFactory.CreatePlaneNormalGraphics(graphicsContext,
                    selectedPlane, graphicsPlaneNormal, false);
                graphicsPlaneFlipNormal = CeGraphicsFactory.CreatePlaneFlipGraphics(graphicsContext,
                    selectedPlane, graphicsPlaneFlipNormal, false);
                graphicsPlaneTriad = CeGraphicsFactory.CreatePlaneTriadGraphics(graphicsContext,
                    selectedPlane, graphicsPlaneTriad, false, 0);
                graphicsContext.Update();
                // The toolbar is rebuilt for each pick so its editor shows the reset angle at the
                // new plane's origin.
                ShowAngleEditingToolbar();
            }
        }

        private void InputEvents_OnPreSelect(ref object PreSelectEntity, out bool DoHighlight, ref ObjectCollection MorePreSelectEntities, SelectionDeviceEnum SelectionDevice, Point ModelPosition, Point2d ViewPosition, View View)
        {
            // Highlighting is never suppressed; this handler only sets status bar hints by the
            // name of the hovered node.
            DoHighlight = true;
            if (PreSelectEntity is GraphicsNode oGraphicsNode)
            {
                if (oGraphicsNode.DisplayName.Contains("Flip"))
                {
                    application.StatusBarText = "Click to flip the normal.";
                }
                else if (oGraphicsNode.DisplayName.Contains("Triad"))
                {
                    application.StatusBarText = "Drag to rotate plane.";
                }
                else
                {
                   application.StatusBarText = "Click on the orange arrow to flip the normal. Drag the manipulator to rotate plane.";
                }
            }
            else if (PreSelectEntity is WorkPlane)
            {
                application.StatusBarText = "Click to select placement plane.";
            }
        }

        private void InputEvents_OnStopPreSelect(Point ModelPosition, Point2d ViewPosition, View View)
        {
            // The hint depends on whether a plane is already picked.
            if (selectedPlane == null)
                application.StatusBarText = "Select plane in browser or on the view.";
            else
            {
                application.StatusBarText = "Click on the orange arrow to flip the normal. Drag the manipulator to rotate plane.";
            }
        }

        private void MouseEvents_OnMouseMove(MouseButtonEnum button, ShiftStateEnum shiftKeys, Point modelPosition, Point2d viewPosition, View view)
        {
            // The first move only stores its point and the angle already reached; rotation starts
            // with the second move.
            if (initialPosition == null)
            {
                initialPosition = modelPosition.Copy();
                previousAngle = planeOrientationAngle;
                return;
            }

            // Start and current mouse points are projected onto the plane along the view
            // direction, then turned into vectors from the plane's root point.
            var initialPositionProjected = ProjectPoint(initialPosition, selectedPlane.Plane);
            var vectorInitial = selectedPlane.Plane.RootPoint.VectorTo(initialPositionProjected);
            var modelPositionProjected = ProjectPoint(modelPosition, selectedPlane.Plane);
            var vectorNew = selectedPlane.Plane.RootPoint.VectorTo(modelPositionProjected);
            double deltaAngle = 0;
            var zeroVector = application.TransientGeometry.CreateVector(0, 0, 0);
            UnitVector perpendicularVectors = vectorNew.AsUnitVector().CrossProduct(vectorInitial.AsUnitVector());
            // A zero cross product means the two vectors are parallel, so the delta stays 0.
            if (!perpendicularVectors.AsVector().IsEqualTo(zeroVector))
            {
                // The cross product current×start points along the plane normal for one turn
                // direction and opposite for the other; along the normal gives a positive angle.
                var isPositiveAngle =
                    Math.Abs(selectedPlane.Plane.Normal.AngleTo(perpendicularVectors)) <= tolerance;
                //find angle in radians
                var angle = isPositiveAngle
                    ? vectorNew.AsUnitVector().AngleTo(vectorInitial.AsUnitVector())
                    : -vectorNew.AsUnitVector().AngleTo(vectorInitial.AsUnitVector());
                // I want the angle to jump in steps of 1 degree;
                deltaAngle = Math.Round(angle / snapAngle) * snapAngle;
            }

            // The total is wrapped into -π to π. Example: 7 rad gives 7/2π ≈ 1.114 turns, fraction
            // 0.114, 0.716 rad, kept as 0.716. Example: 4 rad gives 0.637 turns, kept as 4 rad,
            // which is above π, so the result is 4 − 2π ≈ -2.283.
            var totalAngle = previousAngle + deltaAngle;
            double sign = Math.Sign(totalAngle);
            var quantityOfRotation = Math.Abs(totalAngle) / (2 * Math.PI);
            double cuttedPartOfAngle = quantityOfRotation > 1 ? quantityOfRotation - (int)quantityOfRotation : quantityOfRotation;
            deltaAngle = cuttedPartOfAngle * 2 * Math.PI;
            planeOrientationAngle = deltaAngle <= Math.PI ? sign * deltaAngle : sign * (-2 * Math.PI + deltaAngle);

            // The editor follows the drag so the toolbar shows the current angle.
            editor.Value = planeOrientationAngle;
            ShowPreviewGraphics();
        }

        private Point ProjectPoint(Point modelPosition, Plane workPlane)
        {
            // The ray runs through the point along the eye-to-target direction, so a point is
            // projected the way the user sees it onto the plane.
            Camera camera = application.ActiveView.Camera;
            Vector dir = camera.Eye.VectorTo(camera.Target);
            Line ray = application.TransientGeometry.CreateLine(modelPosition, dir);
            Point projectedPoint = workPlane.IntersectWithLine(ray);
            return projectedPoint;
        }


        private void ShowPreviewGraphics()
        {
            // The third output of GetPosition serves below as the reference direction of the crank
            // lines and the arc.
            selectedPlane.GetPosition(out Point originPosition, out UnitVector _ , out UnitVector normal);

            //create line graphics        
            GraphicsDataSets oGraphicsDataSets = oIntGraphics.GraphicsDataSets;
            // Data sets 1 to 3 are all created together on each call, so a nonzero count means all
            // three exist and are deleted before being made again with the same ids.
            if (oGraphicsDataSets.Count != 0)
            {
                oGraphicsDataSets[3].Delete();
                oGraphicsDataSets[2].Delete();
                oGraphicsDataSets[1].Delete();
            }

            GraphicsCoordinateSet oCoords;
            GraphicsCoordinateSet pCoordsΤemp;
            oCoords = oGraphicsDataSets.CreateCoordinateSet(1);
            pCoordsΤemp = oGraphicsDataSets.CreateCoordinateSet(2);

            // The first line runs from a point 100 units along the reference direction back to the
            // origin and marks the angle 0.
            var crankPoint = originPosition.Copy();
            var crankVector = normal.AsVector().Copy();
            crankVector.ScaleBy(100);
            crankPoint.TranslateBy(crankVector);
            var crankPointΤemp = crankPoint.Copy();
            // The inverse of a rotation by the angle about the plane normal turns the second crank
            // point by minus the angle; that line shows the current turn.
            Matrix crankTransform = application.TransientGeometry.CreateMatrix();
            crankTransform.SetToIdentity();
            crankTransform.SetToRotation(planeOrientationAngle, selectedPlane.Plane.Normal.AsVector(), originPosition);
            crankTransform.Invert();
            crankPointΤemp.TransformBy(crankTransform);
            double[] vCoordsCircleCenter = new double[6];
            double[] vCoordsCircleCenterΤemp = new double[6];
            vCoordsCircleCenter[0] = crankPoint.X;
            vCoordsCircleCenter[1] = crankPoint.Y;
            vCoordsCircleCenter[2] = crankPoint.Z;
            vCoordsCircleCenter[3] = originPosition.X;
            vCoordsCircleCenter[4] = originPosition.Y;
            vCoordsCircleCenter[5] = originPosition.Z;
            vCoordsCircleCenterΤemp[0] = originPosition.X;
            vCoordsCircleCenterΤemp[1] = originPosition.Y;
            vCoordsCircleCenterΤemp[2] = originPosition.Z;
            vCoordsCircleCenterΤemp[3] = crankPointΤemp.X;
            vCoordsCircleCenterΤemp[4] = crankPointΤemp.Y;
            vCoordsCircleCenterΤemp[5] = crankPointΤemp.Z;

            oCoords.PutCoordinates(ref vCoordsCircleCenter);
            pCoordsΤemp.PutCoordinates(ref vCoordsCircleCenterΤemp);

            // One green color is shared by both lines and the arc.
            var oGraphicsColorSet =oGraphicsDataSets.CreateColorSet(3);
            oGraphicsColorSet.Add(1, 0, 255, 0);
           
            ClientGraphics oGfxClient = oIntGraphics.PreviewClientGraphics;
            // The single preview node with id 1 is replaced on every move, so only the latest
            // preview is shown.
            if (oGfxClient.Count != 0)
                oGfxClient[1].Delete();
            GraphicsNode oGfxNode = oGfxClient.AddNode(1);
            var line = oGfxNode.AddLineGraphics();
            var crankLine = oGfxNode.AddLineGraphics();
            line.CoordinateSet = oCoords;
            line.ColorSet = oGraphicsColorSet;
            crankLine.CoordinateSet = pCoordsΤemp;
            crankLine.ColorSet = oGraphicsColorSet;


            //all procedure to add an arc
            if (!planeOrientationAngle.Equals(0d))
            {
                // The arc, radius 50, spans from the turned crank to the reference line. Example:
                // for an angle of 0.5 it starts at 2π − 0.5 ≈ 5.783 and sweeps 0.5; for -0.5 it
                // starts at 0 and sweeps 0.5.
                var startAngle = planeOrientationAngle < 0 ? 0 : 2 * Math.PI - Math.Abs(planeOrientationAngle);
                var arc = application.TransientGeometry.CreateArc3d(originPosition,
                    selectedPlane.Plane.Normal, normal, 50 , startAngle, Math.Abs(planeOrientationAngle));
                var curveGraphics =oGfxNode.AddCurveGraphics(arc);
                curveGraphics.Color = oGraphicsColorSet[1];
                // The toolbar is moved to a point 60 units out, turned by half the angle, that is
                // onto the middle of the arc.
                var crankPointMini = originPosition.Copy();
                var crankVectorMini = normal.AsVector().Copy();
                crankVectorMini.ScaleBy(60);
                crankPointMini.TranslateBy(crankVectorMini);
                var crankTransformMini = application.TransientGeometry.CreateMatrix();
                crankTransformMini.SetToIdentity();
                crankTransformMini.SetToRotation(planeOrientationAngle / 2, selectedPlane.Plane.Normal.AsVector(), originPosition);
                crankTransformMini.Invert();
                crankPointMini.TransformBy(crankTransformMini);
                miniBar.Position = application.ActiveView.Camera.ModelToViewSpace(crankPointMini);
            }
            application.ActiveView.Update();
        }

        private bool IsPlacementPlaneEnvCreated()
        {
            // Linear scan of all environments by internal name; true on the first match.
            UserInterfaceManager oUIManager = application.UserInterfaceManager;
            foreach (Environment oDimEnv in oUIManager.Environments)
            {
                if (oDimEnv.InternalName.Equals(CeModelerConstants.EnviromentPlacementPlane))
                {
                    return true;
                }
            }
            return false;
        }

        private void ContextMenuDispose()
        {
            // Detaches the same delegates and the same document events object that
            // ContextMenuInitialize attached to.
            CommandManager oCommandManager = application.CommandManager;
            UserInputEvents oUserInputEvents = oCommandManager.UserInputEvents;
            oUserInputEvents.OnSelect -= onSelectHandler;
            oUserInputEvents.OnPreSelect -= onPreSelectHandler;
            oUserInputEvents.OnStopPreSelect -= onStopPreSelectHandler;
            oUserInputEvents.OnDrag -= onDragHandler;
            documentEvents.OnChange -= onDocumentChange;
        }

        private void Editor_OnChange()
        {
            // Changes within the tolerance are ignored, so a value that already matches the
            // current angle causes no rebuild.
            if (Math.Abs(planeOrientationAngle - editor.Value) > tolerance)
            {
                planeOrientationAngle = editor.Value;
                // Only the triad depends on the angle; the normal and flip graphics are left as
                // they are.
                graphicsPlaneTriad = CeGraphicsFactory.CreatePlaneTriadGraphics(graphicsContext,
                    selectedPlane, graphicsPlaneTriad, flipPlaneNormal, planeOrientationAngle);
                graphicsContext.Update();
            }
        }


    }
}
