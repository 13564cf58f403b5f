/*
 * Base for responses that return an access type and access ID; unlike the request base, both are
 * read from the JSON body.
 */
using Newtonsoft.Json;

// ReSharper disable InconsistentNaming
// ReSharper disable UnusedAutoPropertyAccessor.Global
#pragma warning disable CS8618
namespace Autodesk.InformedDesign.Client.Entities.Responses;

public class AccessBaseResponse : BaseResponse
{
    [JsonProperty("accessType")]
    public string AccessType { get; set; }

    [JsonProperty("accessId")]
    public string AccessId { get; set; }
}
