/*
 * Builds Inventor ribbon tabs, panels and buttons from the XML layout model and saves the live
 * layout back into it. CustomizeRibbons reads the default layout from an embedded resource. If a
 * user file exists with the same version, it is merged with the default before applyCustomizations
 * creates the controls: it gains new default entries and loses entries the default dropped. Any
 * failure falls back to the default. SaveRibbonState serializes the running tabs named in the
 * default layout to the user file, and since that lookup uses the loaded default model, a load
 * must come before a save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Inventor;
using CommandList = Inventor.ObjectCollection;

namespace Autodesk.InventorAddins.Common
{
   /// <summary>
   /// Base class that applies the custom ribbon configuration to the Document ribbons.
   /// </summary>
   public class RibbonCustomizer
   {
      private const string ZeroDocRibbonInternalName = "ZeroDoc";
      private const string PartRibbonInternalName = "Part";
      private const string AssemblyRibbonInternalname = "Assembly";
      private const string DrawingRibbonInternalName = "Drawing";
      private const string PresentationRibbonInternalName = "Presentation";
      private const string iFeaturesRibbonInternalName = "iFeatures";
      private const string UnknownDocumentRibbonInternalName = "UnknownDocument";
      private const string ToolsTabInternalName = "id_TabTools";
      private const string ManageTabInternalName = "id_TabManage";
      private const string GetStartedTabInternalName = "id_GetStarted";

      /// <summary>
      /// Supplies the client id used for every tab and panel added here, and the add-in's command
      /// factories and buttons.
      /// </summary>
      FwAddinServer m_addinServer;
      /// <summary>
      /// Version of the default resource. ReconcileXML discards a user file whose version differs,
      /// and SaveRibbonState stamps saved files with it. Only CustomizeRibbons sets it.
      /// </summary>
      private string _xmlVersion = string.Empty;
      /// <summary>
      /// Null until CustomizeRibbons or LoadDefaultRibbons runs; until then FindCustomizedTabs
      /// returns nothing and duplicate resolution is skipped.
      /// </summary>
      private RibbonCustomizations defaultCustomizations;
      /// <summary>
      /// Holds only the tabs that applyCustomizations adds (non-built-in ones); DeleteCustomPanels
      /// deletes and clears them.
      /// </summary>
      private List<RibbonTab> runningTabList = new List<RibbonTab>();

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="addinServer"></param>
      public RibbonCustomizer(FwAddinServer addinServer)
      {
         m_addinServer = addinServer;
      }

      /// <summary>
      /// default XML resourece containing default customizations.
      /// </summary>
      protected virtual string DefaultXMLResource
      {
         // Overrides return the manifest resource name that holds the default layout XML.
         get { return string.Empty; }
      }

      /// <summary>
      /// Path to the custom Ribbon XML containing the customized ribbons. 
      /// </summary>
      protected virtual string CustomXMLFile
      {
         // Overrides return the user layout path. With the empty base value, File.Exists is false,
         // so only the default layout is applied.
         get { return string.Empty; }
      }

      /// <summary>
      /// Ribbon internal name prefix.
      /// </summary>
      protected virtual string InternalNamePrefix
      {
         // Stripped from control internal names when saving; an empty value means names are saved
         // unchanged.
         get { return string.Empty; }
      }

      /// <summary>
      /// String Resource Ids for all new ribbon and panel names.
      /// </summary>
      protected virtual Dictionary<string, string> RibbonControlNames
      {
         // Maps tab and panel internal names to display names. applyCustomizations indexes it for
         // every custom tab and every panel, so a missing key throws KeyNotFoundException. The
         // base version returns a new empty dictionary on each access.
         get { return new Dictionary<string, string>(); }
      }

      /// <summary>
      /// Processes the default and custom Ribbon XML files.  
      /// If the custom XML is missing or corrupted, this method will simply load the default XMl
      /// but if it is available, the method will load the Custom XML contaning the user defined ribbons
      /// with customized commands and applay it to the appropriate ribbons.
      /// </summary>
      public void CustomizeRibbons()
      {
         // Read outside the try, so a missing or unreadable default resource reaches the caller
         // instead of falling back.
         System.IO.Stream readerDefault = this.GetType().Assembly.GetManifestResourceStream(DefaultXMLResource);
         defaultCustomizations = DeserializeXML(readerDefault);
         _xmlVersion = defaultCustomizations.Version;

         if (File.Exists(CustomXMLFile))
         {
            RibbonCustomizations custom;
            // Any failure while reading, merging or applying the user file removes the tabs added
            // so far and applies the default. Panels placed on built-in tabs are not tracked, but
            // CreatePanel deletes a same-named panel before adding it, so the default pass
            // replaces them.
            try
            {
               // This FileStream constructor asks for read/write access, so a file that can only
               // be read also fails and lands in the fallback.
               using (FileStream reader = new FileStream(CustomXMLFile, FileMode.Open))
               {
                  custom = DeserializeXML(reader);
               }
               RibbonCustomizations customized = ReconcileXML(custom, defaultCustomizations);
               applyCustomizations(customized);
            }
            catch (Exception)
            {
               DeleteCustomPanels();
               applyCustomizations(defaultCustomizations);
            }
         }
         else
            applyCustomizations(defaultCustomizations);
      }

      /// <summary>
      /// Loads the default customizations and applies them to the ribbons.
      /// </summary>
      public void LoadDefaultRibbons()
      {
         // Unlike CustomizeRibbons, this neither updates _xmlVersion nor removes tabs added
         // earlier.
         defaultCustomizations = DeserializeXML(this.GetType().Assembly.GetManifestResourceStream(DefaultXMLResource));
         applyCustomizations(defaultCustomizations);
      }

      /// <summary>
      /// XML DEseraliser
      /// </summary>
      /// <param name="stream"></param>
      /// <returns></returns>
      static RibbonCustomizations DeserializeXML(System.IO.Stream stream)
      {
         // Disposing the StreamReader also closes the passed stream; a null stream makes the
         // StreamReader constructor throw ArgumentNullException.
         using (System.IO.StreamReader reader = new System.IO.StreamReader(stream))
         {
            XmlSerializer serializer = new XmlSerializer(typeof(RibbonCustomizations));
            return (RibbonCustomizations)serializer.Deserialize(reader);
         }
      }

      /// <summary>
      /// Applies all new customizations in the default XML to the custom XML if they don't exist already.
      /// If the XML version of the customizations is different from the one in the default version, 
      /// always return the default.
      /// </summary>
      /// <param name="cus"></param>
      /// <param name="def"></param>
      /// <returns></returns>
      static RibbonCustomizations ReconcileXML(RibbonCustomizations cus, RibbonCustomizations def)
      {
         // A version mismatch drops all user changes and returns the default object itself, not a
         // copy.
         if (cus.Version != def.Version)
            return def;

         // Both passes edit cus in place. First, default ribbons, panels and buttons the user file
         // lacks are added; then user entries the default no longer has are removed.
         reconcileNewItems(cus, def);
         reconcileRemovedItems(cus, def);
         return cus;
      }

      /// <summary>
      /// Ribbons are matched by Ribbon and TabInternalName, as in the removal pass.
      /// </summary>
      private static void reconcileNewItems(RibbonCustomizations cus, RibbonCustomizations def)
      {
         // A default ribbon matches a user ribbon only when both Ribbon and TabInternalName agree.
         // Unmatched default ribbons are appended after the scan as the same objects held by def,
         // so each default ribbon is compared only against the user's own ribbons.
         List<RibbonCustomization> newRibbons = new List<RibbonCustomization>();
         foreach (RibbonCustomization defRibbon in def.Ribbons)
         {
            bool isNewRibbon = true;
            foreach (RibbonCustomization cusRibbon in cus.Ribbons)
            {
               if (cusRibbon.Ribbon == defRibbon.Ribbon && cusRibbon.TabInternalName == defRibbon.TabInternalName)
               {
                  isNewRibbon = false;
                  reconcileNewPanelButtons(cusRibbon, defRibbon);
               }
            }

            if (isNewRibbon)
            {
               newRibbons.Add(defRibbon);
            }
         }

         foreach (RibbonCustomization newRibbon in newRibbons)
         {
            cus.Ribbons.Add(newRibbon);
         }
      }

      private static void reconcileNewPanelButtons(RibbonCustomization cusRib, RibbonCustomization defRib)
      {
         List<PanelButtons> newPanels = new List<PanelButtons>();
         // Within a matched ribbon, panels match on InternalName alone, and default panels with no
         // match are appended to the user ribbon.
         foreach (PanelButtons defPanel in defRib.Panels)
         {
            bool isNewPanel = true;
            foreach (PanelButtons cusPanel in cusRib.Panels)
            {
               if (cusPanel.InternalName == defPanel.InternalName)
               {
                  isNewPanel = false;
                  reconcileNewPanelItems(cusPanel, defPanel);
               }
            }

            if (isNewPanel)
            {
               newPanels.Add(defPanel);
            }
         }

         foreach (PanelButtons newPanel in newPanels)
         {
            cusRib.Panels.Add(newPanel);
         }
      }

      private static void reconcileNewPanelItems(PanelButtons cusPanel, PanelButtons defPanel)
      {
         // hasSameCommandsAs compares top-level commands only, so equal sets skip the merge even
         // if popup contents differ.
         if (cusPanel.hasSameCommandsAs(defPanel))
            return;

         List<CommandButton> newItems = new List<CommandButton>();
         List<CommandButton> definedDefButtonList = new List<CommandButton>();
         List<CommandButton> cusButtonList = new List<CommandButton>();

         // Flattens the default panel, main panel and then slide-out, listing each popup's
         // children before the popup itself. Every entry's CommandButtons list must be non-null.
         foreach (var defPanelCommandButton in defPanel.CommandButtons)
         {
            if (defPanelCommandButton.CommandButtons.Count != 0)
            {
               foreach (var topLevelCmdBtn in defPanelCommandButton.CommandButtons)
                  definedDefButtonList.Add(topLevelCmdBtn);
            }
            definedDefButtonList.Add(defPanelCommandButton);
         }

         if (defPanel.SlideOutButton != null)
         {
            foreach (var defPanelOutButton in defPanel.SlideOutButton.CommandButtons)
            {
               if (defPanelOutButton.CommandButtons.Count != 0)
               {
                  foreach (var topLevelCmdBtn in defPanelOutButton.CommandButtons)
                     definedDefButtonList.Add(topLevelCmdBtn);
               }
               definedDefButtonList.Add(defPanelOutButton);
            }
         }

         // The user panel is flattened the same way for the membership test below.
         foreach (var panelCommandButton in cusPanel.CommandButtons)
         {
            if (panelCommandButton.CommandButtons.Count != 0)
            {
               foreach (var topLevelCmdBtn in panelCommandButton.CommandButtons)
                  cusButtonList.Add(topLevelCmdBtn);
            }
            cusButtonList.Add(panelCommandButton);
         }

         if (cusPanel.SlideOutButton != null)
         {
            foreach (var panelOutButton in cusPanel.SlideOutButton.CommandButtons)
            {
               foreach (var topLevelBtn in panelOutButton.CommandButtons)
                  cusButtonList.Add(topLevelBtn);
               cusButtonList.Add(panelOutButton);
            }
         }

         // A default entry is new when no user entry has its command. A default popup (an entry
         // with children) never counts as new while the user list is non-empty, so only its
         // children can be added. Example: default main [A, popup{B,C}], user main [A] gives B and
         // C as new; A and the popup are not.
         foreach (var defCmdButton in definedDefButtonList)
         {
            bool isNewItem = true;
            foreach (var nonSpecialCusItem in cusButtonList)
            {
               if (defCmdButton.Command == nonSpecialCusItem.Command
                  || defCmdButton.CommandButtons.Count != 0)
               {
                  isNewItem = false;
                  break;
               }
            }
            if (isNewItem)
            {
               newItems.Add(defCmdButton);
            }
         }

         // Both slide-out lists are created if absent so the position lookups below have lists to
         // search; this also changes the default model.
         if (cusPanel.SlideOutButton == null)
         {
            cusPanel.SlideOutButton = new SlideOutButton();
            cusPanel.SlideOutButton.CommandButtons = new List<CommandButton>();
         }

         if (defPanel.SlideOutButton == null)
         {
            defPanel.SlideOutButton = new SlideOutButton();
            defPanel.SlideOutButton.CommandButtons = new List<CommandButton>();
         }

         int buttonIndex;
         // Each new item is first placed in the user slide-out, right after the entry that comes
         // before it in the default slide-out. An item gets -1 and is left for the main-panel pass
         // if it is not in the default slide-out, is first there, or its predecessor is missing
         // from the user slide-out.
         foreach (var newSlideItem in newItems)
         {
            buttonIndex = FindPreviousButtonIndex(defPanel.SlideOutButton.CommandButtons, cusPanel.SlideOutButton.CommandButtons, newSlideItem);
            if (buttonIndex != -1)
            {
               cusPanel.SlideOutButton.CommandButtons.Insert(buttonIndex + 1, newSlideItem);
            }
         }

         // The missing items not inserted into the slide-out above are then placed in the main panel.
         foreach (var newPanelItem in newItems)
         {
            // Contains compares references, since CommandButton does not override Equals, so this
            // skips exactly the objects inserted by the slide-out pass.
            if (cusPanel.SlideOutButton.CommandButtons.Contains(newPanelItem))
               continue;
            bool newItemInserted = false;
            if (newPanelItem.CommandButtons.Count != 0)
            {
               foreach (var childCmdBtn in newPanelItem.CommandButtons)
               {
                  buttonIndex = FindPreviousButtonIndex(defPanel.CommandButtons, cusPanel.CommandButtons, newPanelItem);
                  if (buttonIndex != -1)
                  {
                     cusPanel.CommandButtons.Insert(buttonIndex + 1, newPanelItem);
                     newItemInserted = true;
                  }
               }
            }
            else
            {
               // Placed after its default main-panel predecessor when the user panel still has
               // that predecessor.
               buttonIndex = FindPreviousButtonIndex(defPanel.CommandButtons, cusPanel.CommandButtons, newPanelItem);
               if (buttonIndex != -1)
               {
                  cusPanel.CommandButtons.Insert(buttonIndex + 1, newPanelItem);
                  newItemInserted = true;
               }
            }

            // Items with no predecessor to follow go to the front of the main panel. In the
            // example above, B is a popup child, not a top-level default entry, so the lookup
            // returns -1. B is inserted at index 0 as a plain button, then C ahead of it, giving
            // [C, B, A].
            if (!newItemInserted)
               cusPanel.CommandButtons.Insert(0, newPanelItem);
         }
      }

      /// <summary>
      /// Returns the user-list index of the entry just before originalButton in the default list.
      /// It returns -1 when originalButton is first or absent, or its predecessor is not in the
      /// user list; only top-level Command values are compared. Example: default [A, B, C], user
      /// [C, A], original B. At B the previous index is 0, and A sits at user index 1, so 1 is
      /// returned and the caller inserts B at 2, giving [C, A, B].
      /// </summary>
      static int FindPreviousButtonIndex(List<CommandButton> defCmdList, List<CommandButton> cusCmdList, CommandButton originalButton)
      {
         int defButtonIndex = -1;

         foreach (var defButton in defCmdList)
         {
            if (defButton.Command == originalButton.Command)
            {
               if (defButtonIndex == -1)
                  //REACHED THE TOP OF THE LIST
                  return -1;

               int cusBtnIndex = 0;
               foreach (var cusCommandButton in cusCmdList)
               {
                  if (cusCommandButton.Command == defCmdList[defButtonIndex].Command)
                     return cusBtnIndex;
                  cusBtnIndex++;
               }
            }
            defButtonIndex++;
         }
         return -1;
      }

      /// <summary>
      /// Remove items from the custom XML if they don't exist in the new default XML.
      /// </summary>
      /// <param name="cus"></param>
      /// <param name="def"></param>
      static void reconcileRemovedItems(RibbonCustomizations cus, RibbonCustomizations def)
      {

         // The reverse of reconcileNewItems: user ribbons with no default ribbon of the same
         // Ribbon and TabInternalName are collected, then removed afterwards. Removing from
         // cus.Ribbons inside its own foreach would throw InvalidOperationException.
         List<RibbonCustomization> removedRibbons = new List<RibbonCustomization>();
         foreach (RibbonCustomization cusRibbon in cus.Ribbons)
         {
            bool isDeletedRibbon = true;
            foreach (RibbonCustomization defRibbon in def.Ribbons)
            {
               if (defRibbon.Ribbon == cusRibbon.Ribbon && defRibbon.TabInternalName == cusRibbon.TabInternalName)
               {
                  isDeletedRibbon = false;
                  reconcileRemovedPanelButtons(cusRibbon, defRibbon);
               }
            }

            if (isDeletedRibbon)
            {
               removedRibbons.Add(cusRibbon);
            }
         }

         foreach (RibbonCustomization removedRibbon in removedRibbons)
         {
            cus.Ribbons.Remove(removedRibbon);
         }
      }

      private static void reconcileRemovedPanelButtons(RibbonCustomization cusRib, RibbonCustomization defRib)
      {
         // The same at panel level: user panels whose InternalName no default panel has are
         // dropped after the scan.
         List<PanelButtons> removedPanels = new List<PanelButtons>();
         foreach (PanelButtons cusPanel in cusRib.Panels)
         {
            bool isRemovedPanel = true;
            foreach (PanelButtons defPanel in defRib.Panels)
            {
               if (defPanel.InternalName == cusPanel.InternalName)
               {
                  isRemovedPanel = false;
                  reconcileRemovedPanelItems(cusPanel, defPanel);
               }
            }

            if (isRemovedPanel)
            {
               removedPanels.Add(cusPanel);
            }
         }

         foreach (PanelButtons removedPanel in removedPanels)
         {
            cusRib.Panels.Remove(removedPanel);
         }
      }

      private static void reconcileRemovedPanelItems(PanelButtons cusPanel, PanelButtons defPanel)
      {
         // Both panels are flattened below, main panel and slide-out together, each popup listed
         // before its children.
         List<CommandButton> removedItems = new List<CommandButton>();
         List<CommandButton> cusButtonList = new List<CommandButton>();
         List<CommandButton> defButtonList = new List<CommandButton>();

         if (cusPanel.hasSameCommandsAs(defPanel))
            return;

         //REMOVE MISSING ITEMS FROM MAIN PANEL
         foreach (var item in defPanel.CommandButtons)
         {
            defButtonList.Add(item);
            foreach (var subitem in item.CommandButtons)
               defButtonList.Add(subitem);
         }

         if (defPanel.SlideOutButton != null)
         {
            foreach (var slideItem in defPanel.SlideOutButton.CommandButtons)
            {
               defButtonList.Add(slideItem);
               foreach (var slideSubitem in slideItem.CommandButtons)
                  defButtonList.Add(slideSubitem);
            }
         }

         foreach (var item in cusPanel.CommandButtons)
         {
            cusButtonList.Add(item);
            foreach (var subitem in item.CommandButtons)
               cusButtonList.Add(subitem);
         }

         if (cusPanel.SlideOutButton != null)
         {
            foreach (var slideItem in cusPanel.SlideOutButton.CommandButtons)
            {
               cusButtonList.Add(slideItem);
               foreach (var slideSubitem in slideItem.CommandButtons)
                  cusButtonList.Add(slideSubitem);
            }
         }

         // A user entry is removed when no default entry shares its command. User popups (entries
         // with children) are kept whenever the default list is non-empty, and only their children
         // are judged. If the default panel flattens to nothing, every user entry is removed.
         foreach (var cusItem in cusButtonList)
         {
            bool isRemovedItem = true;
            foreach (var defItem in defButtonList)
            {
               if (defItem.Command == cusItem.Command
                  || cusItem.CommandButtons.Count != 0)
               {
                  isRemovedItem = false;
                  break;
               }
            }
            if (isRemovedItem)
            {
               removedItems.Add(cusItem);
            }
         }

         // Entries are removed by reference from the main panel and from the children of every
         // main-panel entry. Exceptions, such as from an entry whose child list is null, are
         // ignored so the pass continues.
         if (cusPanel.CommandButtons.Any())
         {
            foreach (CommandButton item in removedItems)
            {
               try
               {
                  cusPanel.CommandButtons.Remove(item);
               }
               catch (Exception) { }

               foreach (CommandButton subitem in cusPanel.CommandButtons)
               {
                  try
                  {
                     subitem.CommandButtons.Remove(item);
                  }
                  catch (Exception) { }
               }
            }

            // Popups left with no command and no children are dropped; ToList takes a snapshot so
            // removing while iterating is allowed.
            foreach (CommandButton cusMainButton in cusPanel.CommandButtons.ToList())
            {
               if (cusMainButton.Command == null
                  && cusMainButton.CommandButtons.Count == 0)
               {
                  cusPanel.CommandButtons.Remove(cusMainButton);
               }
            }
         }

         // The same removal is applied to the slide-out list, and slide-out entries with no
         // command and no children are then dropped.
         if (cusPanel.SlideOutButton != null && cusPanel.SlideOutButton.CommandButtons.Any())
         {
            foreach (CommandButton item in removedItems)
            {
               try
               {
                  cusPanel.SlideOutButton.CommandButtons.Remove(item);
               }
               catch (Exception) { }

               foreach (CommandButton mainbutton in cusPanel.CommandButtons)
               {
                  try
                  {
                     mainbutton.CommandButtons.Remove(item);
                  }
                  catch (Exception) { }
               }
            }

            foreach (CommandButton cusSlideButton in cusPanel.SlideOutButton.CommandButtons.ToList())
            {
               if (cusSlideButton.Command == null
                  && cusSlideButton.CommandButtons.Count == 0)
               {
                  cusPanel.SlideOutButton.CommandButtons.Remove(cusSlideButton);
               }
            }
         }
      }

      /// <summary>
      /// Main work horse method for applying Ribbon customizations.
      /// </summary>
      /// <param name="cus"></param>
      void applyCustomizations(RibbonCustomizations cus)
      {
         // Each ribbon is looked up by the entry's Ribbon field. Built-in tabs must already exist;
         // other tabs are created.
         Ribbons ribbons = FwGlobalUtils.UserInterfaceManager.Ribbons;

         foreach (RibbonCustomization ribbonCust in cus.Ribbons)
         {
            Ribbon ribbon = ribbons[ribbonCust.Ribbon];
            RibbonTab ribbonTab;

            // Built-in tabs are reused and never recorded, so DeleteCustomPanels leaves them
            // alone.
            if (ribbonCust.BuiltIn)
            {
               ribbonTab = ribbon.RibbonTabs[ribbonCust.TabInternalName];
            }
            else
            {
               // A new tab goes before the ribbon's first tab (Inventor collections are 1-based),
               // or with no target on an empty ribbon. Its display name comes from
               // RibbonControlNames.
               if (ribbon.RibbonTabs.Count != 0)
                  ribbonTab = ribbon.RibbonTabs.Add(RibbonControlNames[ribbonCust.TabInternalName], ribbonCust.TabInternalName, ClientIdString, ribbon.RibbonTabs[1].InternalName, true, ribbonCust.IsContextual);
               else
                  ribbonTab = ribbon.RibbonTabs.Add(RibbonControlNames[ribbonCust.TabInternalName], ribbonCust.TabInternalName, ClientIdString, String.Empty, false, ribbonCust.IsContextual);

               runningTabList.Add(ribbonTab);
            }

            // The first panel is added without a target, and each later one goes after the
            // previous panel, so panels keep their XML order.
            bool isFirst = true;
            RibbonPanel targetPanel = null;
            foreach (PanelButtons panelBtns in ribbonCust.Panels)
            {
               if (isFirst)
               {
                  targetPanel = CreatePanel(ribbonTab, RibbonControlNames[panelBtns.InternalName], panelBtns.InternalName, string.Empty, false, panelBtns.Visible);
               }
               else
               {
                  targetPanel = CreatePanel(ribbonTab, RibbonControlNames[panelBtns.InternalName], panelBtns.InternalName, targetPanel.InternalName, false, panelBtns.Visible);
               }

               // An entry with children becomes a popup of those commands. Other entries become
               // single buttons, which AddRibbonButton skips when the command cannot be resolved
               // or is unavailable.
               foreach (CommandButton item in panelBtns.CommandButtons)
               {
                  if (item.CommandButtons.Any())
                  {
                     CreatePopup(targetPanel.CommandControls, item.CommandButtons, item.LargeIcon);
                  }
                  else
                  {
                     AddRibbonButton(targetPanel, item.Command, item.LargeIcon);
                  }
               }

               // Slide-out entries are added as plain buttons; any children they have are not
               // used.
               if (panelBtns.SlideOutButton != null)
               {
                  foreach (CommandButton item in panelBtns.SlideOutButton.CommandButtons)
                  {
                     AddSlideoutButton(targetPanel, item.Command, item.LargeIcon);
                  }
               }
            }
         }
      }

      /// <summary>
      /// This will delete any running tabs which are loaded into inventor.
      /// This will be used to restore the ribbons to default.
      /// </summary>
      public void DeleteCustomPanels()
      {
         // Only tabs created by applyCustomizations are deleted; clearing the list keeps a second
         // call from deleting them again.
         foreach (RibbonTab item in runningTabList)
            item.Delete();

         runningTabList.Clear();
      }

      /// <summary>
      /// Helper method for creating popup panels.
      /// </summary>
      /// <param name="commandControls"></param>
      /// <param name="popupButtons"></param>
      /// <param name="useLargeIcon"></param>
      void CreatePopup(CommandControls commandControls, IEnumerable<CommandButton> popupButtons, bool useLargeIcon)
      {
         // Every child command must resolve through GetCommandButton. Unlike AddRibbonButton,
         // there is no availability check and no lookup among existing Inventor definitions.
         CommandList slideoutControlCollection =
            FwTransientDataUtils.CreateObjectCollection(popupButtons.Select(btn => GetCommandButton(btn.Command).ButtonDefinition));
         commandControls.AddButtonPopup(slideoutControlCollection, useLargeIcon, true, String.Empty, false);
      }

      /// <summary>
      /// Helper method for creating ribbon panels.
      /// </summary>
      /// <param name="tab"></param>
      /// <param name="displayName"></param>
      /// <param name="internalName"></param>
      /// <param name="targetPanelInternalName"></param>
      /// <param name="insertBeforeTargetPanel"></param>
      /// <returns></returns>
      RibbonPanel CreatePanel(
      RibbonTab tab,
      string displayName,
      string internalName,
      string targetPanelInternalName,
      bool insertBeforeTargetPanel,
      bool isVisible)
      {
         RibbonPanels allPanels = tab.RibbonPanels;

         // An existing panel with the same internal name is deleted first, so reapplying a layout
         // replaces panels rather than duplicating them. SingleOrDefault throws if the tab holds
         // two panels with that name.
         RibbonPanel panel = allPanels.Cast<RibbonPanel>()
         .SingleOrDefault(p => p.InternalName == internalName);

         if (panel != null)
            panel.Delete();

         panel = allPanels.Add(displayName, internalName, ClientIdString, targetPanelInternalName, insertBeforeTargetPanel);
         // Hidden panels are still created and filled; SaveRibbonState later records their
         // visibility.
         if (!isVisible)
            panel.Visible = false;

         return panel;
      }

      /// <summary>
      /// Finds all matching customized tabs for display.
      /// </summary>
      /// <param name="ribbon"></param>
      /// <returns></returns>
      IEnumerable<RibbonTab> FindCustomizedTabs(Ribbon ribbon)
      {
         // Returns this ribbon's tabs whose internal name appears as a TabInternalName anywhere in
         // the default layout, whichever ribbon that entry names. Duplicates are left out, and
         // tabs come in ribbon order.
         if (defaultCustomizations == null)
            return Enumerable.Empty<RibbonTab>();

         var tabs = new List<RibbonTab>();
         int rtCount = ribbon.RibbonTabs.Count;
         for (int i = 1; i <= rtCount; i++)
         {
            RibbonTab tab = ribbon.RibbonTabs[i];
            foreach (RibbonCustomization rub in defaultCustomizations.Ribbons)
            {
               if (tab.InternalName == rub.TabInternalName)
               {
                  if (!tabs.Contains(tab))
                     tabs.Add(tab);
               }
            }
         }
         return tabs;
      }

      /// <summary>
      /// Save all running Ribbon tabs that contain customized commands in XMl format.
      /// </summary>
      public void SaveRibbonState()
      {
         XmlWriterSettings settings = new XmlWriterSettings();
         settings.Indent = true;
         RibbonCustomizations cus = new RibbonCustomizations();
         cus.Ribbons = new List<RibbonCustomization>();

         foreach (Ribbon ribbon in FwGlobalUtils.UserInterfaceManager.Ribbons)
         {
            var tabs = FindCustomizedTabs(ribbon);
            // A failure on one ribbon abandons its remaining tabs but keeps those already added
            // and moves on to the next ribbon.
            try
            {
               foreach (RibbonTab tab in tabs)
               {
                  RibbonCustomization rcust = new RibbonCustomization();
                  // Version is assigned only when at least one tab is saved. Otherwise it stays
                  // null, the attribute is left out, and the file fails the version check on the
                  // next CustomizeRibbons.
                  cus.Version = _xmlVersion;
                  rcust.Ribbon = ribbon.InternalName;
                  rcust.TabInternalName = tab.InternalName;
                  rcust.TabDisplayName = tab.DisplayName;
                  rcust.IsContextual = tab.Contextual;
                  rcust.Panels = createPanelButtons(tab);
                  cus.Ribbons.Add(rcust);
               }
            }
            catch { }
         }

         System.IO.FileInfo fi = new System.IO.FileInfo(CustomXMLFile);
         // Creates the target folder if needed; XmlWriter.Create replaces any existing file.
         fi.Directory.Create();
         XmlSerializer serializer = new XmlSerializer(cus.GetType());            
         using (XmlWriter writer = XmlWriter.Create(fi.FullName, settings))
         {
            serializer.Serialize(writer, cus);
         }
      }

      List<PanelButtons> createPanelButtons(RibbonTab tab)
      {
         var panelButtons = new List<PanelButtons>();

         // Each panel becomes one entry with its visibility, main controls and slide-out. Commands
         // that appear in both the main panel and the slide-out are then resolved against the
         // default layout.
         foreach (RibbonPanel panel in tab.RibbonPanels)
         {
            var btns = new PanelButtons();
            panelButtons.Add(btns);
            btns.InternalName = panel.InternalName;
            btns.Visible = panel.Visible;
            btns.CommandButtons = createPanelCommandButtons(panel);
            btns.SlideOutButton = createSlideoutButton(panel);
            resolveDuplicateCommandsInPanel(panel, btns);
         }

         return panelButtons;
      }

      private void resolveDuplicateCommandsInPanel(RibbonPanel panel, PanelButtons panelButtons)
      {
         // Nothing to resolve without a slide-out; otherwise the commands present in both sections
         // are collected.
         if (panelButtons.SlideOutButton == null)
            return;

         var panelCommands = new HashSet<string>(panelButtons.CommandButtons.Select(btn => btn.Command));
         IEnumerable<string> slideoutCommands = panelButtons.SlideOutButton.CommandButtons.Select(btn => btn.Command);
         panelCommands.IntersectWith(slideoutCommands);

         if (!panelCommands.Any())
            return;

         // The parent's internal name is matched against TabInternalName in the default model.
         string ribbon = panel.Parent.InternalName;
         string panelName = panel.InternalName;

         if (defaultCustomizations == null)
            return;

         // The copy in the section the default layout names is removed and the other copy is kept.
         // Commands the default does not place in this panel keep both copies.
         foreach (string command in panelCommands)
         {
            CommandLocation loc = defaultCustomizations.getCommandLocationInPanel(ribbon, panelName, command);
            switch (loc)
            {
               case CommandLocation.InMainPanel:
                  panelButtons.removeFromMainPanel(command);
                  break;
               case CommandLocation.InSlideout:
                  panelButtons.removeFromSlideout(command);
                  break;
            }
         }
      }

      private List<CommandButton> createPanelCommandButtons(RibbonPanel panel)
      {
         var cmdBtns = new List<CommandButton>();

         // An entry is added for every control before its type is checked, so controls that are
         // neither buttons nor popups are saved as entries with no command and no children.
         foreach (CommandControl item in panel.CommandControls)
         {
            var btn = new CommandButton();
            cmdBtns.Add(btn);

            if (item.ControlType == CommandControlTypeEnum.kButtonControl)
            {
               btn.Command = RemoveInternalNamePrefix(item.InternalName);
               btn.LargeIcon = item.UseLargeIcon;
            }
            else if (item.ControlType == CommandControlTypeEnum.kPopupControl)
            {
               // Popup entries carry no command or icon size of their own, only their children.
               btn.CommandButtons = new List<CommandButton>();
               foreach (CommandControl item2 in item.ChildControls)
               {
                  var btn2 = new CommandButton();
                  btn.CommandButtons.Add(btn2);
                  btn2.Command = RemoveInternalNamePrefix(item2.InternalName);
                  btn2.LargeIcon = item2.UseLargeIcon;
               }
            }
         }
         return cmdBtns;
      }

      private SlideOutButton createSlideoutButton(RibbonPanel panel)
      {
         // Returning null makes the serializer leave out the slide-out element.
         if (panel.SlideoutControls.Count == 0)
            return null;

         var sb = new SlideOutButton();
         sb.CommandButtons = new List<CommandButton>();

         // Slide-out controls are saved flat, one entry per control.
         foreach (CommandControl item in panel.SlideoutControls)
         {
            var btn = new CommandButton();
            sb.CommandButtons.Add(btn);
            btn.Command = RemoveInternalNamePrefix(item.InternalName);
            btn.LargeIcon = item.UseLargeIcon;
         }

         return sb;
      }

      string RemoveInternalNamePrefix(string originalName)
      {
         // String.Replace removes every occurrence, not only a leading one: prefix p_ turns p_Draw
         // into Draw and p_Draw_p_ into Draw_. The empty check is needed because Replace throws
         // ArgumentException for an empty search string.
         return InternalNamePrefix.Length == 0 ? originalName : originalName.Replace(InternalNamePrefix, string.Empty);
      }

      #region Inventor Server Helper Methods
      /// <summary>
      /// Client ID registered with the addin server.
      /// </summary>
      protected string ClientIdString
      {
         // Passed as the client id to every tab and panel this class adds.
         get { return m_addinServer.ClientIdString; }
      }

      /// <summary>
      /// Returns a particular command factory.
      /// </summary>
      /// <param name="internalName"></param>
      /// <returns></returns>
      protected FwCommandFactory GetCommandFactory(string internalName)
      {
         FwAddinServer server = m_addinServer as FwAddinServer;
         // Looks the command up by internal name in the add-in server's command manager.
         return server.CommandManager.GetCommandFactory(internalName);
      }

      /// <summary>
      /// Returns a particular command button.
      /// </summary>
      /// <param name="internalName"></param>
      /// <returns></returns>
      protected FwButton GetCommandButton(string internalName)
      {
         FwAddinServer server = m_addinServer as FwAddinServer;
         return server.CommandManager.GetCommandButton(internalName);
      }

      /// <summary>
      /// Returns a control definition object for a given internal name.
      /// If the object doesn't exist, return null.
      /// </summary>
      /// <param name="collection"></param>
      /// <param name="internalName"></param>
      /// <returns></returns>
      protected static CommandControl GetControl(CommandControls collection, string internalName)
      {
         // Null when no control has the name; SingleOrDefault throws if two do.
         return collection.Cast<CommandControl>().SingleOrDefault(c => c.InternalName == internalName);
      }

      /// <summary>
      /// Adds a ribbon button to a particular panel.
      /// If the command is not available, will not add the button.
      /// </summary>
      /// <param name="panel"></param>
      /// <param name="internalName"></param>
      /// <param name="useLargeIcon"></param>
      /// <returns></returns>
      protected CommandControl AddRibbonButton(RibbonPanel panel, string internalName, bool useLargeIcon)
      {
         return AddRibbonButton(panel.CommandControls, internalName, useLargeIcon);
      }

      /// <summary>
      /// Adds a ribbon button to a particular CommandsCollection.
      /// If the command is not available, will not add the button.
      /// </summary>
      /// <param name="commandControls"></param>
      /// <param name="internalName"></param>
      /// <param name="useLargeIcon"></param>
      /// <returns></returns>
      protected CommandControl AddRibbonButton(CommandControls commandControls, string internalName, bool useLargeIcon)
      {
         // Existing Inventor control definitions are searched first. Commands found there are
         // added without the availability check and key tip used below for the add-in's own
         // commands.
         CommandControl existingControl = AddButtonFromExisitingControls(commandControls, internalName, useLargeIcon);
         if (existingControl != null)
            return existingControl;

         FwCommandFactory commandFactory = GetCommandFactory(internalName);
         // Add-in commands with no factory, an unavailable factory, or no button are skipped, and
         // null is returned.
         if (commandFactory == null || !commandFactory.IsAvailable)
            return null;

         FwButton button = GetCommandButton(internalName);
         if (button == null)
            return null;

         ButtonDefinition btnDef = button.ButtonDefinition;
         CommandControl control = commandControls.AddButton(btnDef, useLargeIcon, true, "", false);        
         SetKeyTip(control, commandFactory);

         return control;
      }

      /// <summary>
      /// Returns false instead of throwing when Inventor rejects the key tip with a COM error.
      /// </summary>
      protected static bool SetKeyTip(CommandControl control, string keyTip)
      {
         try
         {
            control.KeyTip = keyTip;
            return true;
         }
         catch (System.Runtime.InteropServices.COMException)
         {
            return false;
         }
      }

      protected static void SetKeyTip(CommandControl control, FwCommandFactory commandFactory)
      {
         string releasedKeyTip = commandFactory.KeyTip;
         // Factories without a key tip leave the control's key tip unchanged.
         if (String.IsNullOrEmpty(releasedKeyTip)) { return; }

         bool result = SetKeyTip(control, releasedKeyTip);

         if (result == false)
         {
            SetKeyTip(control, "I" + releasedKeyTip);
         }
      }

      /// <summary>
      /// Adds a ribbon button to a particular slideout panel. 
      /// If the command is not available, will not add the button.
      /// </summary>
      /// <param name="panel"></param>
      /// <param name="internalName"></param>
      /// <param name="useLargeIcon"></param>
      private void AddSlideoutButton(RibbonPanel panel, string internalName, bool useLargeIcon)
      {
         // Unlike AddRibbonButton, there is no lookup among existing Inventor definitions.
         // Slide-out entries are added only for commands with an available factory from the
         // add-in's command manager.
         FwCommandFactory commandFactory = GetCommandFactory(internalName);
         if (commandFactory == null || !commandFactory.IsAvailable)
            return;

         ButtonDefinition btnDef = GetCommandButton(internalName).ButtonDefinition;
         CommandControl btn = panel.SlideoutControls.AddButton(btnDef, useLargeIcon, true, "", false);
         SetKeyTip(btn, commandFactory);
      }

      /// <summary>
      /// Looks for the specific internalName among the existing control definitions
      /// and adds it as a button if found.
      /// </summary>
      /// <param name="commandControls"></param>
      /// <param name="internalName"></param>
      /// <param name="useLargeIcon"></param>
      /// <returns></returns>
      private CommandControl AddButtonFromExisitingControls(CommandControls commandControls, string internalName, bool useLargeIcon)
      {
         // Linear scan of all control definitions; the first one with a matching internal name is
         // added.
         foreach (ControlDefinition item in FwGlobalUtils.InventorCommandManager.ControlDefinitions)
         {
            if (item.InternalName == internalName)
            {
               ButtonDefinition btn = item as ButtonDefinition;
               return commandControls.AddButton(btn, useLargeIcon, true, string.Empty, false);
            }
         }
         return null;
      }
      #endregion
   }
}
