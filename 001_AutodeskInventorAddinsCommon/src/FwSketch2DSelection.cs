/*
 * Records what the user picked from one 2D or 3D sketch, either the whole sketch or a list of
 * entities, and turns it into stroked point contours. The first pick fixes the sketch through a
 * constructor, AddSelection then accepts only that sketch or its entities, and GetContours strokes
 * either the native sketch or the stored native entities and transforms the result by the matrix
 * FwSketchUtils returns for the selected sketch. The 3D class mirrors the 2D one.
 */
using System.Collections.Generic;
using Inventor;

namespace Autodesk.InventorAddins.Common
{
    public abstract class FwSketchSelection
    {
        public bool WholeSketch { get; set; }

        protected FwSketchSelection()
        {
        }

        public abstract object Sketch { get; }

        public abstract bool AddSelection(object obj);
        public abstract Point[][] GetContours(double chordTol);

        public abstract bool HasSketchCurveSelected();
    }

    public class FwSketch2DSelection : FwSketchSelection
    {
        /// <summary>
        /// Holds the entities after FwAssemblyUtils.GetNativeObject; kept empty while WholeSketch
        /// is true.
        /// </summary>
        private List<SketchEntity> m_nativeEntities = new List<SketchEntity>();

        public FwSketch2DSelection(PlanarSketch sketch)
        {
            PlanarSketch = sketch;
            WholeSketch = true;
        }

        public FwSketch2DSelection(SketchEntity entity)
        {
            PlanarSketch = entity.Parent as PlanarSketch;
            WholeSketch = false;
            NativeEntities.Add((SketchEntity)FwAssemblyUtils.GetNativeObject(entity));
        }

        public PlanarSketch PlanarSketch
        {
            get;
            set;
        }
        
        public PlanarSketch NativePlanarSketch
        {
            get
            {
                return (PlanarSketch)FwAssemblyUtils.GetNativeObject(PlanarSketch);
            }
        }
        
        public IList<SketchEntity> NativeEntities
        {
            get
            {
                return m_nativeEntities;
            }
        }

        public override object Sketch
        {
            get { return PlanarSketch; }
        }

        /// <summary>
        /// Picking the sketch itself switches to whole-sketch mode and drops the entity list; an
        /// entity of the same sketch is recorded only when not in whole-sketch mode, and duplicates
        /// are not filtered. Objects from any other sketch return false.
        /// </summary>
        public override bool AddSelection(object obj)
        {
            if(obj is PlanarSketch && PlanarSketch == (PlanarSketch)obj)
            {
                WholeSketch = true;
                m_nativeEntities.Clear();
                return true;
            }
            else if(obj is SketchEntity && PlanarSketch == ((SketchEntity)obj).Parent as PlanarSketch)
            {
                if(!WholeSketch)
                {
                    NativeEntities.Add((SketchEntity)FwAssemblyUtils.GetNativeObject(obj));
                }
                return true;
            }
            return false;
        }

        public override Point[][] GetContours(double chordTol)
        {
            // Strokes are taken from the native objects and then transformed using the selected
            // sketch rather than its native form.
            Point[][] contours = WholeSketch ?
                FwSketchUtils.GetSketchPoints(NativePlanarSketch, chordTol) :
                FwSketchUtils.GetSketchEntitiesPoints(NativeEntities, chordTol);
            if(contours != null)
            {
                contours.TransformBy(FwSketchUtils.GetTransformation(PlanarSketch));
            }
            return contours;
        }

        /// <summary>
        /// In whole-sketch mode the sketch's own content decides; otherwise any stored entity that
        /// is a sketch curve makes this true.
        /// </summary>
        public override bool HasSketchCurveSelected()
        {
            if(WholeSketch && FwSketchUtils.ContainSketchCurve(NativePlanarSketch))
            {
                return true;
            }
            return m_nativeEntities.Exists(entity => FwSketchUtils.IsSketchCurve(entity));
        }
    }

    public class FwSketch3DSelection : FwSketchSelection
    {
        private List<SketchEntity3D> m_nativeEntities = new List<SketchEntity3D>();

        public FwSketch3DSelection(Sketch3D sketch)
        {
            Sketch3D = sketch;
            WholeSketch = true;
        }

        public FwSketch3DSelection(SketchEntity3D entity)
        {
            Sketch3D = entity.Parent;
            WholeSketch = false;
            NativeEntities.Add((SketchEntity3D)FwAssemblyUtils.GetNativeObject(entity));
        }

        public Sketch3D Sketch3D
        {
            get;
            set;
        }
        
        public Sketch3D NativeSketch3D
        {
            get
            {
                return (Sketch3D)FwAssemblyUtils.GetNativeObject(Sketch3D);
            }
        }

        public IList<SketchEntity3D> NativeEntities
        {
            get
            {
                return m_nativeEntities;
            }
        }

        public override object Sketch
        {
            get { return Sketch3D; }
        }

        /// <summary>
        /// Same rules as the 2D version, with the sketch compared against the entity's Parent
        /// directly.
        /// </summary>
        public override bool AddSelection(object obj)
        {
            if(obj is Sketch3D && Sketch3D == (Sketch3D)obj)
            {
                WholeSketch = true;
                m_nativeEntities.Clear();
                return true;
            }
            else if(obj is SketchEntity3D && Sketch3D == ((SketchEntity3D)obj).Parent)
            {
                if(!WholeSketch)
                {
                    NativeEntities.Add((SketchEntity3D)FwAssemblyUtils.GetNativeObject(obj));
                }
                return true;
            }
            return false;
        }

        public override Point[][] GetContours(double chordTol)
        {
            Point[][] contours = WholeSketch ?
                FwSketchUtils.GetSketchPoints(NativeSketch3D, chordTol) :
                FwSketchUtils.GetSketchEntitiesPoints(NativeEntities, chordTol);
            if(contours != null)
            {
                contours.TransformBy(FwSketchUtils.GetTransformation(Sketch3D));
            }
            return contours;
        }

        public override bool HasSketchCurveSelected()
        {
            if(WholeSketch && FwSketchUtils.ContainSketchCurve(NativeSketch3D))
            {
                return true;
            }
            return m_nativeEntities.Exists(entity => FwSketchUtils.IsSketchCurve(entity));
        }
    }
}
