/*
 * Base class for Inventor client-graphics primitives. It stores the owning group, a color, an
 * opacity, a segment count and an orientation matrix, and it supplies point generators that
 * subclasses fill, transform by Orientation and then upload. CreateGraphics marks the object as
 * created and registers a color set whose entry 1 holds the current color, so subclasses call it
 * first and then attach that set to their own graphics. Orientations are chained by putting the
 * parent matrix on the left of the child's.
 */
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;
using System;
using Color = System.Drawing.Color;

namespace Autodesk.BIMContent.Inventor.Graphics
{
   internal class CeGraphicsObject
   {
      protected CeGraphicsGroup graphicsGroup;

      protected GraphicsColorSet colorSet;

      protected Color color;

      protected bool graphicsCreated;

      public CeGraphicsObject(CeGraphicsGroup group)
      {
         graphicsGroup = group;
         Orientation = new CaMatrix();
         color = Color.Green;
         // Default tessellation count used by the point generators; subclasses may replace it in
         // their own constructors.
         Segments = 32;
      }

      public CeGraphicsGroup GraphicsGroup => graphicsGroup;

      public CeGraphicsContext GraphicsContext => graphicsGroup.GraphicsContext;

      public virtual Color Color
      {
         get => color;
         // Only the field changes; a color set already built by CreateGraphics keeps the color it
         // was given.
         set => color = value;
      }

      public virtual double Opacity { get; set; }

      public virtual int Segments { get; set; }

      public void SetOrientation(CeGraphicsObject parent)
      {
         // Replaces this object's orientation with the parent's rather than combining the two.
         Orientation = parent.Orientation;
      }

      public CaMatrix Orientation { get; set; }

      public void AddOrientation(CeGraphicsObject parent)
      {
         Orientation = parent.Orientation * Orientation;
      }

      public void AddOrientation(CaMatrix parentOrientation)
      {
         // An identity parent would leave the product unchanged, so the multiplication is skipped.
         if (parentOrientation.Identity)
            return;

         var result = parentOrientation * Orientation;
         Orientation = result;
      }

      public virtual void CreateGraphics()
      {
         graphicsCreated = true;
         colorSet = GraphicsContext.GetColorSet();
         // Index 1 is the only color entry, and graphics using this set draw in the color held at
         // this call.
         colorSet.Add(1, color.R, color.G, color.B);
      }

      public virtual void DestroyGraphics()
      {
         graphicsCreated = false;
      }

      /// <summary>
      /// Does nothing here; subclasses that own Inventor graphics pass the call on to them.
      /// </summary>
      public virtual void SetTransformBehavior(CaPoint anchor, DisplayTransformBehaviorEnum behavior, double pixelScale)
      {
      }

      public virtual void SetPixelScaling(double pixelScale)
      {
         SetTransformBehavior(GraphicsGroup.Anchor, DisplayTransformBehaviorEnum.kPixelScaling, pixelScale);
      }

      public global::Inventor.Color GetInventorColor(double opacity)
      {
         return CeAddInGlobals.Application.TransientObjects.CreateColor(color.R, color.G, color.B, opacity);
      }

      /// <summary>
      /// The loop runs lSegments + 1 times, so the last point repeats the first and the outline
      /// closes. For lSegments 4 the angles are 0, 90, 180, 270 and 360 degrees, all at z 0.
      /// </summary>
      protected void CalculateCirclePoints(CaPoints points, double dRadius, int lSegments)
      {
         double dAngle = 2 * Math.PI / lSegments;
         for (long lId = 0; lId <= lSegments; lId++)
         {
            double dTheta = dAngle * lId;
            double dX = dRadius * Math.Cos(dTheta);
            double dY = dRadius * Math.Sin(dTheta);

            var pt = new CaPoint(dX, dY, 0);
            points.Add(pt);
         }
      }

      /// <summary>
      /// Builds latitude rings between two poles: r holds a ring's z and r1 holds its radius, while
      /// j2 steps from j down to -j. With segments 36, phi is 5 degrees and j is 17, so 35 rings
      /// from +85 to -85 degrees get 37 points each. The last point of each ring is forced to theta
      /// 0 to match the first, and with both poles this gives 1297 points.
      /// </summary>
      protected void CalculateSpherePoints(CaPoints points, double radius, int segments = 36)
      {
         double r = 0;
         double phi = Math.PI / segments;
         int j = segments / 2 - 1;

         points.Add(new CaPoint(0, 0, radius));

         for (int j2 = j; j2 >= -j; j2--)
         {
            r = radius * Math.Sin(phi * j2);
            double r1 = radius * Math.Cos(phi * j2);
            for (int i = 0; i <= segments; i++)
            {
               double theta = phi * i * 2;
               if (i == segments)
                  theta = 0;

               double x = r1 * Math.Cos(theta);
               double y = r1 * Math.Sin(theta);
               points.Add(new CaPoint(x, y, r));
            }
         }
         points.Add(new CaPoint(0, 0, -radius));
      }

      /// <summary>
      /// Emits circle indices start to end inclusive, on a circle split into segments and shifted
      /// by distance along x. For example, start 0, end 8 and segments 32 give nine points from 0
      /// to 90 degrees.
      /// </summary>
      protected void CalculateArcPoints(CaPoints points, double radius, int start, int end, double distance, int segments)
      {
         double dAngle = 2 * Math.PI / segments;
         for (int i = start; i <= end; i++)
         {
            double theta = dAngle * i;
            double x = radius * Math.Cos(theta) + distance;
            double y = radius * Math.Sin(theta);
            var pt = new CaPoint(x, y, 0);
            points.Add(pt);
         }
      }

      /// <summary>
      /// Returns the cross product of p1 - p0 and p0 - p2 without normalizing, so its length is
      /// twice the triangle's area.
      /// </summary>
      protected CaVector GetFaceNormal(CaPoint p0, CaPoint p1, CaPoint p2)
      {
         CaVector v10 = new CaVector(p1.X - p0.X, p1.Y - p0.Y, p1.Z - p0.Z);
         CaVector v20 = new CaVector(p0.X - p2.X, p0.Y - p2.Y, p0.Z - p2.Z);
         return new CaVector(v10.Y * v20.Z - v10.Z * v20.Y, v10.Z * v20.X - v10.X * v20.Z, v10.X * v20.Y - v10.Y * v20.X);
      }

      protected global::Inventor.Point MakePoint(CaPoint pt)
      {
         return CeAddInGlobals.Application.TransientGeometry.CreatePoint(pt.X, pt.Y, pt.Z);
      }
   }
}
