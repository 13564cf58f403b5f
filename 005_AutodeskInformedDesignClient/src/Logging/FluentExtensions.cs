using Microsoft.Extensions.Logging;
using Autodesk.Extensions;
using Autodesk.Extensions.Logging;
using Autodesk.Http.Fluent;

namespace Autodesk.InformedDesign.Client.Logging;

/// <summary>
/// Fluent REST client extensions for logging.
/// </summary>
public static class FluentExtensions
{
    /// <summary>
    /// Builds a request and logs it.
    /// </summary>
    /// <param name="client">Fluent REST client instance.</param>
    /// <param name="id">Log ID.</param>
    /// <returns>Request method selection interface.</returns>
    public static ISelectMethod BuildRequest(this IExtendableFluentRestClient client, LogId id)
    {
        // Passes the request name taken from the LoggingId attribute, for example "GetUploadUrls",
        // not the enum's numeric value.
        Check.IsNotNull(client, nameof(client));

        return client.BuildRequest(
            id.ToString<LoggingIdAttribute>());
    }

    /// <summary>
    /// Logs a request with the specified logger and then builds the request.
    /// </summary>
    /// <param name="client">Fluent REST client instance.</param>
    /// <param name="logger">Logger instance.</param>
    /// <param name="logId">Log ID.</param>
    /// <param name="location">Log location.</param>
    /// <param name="logMessageTemplate">Log message template.</param>
    /// <param name="logArgs">Log message arguments.</param>
    /// <returns>Request method selection interface.</returns>
    public static ISelectMethod BuildRequest(this IExtendableFluentRestClient client,
                                                ILogger logger,
                                                LogId logId,
                                                CallerLocation location,
                                                string logMessageTemplate,
                                                params object[] logArgs)
    {
        // The logger is not checked here. LogDebug throws if the logger is null, before any
        // request is built.
        Check.IsNotNull(client, nameof(client));

        // The log entry is written when the request is built, before it is sent, so failed sends
        // are logged too.
        logger.WithScope(location).LogDebug(logId, logMessageTemplate, logArgs);
        return client.BuildRequest(logId);
    }
}
