/*
 * Routes Segment SDK log calls to the add-in's Logger with a "Segment SDK: " prefix, mapping ERROR
 * and FATAL to Error and TRACE to Debug with a marker.
 */
using MID.AddIn.Common.Logger;
using Segment.Analytics.Utilities;
using System;
using Logger_Logger = MID.AddIn.Common.Logger.Logger;
using LogLevel_Segment = Segment.Analytics.Utilities.LogLevel;

namespace MID.AddIn.Common.Analytics
{
    internal class SegmentLogger : ISegmentLogger
    {
        public void Log(LogLevel_Segment logLevel, Exception exception = null, string message = null)
        {
            // A null message leaves only the prefix; the exception is passed on only for ERROR and
            // FATAL, and levels outside the listed cases are not logged.
            string logMessage = "Segment SDK: " + (message ?? string.Empty);
            
            switch (logLevel)
            {
                case LogLevel_Segment.DEBUG:
                    Logger_Logger.Debug(logMessage);
                    break;
                case LogLevel_Segment.INFO:
                    Logger_Logger.Info(logMessage);
                    break;
                case LogLevel_Segment.WARNING:
                    Logger_Logger.Warn(logMessage);
                    break;
                case LogLevel_Segment.ERROR:
                case LogLevel_Segment.FATAL:
                    if (exception != null)
                        Logger_Logger.Error(logMessage, exception);
                    else
                        Logger_Logger.Error(logMessage);
                    break;
                case LogLevel_Segment.TRACE:
                    Logger_Logger.Debug($"[TRACE] {logMessage}");
                    break;
            }
        }
    }
}
