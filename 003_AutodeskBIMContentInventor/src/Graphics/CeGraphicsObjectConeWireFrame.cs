/*
 * Wireframe round platform whose Radius writes one value to both TopRadius and BottomRadius and
 * reads TopRadius back; HideDisc sets both hide flags the same way.
 */
using Inventor;

namespace Autodesk.BIMContent.Inventor.Graphics
{
   internal class CeGraphicsObjectConeWireFrame : CeGraphicsObjectRoundPlatformWireFrame
   {
      public CeGraphicsObjectConeWireFrame(CeGraphicsGroup group) : base(group)
      {
      }

      public double Radius { set => TopRadius = BottomRadius = value; get => TopRadius; }

      public bool HideDisc { set => HideBottom = HideTop = value; get => HideBottom; }
   }
}
