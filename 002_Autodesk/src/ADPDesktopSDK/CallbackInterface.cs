using System.Linq;

namespace Autodesk.ADPDesktopSDK
{
    /// <summary>
    /// Callback interface from product level
    /// AdpSDK will call products' functions in side this abstract class
    /// 
    /// it's to avoid direct calls between products and AdpSDK
    /// and, it well defines the interface between SDK and Products
    /// </summary>
    public abstract class CallbackInterface
    {
        /// theme
        public enum ThemeColor
        {
            Dark_Blue,
            Dark_Gray,
            Light_Gray
        }
        public enum ThemeDensity
        {
            High,
            Medium,
            Low
        }

        public struct Theme
        {
            public ThemeColor Color { get; set; }
            public ThemeDensity Density { get; set; }
        }

        /// <summary>
        /// handle a message from web panel
        /// for example, when a character is input from the search text box, a message will be sent to AdpUICore,
        /// and then, AdpUICore will call this function to tell each product to handle this message
        /// 
        /// each product, when received the message, will check:
        ///         if (sessionId != HOSTAPP or INVENTOR or SOLIDWORK)
        ///         {
        ///             return;     // it means, this message not for this host app
        ///         }
        ///         eg: call ADPAPPDateCallOut.GetData(args)
        ///         
        /// After product handled the message, it can optionally return the result
        /// 
        /// </summary>
        virtual public int HandleMessageFromUI(string panelId, string message, JsonValue args, out JsonValue outResult)
        {
            outResult = null;
            return (int)ReturnCode.ReturnCode_HostNotSupported;
        }

        /// <summary>
        /// panel need APP main window position to calculate its own posion
        /// </summary>
        virtual public int PanelGetProductWindowPosition(out int left, out int top, out int width, out int height, JsonValue moreParam)
        {
            left = top = width = height = 0;
            return (int)ReturnCode.ReturnCode_HostNotSupported;
        }

        /// <summary>
        /// get the product theme: Color and Density
        /// </summary>
        virtual public int PanelGetProductTheme(out Theme theme, JsonValue moreParam)
        {
            theme = new Theme();
            return (int)ReturnCode.ReturnCode_HostNotSupported;
        }
    }
}
