/*
 * Tags LogId members with a name under one fixed numeric ID that they all share.
 */
using Autodesk.Extensions;

namespace Autodesk.InformedDesign.Client.Logging;

public class LoggingIdAttribute : EventIdAttribute
{
    public static readonly int InformedDesignId = 987320415;

    public LoggingIdAttribute(string value) : base(InformedDesignId, value) { }
}
