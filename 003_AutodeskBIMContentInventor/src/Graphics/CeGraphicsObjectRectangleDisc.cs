/*
 * Draws a rectangle outline centered on the local origin, with Length along x and Width along y.
 * It is built from four line segments transformed by Orientation and drawn with LineWeight, which
 * defaults to 1.
 */
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;

namespace Autodesk.BIMContent.Inventor.Graphics
{
   internal class CeGraphicsObjectRectangleDisc : CeGraphicsObject
   {
      private LineGraphics line;

      public CeGraphicsObjectRectangleDisc(CeGraphicsGroup group) : base(group)
      {
         LineWeight = 1;
      }

      public double Length { get; set; }

      public double Width { get; set; }

      public double LineWeight { get; set; }

      public override void CreateGraphics()
      {
         base.CreateGraphics();
         CaPoints points = new CaPoints();
         double halfLength = Length / 2;
         double halfWidth = Width / 2;
         // Length 4 and Width 2 give corners (2, 1), (2, -1), (-2, -1) and (-2, 1), walked
         // clockwise as seen from +z.
         points.Add(new CaPoint(halfLength, halfWidth, 0));
         points.Add(new CaPoint(halfLength, -halfWidth, 0));
         points.Add(new CaPoint(-halfLength, -halfWidth, 0));
         points.Add(new CaPoint(-halfLength, halfWidth, 0));
         points *= Orientation;
         int idx1 = 0;
         int lId = -1;
         int nbPts = points.Count;
         // The shifts compute nbPts * 4 + nbPts * 2, six doubles per segment: 24 for the four
         // edges. The last edge wraps from corner 3 back to corner 0.
         double[] coord = new double[((nbPts) << 2) + ((nbPts) << 1)];
         for (int id = 0; id < nbPts; id++)
         {
            idx1 = id + 1;
            if (idx1 == nbPts)
            {
               idx1 = 0;
            }
            CaPoint p = points[id];
            CaPoint p1 = points[idx1];
            coord[++lId] = p.X;
            coord[++lId] = p.Y;
            coord[++lId] = p.Z;
            coord[++lId] = p1.X;
            coord[++lId] = p1.Y;
            coord[++lId] = p1.Z;
         }
         GraphicsCoordinateSet CLLG1 = GraphicsContext.GetCoordinateSet();
         CLLG1.PutCoordinates(ref coord);
         line = GraphicsGroup.GetLineGraphics();
         line.ColorSet = colorSet;
         line.LineWeight = LineWeight;
         line.CoordinateSet = CLLG1;
         line.BurnThrough = true;
      }

      public override void SetTransformBehavior(CaPoint anchor, DisplayTransformBehaviorEnum behavior, double pixelScale)
      {
         // line exists only after CreateGraphics, so earlier calls have no effect.
         if (line is not null)
            line.SetTransformBehavior(MakePoint(anchor), behavior, pixelScale);
      }
   }
}
