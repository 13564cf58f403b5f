/*
 * Solid cone drawn as a triangle fan from an apex at z Height to a rim circle of Radius at z 0. A
 * separate disc face closes it and shares the cone's orientation and segment count. Points are
 * transformed by Orientation before upload, and each fan triangle gets one normal computed from
 * the apex and two neighbouring rim points. Opacity and transform calls reach the fan only after
 * CreateGraphics has created it.
 */
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;

namespace Autodesk.BIMContent.Inventor.Graphics
{
   internal class CeGraphicsObjectCone : CeGraphicsObject
   {
      private readonly CeGraphicsObjectRoundDiskFace discFace;

      private TriangleFanGraphics triangleFan;

      public CeGraphicsObjectCone(CeGraphicsGroup group) : base(group)
      {
         discFace = new CeGraphicsObjectRoundDiskFace(group);
      }

      public double Height { get; set; }

      public double Radius { get; set; }

      public override System.Drawing.Color Color
      {
         set
         {
            base.Color = value;
            if (discFace is not null)
               discFace.Color = color;
         }
      }

      public override double Opacity
      {
         set
         {
            discFace.Opacity = value;
            // Requires CreateGraphics to have run first, because triangleFan is assigned only
            // there and is null before that.
            triangleFan.ColorSet.set_Color(1, GetInventorColor(value));
         }
      }

      public override void CreateGraphics()
      {
         base.CreateGraphics();
         discFace.SetOrientation(this);
         discFace.Segments = Segments;
         discFace.CreateGraphics();

         CaPoints points = new CaPoints();
         // The apex goes first so it becomes the fan's shared vertex; the rim then adds Segments +
         // 1 points, the last repeating the first.
         points.Add(new CaPoint(0, 0, Height));
         CalculateCirclePoints(points, Radius, Segments);
         points *= Orientation;

         int nbPoints = points.Count;
         // With Segments 4 there are 6 points and 18 coordinates. nbNormal is 5, the loop below
         // fills 4 face normals and the copy after it adds a fifth, 15 values in all.
         int nbNormal = nbPoints - 1;
         int irow = -1;

         double[] coord = new double[nbPoints * 2 + nbPoints];
         double[] normal = new double[nbNormal * 2 + nbNormal];

         int i;
         CaPoint pt;
         for (i = 0; i < nbPoints; i++)
         {
            pt = points[i];
            coord[++irow] = pt.X;
            coord[++irow] = pt.Y;
            coord[++irow] = pt.Z;
         }

         irow = -1;
         for (i = 1; i < nbNormal; i++)
         {
            CaVector faceNormal = GetFaceNormal(points[0], points[i], points[i + 1]);

            normal[++irow] = faceNormal.X;
            normal[++irow] = faceNormal.Y;
            normal[++irow] = faceNormal.Z;
         }

         // Repeats the first face normal as the closing entry.
         normal[++irow] = normal[0];
         normal[++irow] = normal[1];
         normal[++irow] = normal[2];

         GraphicsCoordinateSet coordinateSet = GraphicsContext.GetCoordinateSet();
         coordinateSet.PutCoordinates(ref coord);

         GraphicsNormalSet normalSet = GraphicsContext.GetNormalSet();
         normalSet.PutNormals(ref normal);

         triangleFan = GraphicsGroup.GetTriangleFanGraphics();
         triangleFan.ColorSet = colorSet;
         triangleFan.CoordinateSet = coordinateSet;
         triangleFan.NormalSet = normalSet;
         triangleFan.BurnThrough = true;
      }

      public override void DestroyGraphics()
      {
         discFace.DestroyGraphics();
         base.DestroyGraphics();
      }

      public override void SetTransformBehavior(CaPoint anchor, DisplayTransformBehaviorEnum behavior, double pixelScale)
      {
         discFace.SetTransformBehavior(anchor, behavior, pixelScale);
         if (triangleFan is not null)
            triangleFan.SetTransformBehavior(MakePoint(anchor), behavior, pixelScale);
      }
   }
}
