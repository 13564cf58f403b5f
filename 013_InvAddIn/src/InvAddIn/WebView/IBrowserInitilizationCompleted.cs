using System;

namespace InvAddIn.WebView;

/// <summary>
/// WebView Javascript Bridge Version
/// </summary>
internal interface IBrowserInitilizationCompleted
{
    /// <summary>
    /// webview2 javascript bridge loaded event
    /// </summary>
    event EventHandler InitializationCompleted;
}
