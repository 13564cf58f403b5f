/*
 * Result of the upload-URL call, read from JSON: the URL array, the upload and object keys that
 * PostCompleteUploadRequest has matching fields for, and both expirations, kept as raw strings
 * rather than parsed dates.
 */
using Newtonsoft.Json;

// ReSharper disable InconsistentNaming
// ReSharper disable UnusedAutoPropertyAccessor.Global
#pragma warning disable CS8618
namespace Autodesk.InformedDesign.Client.Entities.Responses;

public class GetUploadUrlsResponse : AccessBaseResponse
{
    [JsonProperty("productId")]
    public string ProductId { get; set; }

    [JsonProperty("urls")]
    public string[] Urls { get; set; }

    [JsonProperty("uploadKey")]
    public string UploadKey { get; set; }

    [JsonProperty("uploadExpiration")]
    public string UploadExpiration { get; set; }

    [JsonProperty("urlExpiration")]
    public string UrlExpiration { get; set; }

    [JsonProperty("objectKey")]
    public string ObjectKey { get; set; }
}
