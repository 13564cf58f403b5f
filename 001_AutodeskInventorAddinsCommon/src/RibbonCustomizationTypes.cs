using System.Collections.Generic;
using System.Xml.Serialization;

namespace Autodesk.InventorAddins.Common
{
   /// <summary>
   /// Where a command stands in a panel of the ribbon customizations.
   /// </summary>
   public enum CommandLocation
   {
      NotFound,
      InMainPanel,
      InSlideout,
   }

   /// <summary>
   /// The slide-out part of a panel: its command buttons, as in the panel's main part.
   /// </summary>
   public class SlideOutButton
   {
      [XmlElement("commandButton")]
      public List<CommandButton> CommandButtons;
   }
}
