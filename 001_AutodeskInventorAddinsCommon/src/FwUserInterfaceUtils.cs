/*
 * Static helpers for the Inventor user interface, reached through FwGlobalUtils. They find control
 * definitions, environments, ribbons and tabs by InternalName with linear searches, set icons at
 * 16 and 32 pixels, restrict commands to chosen environments, and change tab state in the active
 * ribbon. Lookups return null when nothing matches, and the setters then do nothing.
 */
using System;
using System.Drawing;

namespace Autodesk.InventorAddins.Common
{
	public static class FwUserInterfaceUtils
	{
		public static string StatusBarText
		{
			get
			{
				return FwGlobalUtils.InventorApplication.StatusBarText;
			}
			set
			{
				// Null is stored as an empty string.
				string str = value ?? string.Empty;
				FwGlobalUtils.InventorApplication.StatusBarText = str;
			}
		}

		public static Inventor.ControlDefinition GetControlDef(string ctrlId)
		{
			foreach (Inventor.ControlDefinition ctrlDef in FwGlobalUtils.InventorCommandManager.ControlDefinitions)
			{
				if (ctrlDef.InternalName == ctrlId)
				{
					// The first exact InternalName match wins.
					return ctrlDef;
				}
			}
			return null;
		}

		public static void SetControlIcon(string ctrlId, Icon icon)
		{
			Inventor.ControlDefinition ctrlDef = GetControlDef(ctrlId);
			if (ctrlDef == null)
			{
				return;
			}
			// Two resized copies are converted and then disposed; the source icon stays with the
			// caller.
			using (Icon standard = new Icon(icon, 16, 16))
			{
				using (Icon large = new Icon(icon, 32, 32))
				{
					ctrlDef.StandardIcon = PictureDispConverter.ToIPictureDisp(standard);
					ctrlDef.LargeIcon = PictureDispConverter.ToIPictureDisp(large);
				}
			}
		}

		public static void SetEnvironmentIcon(Inventor.Environment environment, Icon icon)
		{
			using (Icon standard = new Icon(icon, 16, 16))
			{
				using (Icon large = new Icon(icon, 32, 32))
				{
					environment.StandardIcon = PictureDispConverter.ToIPictureDisp(standard);
					environment.LargeIcon = PictureDispConverter.ToIPictureDisp(large);
				}
			}
		}

		/// <summary>
		/// Disable a command for all but the listed environments.
		/// </summary>
		/// <param name="ctrlId">InternalName of the control to enable/disable</param>
		/// <param name="envIds">array of environment InternalNames in which to ENABLE the command</param>
		/// <returns></returns>
		public static void EnableCtrlInEnvironments(string ctrlId, string[] envIds)
		{
			Inventor.ControlDefinition ctrlDef = GetControlDef(ctrlId);
			if (ctrlDef == null)
			{
				return;
			}
			foreach (Inventor.Environment env in FwGlobalUtils.UserInterfaceManager.Environments)
			{
				// Listed environments are skipped, not re-enabled, so a control already on their
				// disabled list stays disabled.
				if (Array.Exists(envIds, id => id == env.InternalName))
				{
					continue; // allowed
				}
				DisableCtrlInEnvironment(env, ctrlDef);
			}
		}

		public static void DisableCtrlInEnvironment(Inventor.Environment env, Inventor.ControlDefinition ctrlDef)
		{
			// Returns early when the control is already listed, so no duplicate entry is added.
			foreach (Inventor.ControlDefinition ctrl in env.DisabledCommandList)
			{
				if (ctrl.InternalName == ctrlDef.InternalName)
				{
					return;
				}
			}
			env.DisabledCommandList.Add(ctrlDef);
		}

		public static Inventor.Environment GetEnvironment(string envId)
		{
			foreach (Inventor.Environment env in FwGlobalUtils.UserInterfaceManager.Environments)
			{
				if (env != null && env.InternalName == envId)
				{
					return env;
				}
			}
			return null;
		}

		public static Inventor.Environment AddEnvironment(string clientId, string id, string displayname, Icon icon)
		{
			Inventor.Environment env = FwGlobalUtils.UserInterfaceManager.Environments.Add(displayname, id, clientId);
			// The icon goes on the control definition whose id matches the environment's, if there
			// is one, and on the environment itself.
			if (env != null && icon != null)
			{
				SetControlIcon(id, icon);
				SetEnvironmentIcon(env, icon);
			}
			return env;
		}

		public static Inventor.Ribbon ActiveRibbon
		{
			get
			{
				foreach (Inventor.Ribbon ribbon in FwGlobalUtils.UserInterfaceManager.Ribbons)
				{
					if (ribbon.Active)
					{
						return ribbon;
					}
				}
				return null;
			}
		}

		public static Inventor.RibbonTab GetTabInActiveRibbon(string tabId)
		{
			return GetTab(ActiveRibbon, tabId);
		}

		public static Inventor.RibbonTab GetTab(Inventor.Ribbon ribbon, string tabId)
		{
			// Walks ribbon.RibbonTabs, so the ribbon must not be null; ActiveRibbon returns null
			// when no ribbon is active.
			foreach (Inventor.RibbonTab ribTab in ribbon.RibbonTabs)
			{
				if (ribTab.InternalName == tabId)
				{
					return ribTab;
				}
			}
			return null;
		}

		public static void SetTabVisible(string tabId, bool visible = true)
		{
			Inventor.RibbonTab tab = GetTabInActiveRibbon(tabId);
			if (tab != null)
			{
				tab.Visible = visible;
			}
		}

		public static void SetTabActive(string tabId, bool active = true)
		{
			Inventor.RibbonTab tab = GetTabInActiveRibbon(tabId);
			if (tab != null)
			{
				tab.Active = active;
			}
		}

		public static void SetTabState(string tabId, bool visible, bool active)
		{
			Inventor.RibbonTab tab = GetTabInActiveRibbon(tabId);
			if (tab != null)
			{
				tab.Visible = visible;
				tab.Active = active;
			}
		}
	}
}
