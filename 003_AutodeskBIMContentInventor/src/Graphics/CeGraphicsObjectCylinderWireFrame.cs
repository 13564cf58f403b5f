/*
 * Wireframe round platform whose Radius sets TopRadius and BottomRadius to one value and reads
 * TopRadius back; HideDisc sets both hide flags the same way.
 */
using Inventor;

namespace Autodesk.BIMContent.Inventor.Graphics
{
   internal class CeGraphicsObjectCylinderWireFrame : CeGraphicsObjectRoundPlatformWireFrame
   {
      public CeGraphicsObjectCylinderWireFrame(CeGraphicsGroup group) : base(group)
      {
      }

      public double Radius { set => TopRadius = BottomRadius = value; get => TopRadius; }

      public bool HideDisc { set => HideBottom = HideTop = value; get => HideBottom; }
   }
}
