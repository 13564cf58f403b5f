using System;
using System.Threading;
using System.Threading.Tasks;
using Autodesk.InformedDesign.Client.Entities.Requests;
using Autodesk.InformedDesign.Client.Entities.Responses;
using Autodesk.Http.Fluent;

namespace Autodesk.InformedDesign.Client;

/// <summary>
/// Informed Design client interface.
/// </summary>
public interface IInformedDesignClient : IDisposable
{

    /// <summary>
    /// A method used for checking the health of the service.
    /// </summary>
    /// <param name="ct">Cancellation token. (optional - defaults to None).</param>
    /// <returns>Task of the http response.</returns>
    Task<StringResponse> GetHealthCheck(CancellationToken ct = default);
    
    /// <summary>
    /// Get presigned urls to upload a file.
    /// </summary>
    /// <param name="request">GetUploadUrls request</param>
    /// <param name="ct">Cancellation token. (optional - defaults to None).</param>
    /// <returns>Task of the http response.</returns>
    Task<JsonResponse<GetUploadUrlsResponse>> GetUploadUrls(GetUploadUrlsRequest request, CancellationToken ct = default);
    
    /// <summary>
    /// Mark a file upload as complete.
    /// </summary>
    /// <param name="request">PostCompleteUpload request</param>
    /// <param name="ct">Cancellation token. (optional - defaults to None).</param>
    /// <returns>Task of the http response.</returns>
    Task<JsonResponse<PostCompleteUploadResponse>> PostCompleteUpload(PostCompleteUploadRequest request, CancellationToken ct = default);
}
