using Autodesk.Http;
using Autodesk.Http.Pipeline;

namespace Autodesk.InformedDesign.Client;

/// <summary>
/// Options for registering a client tailored to Informed Design (Custom Built) without
/// using ClientDefaults. Consumer must supply a fully constructed pipeline.
/// </summary>
public class InformedDesignBareOptions
{
    /// <summary>
    /// REST client options to construct the inner fluent client.
    /// </summary>
    public RestClientOptions? RestClientOptions { get; set; }

    /// <summary>
    /// Fully constructed pipeline builder. Consumer is responsible for assembling
    /// all middleware (auth builder, retries, circuit breaker, etc.).
    /// </summary>
    public IRestClientPipelineBuilder? Builder { get; set; }
}
