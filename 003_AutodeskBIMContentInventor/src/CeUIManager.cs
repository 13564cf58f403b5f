/*
 * Registers an Inventor add-in's commands and ribbon controls and keeps the resulting button
 * definitions in one lazily created shared instance. Initialize has to run first: it stores the
 * application, picks the icon resource template from the current color scheme, and turns embedded
 * icons and bitmaps into COM pictures. It then creates the ribbon and contextual button
 * definitions and records each one in a dictionary keyed by a command name constant.
 * CreateRibbonInterface builds a tab with panels in the part and assembly ribbons by looking those
 * keys up. Other callers read, add and remove dictionary entries at run time, and Reset deletes
 * the add-in's own definitions from Inventor, empties the dictionary and drops the shared instance
 * so that the next access starts fresh.
 */
using Autodesk.BIMContent.Inventor.API.Utility;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Properties;
using stdole;
using MID.Inventor.Common.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Inventor;

namespace Autodesk.BIMContent.Inventor
{
    /// <summary>
    /// Class with General definitions.
    /// </summary>
    internal class CeUIManager
    {

        #region Singleton

        /// <summary>
        /// Backing field for the shared instance. Reset sets it back to null, so the next read of
        /// Instance builds a new manager with empty dictionaries and empty picture lists.
        /// </summary>
        private static CeUIManager midManager;
        /// <summary>
        /// The ??= operator creates the manager on the first read and assigns it to the field.
        /// Later reads return that same object until Reset clears the field.
        /// </summary>
        public static CeUIManager Instance => midManager ??= new CeUIManager();

        /// <summary>
        /// Storage for icon references to prevent Garbage collection
        /// </summary>
        private readonly System.Collections.Generic.List<System.Drawing.Icon> iconReferences = new List<Icon>();

        /// <summary>
        /// Storage for bitmap references to prevent Garbage collection
        /// </summary>
        private readonly System.Collections.Generic.List<System.Drawing.Bitmap> bitmapReferences = new List<Bitmap>();

        #endregion
      /// <summary>
      /// Button definitions keyed by command name. It holds the definitions made in Initialize, the
      /// referenced built-in Simplify definition, and entries added at run time through
      /// AddContextRuntimeCommand, whose value may be null. The ribbon builder, the indexer, the
      /// sub category lookup and Reset all read it. Initialize treats a non-empty dictionary as a
      /// sign that it has already run.
      /// </summary>
      private readonly Dictionary<string, ButtonDefinition> midButtonDefinitions;

        /// <summary>
        /// Command bars keyed by name. GetCommandBar reads from it and returns null for any name it
        /// does not hold.
        /// </summary>
        private readonly Dictionary<string, CommandBar> midCommandBars;

        /// <summary>
        /// The Inventor application passed to Initialize. It stays null until then, so the panel,
        /// ribbon, command bar and Reset methods all need Initialize to have run first or they
        /// throw NullReferenceException on their first member access.
        /// </summary>
        private Application midApp;

        /// <summary>
        /// Constructor
        /// </summary>
        private CeUIManager()
        {
            // The constructor is private, so the only instances come from Instance. It only
            // allocates the two dictionaries and leaves the application field for Initialize to
            // set.
            midButtonDefinitions = new Dictionary<string, ButtonDefinition>();

            midCommandBars = new Dictionary<string, CommandBar>();
        }

        /// <summary>
        /// Helper method to safely load and convert icon to IPictureDisp.
        /// Centralizes icon loading logic to eliminate code duplication.
        /// Keeps Icon and Bitmap objects alive to prevent Garbage collection.
        /// </summary>
        /// <param name="resourcePath">Full path to the icon resource file</param>
        /// <param name="size">Icon size (e.g., 16x16, 24x24, 32x32)</param>
        /// <returns>IPictureDisp for use with Inventor COM API, or null if loading fails</returns>
        private IPictureDisp CreateIconPicture(string resourcePath, System.Drawing.Size size)
        {
            // Any exception from reading the resource, building the Icon or converting it is
            // logged and turned into a null return, so the caller gets null instead of an
            // exception and Initialize carries on with the next button.
            try
            {
                // The using declaration disposes the resource data when the method returns, which
                // is after the Icon and its bitmap have been built from it.
                using var iconData = Autodesk.BIMContent.Inventor.Common.ResourceUtils.GetResPath(resourcePath);
                // A null result means the path did not resolve to a resource. That case is logged
                // as a warning and is kept apart from the error branch below.
                if (iconData == null)
                {
                    Logger.Warn($"Icon resource not found: {resourcePath}");
                    return null;
                }

                // The Icon(Stream, Size) constructor picks the image in the icon data that best
                // matches the requested size. This lets the same resource serve both the 24 and
                // the 32 pixel requests made by Initialize.
                var icon = new System.Drawing.Icon(iconData, size);
                // ToBitmap produces a separate Bitmap object, and that bitmap is what gets
                // converted for Inventor below.
                var bitmap = icon.ToBitmap();

                // Keep references alive to prevent Garbage collection
                // This is critical - IPictureDisp doesn't own the bitmap data
                this.iconReferences.Add(icon);
                // Both objects are added only on the success path, and nothing in this class ever
                // removes items from the two lists, so they grow by one entry per loaded picture
                // for as long as this instance lives.
                this.bitmapReferences.Add(bitmap);

                // The returned picture is what the button definitions and tooltips receive as
                // StandardIcon, LargeIcon or Image.
                return AxHostPictureConverter.ImageToPictureDisp(bitmap);
            }
            catch (Exception ex)
            {
                // The message carries the resource path so the failing resource can be found in
                // the log. Only ex.Message is written, not the stack trace.
                Logger.Error($"Error loading icon {resourcePath}: {ex.Message}");
                return null;
            }
        }

        /// <summary>
        /// Helper method to safely load and convert full-resolution bitmap to IPictureDisp.
        /// Centralizes bitmap loading logic to eliminate code duplication.
        /// Keeps Bitmap objects alive to prevent Garbage collection.
        /// </summary>
        /// <param name="resourcePath">Full path to the bitmap resource file</param>
        /// <returns>IPictureDisp for use with Inventor COM API, or null if loading fails</returns>
        private IPictureDisp CreateBitmapPicture(string resourcePath)
        {
            // Same flow as CreateIconPicture but with no size argument, so the bitmap keeps the
            // resolution stored in the resource. Initialize uses it for tooltip images, the void
            // body icons and the clear definition icons.
            try
            {
                // The resource data is disposed at the end of the method by the using declaration,
                // after the Bitmap has been constructed from it.
                using var bitmapData = Autodesk.BIMContent.Inventor.Common.ResourceUtils.GetResPath(resourcePath);
                if (bitmapData == null)
                {
                    Logger.Warn($"Bitmap resource not found: {resourcePath}");
                    return null;
                }

                // Only a Bitmap is created here, so only the bitmap list receives a new entry. The
                // icon list is untouched by this method.
                var bitmap = new System.Drawing.Bitmap(bitmapData);

                // Keep reference alive to prevent Garbage collection
                this.bitmapReferences.Add(bitmap);

                return AxHostPictureConverter.ImageToPictureDisp(bitmap);
            }
            catch (Exception ex)
            {
                Logger.Error($"Error loading bitmap {resourcePath}: {ex.Message}");
                return null;
            }
        }

        /// <summary>
        /// Helper method to create a small/large icon picture pair.
        /// Eliminates repetitive icon pair creation pattern across button definitions.
        /// </summary>
        /// <param name="smallResourceName">Small icon resource name (12/16/24px)</param>
        /// <param name="largeResourceName">Large icon resource name (16/24/32px)</param>
        /// <param name="smallSize">Size for small icon</param>
        /// <param name="largeSize">Size for large icon</param>
        /// <returns>Tuple of (smallPicture, largePicture), null if either fails to load</returns>
        private (IPictureDisp smallPicture, IPictureDisp largePicture) CreateIconPair(
            string smallResourceName, string largeResourceName, int smallSize, int largeSize)
        {
            // ResourceTemplatePath is a composite format string, and each resource name is
            // substituted into it. Initialize sets that global before it builds the first pair, so
            // calling this method before then would format against whatever value the global held.
            var smallPath = string.Format(CeAddInGlobals.ResourceTemplatePath, smallResourceName);
            var largePath = string.Format(CeAddInGlobals.ResourceTemplatePath, largeResourceName);

            // Each picture is loaded on its own. One of the pair can therefore be null while the
            // other is set, and the callers pass both values on unchanged.
            var smallPicture = CreateIconPicture(smallPath, new System.Drawing.Size(smallSize, smallSize));
            var largePicture = CreateIconPicture(largePath, new System.Drawing.Size(largeSize, largeSize));

            return (smallPicture, largePicture);
        }

        /// <summary>
        /// Configures Button definitions.
        /// </summary>
        /// <param name="app">Application Object.</param>
        public void Initialize(Application app)
        {
            // Any entry in the button dictionary makes Initialize return at once, including an
            // entry added earlier through AddContextRuntimeCommand. Only Reset, which replaces the
            // shared instance, lets a new instance run it in full again.
            if (this.midButtonDefinitions.Count > 0)
            {
                return;
            }

            // Stored before any other step, because the later UI methods read the application from
            // this field rather than from a parameter.
            this.midApp = app;

            // The icon color and the application frame color are read together.
            // GetCorrectResourceScheme turns the pair into the template that all scheme-dependent
            // icon paths below are formatted with.
            var colorType = this.midApp.ColorSchemes.IconsColor;
            var frameColorType = this.midApp.ColorSchemes.ApplicationFrameColor;
            // Both global paths are written here, before any CreateIconPair or picture call reads
            // the template.
            CeAddInGlobals.ResourceTemplatePath = Autodesk.BIMContent.Inventor.Common.ResourceUtils
                .GetCorrectResourceScheme(colorType, frameColorType);
            CeAddInGlobals.ResourceRootPath = Autodesk.BIMContent.Inventor.Properties.Resources.RES_RootTemplate;

            // Check UI Scaling
            using (var graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
            {
                // Scale is the horizontal DPI of the desktop divided by the 96 DPI baseline. For
                // example, 144 DPI gives 1.5, which is not above the limit and passes silently,
                // while 192 DPI gives 2.0 and is logged. Only a warning is written; the icon sizes
                // chosen below do not depend on it.
                float scaleFactor = graphics.DpiX / 96.0f;
                if (scaleFactor > 1.5f)
                {
                    Logger.Warn($"High DPI scaling detected ({scaleFactor:F2}x, {graphics.DpiX} DPI). " +
                              $"Context menu icons may not display correctly. " +
                              $"This is a known limitation of the Inventor COM API. Recommended: Use 100-150% display scaling.");
                }
            }

            // Every definition created below is added to this collection, and the same reference
            // is passed to every CreateButtonDefinition call.
            var controlDefinitions = app.CommandManager.ControlDefinitions;

            // ============================================================================
            // RIBBON BUTTONS
            // ============================================================================
            // Small icons are 16x16; large icons are 32x32 in the ribbon interface
            // and 24x24 otherwise.

            int smallIconSize = 16;
            // Worked example: in the ribbon style the requested sizes are 16 and 32, and in any
            // other style the large request drops to 24 while still reading the 32x32 resource.
            int largeIconSize = app.UserInterfaceManager.InterfaceStyle == UserInterfaceStyleEnum.kRibbonInterface ? 32 : 24;

            // Cable Tray Connector
            (stdole.IPictureDisp iconCableTraySmall, stdole.IPictureDisp iconCableTrayLarge) = CreateIconPair(
                Autodesk.BIMContent.Inventor.Properties.Resources.RES_Emb_INV_BIMExchange_CableTrayConnector_16x16,
                Autodesk.BIMContent.Inventor.Properties.Resources.RES_Emb_INV_BIMExchange_CableTrayConnector_32x32,
                smallIconSize, largeIconSize);

            // CreateButtonDefinition adds the definition to Inventor and also records it in the
            // dictionary under the command constant. That dictionary entry is what
            // CreateRibbonInterface looks up later when it places the button.
            ButtonDefinition btnCableTray = this.CreateButtonDefinition(
                controlDefinitions, Autodesk.BIMContent.Inventor.Properties.Resources.IDS_RIBBON_Cable_Tray_Connector,
                Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ConnectorCableTrayCommand,
                Autodesk.BIMContent.Inventor.Properties.Resources.IDS_RIBBON_Cable_Tray_Connector_Tooltip,
                iconCableTraySmall, iconCableTrayLarge);
            // Set progressive tooltip.
            btnCableTray.ProgressiveToolTip.Title = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_CABLE_CONNECTOR_TOOLTIP_TITLE;
            btnCableTray.ProgressiveToolTip.Description = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_CABLE_CONNECTOR_TOOLTIP_DESC;
            btnCableTray.ProgressiveToolTip.ExpandedDescription = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_CABLE_CONNECTOR_TOOLTIP_EXP_DESC;

            // Load Cable Tray Connector tooltip image
            btnCableTray.ProgressiveToolTip.Image = CreateBitmapPicture(
                string.Format(Resources.RES_Tools_Template, Resources.RES_Emb_tooltip_BIM_Exchange_Command_Connector_Cable_png));

            // Conduit Connector
            (stdole.IPictureDisp iconConduitSmall, stdole.IPictureDisp iconConduitLarge) = CreateIconPair(
                Autodesk.BIMContent.Inventor.Properties.Resources.RES_Emb_INV_BIMExchange_ConduitConnector_16x16,
                Autodesk.BIMContent.Inventor.Properties.Resources.RES_Emb_INV_BIMExchange_ConduitConnector_32x32,
                smallIconSize, largeIconSize);

            // The connector buttons all follow one pattern: an icon pair, the definition, then
            // title, description, expanded description, and a tooltip image formatted from
            // RES_Tools_Template instead of the scheme-dependent template.
            ButtonDefinition btnConduit = this.CreateButtonDefinition(
                controlDefinitions, Autodesk.BIMContent.Inventor.Properties.Resources.IDS_RIBBON_Conduit_Connector,
                Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ConnectorConduitCommand,
                Autodesk.BIMContent.Inventor.Properties.Resources.IDS_RIBBON_Conduit_Connector_Tooltip,
                iconConduitSmall, iconConduitLarge);
            // Set progressive tooltip.
            btnConduit.ProgressiveToolTip.Title = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_CONDUIT_CONNECTOR_TOOLTIP_TITLE;
            btnConduit.ProgressiveToolTip.Description = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_CONDUIT_CONNECTOR_TOOLTIP_DESC;
            btnConduit.ProgressiveToolTip.ExpandedDescription = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_CONDUIT_CONNECTOR_TOOLTIP_EXP_DESC;

            // Load Conduit Connector tooltip image
            btnConduit.ProgressiveToolTip.Image = CreateBitmapPicture(
                string.Format(Resources.RES_Tools_Template, Resources.RES_Emb_tooltip_BIM_Exchange_Command_Connector_Conduit_png));

            // Duct Connector
            (stdole.IPictureDisp iconDuctSmall, stdole.IPictureDisp iconDuctLarge) = CreateIconPair(
                Autodesk.BIMContent.Inventor.Properties.Resources.RES_Emb_INV_BIMExchange_DuctConnector_16x16,
                Autodesk.BIMContent.Inventor.Properties.Resources.RES_Emb_INV_BIMExchange_DuctConnector_32x32,
                smallIconSize, largeIconSize);

            ButtonDefinition btnDuct = this.CreateButtonDefinition(
                controlDefinitions, Autodesk.BIMContent.Inventor.Properties.Resources.IDS_RIBBON_Duct_Connector,
                Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ConnectorDuctCommand,
                Autodesk.BIMContent.Inventor.Properties.Resources.IDS_RIBBON_Duct_Connector_Tooltip,
                iconDuctSmall, iconDuctLarge);
            // Set progressive tooltip.
            btnDuct.ProgressiveToolTip.Title = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_DUCT_CONNECTOR_TOOLTIP_TITLE;
            btnDuct.ProgressiveToolTip.Description = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_DUCT_CONNECTOR_TOOLTIP_DESC;
            btnDuct.ProgressiveToolTip.ExpandedDescription = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_DUCT_CONNECTOR_TOOLTIP_EXP_DESC;
            // The tooltip image goes through CreateBitmapPicture, so a missing image resource
            // yields a null picture and a logged warning rather than an exception.
            btnDuct.ProgressiveToolTip.Image = CreateBitmapPicture(
                string.Format(Resources.RES_Tools_Template, Resources.RES_Emb_tooltip_BIM_Exchange_Command_Connector_Duct_png));

            // Pipe Connector
            (stdole.IPictureDisp iconPipeSmall, stdole.IPictureDisp iconPipeLarge) = CreateIconPair(
                Autodesk.BIMContent.Inventor.Properties.Resources.RES_Emb_INV_BIMExchange_PipeConnector_16x16,
                Autodesk.BIMContent.Inventor.Properties.Resources.RES_Emb_INV_BIMExchange_PipeConnector_32x32,
                smallIconSize, largeIconSize);

            ButtonDefinition btnPipe = this.CreateButtonDefinition(
                controlDefinitions, Autodesk.BIMContent.Inventor.Properties.Resources.IDS_RIBBON_Pipe_Connector,
                Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ConnectorPipeCommand,
                Autodesk.BIMContent.Inventor.Properties.Resources.IDS_RIBBON_Pipe_Connector_Tooltip,
                iconPipeSmall, iconPipeLarge);
            // Set progressive tooltip.
            btnPipe.ProgressiveToolTip.Title = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_PIPE_CONNECTOR_TOOLTIP_TITLE;
            btnPipe.ProgressiveToolTip.Description = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_PIPE_CONNECTOR_TOOLTIP_DESC;
            btnPipe.ProgressiveToolTip.ExpandedDescription = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_PIPE_CONNECTOR_TOOLTIP_EXP_DESC;
            btnPipe.ProgressiveToolTip.Image = CreateBitmapPicture(
                string.Format(Resources.RES_Tools_Template, Resources.RES_Emb_tooltip_BIM_Exchange_Command_Connector_Pipe_png));

            // Electrical Connector
            (stdole.IPictureDisp iconElectricalSmall, stdole.IPictureDisp iconElectricalLarge) = CreateIconPair(
                Autodesk.BIMContent.Inventor.Properties.Resources.RES_Emb_INV_BIMExchange_ElectricalConnector_16x16,
                Autodesk.BIMContent.Inventor.Properties.Resources.RES_Emb_INV_BIMExchange_ElectricalConnector_32x32,
                smallIconSize, largeIconSize);

            ButtonDefinition btnElectrical = this.CreateButtonDefinition(
                controlDefinitions, Autodesk.BIMContent.Inventor.Properties.Resources.IDS_RIBBON_Electrical_Connector,
                Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ConnectorElectricalCommand,
                Autodesk.BIMContent.Inventor.Properties.Resources.IDS_RIBBON_Electrical_Connector_Tooltip,
                iconElectricalSmall, iconElectricalLarge);
            // Set progressive tooltip.
            btnElectrical.ProgressiveToolTip.Title = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_ELECTRICAL_CONNECTOR_TOOLTIP_TITLE;
            btnElectrical.ProgressiveToolTip.Description = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_ELECTRICAL_CONNECTOR_TOOLTIP_DESC;
            btnElectrical.ProgressiveToolTip.ExpandedDescription = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_ELECTRICAL_CONNECTOR_TOOLTIP_EXP_DESC;
            btnElectrical.ProgressiveToolTip.Image = CreateBitmapPicture(
                string.Format(Resources.RES_Tools_Template, Resources.RES_Emb_tooltip_BIM_Exchange_Command_Connector_Electrical_png));

            // BIM Properties
            (stdole.IPictureDisp iconBIMPropertiesSmall, stdole.IPictureDisp iconBIMPropertiesLarge) = CreateIconPair(
                Autodesk.BIMContent.Inventor.Properties.Resources.RES_Emb_INV_BIMExchange_BIMProperties_16x16,
                Autodesk.BIMContent.Inventor.Properties.Resources.RES_Emb_INV_BIMExchange_BIMProperties_32x32,
                smallIconSize, largeIconSize);

            // BIM Properties receives the three text tooltip fields but, unlike the connector
            // buttons, no tooltip image.
            ButtonDefinition btnBIMproperties = this.CreateButtonDefinition(
                controlDefinitions, Autodesk.BIMContent.Inventor.Properties.Resources.IDS_RIBBON_Bim_Properties,
                Autodesk.BIMContent.Inventor.Common.CeModelerConstants.BIMPropertiesCommand,
                Autodesk.BIMContent.Inventor.Properties.Resources.IDS_RIBBON_Bim_Properties_Tooltip,
                iconBIMPropertiesSmall, iconBIMPropertiesLarge);
            // Set progressive tooltip.
            btnBIMproperties.ProgressiveToolTip.Title = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_BIMPROPERTIES_TOOLTIP_TITLE;
            btnBIMproperties.ProgressiveToolTip.Description = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_BIMPROPERTIES_TOOLTIP_DESC;
            btnBIMproperties.ProgressiveToolTip.ExpandedDescription = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_BIMPROPERTIES_TOOLTIP_EXP_DESC;

            // Export BCD
            (stdole.IPictureDisp IconExportBCDSmall, stdole.IPictureDisp IconExportBCDLarge) = CreateIconPair(
                Autodesk.BIMContent.Inventor.Properties.Resources.RES_Emb_INV_BIMExchange_ExportBldgComponents_16x16,
                Autodesk.BIMContent.Inventor.Properties.Resources.RES_Emb_INV_BIMExchange_ExportBldgComponents_32x32,
                smallIconSize, largeIconSize);

            // The two export definitions are later placed in separate panels of the tab: RFA in
            // the panel named RibbonExportName and BCD in the panel named RibbonDevName.
            ButtonDefinition btnExportBCD = this.CreateButtonDefinition(
                controlDefinitions, Autodesk.BIMContent.Inventor.Properties.Resources.IDS_RIBBON_Export_BCD,
                Autodesk.BIMContent.Inventor.Common.CeModelerConstants.BIMExportBCDCommand,
                Autodesk.BIMContent.Inventor.Properties.Resources.IDS_RIBBON_Export_BCD_Tooltip,
                IconExportBCDSmall, IconExportBCDLarge);
            // Set progressive tooltip.
            btnExportBCD.ProgressiveToolTip.Title = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_EXPORTBCD_TOOLTIP_TITLE;
            btnExportBCD.ProgressiveToolTip.Description = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_EXPORTBCD_TOOLTIP_DESK;
            btnExportBCD.ProgressiveToolTip.ExpandedDescription = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_EXPORTBCD_TOOLTIP_DESK_EXP;

            // Export RFA
            (stdole.IPictureDisp IconExportRFASmall, stdole.IPictureDisp IconExportRFALarge) = CreateIconPair(
                Autodesk.BIMContent.Inventor.Properties.Resources.RES_Emb_INV_BIMExchange_ExportRFA_16x16,
                Autodesk.BIMContent.Inventor.Properties.Resources.RES_Emb_INV_BIMExchange_ExportRFA_32x32,
                smallIconSize, largeIconSize);

            ButtonDefinition btnExportRFA = this.CreateButtonDefinition(
                controlDefinitions, Autodesk.BIMContent.Inventor.Properties.Resources.IDS_RIBBON_Export_RFA,
                Autodesk.BIMContent.Inventor.Common.CeModelerConstants.BIMExportRFACommand,
                Autodesk.BIMContent.Inventor.Properties.Resources.IDS_RIBBON_Export_RFA_Tooltip,
                IconExportRFASmall, IconExportRFALarge);
            // Set progressive tooltip.
            btnExportRFA.ProgressiveToolTip.Title = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_EXPORTRFA_TOOLTIP_TITLE;
            btnExportRFA.ProgressiveToolTip.Description = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_EXPORTRFA_TOOLTIP_DESK;
            btnExportRFA.ProgressiveToolTip.ExpandedDescription = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_EXPORTRFA_TOOLTIP_DESK_EXP;

            // Simplify (Built-in "Simplify to Substitute" command)
            var bltnSimplify = (ButtonDefinition)controlDefinitions["AssemblySimplifySubstituteCmd"];
            // The built-in definition is stored under the add-in's Simplify key, so no new
            // definition is created for it. When the lookup gives null, the key is simply left out
            // of the dictionary and Initialize continues.
            if (bltnSimplify != null)
            {
                // Use referenced built-in command in ribbons
                midButtonDefinitions[Autodesk.BIMContent.Inventor.Common.CeModelerConstants.BIMSimplifyCommand] = bltnSimplify;
            }

            // UCS (built-in command)
            var bltUCS = (ButtonDefinition)controlDefinitions["PartUCSCmd"];
            // Unlike Simplify, a missing UCS command stops Initialize here with an exception, so
            // none of the definitions after this point are created.
            if (bltUCS == null)
            {
                throw new ArgumentNullException($"Failed to get UCS built in command");
            }
            // Use referenced built-in command in ribbons
            ButtonDefinition btnUCS = this.CreateButtonDefinition(controlDefinitions, "UCS", Autodesk.BIMContent.Inventor.Common.CeModelerConstants.BIMUCSCommand, bltUCS.ToolTipText, bltUCS.StandardIcon, bltUCS.LargeIcon);
            // The add-in's UCS definition took the built-in tooltip text and icons when it was
            // created. Here the four progressive tooltip fields are copied across one by one, so
            // the add-in button shows the same tooltip as the built-in one.
            btnUCS.ProgressiveToolTip.Title = bltUCS.ProgressiveToolTip.Title;
            btnUCS.ProgressiveToolTip.Description = bltUCS.ProgressiveToolTip.Description;
            btnUCS.ProgressiveToolTip.ExpandedDescription = bltUCS.ProgressiveToolTip.ExpandedDescription;
            btnUCS.ProgressiveToolTip.Image = bltUCS.ProgressiveToolTip.Image;

            // workPoint
            (stdole.IPictureDisp IconWorkPointSmall, stdole.IPictureDisp IconWorkPointLarge) = CreateIconPair(
                Autodesk.BIMContent.Inventor.Properties.Resources.RES_Emb_INV_BIMExchange_InsertionPoint_16x16,
                Autodesk.BIMContent.Inventor.Properties.Resources.RES_Emb_INV_BIMExchange_InsertionPoint_32x32,
                smallIconSize, largeIconSize);

            // Work point and placement plane follow the connector pattern but without a tooltip
            // image.
            ButtonDefinition btnWorkPoint = CreateButtonDefinition(
                controlDefinitions, Autodesk.BIMContent.Inventor.Properties.Resources.IDS_RIBBON_Work_Point,
                Autodesk.BIMContent.Inventor.Common.CeModelerConstants.BIMWorkPointCommand,
                Autodesk.BIMContent.Inventor.Properties.Resources.IDS_RIBBON_Work_Point_Tooltip,
                IconWorkPointSmall, IconWorkPointLarge);
            // Set progressive tooltip.
            btnWorkPoint.ProgressiveToolTip.Title = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_INSERTIONPOINT_TOOLTIP_TITLE;
            btnWorkPoint.ProgressiveToolTip.Description = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_INSERTIONPOINT_TOOLTIP_DESC;
            btnWorkPoint.ProgressiveToolTip.ExpandedDescription = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_INSERTIONPOINT_TOOLTIP_DESC_EXP;

            // Workplane
            (stdole.IPictureDisp IconPlacementPlaneSmall, stdole.IPictureDisp IconPlacementPlaneLarge) = CreateIconPair(
                Autodesk.BIMContent.Inventor.Properties.Resources.INV_BIMExchange_PlacementPlane_16x16,
                Autodesk.BIMContent.Inventor.Properties.Resources.INV_BIMExchange_PlacementPlane_32x32,
                smallIconSize, largeIconSize);

            // The placement plane icon resources lack the RES_Emb_ prefix the other pairs carry,
            // yet they go through the same template and sizes.
            ButtonDefinition btnWorkPlane = this.CreateButtonDefinition(
                controlDefinitions, Autodesk.BIMContent.Inventor.Properties.Resources.IDS_RIBBON_PlacementPlane,
                Autodesk.BIMContent.Inventor.Common.CeModelerConstants.BIMPlacementPlaneCommand,
                Autodesk.BIMContent.Inventor.Properties.Resources.IDS_RIBBON_PlacementPlane_Tooltip,
                IconPlacementPlaneSmall, IconPlacementPlaneLarge);
            // Set progressive tooltip.
            btnWorkPlane.ProgressiveToolTip.Title = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_PLACEMENTPLANE_TOOLTIP_TITLE;
            btnWorkPlane.ProgressiveToolTip.Description = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_PLACEMENTPLANE_TOOLTIP_DESC;
            btnWorkPlane.ProgressiveToolTip.ExpandedDescription = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_PLACEMENTPLANE_TOOLTIP_DESC_EXP;

            // VoidBody
            var IconVoidBodySmall = CreateBitmapPicture(
                string.Format(CeAddInGlobals.ResourceTemplatePath, Autodesk.BIMContent.Inventor.Properties.Resources.RES_Emb_VoidBody_Small));
            // The void body icons are loaded as bitmaps at their stored resolution, not resized to
            // the small and large sizes chosen above.
            var IconVoidBodyLarge = CreateBitmapPicture(
                string.Format(CeAddInGlobals.ResourceTemplatePath, Autodesk.BIMContent.Inventor.Properties.Resources.RES_Emb_VoidBody_Big));

            ButtonDefinition btnVoidBody = this.CreateButtonDefinition(
                controlDefinitions, Autodesk.BIMContent.Inventor.Properties.Resources.IDS_RIBBON_VoidBody,
                Autodesk.BIMContent.Inventor.Common.CeModelerConstants.BIMVoidBodyCommand,
                Autodesk.BIMContent.Inventor.Properties.Resources.IDS_RIBBON_VoidBody_Tooltip,
                IconVoidBodySmall, IconVoidBodyLarge);
            // Set progressive tooltip.
            btnVoidBody.ProgressiveToolTip.Title = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_VOIDBODY_TOOLTIP_TITLE;
            btnVoidBody.ProgressiveToolTip.Description = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_VOIDBODY_TOOLTIP_DESC;
            btnVoidBody.ProgressiveToolTip.ExpandedDescription = Autodesk.BIMContent.Inventor.Properties.Resources.RES_CMD_VOIDBODY_TOOLTIP_DESC_EXP;

            // ============================================================================
            // CONTEXTUAL DEFINITIONS - Using single 16x16 icons
            // ============================================================================

            IconVoidBodySmall = CreateIconPicture(
                string.Format(CeAddInGlobals.ResourceTemplatePath, Autodesk.BIMContent.Inventor.Properties.Resources.RES_Emb_AddConnector),
                new System.Drawing.Size(smallIconSize, smallIconSize));

            // Contextual buttons call AddButtonDefinition directly, so each is written into the
            // dictionary by hand right after. IconVoidBodySmall is just a reused local; here it
            // holds the add connector icon at 16 pixels. Type.Missing leaves out the optional
            // large icon argument of the COM call.
            ButtonDefinition btnAddConnector = controlDefinitions.AddButtonDefinition(
                DisplayName: Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_Add_Connector,
                InternalName: Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualAddConnectorCommand,
                Classification: CommandTypesEnum.kEditMaskCmdType,
                ClientId: CeAddInGlobals.ClientID,
                DescriptionText: string.Empty,
                ToolTipText: Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_Add_Connector_TOOLTIP,
                StandardIcon: IconVoidBodySmall,
                LargeIcon: Type.Missing,
                ButtonDisplay: ButtonDisplayEnum.kAlwaysDisplayText);

            // This entry is what lets the indexer and GetSubCategoryButtonDefinition return the
            // add connector definition, and what lets Reset find it if its key contains MID.
            this.midButtonDefinitions[Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualAddConnectorCommand] = btnAddConnector;

            // Create contextual edit connector button

            IconVoidBodySmall = CreateIconPicture(
                string.Format(CeAddInGlobals.ResourceTemplatePath, Autodesk.BIMContent.Inventor.Properties.Resources.RES_Emb_EditConnector),
                new System.Drawing.Size(smallIconSize, smallIconSize));

            // Edit connector repeats the add connector setup with its own 16 pixel icon and
            // tooltip string.
            var btnEditContextualConnector = controlDefinitions.AddButtonDefinition(
                DisplayName: Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_Edit_Connector,
                InternalName: Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualEditConnectorCommand,
                Classification: CommandTypesEnum.kEditMaskCmdType,
                ClientId: CeAddInGlobals.ClientID,
                DescriptionText: string.Empty,
                ToolTipText: Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_Edit_Connector_TOOLTOP,
                StandardIcon: IconVoidBodySmall,
                LargeIcon: Type.Missing,
                ButtonDisplay: ButtonDisplayEnum.kAlwaysDisplayText);

            this.midButtonDefinitions[Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualEditConnectorCommand] = btnEditContextualConnector;

            // Create contextual delete connector button

            IconVoidBodySmall = CreateIconPicture(
                string.Format(CeAddInGlobals.ResourceTemplatePath, Autodesk.BIMContent.Inventor.Properties.Resources.RES_Emb_DeleteConnector),
                new System.Drawing.Size(smallIconSize, smallIconSize));

            // Delete connector is the last contextual connector command that gets an icon.
            var btnDeleteContextualConnector = controlDefinitions.AddButtonDefinition(
                DisplayName: Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_Delete_Connector,
                InternalName: Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualDeleteConnectorCommand,
                Classification: CommandTypesEnum.kEditMaskCmdType,
                ClientId: CeAddInGlobals.ClientID,
                DescriptionText: string.Empty,
                ToolTipText: Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_Delete_Connector_TOOLTIP,
                StandardIcon: IconVoidBodySmall,
                LargeIcon: Type.Missing,
                ButtonDisplay: ButtonDisplayEnum.kAlwaysDisplayText);

            this.midButtonDefinitions[Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualDeleteConnectorCommand] = btnDeleteContextualConnector;

            // Create Supress Connector button

            var btnSuppressedContextualConnector = controlDefinitions.AddButtonDefinition(
                DisplayName: Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_Supress_Connector,
                InternalName: Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualSuppressConnectorCommand,
                Classification: CommandTypesEnum.kEditMaskCmdType,
                ClientId: CeAddInGlobals.ClientID,
                DescriptionText: string.Empty,
                ToolTipText: Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_Supress_Connector,
                StandardIcon: null,
                LargeIcon: Type.Missing,
                ButtonDisplay: ButtonDisplayEnum.kAlwaysDisplayText);

            // The suppress connector definition created above passes null as its icon and reuses
            // its display name resource as tooltip text. The placement plane and void body
            // commands that follow use the same pattern.
            this.midButtonDefinitions[Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualSuppressConnectorCommand] = btnSuppressedContextualConnector;

            // Create Contextual RemovePlacementPlane Command

            var btnContextualRemovePlacementPlane = controlDefinitions.AddButtonDefinition(
                DisplayName: Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_Remove_PlacementPlane,
                InternalName: Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualRemovePlacementPlaneCommand,
                Classification: CommandTypesEnum.kEditMaskCmdType,
                ClientId: CeAddInGlobals.ClientID,
                DescriptionText: string.Empty,
                ToolTipText: Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_Remove_PlacementPlane,
                StandardIcon: null,
                LargeIcon: Type.Missing,
                ButtonDisplay: ButtonDisplayEnum.kAlwaysDisplayText);

            // Remove placement plane and the redefine command after it are icon-less and stored by
            // hand, like suppress connector.
            this.midButtonDefinitions[Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualRemovePlacementPlaneCommand] = btnContextualRemovePlacementPlane;

            // Create contextual RedefinePlacementPlane command button

            var btnContextualRedefinePlacementPlane = controlDefinitions.AddButtonDefinition(
                DisplayName: Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_Redefine_PlacementPlane,
                InternalName: Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualRedefinePlacementPlaneCommand,
                Classification: CommandTypesEnum.kEditMaskCmdType,
                ClientId: CeAddInGlobals.ClientID,
                DescriptionText: string.Empty,
                ToolTipText: Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_Redefine_PlacementPlane,
                StandardIcon: null,
                LargeIcon: Type.Missing,
                ButtonDisplay: ButtonDisplayEnum.kAlwaysDisplayText);

            this.midButtonDefinitions[Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualRedefinePlacementPlaneCommand] = btnContextualRedefinePlacementPlane;

            // Clear definition is the only contextual command built with both a small and a large
            // bitmap. It is also the button that CreateRibbonInterface places on the update panel.
            IconVoidBodySmall = CreateBitmapPicture(
                string.Format(CeAddInGlobals.ResourceTemplatePath, Autodesk.BIMContent.Inventor.Properties.Resources.RES_Emb_clear_bim_definition_16x16));
            IconVoidBodyLarge = CreateBitmapPicture(
                string.Format(CeAddInGlobals.ResourceTemplatePath, Autodesk.BIMContent.Inventor.Properties.Resources.RES_Emb_clear_bim_definition_32x32));

            // Its tooltip comes from a dedicated _TOOLTIP resource, unlike the icon-less
            // contextual commands around it, which reuse their display name.
            ButtonDefinition btnContextualRemoveMIDParameters = this.CreateButtonDefinition(
                controlDefinitions, Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_Remove_MID_Parameters,
                Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualRemoveMIDParametersCommand,
                Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_Remove_MID_Parameters_TOOLTIP,
                IconVoidBodySmall, IconVoidBodyLarge);

            this.midButtonDefinitions[Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualRemoveMIDParametersCommand] = btnContextualRemoveMIDParameters;

            // Create Contextual Remove All VoidBodies

            var btnContextualRemoveAllVoidBodies = controlDefinitions.AddButtonDefinition(
                DisplayName: Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_RemoveAll_VoidBodies,
                InternalName: Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualRemoveAllVoidBodiesCommand,
                Classification: CommandTypesEnum.kEditMaskCmdType,
                ClientId: CeAddInGlobals.ClientID,
                DescriptionText: string.Empty,
                ToolTipText: Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_RemoveAll_VoidBodies,
                StandardIcon: null,
                LargeIcon: Type.Missing,
                ButtonDisplay: ButtonDisplayEnum.kAlwaysDisplayText);

            // Remove all void bodies, together with remove and redefine void body below, are
            // icon-less, reuse the display name as tooltip, and are stored by hand.
            this.midButtonDefinitions[Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualRemoveAllVoidBodiesCommand] = btnContextualRemoveAllVoidBodies;

            // Create Contextual Remove VoidBody

            var btnContextualRemoveVoidBody = controlDefinitions.AddButtonDefinition(
                DisplayName: Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_Remove_VoidBody,
                InternalName: Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualRemoveVoidBodyCommand,
                Classification: CommandTypesEnum.kEditMaskCmdType,
                ClientId: CeAddInGlobals.ClientID,
                DescriptionText: string.Empty,
                ToolTipText: Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_Remove_VoidBody,
                StandardIcon: null,
                LargeIcon: Type.Missing,
                ButtonDisplay: ButtonDisplayEnum.kAlwaysDisplayText);

            this.midButtonDefinitions[Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualRemoveVoidBodyCommand] = btnContextualRemoveVoidBody;

            // Create Contextual Redefine VoidBody

            var btnContextualRedefineVoidBody = controlDefinitions.AddButtonDefinition(
                DisplayName: Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_Redefine_VoidBody,
                InternalName: Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualRedefineVoidBodyCommand,
                Classification: CommandTypesEnum.kEditMaskCmdType,
                ClientId: CeAddInGlobals.ClientID,
                DescriptionText: string.Empty,
                ToolTipText: Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_Redefine_VoidBody,
                StandardIcon: null,
                LargeIcon: Type.Missing,
                ButtonDisplay: ButtonDisplayEnum.kAlwaysDisplayText);

            this.midButtonDefinitions[Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualRedefineVoidBodyCommand] = btnContextualRedefineVoidBody;

            // Contextual Sub Category Commands

            //Create Sub Category Candidate MenuItem button
            IconVoidBodySmall = CreateIconPicture(
                string.Format(CeAddInGlobals.ResourceTemplatePath, Autodesk.BIMContent.Inventor.Properties.Resources.RES_NewRevitSubCategory),
                new System.Drawing.Size(smallIconSize, smallIconSize));

            // Sub category definitions go through CreateButtonDefinition with a null large icon.
            // They are therefore recorded in the dictionary automatically and skip the LargeIcon
            // property assignment, and the display name resource also serves as the tooltip.
            ButtonDefinition btnSubCategoryCandidate = CreateButtonDefinition(controlDefinitions, Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_New_Revit_SubCategory,
                Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualAddSubCategoryCommand, Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_New_Revit_SubCategory,
                IconVoidBodySmall, null);

            //Create Assign Elements to Category Button Definition
            IconVoidBodySmall = CreateIconPicture(
                string.Format(CeAddInGlobals.ResourceTemplatePath, Autodesk.BIMContent.Inventor.Properties.Resources.RES_SubCategoryAssignElements),
                new System.Drawing.Size(smallIconSize, smallIconSize));

            // Assign elements follows the same pattern with its own 16 pixel icon.
            ButtonDefinition btnAddItemToSubCategory = CreateButtonDefinition(controlDefinitions, Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_AssignElementsToSubcategory,
                Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualAddItemToSubCategoryCommand, Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_AssignElementsToSubcategory,
                IconVoidBodySmall, null);

            //Create Delete Sub Category Button Definition
            IconVoidBodySmall = CreateIconPicture(
                string.Format(CeAddInGlobals.ResourceTemplatePath, Autodesk.BIMContent.Inventor.Properties.Resources.RES_DeleteRevitSubCategory),
                new System.Drawing.Size(smallIconSize, smallIconSize));

            // Delete sub category follows the same pattern with its own 16 pixel icon.
            ButtonDefinition btnDeleteSubCategory = CreateButtonDefinition(controlDefinitions, Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_Delete_SubCategory,
                Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualDeleteSubCategoryCommand, Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_Delete_SubCategory,
                IconVoidBodySmall, null);

            //Create Rename Sub Category Button Definition
            IconVoidBodySmall = CreateIconPicture(
                string.Format(CeAddInGlobals.ResourceTemplatePath, Autodesk.BIMContent.Inventor.Properties.Resources.RES_RenameRevitSubCategory),
                new System.Drawing.Size(smallIconSize, smallIconSize));

            // Rename and the two definitions after it close Initialize. The select elements
            // command gets no icon at all. The remove item icon path is formatted from
            // RES_Template rather than ResourceTemplatePath, so that icon does not follow the
            // color scheme chosen at the start.
            ButtonDefinition btnRenameSubCategory = CreateButtonDefinition(controlDefinitions, Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_Rename_Revit_Subcategory,
                Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualRenameSubCategoryCommand, Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_Rename_Revit_Subcategory,
                IconVoidBodySmall, null);

            //Create Select Revit Sub Category Elements Button Definition
            ButtonDefinition btnSelectSubCategoryElements = CreateButtonDefinition(controlDefinitions, Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_SelectRevitSubCategoryElements,
                Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualSelectSubCategoryElementsCommand, Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_SelectRevitSubCategoryElements,
                null,
                null);

            //Create Remove Item From Sub Category Button Definition
            IconVoidBodySmall = CreateIconPicture(
                string.Format(Autodesk.BIMContent.Inventor.Properties.Resources.RES_Template, Autodesk.BIMContent.Inventor.Properties.Resources.RES_RemoveItemFromSubCategory),
                new System.Drawing.Size(smallIconSize, smallIconSize));

            // The tooltip reuses the display name resource, as the other sub category commands do.
            ButtonDefinition btnRemoveItemFromSubCategory = this.CreateButtonDefinition(controlDefinitions, Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_Remove_Item_From_SubCategory,
                Autodesk.BIMContent.Inventor.Common.CeModelerConstants.ContextualRemoveItemFromSubCategoryCommand, Autodesk.BIMContent.Inventor.Properties.Resources.IDS_CONTEXTUAL_Remove_Item_From_SubCategory,
                IconVoidBodySmall, null);
        }
        /// <summary>
        /// Cleares all instances previously created as a consequence of the MID calls to CeUIManager.Instance.Initialize(inventorApp)
        /// </summary>
        internal void Reset()
        {
            // Remove all new ButtonDefinitions (button command definitions).
            foreach (var entry in midButtonDefinitions)
            {
                // Only keys containing the case-sensitive text MID are deleted from Inventor;
                // other entries are just dropped from the dictionary by the Clear below. The key
                // is used to look the definition up again, which relies on the key matching the
                // definition's internal name.
                if (entry.Key.Contains("MID"))
                {
                    // Deleting through the ControlDefinitions collection does not change the
                    // dictionary, so the enumeration above stays valid.
                    midApp.CommandManager.ControlDefinitions[entry.Key].Delete();
                }
            }
            midButtonDefinitions.Clear();
            // Clearing the static field drops this instance. The next Instance read builds a new
            // one with an empty dictionary, so Initialize will run in full again.
            midManager = null;
        }

        /// <summary>
        /// Gets the <see cref="ButtonDefinition"/> with the specified key.
        /// </summary>
        /// <value>
        /// The <see cref="ButtonDefinition"/>.
        /// </value>
        /// <param name="key">The key.</param>
        /// <returns>The definition associated with the key.</returns>
        public ButtonDefinition this[string key]
        {
            get
            {
                // ContainsKey is checked first to avoid KeyNotFoundException. A missing key and a
                // key stored with a null value both give null, while a null key throws
                // ArgumentNullException from the dictionary.
                if (midButtonDefinitions.ContainsKey(key))
                {
                    return midButtonDefinitions[key];
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the command bar.
        /// </summary>
        /// <param name="commandBarName">Name of the command bar.</param>
        /// <returns>The toolbar associated with the name.</returns>
        public CommandBar GetCommandBar(string commandBarName)
        {
            // Unknown names return null rather than throwing.
            if (midCommandBars.ContainsKey(commandBarName))
            {
                return midCommandBars[commandBarName];
            }

            return null;
        }

        /// <summary>
        /// Adds the context runtime command.
        /// APPROACH: Add command to runtime dictionary for context menu availability.
        /// COM ControlDefinitions are runtime-only and cannot be persisted.
        /// </summary>
        /// <param name="commandName">Name of the command.</param>
        /// <param name="buttonDef">The button definition (can be null if command doesn't exist yet).</param>
        internal void AddContextRuntimeCommand(string commandName, ButtonDefinition buttonDef)
        {
            // The first registration wins: a later call with the same name is ignored and does not
            // replace the stored definition. A null buttonDef is stored as given, and a null
            // commandName throws ArgumentNullException from the dictionary.
            if (!midButtonDefinitions.ContainsKey(commandName))
            {
                midButtonDefinitions.Add(commandName, buttonDef);
            }
        }

        /// <summary>
        /// Gets the sub category button definition for the given commandName
        /// </summary>
        /// <param name="commandName">The commandName.</param>
        /// <returns>Command definition for given commandName, null if command name does not exist.</returns>
        internal ButtonDefinition GetSubCategoryButtonDefinition(string commandName)
        {
            // Null or empty names return null before the lookup, which would otherwise throw on a
            // null key.
            if (string.IsNullOrEmpty(commandName))
            {
                return null;
            }

            // TryGetValue leaves btnDef null when the name is absent, so a missing name and a
            // stored null look the same to the caller.
            midButtonDefinitions.TryGetValue(commandName, out var btnDef);

            return btnDef;
        }

        /// <summary>
        /// Removes the context runtime command
        /// </summary>
        /// <param name="commandName">Name of the command.</param>
        internal void RemoveContextRuntimeCommand(string commandName)
        {
            // Removing an absent name does nothing. Only the dictionary entry goes; the Inventor
            // definition itself is not deleted here.
            if (midButtonDefinitions.ContainsKey(commandName))
            {
                midButtonDefinitions.Remove(commandName);
            }
        }

        /// <summary>
        /// Removes runtime button definitions that satisy the predicate criteria
        /// </summary>
        /// <param name="predicate">The function to determine the keys to remove.</param>
        internal void RemoveContextRuntimeCommands(Func<string, bool> predicate)
        {
            // The keys are copied to a list first, because removing from a Dictionary while
            // enumerating its Keys throws InvalidOperationException.
            var filteredKeys = midButtonDefinitions.Keys.Where(predicate).ToList();
            foreach (var key in filteredKeys)
            {
                midButtonDefinitions.Remove(key);
            }
        }

        /// <summary>
        /// Clears all the BuiltIn sub category commands.
        /// These are the revit commands names that contains Sub Category returned
        /// by the Revit sub category enumeration service, and have
        /// not been associated with any command item.
        /// </summary>
        internal void ClearAllRuntimeSubCategoryCommands()
        {
            // Both Contains checks are ordinal and case-sensitive, so a key with MID anywhere in
            // it is kept even when it also contains the lowercase marker. Only dictionary entries
            // are removed; nothing is deleted from Inventor.
            this.RemoveContextRuntimeCommands(key => (!key.Contains("MID") && key.Contains("autodesk.revit")));
        }

        /// <summary>
        /// Panels the exists.
        /// </summary>
        /// <param name="panelInternalName">Name of the panel internal.</param>
        /// <returns>If the panel already exist returns true</returns>
        public bool PanelExists(string panelInternalName)
        {
            // Looks the panel up inside the add-in tab of both the part and the assembly ribbons.
            // The ?. chain turns a null ribbon or a null tab into a null panel.
            var ribbonPart = midApp.UserInterfaceManager.Ribbons[CeModelerConstants.BMP_PART];
            var ribbonAssembly = midApp.UserInterfaceManager.Ribbons[CeModelerConstants.BMP_ASSEMBLY];
            RibbonTab tabPart = ribbonPart?.RibbonTabs[CeModelerConstants.RibbonTabName];
            RibbonTab tabAssembly = ribbonAssembly?.RibbonTabs[CeModelerConstants.RibbonTabName];
            RibbonPanel simplifyPanelPart = tabPart?.RibbonPanels[panelInternalName];
            RibbonPanel simplifyPanelAssembly = tabAssembly?.RibbonPanels[panelInternalName];
            // True only when the panel is found in both ribbons. A panel present in just one of
            // them gives false.
            return (simplifyPanelPart != null && simplifyPanelAssembly != null);
        }

        /// <summary>
        /// Shows or hides the named panel in the add-in tab of the part and assembly ribbons, using
        /// the same lookup chain as PanelExists. Each ribbon is handled separately, so a panel
        /// missing from one ribbon is skipped there while the other is still updated.
        /// </summary>
        public void SetPanelVisible(bool Visible, string panelInternalName)
        {
            var ribbonPart = midApp.UserInterfaceManager.Ribbons[CeModelerConstants.BMP_PART];
            var ribbonAssembly = midApp.UserInterfaceManager.Ribbons[CeModelerConstants.BMP_ASSEMBLY];
            RibbonTab tabPart = ribbonPart?.RibbonTabs[CeModelerConstants.RibbonTabName];
            RibbonTab tabAssembly = ribbonAssembly?.RibbonTabs[CeModelerConstants.RibbonTabName];
            RibbonPanel simplifyPanelPart = tabPart?.RibbonPanels[panelInternalName];
            RibbonPanel simplifyPanelAssembly = tabAssembly?.RibbonPanels[panelInternalName];
            if (simplifyPanelPart != null)
            {
                simplifyPanelPart.Visible = Visible;
            }

            if (simplifyPanelAssembly != null)
            {
                simplifyPanelAssembly.Visible = Visible;
            }
        }

        /// <summary>
        /// Creates help or Ribbon tab interface.
        /// </summary>
        public void CreateRibbonInterface()
        {
            UserInterfaceManager uiManager = midApp.UserInterfaceManager;
            // Only the ribbon interface style gets a tab; in any other style nothing is created.
            // The part ribbon is built before the assembly ribbon, and each call checks for an
            // existing tab first, so a second call adds no duplicate tab.
            if (uiManager.InterfaceStyle == UserInterfaceStyleEnum.kRibbonInterface)
            {
                // Create the part ribbon.
                this.CreateRibbonInterface(CeModelerConstants.BMP_PART);

                // Create the assembly ribbon.
                this.CreateRibbonInterface(CeModelerConstants.BMP_ASSEMBLY);
            }
        }

        /// <summary>
        /// Deletes the help or Ribbon tab.
        /// </summary>
        public void DeleteRibbonInterface()
        {
            // Both ribbons are fetched outside the try block, so a failure there reaches the
            // caller, while anything failing inside the try is discarded.
            Ribbon partRibbon = midApp.UserInterfaceManager.Ribbons[CeModelerConstants.BMP_PART];
            Ribbon assemblyRibbon = midApp.UserInterfaceManager.Ribbons[CeModelerConstants.BMP_ASSEMBLY];

            // Look through the tabs to find the tab to delete and delete it.
            // Part Ribbon
            try
            {
                // Both tabs are looked up before either is deleted. An exception from any step
                // skips the remaining steps and is swallowed by the empty catch.
                RibbonTab partTab = partRibbon.RibbonTabs[CeModelerConstants.RibbonTabName];
                RibbonTab assemblyTab = assemblyRibbon.RibbonTabs[CeModelerConstants.RibbonTabName];

                if (partTab != null)
                {
                    partTab.Delete();
                }

                if (assemblyTab != null)
                {
                    assemblyTab.Delete();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Create command bar.
        /// </summary>
        /// <param name="displayText">The display text.</param>
        /// <param name="internalName">The internal name.</param>
        /// <returns>Reference to user interface manager CommandBar.</returns>
        public CommandBar CreateCommandBar(string displayText, string internalName)
        {
            CommandBars commandBars = this.midApp.UserInterfaceManager.CommandBars;
            // The bar is created as a regular command bar under the add-in client id and handed
            // back to the caller.
            CommandBar newCommandBar = commandBars.Add(displayText, internalName, CommandBarTypeEnum.kRegularCommandBar, CeAddInGlobals.ClientID);

            return newCommandBar;
        }

        /// <summary>
        /// Deletes the command bar.
        /// </summary>
        /// <param name="internalName">The internal name.</param>
        public void DeleteCommandBar(string internalName)
        {
            CommandBars commandBars = this.midApp.UserInterfaceManager.CommandBars;

            // Scans every bar for an exact, case-sensitive internal name match. An unknown name
            // leaves all bars untouched.
            foreach (CommandBar commandBar in commandBars)
            {
                if (commandBar.InternalName.Equals(internalName))
                {
                    commandBar.Delete();
                    // Breaking right after Delete means at most one bar is removed, and the loop
                    // does not continue over a collection that has just lost an item.
                    break;
                }
            }
        }

        /// <summary>
        /// Creates a button definition.
        /// </summary>
        /// <param name="controlDefinitions">The control definitions.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="internalName">The internal name.</param>
        /// <param name="tooltip">The tooltip.</param>
        /// <param name="smallIcon">The small icon.</param>
        /// <param name="largeIcon">The large icon.</param>
        /// <returns>The newly created Button Definition.</returns>
        private ButtonDefinition CreateButtonDefinition(ControlDefinitions controlDefinitions, string displayName, string internalName, string tooltip, stdole.IPictureDisp smallIcon, stdole.IPictureDisp largeIcon = null)
        {
            // Every definition made here uses the edit mask command type, the add-in client id and
            // an empty description, and always shows its text.
            ButtonDefinition buttonDefinition = controlDefinitions.AddButtonDefinition(
                DisplayName: displayName,
                InternalName: internalName,
                Classification: CommandTypesEnum.kEditMaskCmdType,
                ClientId: CeAddInGlobals.ClientID,
                DescriptionText: string.Empty,
                ToolTipText: tooltip,
                StandardIcon: smallIcon,
                LargeIcon: largeIcon,
                ButtonDisplay: ButtonDisplayEnum.kAlwaysDisplayText);

            // Also set StandardIcon property with the small icon (16x16)
            if (smallIcon != null)
            {
                // The icons were already passed to AddButtonDefinition and are assigned again
                // through the properties. Any exception from either assignment is swallowed, so
                // the definition is still stored and returned.
                try
                {
                    buttonDefinition.StandardIcon = smallIcon;
                }
                catch (Exception) { }
            }

            // Also set LargeIcon property with the large icon (24x24 or 32x32)
            if (largeIcon != null)
            {
                try
                {
                    buttonDefinition.LargeIcon = largeIcon;
                }
                catch (Exception) { }
            }

            // The indexer overwrites any earlier entry for the same internal name, unlike
            // AddContextRuntimeCommand, which keeps the first one.
            midButtonDefinitions[internalName] = buttonDefinition;
            return buttonDefinition;
        }

        /// <summary>
        /// Creates the help ribbon interface.
        /// </summary>
        /// <param name="baseRibbonName">Name of the Ribbon.</param>
        private void CreateRibbonInterface(string baseRibbonName)
        {
            Ribbon ribbon = this.midApp.UserInterfaceManager.Ribbons[baseRibbonName];

            // The tab is built only when no tab with the add-in's internal name exists in this
            // ribbon, so repeated calls do not stack tabs.
            if (!this.IsBIMDefinitionTabCreated(baseRibbonName))
            {
                // Create BIM DEFINITION Tab
                RibbonTab ribbonTab = ribbon.RibbonTabs.Add(
                    DisplayName: Autodesk.BIMContent.Inventor.Properties.Resources.BIM_CONTENT_Utilities,
                    InternalName: CeModelerConstants.RibbonTabName,
                    ClientId: CeAddInGlobals.ClientID,
                    UserArea: string.Empty,
                    InsertAfterCurrent: false,
                    DisplayPanelNames: false);
                // KeyTips give keyboard access: BD for the tab, then one to three letters for each
                // button below.
                ribbonTab.KeyTip = "BD";

                // Simplify (built-in command)
                if (baseRibbonName.Equals(CeModelerConstants.BMP_ASSEMBLY))
                {
                    // The Simplify panel is added only to the assembly ribbon, and no control is
                    // placed in it by this method.
                    RibbonPanel smplifyPanel = ribbonTab.RibbonPanels.Add(Autodesk.BIMContent.Inventor.Properties.Resources.BIM_SIMPLIFY_Panel,
                        CeModelerConstants.RibbonSimplifyPanelName, CeAddInGlobals.ClientID, "", false);
                }

                // FamilyDef Controls Panel
                RibbonPanel famDefPanel = ribbonTab.RibbonPanels.Add(
                    DisplayName: Autodesk.BIMContent.Inventor.Properties.Resources.BIM_FamilyDef_Panel,
                    InternalName: CeModelerConstants.RibbonFamilyDefName,
                    ClientId: CeAddInGlobals.ClientID,
                    StandardRibbonName: string.Empty,
                    InsertAfter: false);
                // Each AddButton reads the definition with the dictionary indexer, so a key that
                // Initialize did not fill throws KeyNotFoundException. The arguments ask for the
                // large icon and visible text, with no target control to insert before.
                CommandControl cmdBtnUCS = famDefPanel.CommandControls.AddButton(this.midButtonDefinitions[CeModelerConstants.BIMUCSCommand], true, true, string.Empty, false);
                cmdBtnUCS.KeyTip = "U";
                CommandControl cmdBtnWorkPoint = famDefPanel.CommandControls.AddButton(this.midButtonDefinitions[CeModelerConstants.BIMWorkPointCommand], true, true, string.Empty, false);
                cmdBtnWorkPoint.KeyTip = "W";
                CommandControl cmdBtnWorkPlane = famDefPanel.CommandControls.AddButton(this.midButtonDefinitions[CeModelerConstants.BIMPlacementPlaneCommand], true, true, string.Empty, false);
                cmdBtnWorkPlane.KeyTip = "PP";

                // Void Bodys
                RibbonPanel voidBodyPanel = ribbonTab.RibbonPanels.Add(
                    DisplayName: Autodesk.BIMContent.Inventor.Properties.Resources.BIM_VoidBody_Panel,
                    InternalName: CeModelerConstants.RibbonVoidBodyDefName,
                    ClientId: CeAddInGlobals.ClientID,
                    StandardRibbonName: string.Empty,
                    InsertAfter: false);
                // The void body panel holds a single button.
                CommandControl cmdBtnVoidBody = voidBodyPanel.CommandControls.AddButton(this.midButtonDefinitions[CeModelerConstants.BIMVoidBodyCommand], true, true, string.Empty, false);
                cmdBtnVoidBody.KeyTip = "VB";

                // MEPConnections Panel
                RibbonPanel mepPanel = ribbonTab.RibbonPanels.Add(
                    DisplayName: Autodesk.BIMContent.Inventor.Properties.Resources.BIM_MEP_Panel,
                    InternalName: CeModelerConstants.RibbonMEPPanelName,
                    ClientId: CeAddInGlobals.ClientID,
                    StandardRibbonName: string.Empty,
                    InsertAfter: false);

                // The MEP panel receives five connector buttons in cable tray, conduit, duct, pipe
                // and electrical order, each with its own key tip.
                CommandControl cmdBtnConnectorsCableTray = mepPanel.CommandControls.AddButton(this.midButtonDefinitions[CeModelerConstants.ConnectorCableTrayCommand], true, true, string.Empty, false);
                cmdBtnConnectorsCableTray.KeyTip = "CTC";
                CommandControl cmdBtnConnectorsConduit = mepPanel.CommandControls.AddButton(this.midButtonDefinitions[CeModelerConstants.ConnectorConduitCommand], true, true, string.Empty, false);
                cmdBtnConnectorsConduit.KeyTip = "CC";
                CommandControl cmdBtnConnectorsDuct = mepPanel.CommandControls.AddButton(this.midButtonDefinitions[CeModelerConstants.ConnectorDuctCommand], true, true, string.Empty, false);
                cmdBtnConnectorsDuct.KeyTip = "DC";
                CommandControl cmdBtnConnectorsPipe = mepPanel.CommandControls.AddButton(this.midButtonDefinitions[CeModelerConstants.ConnectorPipeCommand], true, true, string.Empty, false);
                cmdBtnConnectorsPipe.KeyTip = "PC";
                CommandControl cmdBtnConnectorsElectrical = mepPanel.CommandControls.AddButton(this.midButtonDefinitions[CeModelerConstants.ConnectorElectricalCommand], true, true, string.Empty, false);
                cmdBtnConnectorsElectrical.KeyTip = "EC";

                // BIM Panel
                RibbonPanel panel4 = ribbonTab.RibbonPanels.Add(
                    DisplayName: Autodesk.BIMContent.Inventor.Properties.Resources.BIM_Panel_Panel,
                    InternalName: CeModelerConstants.RibbonPanelName,
                    ClientId: CeAddInGlobals.ClientID,
                    StandardRibbonName: string.Empty,
                    InsertAfter: false);
                // The BIM panel holds only the BIM Properties button.
                CommandControl cmdBtnBIMproperties = panel4.CommandControls.AddButton(this.midButtonDefinitions[CeModelerConstants.BIMPropertiesCommand], true, true, string.Empty, false);
                cmdBtnBIMproperties.KeyTip = "BP";

                RibbonPanel updatePanel = ribbonTab.RibbonPanels.Add(
                    DisplayName: Autodesk.BIMContent.Inventor.Properties.Resources.BIM_Update_Panel,
                    InternalName: CeModelerConstants.RibbonUpdatePanelName,
                    ClientId: CeAddInGlobals.ClientID,
                    StandardRibbonName: string.Empty,
                    InsertAfter: false);
                // The clear definition command, created among the contextual definitions, is the
                // only button on the update panel.
                CommandControl cmdUpdateContextualMIDClearParam = updatePanel.CommandControls.AddButton(this.midButtonDefinitions[CeModelerConstants.ContextualRemoveMIDParametersCommand], true, true, string.Empty, false);
                cmdUpdateContextualMIDClearParam.KeyTip = "CD";

                // RFA Exportation
                RibbonPanel rfaPanel = ribbonTab.RibbonPanels.Add(
                    DisplayName: Autodesk.BIMContent.Inventor.Properties.Resources.BIM_Export_Panel,
                    InternalName: CeModelerConstants.RibbonExportName,
                    ClientId: CeAddInGlobals.ClientID,
                    StandardRibbonName: string.Empty,
                    InsertAfter: false);
                // The RFA export button sits alone in the export panel.
                CommandControl cmdBtnExportRFA = rfaPanel.CommandControls.AddButton(this.midButtonDefinitions[CeModelerConstants.BIMExportRFACommand], true, true, string.Empty, false);
                cmdBtnExportRFA.KeyTip = "ER";

                // BCD Exportation
                RibbonPanel bcdPanel = ribbonTab.RibbonPanels.Add(
                    DisplayName: Autodesk.BIMContent.Inventor.Properties.Resources.BIM_Dev_Panel,
                    InternalName: CeModelerConstants.RibbonDevName,
                    ClientId: CeAddInGlobals.ClientID,
                    StandardRibbonName: string.Empty,
                    InsertAfter: false);
                // The BCD export button sits alone in the panel named RibbonDevName.
                CommandControl cmdBtnExportBCD = bcdPanel.CommandControls.AddButton(this.midButtonDefinitions[CeModelerConstants.BIMExportBCDCommand], true, true, string.Empty, false);
                cmdBtnExportBCD.KeyTip = "EB";
            }
        }

        /// <summary>
        /// Determines whether [is structural definition tab created] [the specified base ribbon name].
        /// </summary>
        /// <param name="baseRibbonName">Name of the base ribbon.</param>
        /// <returns>True if tab is created, otherwise false.</returns>
        private bool IsBIMDefinitionTabCreated(string baseRibbonName)
        {
            Ribbon ribbon = this.midApp.UserInterfaceManager.Ribbons[baseRibbonName];

            // Scans the ribbon's tabs for an exact, case-sensitive internal name match and returns
            // on the first hit.
            foreach (RibbonTab ribbonTab in ribbon.RibbonTabs)
            {
                if (ribbonTab.InternalName.Equals(CeModelerConstants.RibbonTabName))
                {
                    return true;
                }
            }

            // No matching tab, including a ribbon with no tabs at all, gives false.
            return false;
        }
    }
}
