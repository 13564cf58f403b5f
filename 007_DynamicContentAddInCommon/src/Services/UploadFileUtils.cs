using Autodesk.Http.Constants;
using Autodesk.InformedDesign.Client.Entities.Requests;
using MID.AddIn.Common.InformedDesignService;
using MID.AddIn.Common.Logger;
using Polly;
using Polly.Retry;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace DynamicContentAddIn.Common.Services
{
    /// <summary>
    /// Provides utility methods for uploading files in chunks to a remote service, including support for parallel
    /// uploads and chunk information retrieval.
    /// </summary>
    /// <remarks>UploadFileUtils is designed to facilitate reliable uploads of large files by splitting them
    /// into chunks and uploading them concurrently. Cancellation is
    /// supported for all asynchronous operations. The class does not manage disposal of the provided HttpClient
    /// instance.</remarks>
    public class UploadFileUtils
    {
        private readonly HttpClient _httpClient;
        private const int CHUNK_UPLOAD_TIMEOUT_SECONDS = 300;
        private const int MAX_RETRY_ATTEMPTS = 3;
        private const int INITIAL_RETRY_DELAY_MS = 2000;
        /// <summary>
        /// Retries only exceptions that IsTransientError accepts; any other failure, including a
        /// non-success status from EnsureSuccessStatusCode, goes straight to the caller. The policy
        /// is static, so all instances and parallel chunks share it, and per-chunk data travels
        /// only through the Polly Context.
        /// </summary>
        private static readonly AsyncRetryPolicy _retryPolicy = Policy
             .Handle<Exception>(IsTransientError)
             .WaitAndRetryAsync(
                 MAX_RETRY_ATTEMPTS,
                 retryAttempt =>
                 {
                    // Exponential backoff: 2s, 4s, 8s
                    var delayMs = INITIAL_RETRY_DELAY_MS * Math.Pow(2, retryAttempt - 1);
                    // Add jitter (±25%) to prevent thundering herd
                    var jitter = new Random(Guid.NewGuid().GetHashCode()).Next(
                        (int)(-delayMs / 4), (int)(delayMs / 4));
                    // The clamp keeps the TimeSpan non-negative even if the jitter range changes.
                    return TimeSpan.FromMilliseconds(Math.Max(0, delayMs + jitter));
                 },
                 onRetry: (exception, timeSpan, retryCount, context) =>
                 {
                     // These keys must match the ones UploadChunkAsync puts into the Context, or
                     // the indexer lookup fails inside the retry callback.
                     var chunkIndex = context["ChunkIndex"];
                     var totalChunks = context["TotalChunks"];
                     Logger.Info(
                         $"Retrying chunk {chunkIndex}/{totalChunks} " +
                         $"(attempt {retryCount + 1}/{MAX_RETRY_ATTEMPTS}) " +
                         $"after {timeSpan.TotalMilliseconds:F0}ms. Error: {exception.Message}");
                 });
        /// <summary>
        /// Caps the number of concurrent chunk PUTs, and so the number of chunk copies held in
        /// memory beyond the full file buffer.
        /// </summary>
        private const int MAX_PARALLEL_UPLOADS = 3;
        /// <summary>
        /// Lazy gives one process-wide client that every instance built without an explicit client
        /// shares. Callers that pass their own client keep ownership of it.
        /// </summary>
        private static readonly Lazy<HttpClient> _defaultHttpClient = new(() =>
        {
            var handler = new HttpClientHandler
            {
                AutomaticDecompression = System.Net.DecompressionMethods.GZip | System.Net.DecompressionMethods.Deflate
            };
            var client = new HttpClient(handler);
            // This timeout applies to each request on the shared client, so one chunk PUT gets up
            // to 300 s before the attempt ends.
            client.Timeout = TimeSpan.FromSeconds(CHUNK_UPLOAD_TIMEOUT_SECONDS);
            return client;
        });

        /// <summary>
        /// Determines whether the specified exception represents a transient failure that may succeed if retried.
        /// </summary>
        /// <remarks>Transient errors typically include network-related failures, timeouts, and other
        /// conditions where the operation may succeed if attempted again later. This method does not guarantee that a
        /// retry will succeed, but indicates that such a failure is expected to be temporary.</remarks>
        /// <param name="ex">The exception to evaluate. This can include exceptions related to network connectivity, timeouts, or HTTP
        /// request failures.</param>
        /// <returns>true if the exception is identified as a transient error; otherwise, false.</returns>
        private static bool IsTransientError(Exception ex)
        {
            // Only connection-level causes wrapped in HttpRequestException count as transient. An
            // HttpRequestException with no such inner exception is not retried.
            if (ex is HttpRequestException httpEx)
            {
                if (httpEx.InnerException is SocketException)
                    return true;
                if (httpEx.InnerException is IOException)
                    return true;
                if (httpEx.InnerException is WebException webEx && IsTransientWebException(webEx))
                    return true;
            }

            // A TimeoutException is retried whether or not it is wrapped.
            if (ex is TimeoutException)
                return true;

            return false;
        }
        private static bool IsTransientWebException(WebException webEx)
        {
            // Only statuses that describe a broken or unreachable connection are accepted.
            // Protocol and HTTP-level statuses are left out.
            return webEx.Status == WebExceptionStatus.Timeout ||
                   webEx.Status == WebExceptionStatus.ConnectFailure ||
                   webEx.Status == WebExceptionStatus.ReceiveFailure ||
                   webEx.Status == WebExceptionStatus.SendFailure ||
                   webEx.Status == WebExceptionStatus.ConnectionClosed ||
                   webEx.Status == WebExceptionStatus.NameResolutionFailure;
        }

        /// <summary>
        /// Initializes a new instance of the UploadFileUtils class, optionally using a custom HTTP client.
        /// </summary>
        /// <param name="httpClient">An optional HttpClient instance to use for HTTP requests. If null, a default HttpClient is used.</param>
        public UploadFileUtils(HttpClient httpClient = null)
        {
            // When null, the shared default client is used, so disposing the returned value here
            // would affect every other instance.
            _httpClient = httpClient ?? _defaultHttpClient.Value;
        }

        /// <summary>
        /// Asynchronously uploads a file to the specified destination and returns the object key of the uploaded file.
        /// </summary>
        /// <param name="accessType">The access type to use for the upload request.</param>
        /// <param name="accessId">The access ID associated with the account performing the upload operation.</param>
        /// <param name="productId">The ID associated with the product requesting the upload.</param>
        /// <param name="filePath">The full path to the file to upload. Cannot be null or empty.</param>
        /// <param name="contentType">Optional. Specifies the content type to associate with the uploaded file. If not provided, defaults to "application/octet-stream".</param>
        /// <param name="client">Optional. The HTTP client to use for the upload operation. If null, a default client is used.</param>
        /// <param name="ct">Optional. A cancellation token to cancel the asynchronous operation.</param>
        /// <returns>A task that represents the asynchronous upload operation. The task result contains the object key of the uploaded file.</returns>
        public static async Task<string> UploadFileAsync(string accessType, string accessId, string productId, string filePath, string contentType = "application/octet-stream", HttpClient client = null, CancellationToken ct = default)
        {
            // Each call builds a new instance, but no per-call state is kept apart from the chosen
            // HttpClient.
            var uploader = new UploadFileUtils(client);
            return await uploader.UploadFileInternalAsync(accessType, accessId, productId, filePath, contentType, ct);
        }

        private async Task<string> UploadFileInternalAsync(
            string accessType,
            string accessId,
            string productId,
            string filePath,
            string contentType,
            CancellationToken ct)
        {
            try
            {
                Logger.Info($"Preparing to upload: {filePath}");

                var fileName = Path.GetFileName(filePath);
                // The whole file is held in memory for the duration of the upload, and chunks are
                // sliced from this buffer. ReadAllBytes runs off the calling thread.
                byte[] fileBytes = await Task.Run(() => File.ReadAllBytes(filePath));

                // The part count sent to the service must match the number of slices made from
                // this same size, because each returned URL takes exactly one slice.
                var chunkInfo = GetChunksInfo(fileBytes.Length);

                var informedDesignService = InformedDesignServiceUtils.InformedDesignServiceFactory.GetInformedDesignService();

                var getUploadUrlsRequest = new GetUploadUrlsRequest
                {
                    AccessType = accessType,
                    AccessId = accessId,
                    ProductId = productId,
                    FileName = fileName,
                    Parts = chunkInfo.NumChunks
                };
                // The response supplies one URL per part in part order, plus the ObjectKey and
                // UploadKey that completion must echo back.
                var getUploadUrlsResponse = await informedDesignService.Client.GetUploadUrls(getUploadUrlsRequest, ct);

                // Wait for all to complete and handle potential failures
                await UploadChunksInParallelAsync(fileBytes, getUploadUrlsResponse.Body.Urls.ToList(), chunkInfo.ChunkSize, MAX_PARALLEL_UPLOADS, ct);

                // Completion is only sent after every chunk has succeeded, because
                // UploadChunksInParallelAsync throws on the first failure.
                var completeUploadRequest = new PostCompleteUploadRequest
                {
                    AccessType = accessType,
                    AccessId = accessId,
                    ProductId = productId,
                    FileName = fileName,
                    FileSize = fileBytes.Length,
                    ObjectKey = getUploadUrlsResponse.Body.ObjectKey,
                    UploadKey = getUploadUrlsResponse.Body.UploadKey,
                    ContentType = contentType
                };
                var postCompleteUploadResponse = await informedDesignService.Client.PostCompleteUpload(completeUploadRequest, ct);

                // The key returned by completion is used instead of the one from the URL request.
                return postCompleteUploadResponse.Body.ObjectKey;
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to upload file", ex);
                // Every failure, including cancellation and argument errors, reaches callers as
                // UploadFileException with the cause as inner exception.
                throw new UploadFileException("File upload failed", ex);
            }
        }

        private async Task UploadChunkAsync(byte[] chunkData, string url, int chunkIndex, int totalChunks, CancellationToken cancellationToken)
        {
            // ChunkIndex is stored 1-based for logging. The zero-based index is still used to pick
            // the URL.
            var context = new Context
            {
                ["ChunkIndex"] = chunkIndex + 1,
                ["TotalChunks"] = totalChunks
            };

            try
            {
                // The lambda runs once per attempt, so the content and response are created and
                // disposed on each try. chunkData is a private copy and stays valid across
                // retries.
                await _retryPolicy.ExecuteAsync(async (ctx, ct) =>
                {
                    using var chunkContent = new ByteArrayContent(chunkData);
                    using var response = await _httpClient
                        .PutAsync(url, chunkContent, ct)
                        .ConfigureAwait(false);

                    response.EnsureSuccessStatusCode();
                }, context, cancellationToken).ConfigureAwait(false);

                Logger.Info($"Chunk {chunkIndex + 1}/{totalChunks} uploaded successfully.");
            }
            catch (Exception ex)
            {
                Logger.Error(
                    $"Failed to upload chunk {chunkIndex + 1} after {MAX_RETRY_ATTEMPTS} attempts: {ex.Message}",
                    ex);
                // Rethrows so the parallel loop can cancel the remaining chunks.
                throw;
            }
        }

        private async Task UploadChunksInParallelAsync(
            byte[] fileBytes,
            List<string> urls,
            long chunkSize,
            int maxParallelUploads,
            CancellationToken cancellationToken)
        {
            if (fileBytes == null || fileBytes.Length == 0)
                throw new ArgumentException("fileBytes cannot be null or empty.", nameof(fileBytes));
            if (urls == null || urls.Count == 0)
                throw new ArgumentException("urls cannot be null or empty.", nameof(urls));
            if (chunkSize <= 0)
                throw new ArgumentOutOfRangeException(nameof(chunkSize), "chunkSize must be greater than zero.");

            Logger.Info($"Starting parallel upload with {urls.Count} chunks and max {maxParallelUploads} parallel uploads.");

            // A linked source lets one failing chunk cancel its siblings without cancelling the
            // caller's token.
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            var linkedToken = linkedCts.Token;
            var tasks = new List<Task>();
            var semaphore = new SemaphoreSlim(maxParallelUploads);
            // offset advances by each chunk's length. With a 12 MB file and 5 MB chunks the slices
            // are 0..5, 5..10 and 10..12 MB.
            int offset = 0;
            for (int i = 0; i < urls.Count; i++)
            {
                // Loop values are copied into locals so each task keeps its own index and slice
                // bounds.
                int chunkIndex = i;
                int length = (int)Math.Min(chunkSize, fileBytes.Length - offset);
                int currentOffset = offset;
                offset += length;
                // Blocks the loop until a slot is free, so at most maxParallelUploads tasks run at
                // once. The slot is released in the task's finally block.
                try
                {
                    await semaphore.WaitAsync(cancellationToken).ConfigureAwait(false);
                }
                catch
                {
                    // Chunks already started finish before the linked source is disposed.
                    try { await Task.WhenAll(tasks).ConfigureAwait(false); } catch { }
                    throw;
                }
                tasks.Add(Task.Run(async () =>
                {
                    try
                    {
                        // The slice is copied so the retry policy can resend the same bytes on
                        // each attempt.
                        byte[] chunkData = fileBytes.AsSpan(currentOffset, length).ToArray();
                        await UploadChunkAsync(chunkData, urls[chunkIndex], chunkIndex, urls.Count, linkedToken).ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error($"Error uploading chunk {chunkIndex + 1}: {ex.Message}", ex);
                        // Signals the other in-flight chunks through linkedToken to stop.
                        linkedCts.Cancel();
                        throw;
                    }
                    finally
                    {
                        semaphore.Release();
                    }
                }, cancellationToken));
            }
            // Awaits every started task. If any task faulted, the first exception is rethrown.
            await Task.WhenAll(tasks).ConfigureAwait(false);
            Logger.Info("All chunks uploaded successfully.");
        }

        public class ChunkInfo
        {
            public long ChunkSize { get; set; }
            public int NumChunks { get; set; }
        }

        /// <summary>
        /// The file is split into at most 25 parts, each at least 5 MB, except when the whole file
        /// is smaller than 5 MB.
        /// </summary>
        private const int MAX_PARTS = 25;
        private const int MIN_CHUNK_SIZE = 5 * 1024 * 1024; // 5 MB
        public static ChunkInfo GetChunksInfo(long fileSize)
        {
            // A file of 5 MB or less is sent as a single chunk of its own size. 100 MB gives
            // ceil(100/25) = 4 MB, which is raised to 5 MB, for 20 chunks. 200 MB gives 8 MB
            // chunks, for 25 chunks.
            var chunkSize = fileSize <= MIN_CHUNK_SIZE ? fileSize : Math.Max(MIN_CHUNK_SIZE, (long)Math.Ceiling(fileSize / (double)MAX_PARTS));
            // Rounding up means the last chunk may be shorter. A 12 MB file gives 3 chunks of 5, 5
            // and 2 MB.
            var numChunks = (int)Math.Ceiling(fileSize / (double)chunkSize);

            return new ChunkInfo
            {
                ChunkSize = chunkSize,
                NumChunks = numChunks
            };
        }

    }
}
