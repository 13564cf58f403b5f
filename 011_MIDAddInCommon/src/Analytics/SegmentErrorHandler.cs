using MID.AddIn.Common.Logger;
using Segment.Analytics;
using Segment.Analytics.Utilities;
using Segment.Concurrent;
using System;
using Logger_Logger = MID.AddIn.Common.Logger.Logger;

namespace MID.AddIn.Common.Analytics
{
    /// <summary>
    /// Default error handler for non-developer settings.
    /// </summary>
    internal class SegmentErrorHandler : IAnalyticsErrorHandler, ICoroutineExceptionHandler
    {
        /// <summary>
        /// Null until SetAnalytics runs, because the handler must go into Configuration before the
        /// Analytics instance exists.
        /// </summary>
        private Segment.Analytics.Analytics _analytics;

        public SegmentErrorHandler(Segment.Analytics.Analytics analytics)
        {
            _analytics = analytics;
        }

        /// <summary>
        /// Sets the analytics instance for this error handler
        /// </summary>
        /// <param name="analytics">The analytics instance to use</param>
        public void SetAnalytics(Segment.Analytics.Analytics analytics)
        {
            _analytics = analytics;
        }

        /// <summary>
        /// Handle all exceptions thrown by the Segment Analytics SDK with detailed logging and error categorization.
        /// </summary>
        /// <param name="e">Exception that was thrown.</param>
        public void OnExceptionThrown(Exception e)
        {
            // Null exceptions are ignored. Nothing here rethrows, so SDK errors stop at the log.
            if (e == null)
            {
                return;
            }

            // Handle specific error types with appropriate logging levels
            if (e is AnalyticsError analyticsError)
            {
                HandleAnalyticsError(analyticsError);
            }
            else
            {
                // Fallback for non-Analytics exceptions
                Logger_Logger.Error($"Segment SDK exception: {e.Message}", e);
            }
        }

        private void HandleAnalyticsError(AnalyticsError error)
        {
            var errorType = error.ErrorType.ToString();
            var baseMessage = $"Segment Analytics Error [{errorType}]: {error.Message}";

            // Rate limits, connectivity and storage problems are warnings logged without the
            // exception. Rejected requests, invalid JSON, plugin failures and unknown types are
            // errors with the exception attached.
            switch (error.ErrorType)
            {
                case AnalyticsErrorType.RateLimited:
                    Logger_Logger.Warn($"{baseMessage} - Server rate limiting detected");
                    break;

                case AnalyticsErrorType.ServerRejected:
                    Logger_Logger.Error($"{baseMessage} - Request rejected by server", error);
                    break;

                case AnalyticsErrorType.NetworkConnectivity:
                    Logger_Logger.Warn($"{baseMessage} - Network connectivity issue");
                    break;

                case AnalyticsErrorType.JsonInvalid:
                    Logger_Logger.Error($"{baseMessage} - Invalid JSON data", error);
                    break;

                case AnalyticsErrorType.ProcessingFailed:
                    Logger_Logger.Error($"{baseMessage} - Plugin failure", error);
                    break;

                case AnalyticsErrorType.StorageFailed:
                    Logger_Logger.Warn($"{baseMessage} - Storage operation failed");
                    break;

                default:
                    Logger_Logger.Error(baseMessage, error);
                    break;
            }
        }
    }
}
