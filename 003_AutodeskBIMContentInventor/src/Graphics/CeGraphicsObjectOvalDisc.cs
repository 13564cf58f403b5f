/*
 * Draws an obround outline, two half circles joined by straight sides, as separate line segments
 * in the XY plane. The longer of Width and Height always lies along x, and the shorter one sets
 * the end radius. The points are transformed by Orientation before being uploaded as a closed line
 * loop.
 */
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;

namespace Autodesk.BIMContent.Inventor.Graphics
{
   internal class CeGraphicsObjectOvalDisc : CeGraphicsObject
   {
      private LineGraphics line;

      public CeGraphicsObjectOvalDisc(CeGraphicsGroup group) : base(group)
      {
      }

      public double Width { get; set; }

      public double Height { get; set; }

      public double LineWeight { get; set; }

      public override void CreateGraphics()
      {
         base.CreateGraphics();

         double major, minor;
         if (Width > Height)
         {
            major = Width;
            minor = Height;
         }
         else
         {
            major = Height;
            minor = Width;
         }

         // Width 10 and Height 4 give major 10, minor 4, arc centers at x -3 and 3 and radius 2.
         // Equal sides put both centers at 0, which gives a plain circle.
         double left = (minor - major) / 2;
         double right = (major - minor) / 2;
         double dRadius = minor / 2;

         CaPoints points = new CaPoints();
         // Segments / 4 and Segments * 3 / 4 use integer division. With 32 segments the arcs cover
         // indices 0 to 8, 8 to 24 and 24 to 32, which is 0 to 90, 90 to 270 and 270 to 360
         // degrees.
         CalculateArcPoints(points, dRadius, 0, Segments / 4, right, Segments);
         points.Add(new CaPoint(left, dRadius, 0));
         CalculateArcPoints(points, dRadius, Segments / 4, Segments * 3 / 4, left, Segments);
         points.Add(new CaPoint(left, -dRadius, 0));
         CalculateArcPoints(points, dRadius, Segments * 3 / 4, Segments, right, Segments);
         points *= Orientation;

         int lId = -1;
         int secId = 0;
         int nbPoints = points.Count;
         // Each point writes itself and its successor, six doubles per segment, and the last point
         // pairs with point 0 to close the loop.
         double[] coord = new double[(nbPoints * 4) + (nbPoints * 2)];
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
         if (line is not null)
            line.SetTransformBehavior(MakePoint(anchor), behavior, pixelScale);
      }
   }
}
