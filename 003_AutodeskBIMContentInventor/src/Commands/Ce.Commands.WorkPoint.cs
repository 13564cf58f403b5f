/*
 * Places a work point from one picked entity. Starting disables the button and opens selection
 * restricted to point-like targets. The first pick of a work point or sketch point adds a fixed
 * work point directly. Any other pick is selected in the document and handed to Inventor's
 * built-in work point command. Either path ends the command, which re-enables the button.
 */
using System;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.ConnectorRequest;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;

namespace Autodesk.BIMContent.Inventor.Commands
{
    internal class CeWorkPointCommand : CeInteractiveCommand
    {
        #region constructors
        public CeWorkPointCommand(global::Inventor.Application application)
            : base(application, CeModelerConstants.BIMWorkPointCommand)
        {
        }
        #endregion

        #region protected override methods

        protected override void StartCommand()
        {
            base.StartCommand(); 
            ButtonDefinition.Enabled = false;
            BeginSelection();
        }

        public override void StopCommand()
        {
            base.StopCommand();
            ButtonDefinition.Enabled = true;
        }

        public void OnClose()
        {
            StopCommand();            
        }
        #endregion

        #region event handler methods

        public override void OnPreSelect(Object preSelectEntity, out bool doHighlight,
            ObjectCollection morePreSelectEntities, SelectionDeviceEnum selectionDevice,
            Point modelPosition, Point2d viewPosition, global::Inventor.View view)
        {            
            // Every entity the selection filters offer is highlighted; the filtering itself is set
            // up in BeginSelection.
            doHighlight = true;
        }

        public override void OnSelect(ObjectsEnumerator justSelectedEntities, SelectionDeviceEnum selectionDevice,
            Point modelPosition, Point2d viewPosition, global::Inventor.View view)
        {
            // An empty collection leaves the command running and waiting for a pick.
            if (justSelectedEntities.Count > 0)
            {
                _Document document = application.ActiveDocument;
                // Inventor collections are 1-based, so index 1 is the first entity; any further
                // entities are ignored.
                dynamic selectedItem = justSelectedEntities[1];

                // Work points and sketch points already carry a 3D location, so a fixed point is
                // added at once without the built-in command.
                if ((selectedItem is WorkPoint) || (selectedItem is SketchPoint))
                {
                    // User route
                    WorkPoints workPoints = CeUtils.GetWorkPointsCollection(document);
                    // The item is dynamic so one expression can read Point from a WorkPoint or
                    // Geometry3d from a SketchPoint.
                    workPoints.AddFixed(selectedItem is WorkPoint
                        ? selectedItem.Point
                        : selectedItem.Geometry3d);
                    DisableInteraction();
                    // /User route
                }
                else
                {
                    // Other picks are put into the document selection so that the built-in work
                    // point command, launched next, starts with that item already selected.
                    DisableInteraction();
                    ((Document)document).SelectSet.Select(selectedItem);
                    ControlDefinition controlDef = CeAddInGlobals.Application.CommandManager.ControlDefinitions[
                        CeModelerConstants.WorkPointCommand];
                    if (controlDef != null)
                    {
                        controlDef.Execute2(true);
                    }
                }
                // Both routes end the command here, which re-enables the button.
                StopCommand();
            }
        }

        public override void OnUnSelect(ObjectsEnumerator unSelectedEntities, SelectionDeviceEnum selectionDevice,
            Point modelPosition, Point2d viewPosition, global::Inventor.View view)
        {
            // Unselecting is handled exactly like selecting, so an unselected entity also places
            // or hands off a point and ends the command.
            OnSelect(unSelectedEntities, selectionDevice, modelPosition, viewPosition, view);
        }
        #endregion

        #region private methods

        private void BeginSelection()
        {            
            // The selection subscription is created once and reused on later starts.
            if (selectEvents == null)
            {
                SubscribeToEvent(CeInventorInteraction.CeInteractionTypeEnum.kSelection);
            }

            // If subscribing still leaves selectEvents null, filters are skipped, but interaction
            // is still enabled below.
            if (selectEvents != null)
            {
                selectEvents.Enabled = true;
                selectEvents.ClearSelectionFilter();

                // Filters from five point-like shape groups are combined, replacing any left from
                // an earlier run, which the clear above removed.
                var filters = new System.Collections.Generic.List<SelectionFilterEnum>();
                filters.AddRange(FaceShapeType.Center.GetFilter());
                filters.AddRange(FaceShapeType.PtVertexSketchMidPoint.GetFilter());
                filters.AddRange(FaceShapeType.PtIntersectionPlaneLine.GetFilter());
                filters.AddRange(FaceShapeType.PtTorusCenter.GetFilter());
                filters.AddRange(FaceShapeType.PtCenterSphere.GetFilter());

                foreach (SelectionFilterEnum filter in filters)
                {
                    selectEvents.AddSelectionFilter(filter);
                }

                // When an assembly has an active occurrence, picks are limited to that occurrence.
                if (application.ActiveDocument is AssemblyDocument)
                {
                    AssemblyComponentDefinition oAssemblyCompDef = ((AssemblyDocument)application.ActiveDocument).ComponentDefinition;
                    if (oAssemblyCompDef != null)
                    {
                        ComponentOccurrence activeOccurrence = oAssemblyCompDef.ActiveOccurrence;
                        if (activeOccurrence != null)
                            this.selectEvents.RestrictSelectionToOccurrence = activeOccurrence;
                    }
                }
                // Clears any selections held by the selection events before interaction is
                // enabled, so the next pick starts fresh.
                selectEvents.ResetSelections();
            }
            EnableInteraction();
        }
        #endregion
    }
}
