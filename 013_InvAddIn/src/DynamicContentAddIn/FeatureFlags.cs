namespace DynamicContentAddIn;

/// <summary>
/// It holds all the feature flags the add-in uses.
/// </summary>
internal static class FeatureFlags
{
    /// <summary>
    /// Flag to toggle the possibility to open the MID form
    /// </summary>
    public const bool EnableMIDForm = false;

    /// <summary>
    /// Flag to enable CDP in the embedded browser
    /// </summary>
    public const bool enableCDP = false;

    /// <summary>
    /// Flag to enable stand alone CER report
    /// </summary>
    public const bool enableCER = false;
}
