using Segment.Analytics;
using System;

namespace MID.AddIn.Common.Analytics
{
    /// <summary>
    /// Process-wide singleton that holds both sinks and the aggregator. It is created and replaced
    /// only through the static Initialize.
    /// </summary>
    public class AnalyticsManager
    {
        private static AnalyticsManager _instance;

        private readonly Segment.Analytics.Analytics _segmentAnalytics;
        private readonly ADPAnalytics _adpAnalytics;
        private readonly AnalyticsEventAggregator _eventAgregator;
        
        private readonly string _userId;
        public Segment.Analytics.Analytics SegmentAnalytics => _segmentAnalytics;
        public ADPAnalytics AdpAnalytics => _adpAnalytics;
        public AnalyticsEventAggregator EventAgregator => _eventAgregator;

        internal string UserId => _userId;

        /// <summary>
        /// Initializes a new AnalyticsManager private instance.
        /// </summary>
        /// <param name="userId">your desktop addin login user id</param>
        /// <param name="segmentWritekey">The segment key</param>
        /// <param name="releaseId">The Autodesk Product Version, i.e 2026</param>
        /// <param name="masterId">The master id of the product, i.e 2027.3</param>
        /// <param name="buildId">The Autodesk Product build version descriptor, i.e 2027.3.a360</param>
        /// <param name="enableAdpAnalytics">Whether to initialize Autodesk analytics</param>
        /// <param name="analyticsConfiguration"></param>
        private AnalyticsManager(string userId, string segmentWritekey, string releaseId, string masterId, string buildId, bool enableAdpAnalytics, AnalyticsConfiguration analyticsConfiguration)
        {
            _userId = userId;

            try
            {
                // Set up logger for Segment SDK with dependency injection
                Segment.Analytics.Analytics.Logger = new SegmentLogger();
                Logger.Logger.Info("AnalyticsManager: Segment logger configured");

                Logger.Logger.Info($"AnalyticsManager: Initializing Segment with userId={userId}, releaseId={releaseId}");

                // 1. Setup core analytics architecture
                // Setup error handler
                var errorHandler = new SegmentErrorHandler(null); // will be set after analytics is created
                // The handler is created before the Analytics object it reports for, because
                // Configuration needs it at construction.
                var configuration = new Configuration(segmentWritekey)
                {
                    AnalyticsErrorHandler = errorHandler
                };

                Logger.Logger.Info("AnalyticsManager: Segment error handler configured");

                // 2. Setup Analytics with remote connections
                _segmentAnalytics = new Segment.Analytics.Analytics(configuration);

                // Must run after construction; until then the handler holds null.
                errorHandler.SetAnalytics(_segmentAnalytics);

                // 3.  Identify user
                _segmentAnalytics.Identify(userId);
                Logger.Logger.Info($"AnalyticsManager: Segment initialized successfully");

                // 4. Autodesk analytics
                Logger.Logger.Info($"AnalyticsManager: Initializing ADP with releaseId={releaseId}, enableAdpAnalytics={enableAdpAnalytics}");

                _adpAnalytics = new ADPAnalytics();
                // The ADP session starts even when enableAdpAnalytics is false, because the flag
                // only controls sending. An ADP start failure is logged, not thrown.
                _adpAnalytics.Initialize(releaseId, masterId, buildId);

                Logger.Logger.Info($"AnalyticsManager: ADP initialized successfully");

                // 5. Initialize manager for Addins to register and consume events
                Logger.Logger.Info($"AnalyticsManager: Initializing Event Aggregator");
                // No ttl is passed, so sweeping is off. The signatures dictionary is shared by
                // reference, so later AddEventSignature calls affect this aggregator.
                _eventAgregator = new AnalyticsEventAggregator(analyticsConfiguration.EventSignatures, enableAdpAnalytics);
                Logger.Logger.Info($"AnalyticsManager: Event Aggregator initialized successfully");
            }
            catch (Exception ex)
            {
                // A failure in any step undoes the earlier steps and rethrows; the public
                // Initialize catches it.
                Logger.Logger.Error("AnalyticsManager: Initialization failed: " + ex.Message, ex);

                // Rollback any partially initialized resources
                try
                {
                    // Each cleanup has its own try, so one failing cleanup does not skip the
                    // others.
                    _segmentAnalytics?.Reset();
                }
                catch (Exception cleanupEx)
                {
                    Logger.Logger.Warn("AnalyticsManager: Error cleaning up Segment during rollback: " + cleanupEx.Message);
                }

                try
                {
                    _adpAnalytics?.UnInitialize();
                }
                catch (Exception cleanupEx)
                {
                    Logger.Logger.Warn("AnalyticsManager: Error cleaning up ADP during rollback: " + cleanupEx.Message);
                }

                try
                {
                    _eventAgregator?.Dispose();
                }
                catch (Exception cleanupEx)
                {
                    Logger.Logger.Warn("AnalyticsManager: Error cleaning up Event Aggregator during rollback: " + cleanupEx.Message);
                }

                // Re-throw the exception so the caller knows initialization failed
                throw;
            }
        }

        /// <summary>
        /// Initializes a new AnalyticsManager public instance.
        /// </summary>
        /// <param name="userId">your desktop addin login user id</param>
        /// <param name="segmentWritekey">The segment key</param>
        /// <param name="releaseId">The Autodesk Product Version, i.e 2026</param>
        /// <param name="masterId">The master id of the product, i.e 2027.3</param>
        /// <param name="buildId">The Autodesk Product build version descriptor, i.e 2027.3.a360</param>
        /// <param name="enableAdpAnalytics">Whether to initialize Autodesk analytics</param>
        /// <param name="analyticsConfiguration"></param>
        public static void Initialize(string userId, string segmentWritekey, string releaseId, string masterId, string buildId, bool enableAdpAnalytics, AnalyticsConfiguration analyticsConfiguration)
        {
            // Only a null configuration throws. Every other failure is logged and leaves
            // Instance() returning null.
            if (analyticsConfiguration == null)
            {
                throw new ArgumentNullException(nameof(analyticsConfiguration), "Analytics configuration cannot be null.");
            }

            try
            {
                // Check if Segment key is null or empty
                if (string.IsNullOrEmpty(segmentWritekey))
                {
                    // A missing key disables analytics: Instance() returns null afterwards.
                    MID.AddIn.Common.Logger.Logger.Error("Segment key is null or empty. Analytics will be disabled.");
                    _instance?.DisposeResources();
                    _instance = null;
                    return;
                }

                // Calling again with the same user id keeps the existing instance and ignores all
                // other arguments. A different user id replaces the instance.
                if (_instance == null || !_instance.UserId.Equals(userId))
                {
                    // Old resources are released before the new instance is built, so a failed
                    // rebuild leaves no instance at all.
                    _instance?.DisposeResources();

                    _instance = new AnalyticsManager(
                        userId,
                        segmentWritekey,
                        releaseId,
                        masterId,
                        buildId,
                        enableAdpAnalytics,
                        analyticsConfiguration);

                    MID.AddIn.Common.Logger.Logger.Info("AnalyticsManager initialized successfully");
                }
            }
            catch (Exception ex)
            {
                MID.AddIn.Common.Logger.Logger.Error("Failed to initialize Analytics: " + ex.Message);
                // Callers get no exception here and must check Instance() for null.
                _instance = null;
            }
        }

        /// <summary>
        /// Disposes the resources in this instance, should be called before disposing this instance and 
        /// initializing a new version.
        /// </summary>
        private void DisposeResources()
        {
            // The steps run in order inside one try. An exception in an earlier step skips the
            // later ones and is only logged.
            try
            {
                SegmentAnalytics?.Reset();
                AdpAnalytics?.UnInitialize();
                _eventAgregator?.Dispose();
            }
            catch (Exception ex)
            {
                Logger.Logger.Warn($"Error disposing AnalyticsManager instance: {ex.Message}");
            }
        }

        /// <summary>
        /// Shutdown immediately — releases resources.
        /// NOTE: Analytics will stop immediately. Use this when you want to shutdown
        /// the analytics system (e.g., when the addin is being unloaded).
        /// </summary>
        public static void Shutdown()
        {
            // Calling Shutdown again after a shutdown does nothing.
            if (_instance != null)
            {
                MID.AddIn.Common.Logger.Logger.Info("Shutting down AnalyticsManager");
                _instance.DisposeResources();
                _instance = null;
                MID.AddIn.Common.Logger.Logger.Info("AnalyticsManager shutdown complete");
            }
        }

        /// <summary>
        /// Instance method to get the initialized Analytics instance
        /// </summary>
        public static AnalyticsManager Instance()
        {
            // Returns null instead of throwing, so every caller must null-check. Each miss logs an
            // error.
            if (_instance == null)
            {
                MID.AddIn.Common.Logger.Logger.Error("AnalyticsManager is not initialized. Call Initialize() first.");
                return null;
            }
            return _instance;
        }

        /// <summary>
        /// Throws ArgumentException for a null or empty name. Properties go to this instance's
        /// aggregator.
        /// </summary>
        public AnalyticsEventBuilder BuildEvent(string eventName)
        {
            return new AnalyticsEventBuilder(_eventAgregator, eventName);
        }
    }
}
