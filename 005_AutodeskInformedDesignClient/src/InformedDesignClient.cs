/*
 * Implements the Informed Design calls on top of an injected fluent REST client. Each method logs
 * a debug entry under its LogId, builds the request and attaches a new
 * InformedDesignExceptionMarshaller to turn failed responses into InformedDesignException. It then
 * awaits a string or typed JSON response. Upload calls put the request's ProductId in the path and
 * its access fields in the query, and the remaining properties form the JSON body. Disposing this
 * client disposes the REST client it was given.
 */
using System.Threading;
using System.Threading.Tasks;
using Autodesk.Extensions;
using Autodesk.Http.Fluent;
using Autodesk.InformedDesign.Client.Entities.Requests;
using Autodesk.InformedDesign.Client.Entities.Responses;
using Newtonsoft.Json;
using Microsoft.Extensions.Logging;
using Autodesk.Extensions.Logging;
using Autodesk.InformedDesign.Client.ExceptionHandling;
using Autodesk.InformedDesign.Client.Logging;

namespace Autodesk.InformedDesign.Client;

/// <summary>
/// Implementation of IInformedDesignClient interface.
/// </summary>
public sealed class InformedDesignClient : IInformedDesignClient
{
    private readonly IFluentRestClient _client;
    private readonly ILogger<InformedDesignClient> _logger;

    /// <summary>
    /// Initializes a new instance of the <see cref="InformedDesignClient"/> class.
    /// </summary>
    /// <param name="client">Fluent REST client.</param>
    /// <param name="logger">Logger instance.</param>
    public InformedDesignClient(IFluentRestClient client, ILogger<InformedDesignClient> logger)
    {
        Check.IsNotNull(client, nameof(client));
        Check.IsNotNull(logger, nameof(logger));

        _client = client;
        _logger = logger;
    }

    /// <inheritdoc/>
    public void Dispose()
    {
        _client.Dispose();
    }

    /// <inheritdoc/>
    public async Task<StringResponse> GetHealthCheck(CancellationToken ct = default)
    {
        // Sends no body and returns the response as a string rather than as a typed JSON model.
        return await _client
            .BuildRequest(_logger, LogId.GetHealthCheck, new CallerLocation(), "Getting Health Check")
            .GET.SendingNoBody
            .WithExceptionOnFailure(new InformedDesignExceptionMarshaller())
            .GetResponseAsStringAsync(ct).ConfigureAwait(false);
    }

    /// <inheritdoc/>
    public async Task<JsonResponse<GetUploadUrlsResponse>> GetUploadUrls(GetUploadUrlsRequest request, CancellationToken ct = default)
    {
        // Fails early on null, because ProductId and the access fields are read from the request
        // while the URL is built.
        Check.IsNotNull(request, nameof(request));

        // Example: ProductId p1, AccessId a1 and AccessType t1 give a POST to
        // products/p1/upload-urls with query items accessId=a1 and accessType=t1, and only
        // fileName and parts in the body.
        return await _client
            .BuildRequest(_logger, LogId.GetUploadUrls, new CallerLocation(), "Getting Upload Urls")
            .POST
            .AddPathFragment("products")
            .AddPathFragment(request.ProductId)
            .AddPathFragment("upload-urls")
            .QueryItem("accessId", request.AccessId)
            .QueryItem("accessType", request.AccessType)
            .SendingJsonBody(request)
            .WithExceptionOnFailure(new InformedDesignExceptionMarshaller())
            .GetResponseAsync<GetUploadUrlsResponse>(ct).ConfigureAwait(false);
    }

    /// <inheritdoc/>
    public async Task<JsonResponse<PostCompleteUploadResponse>> PostCompleteUpload(PostCompleteUploadRequest request, CancellationToken ct = default)
    {
        Check.IsNotNull(request, nameof(request));

        // Uses the same URL pattern as GetUploadUrls, with complete-upload as the last segment;
        // the body carries the keys and file details.
        return await _client
            .BuildRequest(_logger, LogId.PostCompleteUpload, new CallerLocation(), "Marking Upload Complete")
            .POST
            .AddPathFragment("products")
            .AddPathFragment(request.ProductId)
            .AddPathFragment("complete-upload")
            .QueryItem("accessId", request.AccessId)
            .QueryItem("accessType", request.AccessType)
            .SendingJsonBody(request)
            .WithExceptionOnFailure(new InformedDesignExceptionMarshaller())
            .GetResponseAsync<PostCompleteUploadResponse>(ct).ConfigureAwait(false);
    }
}
