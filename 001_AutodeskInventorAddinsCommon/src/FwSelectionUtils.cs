/*
 * Inspects the active document's selection set to answer what the user has picked: whether any
 * sketch curve is selected, whether exactly one sketch or one component occurrence is selected,
 * and how selected sketches and sketch entities group into per-sketch selection objects. Each
 * query reads FwDocumentUtils.ActiveDocument and returns false, null or an empty list when no
 * document is active. The curve tests rely on the extension methods in FwSketchUtils, and the
 * single-item queries share GetSingleSelectedEntity. Fixed lists of selection filter values for
 * point, vector and volume picks are also supplied.
 */
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.InventorAddins.Common
{
    public static class FwSelectionUtils
    {
        // check if selected entity is a curve/profile
        public static bool HasSketchCurveSelected()
        {
            Inventor.Document invDoc = FwDocumentUtils.ActiveDocument;
            if (invDoc == null)
                return false;
            // Stops at the first qualifying item. A sketch qualifies when ContainSketchCurve finds
            // an entity other than a point or a construction line, so a sketch holding only points
            // returns false.
            foreach (object sel in invDoc.SelectSet)
            {
                if (sel is Inventor.PlanarSketch && (sel as Inventor.PlanarSketch).ContainSketchCurve())
                    return true;
                else if (sel is Inventor.Sketch3D && (sel as Inventor.Sketch3D).ContainSketchCurve())
                    return true;
                else if (sel is Inventor.SketchEntity && (sel as Inventor.SketchEntity).IsSketchCurve())
                    return true;
                else if (sel is Inventor.SketchEntity3D && (sel as Inventor.SketchEntity3D).IsSketchCurve())
                    return true;
            }

            return false;
        }
        public static bool IsSingleSketchSelected()
        {
            // Yields false when nothing or several items are selected, because
            // GetSingleSelectedEntity returns null in those cases.
            object sketch = GetSingleSelectedEntity();
            return (sketch is Inventor.PlanarSketch || sketch is Inventor.Sketch3D);
        }
        public static IList<FwSketchSelection> GetSketchSelections()
        {
            // The list stays empty when no document is active or when nothing in the selection is
            // a sketch or sketch entity.
            List<FwSketchSelection> selections = new List<FwSketchSelection>();
            Inventor.Document invDoc = FwDocumentUtils.ActiveDocument;
            if (invDoc == null)
                return selections;
            foreach (object sel in invDoc.SelectSet)
            {
                if (sel is Inventor.PlanarSketch || sel is Inventor.Sketch3D
                    || sel is Inventor.SketchEntity || sel is Inventor.SketchEntity3D)
                {
                    // if sketch curves are from the same sketch, add selection to corresponding selection object
                    if (!selections.Exists(sel1 => sel1.AddSelection(sel)))
                    {
                        // Reached only when no existing group accepted the item; a new group is
                        // created, and its 2D or 3D kind follows the item's type.
                        if (sel is Inventor.PlanarSketch)
                            selections.Add(new FwSketch2DSelection(sel as Inventor.PlanarSketch));
                        else if (sel is Inventor.Sketch3D)
                            selections.Add(new FwSketch3DSelection(sel as Inventor.Sketch3D));
                        else if (sel is Inventor.SketchEntity)
                            selections.Add(new FwSketch2DSelection(sel as Inventor.SketchEntity));
                        else if (sel is Inventor.SketchEntity3D)
                            selections.Add(new FwSketch3DSelection(sel as Inventor.SketchEntity3D));
                    }
                }
            }
            return selections;
        }
        public static bool IsOccurrenceSelected(out Inventor.ComponentOccurrence compOcc)
        {
            object entity = GetSingleSelectedEntity();
            // compOcc stays null, and the result is false, unless exactly one item is selected and
            // that item is a ComponentOccurrence.
            compOcc = (entity is Inventor.ComponentOccurrence) ? entity as Inventor.ComponentOccurrence : null;
            return (compOcc != null);
        }
        public static object GetSingleSelectedEntity()
        {
            Inventor.Document invDoc = FwDocumentUtils.ActiveDocument;
            if (invDoc == null)
                return null;
            Inventor.SelectSet selSet = invDoc.SelectSet;
            // SelectSet is indexed from 1, so selSet[1] is its only item here.
            return (selSet.Count == 1) ? selSet[1] : null;
        }

        // geometry filter
        public static IEnumerable<Inventor.SelectionFilterEnum> GetPointFilter()
        {
            // The filter values are cast from raw integers. A new list is built on each call, so
            // changes made by one caller do not affect another.
            return new List<Inventor.SelectionFilterEnum>()
            {
                (Inventor.SelectionFilterEnum)15883,
                (Inventor.SelectionFilterEnum)16134,
                (Inventor.SelectionFilterEnum)17669,
                (Inventor.SelectionFilterEnum)16386,
                (Inventor.SelectionFilterEnum)18434,
                (Inventor.SelectionFilterEnum)15874,
                (Inventor.SelectionFilterEnum)16131,
                (Inventor.SelectionFilterEnum)15875,
                (Inventor.SelectionFilterEnum)16130,
                (Inventor.SelectionFilterEnum)16387
            };
        }
        public static IEnumerable<Inventor.SelectionFilterEnum> GetVectorFilter()
        {
            // Several of these values also appear in GetPointFilter.
            return new List<Inventor.SelectionFilterEnum>()
            {
                (Inventor.SelectionFilterEnum)15878,
                (Inventor.SelectionFilterEnum)15875,
                (Inventor.SelectionFilterEnum)15874,
                (Inventor.SelectionFilterEnum)16130,
                (Inventor.SelectionFilterEnum)16385,
                (Inventor.SelectionFilterEnum)16384
            };
        }
        public static IEnumerable<Inventor.SelectionFilterEnum> GetVolumeGeometryFilter()
        {
            // Holds a single filter value.
            return new List<Inventor.SelectionFilterEnum>()
            {
                (Inventor.SelectionFilterEnum)15890
            };
        }
    }
}
