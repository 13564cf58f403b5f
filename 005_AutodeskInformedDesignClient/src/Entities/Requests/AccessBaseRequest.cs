/*
 * Base for requests that carry an access type and access ID; both are kept out of the JSON body by
 * JsonIgnore.
 */
using Newtonsoft.Json;

// ReSharper disable InconsistentNaming
// ReSharper disable UnusedAutoPropertyAccessor.Global
#pragma warning disable CS8618
namespace Autodesk.InformedDesign.Client.Entities.Requests;

public class AccessBaseRequest : BaseRequest
{
    [JsonIgnore]
    public string AccessType { get; set; }

    [JsonIgnore]
    public string AccessId { get; set; }
}
