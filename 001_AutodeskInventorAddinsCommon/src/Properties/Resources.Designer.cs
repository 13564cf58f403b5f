namespace Autodesk.InventorAddins.Common.Properties
{
    /// <summary>
    /// Strongly typed access to the framework's own strings in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("Autodesk.InventorAddins.Common.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string ActivationError => ResourceManager.GetString("ActivationError", Culture);

        internal static string ErrorSavingDocument => ResourceManager.GetString("ErrorSavingDocument", Culture);

        internal static string InventorMaxVersionError => ResourceManager.GetString("InventorMaxVersionError", Culture);

        internal static string InventorMinVersionError => ResourceManager.GetString("InventorMinVersionError", Culture);

        internal static string UnknownErrorSavingDocument => ResourceManager.GetString("UnknownErrorSavingDocument", Culture);
    }
}
