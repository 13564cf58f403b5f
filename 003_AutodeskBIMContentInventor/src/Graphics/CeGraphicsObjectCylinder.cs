/*
 * Round platform whose Radius writes one value to both TopRadius and BottomRadius and reads
 * TopRadius back; HideDisc sets HideBottom and HideTop together.
 */
using Inventor;

namespace Autodesk.BIMContent.Inventor.Graphics
{
   internal class CeGraphicsObjectCylinder : CeGraphicsObjectRoundPlatform
   {
      public CeGraphicsObjectCylinder(CeGraphicsGroup group) : base(group)
      {
      }

      public double Radius { set => TopRadius = BottomRadius = value; get => TopRadius; }

      public bool HideDisc { set => HideBottom = HideTop = value; get => HideBottom; }
   }
}
