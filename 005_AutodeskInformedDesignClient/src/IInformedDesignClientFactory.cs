using Autodesk.Http;
using Autodesk.Http.DevPortal;
using Autodesk.Http.Pipeline;

namespace Autodesk.InformedDesign.Client;

/// <summary>
/// Creates <see cref="IInformedDesignClient"/> instances, from client defaults or from an explicit pipeline.
/// </summary>
public interface IInformedDesignClientFactory : IOAuth2ClientFactory<IInformedDesignClient>
{
    IInformedDesignClient CreateBare(RestClientOptions options, IRestClientPipelineBuilder builder);
}
