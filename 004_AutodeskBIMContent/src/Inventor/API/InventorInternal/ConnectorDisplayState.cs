using Inventor;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    /// <summary>
    /// The connector states that keep a connector out of an export, as the browser node display
    /// states that CeConnector.DisplayState holds.
    /// </summary>
    public static class ConnectorDisplayState
    {
        /// <summary>Suppressed by the user (the suppress command uncolours the node).</summary>
        public const BrowserNodeDisplayStateEnum Suppressed = BrowserNodeDisplayStateEnum.kBrowserNodeNotColoredState;

        /// <summary>Its geometry is gone, so the connector is disabled.</summary>
        public const BrowserNodeDisplayStateEnum Removed = BrowserNodeDisplayStateEnum.kDisplayStateDisabled;
    }
}
