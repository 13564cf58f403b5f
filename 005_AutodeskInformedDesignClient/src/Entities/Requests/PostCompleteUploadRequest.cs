/*
 * Body of the complete-upload call: ProductId and the inherited access fields are JSON-ignored and
 * placed in the URL by the client, while the keys, file name, size, content type and disposition
 * are serialized. FileSize is an int, which limits it to int.MaxValue bytes.
 */
using Newtonsoft.Json;

// ReSharper disable InconsistentNaming
// ReSharper disable UnusedAutoPropertyAccessor.Global
#pragma warning disable CS8618
namespace Autodesk.InformedDesign.Client.Entities.Requests;

public class PostCompleteUploadRequest : AccessBaseRequest
{
    [JsonIgnore]
    public string ProductId { get; set; }

    [JsonProperty("objectKey")]
    public string ObjectKey { get; set; }

    [JsonProperty("uploadKey")]
    public string UploadKey { get; set; }

    [JsonProperty("fileName")]
    public string FileName { get; set; }

    [JsonProperty("fileSize")]
    public int FileSize { get; set; }

    [JsonProperty("contentType")]
    public string ContentType { get; set; }

    [JsonProperty("disposition")]
    public string Disposition { get; set; }
}
