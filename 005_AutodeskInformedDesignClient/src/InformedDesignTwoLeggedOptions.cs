using Autodesk.Http;

namespace Autodesk.InformedDesign.Client;

/// <summary>
/// Options for the Informed Design client with 2-legged OAuth2 authentication.
/// </summary>
public class InformedDesignTwoLeggedOptions : InformedDesignSharedOptions
{
    /// <summary>
    /// OAuth2 pipeline options for 2-legged authentication.
    /// </summary>
    public PipelineOptions? OAuth2Options { get; set; }
}
