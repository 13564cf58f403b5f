/*
 * Log event names, each tagged by LoggingId with its client operation.
 */
namespace Autodesk.InformedDesign.Client.Logging;

public enum LogId
{
    [LoggingId("GetHealthCheck")]
    GetHealthCheck,

    [LoggingId("GetUploadUrls")]
    GetUploadUrls,

    [LoggingId("PostCompleteUpload")]
    PostCompleteUpload,
}
