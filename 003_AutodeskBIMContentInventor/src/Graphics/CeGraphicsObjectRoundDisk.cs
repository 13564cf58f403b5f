/*
 * Draws a circle outline of Radius in the local XY plane as line segments, transformed by
 * Orientation and drawn with LineWeight, which defaults to 1.
 */
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;

namespace Autodesk.BIMContent.Inventor.Graphics
{
   internal class CeGraphicsObjectRoundDisk : CeGraphicsObject
   {
      private LineGraphics line;

      public CeGraphicsObjectRoundDisk(CeGraphicsGroup group) : base(group)
      {
         LineWeight = 1;
      }

      public double Radius { get; set; }

      public double LineWeight { get; set; }

      public override void CreateGraphics()
      {
         base.CreateGraphics();

         CaPoints points = new CaPoints();
         // Segments + 1 points come back, the last equal to the first. With 32 segments that is 33
         // points, 33 segments and 198 doubles, and the wrap from the last point back to point 0
         // has zero length.
         CalculateCirclePoints(points, Radius, Segments);
         points *= Orientation;

         int lId = -1;
         int secId = 0;
         int nbPoints = points.Count;
         double[] coord = new double[((nbPoints) << 2) + ((nbPoints) << 1)];
         for (int id = 0; id < nbPoints; id++)
         {
            secId = id + 1;
            if (secId == nbPoints)
            {
               secId = 0;
            }
            var p = points[id];
            var p1 = points[secId];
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
         // Has no effect until CreateGraphics has created line.
         if (line is not null)
            line.SetTransformBehavior(MakePoint(anchor), behavior, pixelScale);
      }
   }
}
