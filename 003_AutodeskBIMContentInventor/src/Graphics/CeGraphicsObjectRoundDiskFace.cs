/*
 * Builds a filled circular disk as one Inventor triangle fan. The rim is computed around a centre
 * point and moved by the object's Orientation. Its colour set is shared with the base object, and
 * it is added to the base graphics group. CreateGraphics must run before Opacity is set, because
 * the setter writes into the fan it creates.
 */
using Inventor;

namespace Autodesk.BIMContent.Inventor.Graphics
{
    class CeGraphicsObjectRoundDiskFace : CeGraphicsObject
    {
        TriangleFanGraphics triangleFan = null;

        public CeGraphicsObjectRoundDiskFace(CeGraphicsGroup group) : base(group) 
        { 
        }

        public double Radius { get; set; }

        public override double Opacity
        {
            set
            {
                // Writes into the fan's colour set, so this throws until CreateGraphics has
                // assigned triangleFan; Inventor colour sets are 1-based, so index 1 is the first
                // colour.
                triangleFan.ColorSet.Color[1] = GetInventorColor(value);
            }
        }

        public override void CreateGraphics()
        {
            base.CreateGraphics();

            // we create a fan
            Autodesk.BIMContent.Inventor.Utility.CaPoints points = new Autodesk.BIMContent.Inventor.Utility.CaPoints();
            // The centre goes first so the fan pivots on it and each later rim point forms a
            // triangle with the centre and the previous point.
            points.Add(new Autodesk.BIMContent.Inventor.Utility.CaPoint(0, 0, 0));
            CalculateCirclePoints(points, Radius, Segments);

            // Positions are turned into world placement before being flattened, so the coordinate
            // set is already oriented.
            points *= this.Orientation;

            int index = -1;
            int length = points.Count;
            // Three doubles (X, Y, Z) per point; for example, a centre plus 8 rim points needs 27
            // slots.
            double[] pointData = new double[(length * 2) + length];
            

            for (int n = 0; n < length; n++)
            {
                Autodesk.BIMContent.Inventor.Utility.CaPoint p = points[n];
                pointData[++index] = p.X;
                pointData[++index] = p.Y;
                pointData[++index] = p.Z;
            }

            GraphicsCoordinateSet coordinateSet = GraphicsContext.GetCoordinateSet();
            coordinateSet.PutCoordinates(ref pointData);

            // One normal, the local +Z axis run through Orientation, serves the whole flat fan.
            Autodesk.BIMContent.Inventor.Utility.CaPoint pn = new Autodesk.BIMContent.Inventor.Utility.CaPoint(0, 0, 1);
            pn = this.Orientation * pn;

            double[] nd = new double[] { pn.X, pn.Y, pn.Z };
            GraphicsNormalSet normalSet = GraphicsContext.GetNormalSet();
            normalSet.PutNormals(ref nd);

            triangleFan = base.GraphicsGroup.GetTriangleFanGraphics();
            triangleFan.ColorSet = this.colorSet;
            triangleFan.CoordinateSet = coordinateSet;
            triangleFan.NormalSet = normalSet;
            triangleFan.BurnThrough = true;

        }

        public override void SetTransformBehavior(Autodesk.BIMContent.Inventor.Utility.CaPoint anchor, DisplayTransformBehaviorEnum behavior, double pixelScale)
        {
            if (triangleFan != null)
                triangleFan.SetTransformBehavior(MakePoint(anchor), behavior, pixelScale);
        }
    }
}
