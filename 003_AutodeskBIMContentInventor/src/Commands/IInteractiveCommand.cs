/*
 * Gathers the callbacks of an interactive Inventor command into one contract: help, preselection
 * and selection, raw mouse input, triad manipulation, and the command's activation and
 * termination. Each parameter list has the shape of the matching Inventor event handler, so one
 * implementing class can answer all of these events. Every method with an out HandlingCodeEnum
 * must assign it on each return path, as C# requires, and that value tells Inventor how the event
 * was handled.
 */
using Inventor;

namespace Autodesk.BIMContent.Inventor.Commands
{
    public interface IInteractiveCommand
    {
        void StopCommand();

        /// <summary>
        /// beforeOrAfter says whether this call comes before or after Inventor's own handling of
        /// the help request.
        /// </summary>
        void OnHelp(EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode);

        /// <summary>
        /// View is written with global:: because, inside Autodesk.BIMContent.Inventor, a bare
        /// Inventor prefix would resolve to that namespace instead of the Inventor library.
        /// doHighlight must be set to say whether the hovered entity is highlighted, and
        /// morePreSelectEntities can take further entities to preselect along with it.
        /// </summary>
        void OnPreSelect(
            object preSelectEntity,
            out bool doHighlight,
            ObjectCollection morePreSelectEntities,
            SelectionDeviceEnum selectionDevice,
            Point modelPosition,
            Point2d viewPosition,
            global::Inventor.View view);

        void OnPreSelectMouseMove(
            object preSelectEntity,
            Point modelPosition,
            Point2d viewPosition,
            global::Inventor.View view);

        void OnStopPreSelect(Point modelPosition, Point2d viewPosition, global::Inventor.View view);

        /// <summary>
        /// OnSelect and OnUnSelect each receive a collection of the entities just added to or
        /// removed from the selection.
        /// </summary>
        void OnSelect(
            ObjectsEnumerator justSelectedEntities,
            SelectionDeviceEnum selectionDevice,
            Point modelPosition,
            Point2d viewPosition,
            global::Inventor.View view);

        void OnUnSelect(
            ObjectsEnumerator unSelectedEntities,
            SelectionDeviceEnum selectionDevice,
            Point modelPosition,
            Point2d viewPosition,
            global::Inventor.View view);

        /// <summary>
        /// All five mouse callbacks share one parameter list: the button, the held modifier keys,
        /// the position in model space and in view coordinates, and the view.
        /// </summary>
        void OnMouseUp(
            MouseButtonEnum button,
            ShiftStateEnum shiftKeys,
            Point modelPosition,
            Point2d viewPosition,
            global::Inventor.View view);

        void OnMouseDown(
            MouseButtonEnum button,
            ShiftStateEnum shiftKeys,
            Point modelPosition,
            Point2d viewPosition,
            global::Inventor.View view);

        void OnMouseClick(
            MouseButtonEnum button,
            ShiftStateEnum shiftKeys,
            Point modelPosition,
            Point2d viewPosition,
            global::Inventor.View view);

        void OnMouseDoubleClick(
            MouseButtonEnum button,
            ShiftStateEnum shiftKeys,
            Point modelPosition,
            Point2d viewPosition,
            global::Inventor.View view);

        void OnMouseMove(
            MouseButtonEnum button,
            ShiftStateEnum shiftKeys,
            Point modelPosition,
            Point2d viewPosition,
            global::Inventor.View view);

        void OnMouseLeave(MouseButtonEnum button, ShiftStateEnum shiftKeys, global::Inventor.View view);

        /// <summary>
        /// OnActivate and OnTerminate bracket the interaction, and cancelled on OnTerminate tells
        /// whether it ended by cancellation.
        /// </summary>
        void OnActivate(NameValueMap context, out HandlingCodeEnum handlingCode);

        /// <summary>
        /// A triad drag is reported as a sequence start, then start-move, move and end-move calls,
        /// then a sequence end whose cancelled flag tells whether it was aborted. Each of these
        /// calls carries the triad's coordinate system as a Matrix.
        /// </summary>
        void OnEndMove(
            TriadSegmentEnum selectedTriadSegment,
            ShiftStateEnum shiftKeys,
            Matrix coordinateSystem,
            NameValueMap context,
            out HandlingCodeEnum handlingCode);

        void OnMove(
            TriadSegmentEnum selectedTriadSegment,
            ShiftStateEnum shiftKeys,
            Matrix coordinateSystem,
            NameValueMap context,
            out HandlingCodeEnum handlingCode);

        void OnEndSequence(
            bool cancelled,
            Matrix coordinateSystem,
            NameValueMap context,
            out HandlingCodeEnum handlingCode);

        void OnStartSequence(Matrix coordinateSystem, NameValueMap context, out HandlingCodeEnum handlingCode);

        /// <summary>
        /// moveTriadOnly tells whether only the triad moves, and beforeOrAfter places this call,
        /// like OnSegmentSelectionChange, before or after the change.
        /// </summary>
        void OnMoveTriadOnlyToggle(
            bool moveTriadOnly,
            EventTimingEnum beforeOrAfter,
            NameValueMap context,
            out HandlingCodeEnum handlingCode);

        void OnStartMove(
            TriadSegmentEnum selectedTriadSegment,
            ShiftStateEnum shiftKeys,
            Matrix coordinateSystem,
            NameValueMap context,
            out HandlingCodeEnum handlingCode);

        void OnTerminate(bool cancelled, NameValueMap context, out HandlingCodeEnum handlingCode);

        void OnSegmentSelectionChange(
            TriadSegmentEnum selectedTriadSegment,
            EventTimingEnum beforeOrAfter,
            NameValueMap context,
            out HandlingCodeEnum handlingCode);
    }
}
