using Microsoft.Extensions.Logging;
using Autodesk.Extensions;

namespace Autodesk.InformedDesign.Client.Logging;

/// <summary>
/// Extensions for nicer logging.
/// </summary>
public static class LoggerExtensions
{
    /// <summary>
    /// Logs a debug message.
    /// </summary>
    /// <param name="logger">Logger instance.</param>
    /// <param name="id">Log ID.</param>
    /// <param name="message">Log message.</param>
    /// <param name="args">Log message arguments.</param>
    public static void LogDebug(this ILogger logger, LogId id, string message, params object[] args)
    {
        Check.IsNotNull(logger, nameof(logger));

        // The event id number comes from the LogId value and the name comes from its attribute, so
        // log filters can match on either one.
        logger.LogDebug(new EventId(id.GetId(), id.GetName()), message, args);
    }
}
