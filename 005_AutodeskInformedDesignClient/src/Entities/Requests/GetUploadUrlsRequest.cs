/*
 * Upload-URL request: ProductId is left out of the JSON body and goes into the URL path, while
 * fileName and parts are serialized.
 */
using Newtonsoft.Json;

// ReSharper disable InconsistentNaming
// ReSharper disable UnusedAutoPropertyAccessor.Global
#pragma warning disable CS8618
namespace Autodesk.InformedDesign.Client.Entities.Requests;

public class GetUploadUrlsRequest : AccessBaseRequest
{
    [JsonIgnore]
    public string ProductId { get; set; }

    [JsonProperty("fileName")]
    public string FileName { get; set; }

    [JsonProperty("parts")]
    public int Parts { get; set; }
}
