/*
 * Wireframe arrow built from a cylinder wireframe tail and a cone wireframe head, mirroring the
 * solid arrow but defaulting to 8 segments. CreateGraphics copies the dimensions and segment count
 * into both parts and offsets the head by TailHeight along z, combined with the arrow's
 * orientation. It gives the tail the arrow's orientation unchanged and then builds both parts.
 * Color, opacity, destroy and transform calls reach both parts.
 */
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;
using Color = System.Drawing.Color;

namespace Autodesk.BIMContent.Inventor.Graphics
{
   internal class CeGraphicsObjectArrowWireFrame : CeGraphicsObject
   {
      protected CeGraphicsObjectCylinderWireFrame tail;

      protected CeGraphicsObjectConeWireFrame head;

      public CeGraphicsObjectArrowWireFrame(CeGraphicsGroup group) : base(group)
      {
         tail = new CeGraphicsObjectCylinderWireFrame(group);
         head = new CeGraphicsObjectConeWireFrame(group);
         // Replaces the base default of 32; CreateGraphics passes this count on to both head and
         // tail.
         Segments = 8;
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

      public override double Opacity { set { base.Opacity = value; head.Opacity = value; tail.Opacity = value; } }

      public override void CreateGraphics()
      {
         base.CreateGraphics();

         head.Height = HeadHeight;
         head.Radius = HeadRadius;
         tail.Height = TailHeight;
         tail.Radius = TailRadius;

         head.Segments = Segments;
         tail.Segments = Segments;

         // The head is shifted to z TailHeight in its local frame, and AddOrientation then puts
         // the arrow's matrix in front of that shift.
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
