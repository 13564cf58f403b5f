/*
 * XML-serializable model of a ribbon layout. A versioned root holds one entry per ribbon tab, each
 * tab holds panels, and each panel holds an ordered list of main-panel buttons plus an optional
 * slide-out list. A button entry with nested buttons stands for a popup. Lookups go from the root
 * to a tab by TabInternalName, then to a panel by InternalName. They report whether a command sits
 * in the main panel, in the slide-out, or nowhere.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace Autodesk.InventorAddins.Common
{
   [XmlRoot("ribbonCustomizations")]
   public class RibbonCustomizations
   {
      [XmlAttribute("version")]
      public string Version;

      [XmlElement("ribbonCustomization")]
      public List<RibbonCustomization> Ribbons;

      /// <summary>
      /// The ribbon argument is compared with TabInternalName, not with the Ribbon field. An
      /// unknown tab yields NotFound.
      /// </summary>
      public CommandLocation getCommandLocationInPanel(string ribbon, string panel, string commandId)
      {
         RibbonCustomization rc = Ribbons.FirstOrDefault(r => r.TabInternalName == ribbon);
         if (rc == null)
            return CommandLocation.NotFound;

         return rc.getCommandLocationInPanel(panel, commandId);
      }
   }

   public class RibbonCustomization
   {
      [XmlElement("panelButtons")]
      public List<PanelButtons> Panels;

      [XmlAttribute("ribbon")]
      public string Ribbon;

      [XmlAttribute("tabInternalName")]
      public string TabInternalName;

      /// <summary>
      /// It has no XML attribute, so XmlSerializer writes it as a child element named
      /// TabDisplayName.
      /// </summary>
      public string TabDisplayName;

      /// <summary>
      /// DefaultValue lets XmlSerializer leave the attribute out when it is false.
      /// </summary>
      [XmlAttribute("isContextual")]
      [DefaultValue(false)]
      public bool IsContextual;

      [XmlAttribute("builtIn")]
      [DefaultValue(false)]
      public bool BuiltIn;

      public CommandLocation getCommandLocationInPanel(string panel, string commandId)
      {
         PanelButtons p = Panels.FirstOrDefault(pb => pb.InternalName == panel);
         if (p == null)
            return CommandLocation.NotFound;

         return p.getCommandLocationInPanel(commandId);
      }
   }

   public class PanelButtons
   {
      [XmlElement("commandButton")]
      public List<CommandButton> CommandButtons;

      [XmlElement("slideOutButton")]
      public SlideOutButton SlideOutButton;

      [XmlAttribute("internalName")]
      public string InternalName;

      /// <summary>
      /// Starts true, so a panel whose XML lacks the visible attribute stays visible.
      /// </summary>
      bool _visible = true;
      [XmlAttribute("visible")]
      [DefaultValue(true)]
      public bool Visible
      {
         get { return _visible; }
         set { _visible = value; }
      }

      /// <summary>
      /// A main-panel match wins, so a command listed in both places reports InMainPanel. Only
      /// top-level entries are checked; commands nested inside popup entries are not found.
      /// </summary>
      public CommandLocation getCommandLocationInPanel(string commandId)
      {
         if (CommandButtons != null && CommandButtons.Any(btn => btn.Command == commandId))
            return CommandLocation.InMainPanel;

         if (SlideOutButton != null)
         {
            if (SlideOutButton.CommandButtons != null && SlideOutButton.CommandButtons.Any(btn => btn.Command == commandId))
               return CommandLocation.InSlideout;
         }

         return CommandLocation.NotFound;
      }

      /// <summary>
      /// Removes every top-level entry with that command and leaves popup children alone.
      /// </summary>
      public void removeFromMainPanel(string commandId)
      {
         if (CommandButtons != null)
         {
            CommandButtons.RemoveAll(btn => btn.Command == commandId);
         }
      }

      public void removeFromSlideout(string commandId)
      {
         if (SlideOutButton != null)
         {
            if (SlideOutButton.CommandButtons != null)
            {
               SlideOutButton.CommandButtons.RemoveAll(btn => btn.Command == commandId);
            }
         }
      }

      /// <summary>
      /// Compares sets of top-level commands, with the main panel and slide-out merged. Order,
      /// duplicates and which section holds a command are ignored: panel [A] with slide-out [B]
      /// equals panel [B] with slide-out [A]. Popup entries add their own Command, not their
      /// children's.
      /// </summary>
      public bool hasSameCommandsAs(PanelButtons other)
      {
         var mine = new HashSet<string>(CommandButtons.Select(btn => btn.Command));
         if(SlideOutButton != null && SlideOutButton.CommandButtons != null)
         {
            mine.UnionWith(SlideOutButton.CommandButtons.Select(btn => btn.Command));
         }

         var his = new HashSet<string>(other.CommandButtons.Select(btn => btn.Command));
         if (other.SlideOutButton != null && other.SlideOutButton.CommandButtons != null)
         {
            his.UnionWith(other.SlideOutButton.CommandButtons.Select(btn => btn.Command));
         }

         return mine.SetEquals(his);
      }
   }

   public class CommandButton
   {
      [XmlAttribute("command")]
      public string Command;

      /// <summary>
      /// Non-empty when this entry is a popup; the children are the popup's buttons.
      /// </summary>
      [XmlElement("commandButton")]
      public List<CommandButton> CommandButtons;

      [XmlAttribute("largeIcon")]
      public bool LargeIcon;

      [XmlAttribute("builtIn")]
      [DefaultValue(false)]
      public bool BuiltIn;
   }
}
