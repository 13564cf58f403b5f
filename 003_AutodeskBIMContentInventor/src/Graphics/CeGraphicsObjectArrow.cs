/*
 * Solid arrow made of a cylinder tail and a cone head that share the arrow's color, segment count
 * and orientation. Dimensions and orientation must be set before CreateGraphics, which copies them
 * into the two parts, offsets the head along z and builds both. Destroy and transform calls are
 * passed on to both parts.
 */
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;
using Color = System.Drawing.Color;

namespace Autodesk.BIMContent.Inventor.Graphics
{
   internal class CeGraphicsObjectArrow : CeGraphicsObject
   {
      protected CeGraphicsObjectCylinder tail;

      protected CeGraphicsObjectCone head;

      public CeGraphicsObjectArrow(CeGraphicsGroup group) : base(group)
      {
         tail = new CeGraphicsObjectCylinder(group);
         head = new CeGraphicsObjectCone(group);
      }

      public double TailHeight { get; set; }

      public double TailRadius { get; set; }

      public double HeadRadius { get; set; }

      public double HeadHeight { get; set; }

      public override Color Color
      {
         set
         {
            base.Color = value;
            head.Color = value;
            tail.Color = value;
         }
      }

      public override double Opacity
      {
         // Only the two parts receive the value. Both must already have built their graphics,
         // because the cone's opacity setter writes to its triangle fan.
         set
         {
            head.Opacity = value;
            tail.Opacity = value;
         }
      }

      public override void CreateGraphics()
      {
         base.CreateGraphics();

         head.Height = HeadHeight;
         head.Radius = HeadRadius;
         tail.Height = TailHeight;
         tail.Radius = TailRadius;

         head.Segments = Segments;
         tail.Segments = Segments;

         // The cone's base circle lies at its local z 0, so this TailHeight offset along z starts
         // the head at that height; the arrow's own orientation is then applied on the left.
         CaPoint origin = new CaPoint(0, 0, TailHeight);
         CaMatrix matrix = new CaMatrix();
         matrix.SetTranslation(origin);
         head.Orientation = matrix;
         head.AddOrientation(this);
         tail.SetOrientation(this);
         tail.CreateGraphics();
         head.CreateGraphics();
      }

      public override void DestroyGraphics()
      {
         tail.DestroyGraphics();
         head.DestroyGraphics();
         base.DestroyGraphics();
      }

      public override void SetTransformBehavior(CaPoint anchor, DisplayTransformBehaviorEnum behavior, double pixelScale)
      {
         head.SetTransformBehavior(anchor, behavior, pixelScale);
         tail.SetTransformBehavior(anchor, behavior, pixelScale);
      }
   }
}
