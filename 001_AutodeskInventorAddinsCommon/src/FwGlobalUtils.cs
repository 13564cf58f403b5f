using System;
using System.Drawing;
using System.Windows.Forms;
using Inventor;

namespace Autodesk.InventorAddins.Common
{
    /// <summary>
    /// Global access to the host Inventor session, its managers and UI settings, and the active
    /// project.
    /// </summary>
    public static class FwGlobalUtils
    {
        private static InventorServer m_inventorServer;

        /// <summary>
        /// Gets the Native Inventor application object.
        /// </summary>
        public static Inventor.Application InventorApplication
        {
            get
            {
                // Returns null when the stored server is not a full Application, so the members
                // that read through InventorApplication then throw a NullReferenceException.
                return m_inventorServer as Inventor.Application;
            }
            internal set
            {
                // Any value that is not an InventorServer clears the stored reference.
                m_inventorServer = value as InventorServer;
            }
        }

        /// <summary>
        /// Gets the InventorServer Inventor application object.
        /// </summary>
        public static InventorServer InventorServer
        {
            get
            {
                return m_inventorServer;
            }
            internal set
            {
                m_inventorServer = value;
            }
        }

        /// <summary>
        /// Provides access to Inventor's UI manager. Use this to get access to ribbons and tabs.
        /// </summary>
        public static UserInterfaceManager UserInterfaceManager
        {
            get
            {
                return InventorApplication.UserInterfaceManager;
            }
        }

        /// <summary>
        /// Provides access to Inventor's CommandManager. Use this to get access to all of Inventor's commands.
        /// </summary>
        public static CommandManager InventorCommandManager
        {
            get
            {
                return InventorApplication.CommandManager;
            }
        }

        /// <summary>
        /// Provides access to Inventor's HelpManager. Use this manager to access Inventor's help system.
        /// </summary>
        public static HelpManager HelpManager
        {
            get
            {
                return InventorApplication.HelpManager;
            }
        }

        /// <summary>
        /// Gets the Inventor version.
        /// </summary>
        public static Version Version
        {
            get
            {
                return GetVersion(InventorServer);
            }
        }

        /// <summary>
        /// Gets the software version of the given Inventor server.
        /// </summary>
        public static Version GetVersion(InventorServer inventor)
        {
            SoftwareVersion lVer = inventor.SoftwareVersion;
            // The build part comes from the internal build identifier, so it need not match the
            // build number the product displays.
            return new Version(lVer.Major, lVer.Minor, lVer._InternalBuildIdentifier);
        }

        /// <summary>
        /// Gets Inventor's Main Window Handle.
        /// </summary>
        public static IntPtr MainWinHandle { get { return (IntPtr)InventorApplication.MainFrameHWND; } }

        /// <summary>
        /// Gets the Inventor's font settings.
        /// </summary>
        public static System.Drawing.Font Font { get { return new System.Drawing.Font(FontName, (float)FontSize); } }

        /// <summary>
        /// Gets the Inventor's font name.
        /// </summary>
        public static string FontName { get { return InventorApplication.GeneralOptions.TextAppearance; } }

        /// <summary>
        /// Gets the Inventor's font size.
        /// </summary>
        public static int FontSize { get { return InventorApplication.GeneralOptions.TextSize; } }

        /// <summary>
        /// Gets the Icons Color of current Inventor configuration.
        /// </summary>
        public static Inventor.IconsColorTypeEnum IconsColor { get { return InventorApplication.ColorSchemes.IconsColor; } }
        /// <summary>
        /// Updates the path of the first library in the active project whose name matches exactly.
        /// If there is no match, it adds a new entry at the given index. It does nothing when no
        /// project is active.
        /// </summary>
        public static void CreateOrUpdateActivateProjectLibraryPath(String libraryName, String path, int index = 0) 
        {
            Inventor.DesignProject design_project;
            design_project = InventorApplication.DesignProjectManager.ActiveDesignProject;
            if (null != design_project) 
            {
                for (int i = 1; i <= design_project.LibraryPaths.Count; i++) 
                {
                    if (design_project.LibraryPaths[i].Name == libraryName) 
                    {
                        // This library path already exists, we just to change its value. 
                        design_project.LibraryPaths[i].Path = path; 
                        return;
                    }
                }

                // Create new 
                design_project.LibraryPaths.Add(libraryName, path, index); 
            }
        }
    }
}
