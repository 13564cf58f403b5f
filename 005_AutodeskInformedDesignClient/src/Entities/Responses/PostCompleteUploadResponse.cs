/*
 * Result of the complete-upload call, read from JSON: product ID, object key, content type, file
 * name and size, with FileSize an int like the request's field.
 */
using Newtonsoft.Json;

// ReSharper disable InconsistentNaming
// ReSharper disable UnusedAutoPropertyAccessor.Global
#pragma warning disable CS8618
namespace Autodesk.InformedDesign.Client.Entities.Responses;

public class PostCompleteUploadResponse : AccessBaseResponse
{
    [JsonProperty("productId")]
    public string ProductId { get; set; }

    [JsonProperty("objectKey")]
    public string ObjectKey { get; set; }

    [JsonProperty("contentType")]
    public string ContentType { get; set; }

    [JsonProperty("fileName")]
    public string FileName { get; set; }

    [JsonProperty("fileSize")]
    public int FileSize { get; set; }
}
