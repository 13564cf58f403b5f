/*
 * Plain data classes. They cover a JSON-mapped cloud configuration with staging and production
 * environments, each holding service base URLs and an endpoints block. They also cover file
 * descriptors, including a COM-visible one that carries Base64 content, export history records
 * with a smaller update shape, named file filters and a Revit classification result.
 */
using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace Autodesk.BIMContent.Inventor.Services.DTO;

public class CloudConfigEnvironment
{
    [JsonProperty("endpoints")]
    public CloudConfigEndpoints Endpoints { get; set; }

    [JsonProperty("dc_services")]
    public string DCServicesBaseUrl { get; set; }

    [JsonProperty("ind_api")]
    public string IndApiBaseUrl { get; set; }

    [JsonProperty("ldMobileKey")]
    public string LDMobileKey { get; set; }

    [JsonProperty("ldClientStream")]
    public string LDClientStreamUrl { get; set; }

    [JsonProperty("identityApi")]
    public string IdentityApiBaseUrl { get; set; }
}
public class CloudConfigEndpoints
{
    [JsonProperty("rfaExport")]
    public string RFAExportUrl { get; set; }
}
/// <summary>
/// The JsonProperty attributes map the JSON keys "staging" and "production" onto the two
/// environments.
/// </summary>
public class CloudConfig
{
    [JsonProperty("staging")]
    public CloudConfigEnvironment Staging { get; set; }

    [JsonProperty("production")]
    public CloudConfigEnvironment Production { get; set; }
}
public class DocumentFileInfo
{
    public string Location { get; set; }
    public string Name { get; set; }
}
/// <summary>
/// AutoDual generates a class interface that COM clients can call through both dispatch and vtable
/// binding.
/// </summary>
[ClassInterface(ClassInterfaceType.AutoDual)]
[ComVisible(true)]
public class FileContent
{
    public string Name { get; set; }
    public string Base64 { get; set; }
}
public class RFAExportHistoryItem
{
    public string ID { get; set; }
    public string CreatedAt { get; set; }
    public string UpdatedAt { get; set; }
    public string RFAFileName { get; set; }
    public string RevitVersion { get; set; }
    public string Status { get; set; }
    public string WorkItemID { get; set; }
    public string LogFilePath { get; set; }
}
/// <summary>
/// Holds just the three RFAExportHistoryItem fields that this shape carries: status, work item ID
/// and log file path.
/// </summary>
public class RFAExportHistoryItemUpdate
{
    public string Status { get; set; }
    public string WorkItemID { get; set; }
    public string LogFilePath { get; set; }
}
public class FileFilter
{
    /// <summary>
    /// The internal setters stop outside assemblies from assigning these values, but Json.NET can
    /// still fill them because the properties carry JsonProperty.
    /// </summary>
    [JsonProperty("name")]
    public string Name { get; internal set; }
    [JsonProperty("expression")]
    public string Expression { get; internal set; }
}

public class RevitClassificationInfo
{
    public string Behavior { get; set; }
    public string Category { get; set; }
    public string FamilyName { get; set; }
    public string FamilyTypeName { get; set; }
    public bool IsValid { get; set; }
}
