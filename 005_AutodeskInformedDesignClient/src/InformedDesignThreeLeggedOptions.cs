using System;
using System.Threading;
using System.Threading.Tasks;
using Autodesk.Http;

namespace Autodesk.InformedDesign.Client;

/// <summary>
/// Options for the Informed Design client with 3-legged OAuth2 authentication.
/// </summary>
public class InformedDesignThreeLeggedOptions : InformedDesignSharedOptions
{
    /// <summary>
    /// Provider function for desktop access token (SSO).
    /// </summary>
    public Func<CancellationToken, Task<string?>>? DesktopTokenProvider { get; set; }

    /// <summary>
    /// Action to invalidate desktop token cache.
    /// </summary>
    public Action? DesktopTokenInvalidate { get; set; }
}
