using Autodesk.ADPDesktopSDK;
using Autodesk.ADPDesktopSDK.Facets;
using MID.AddIn.Common.Logger;
using System;
using System.Collections.Generic;

namespace MID.AddIn.Common.Analytics
{
    /// <summary>
    /// Wraps one ADP desktop SDK session. Every call after Initialize depends on _initialize being
    /// true.
    /// </summary>
    public class ADPAnalytics
    {
        private const string ProductName = "INFORMED_DESIGN";
        private const string ProductLineName = "AVRF";
        private const string IdProvider = "upi1";
        private const string InLocale = "en";

        private string _sessionId;
        private bool _initialize = false;

        /// <summary>
        /// Initialize the Autodesk analytics class and create a new session.
        /// </summary>
        /// <param name="releaseId">The release identifier, i.e "2026"</param>
        /// <param name="masterId">This version of the product family to which the product version belongs, i.e "2026.3"</param>
        /// <param name="buildId">This version of the product family including update, i.e "2026.3.0.0.a360"</param>
        public void Initialize(string releaseId, string masterId, string buildId)
        {
            Product product = new Product
            {
                ProductLineName = ADPAnalytics.ProductLineName,
                ProductReleaseId = releaseId,
                ProductMasterId = masterId,
                ProductBuildId = buildId,
                ProductIdProvider = ADPAnalytics.IdProvider,  // This product is like Windows classic desktop product, do not change.
                ProductName = ADPAnalytics.ProductName, // This product is like Windows classic desktop product, do not change.
                ProductPlatform = "Windows",  //Windows, macOS or API
                ProductLocale = ADPAnalytics.InLocale
            };
            // Only a zero return from the SDK counts as success. _sessionId is stored either way,
            // but it is used only when initialization succeeded.
            _initialize = ADPDesktopSDKAPI.Initialize(product, out _sessionId) == 0;
            if (!_initialize)
            {
                Logger.Logger.Error("ADP Desktop SDK failed to initialize.");
            }
        }

        /// <summary>
        /// UnInitialize should clearly end the session.
        /// </summary>
        public void UnInitialize()
        {
            // Skipped when Initialize failed or never ran, so the SDK never gets a session id it
            // did not issue.
            if (_initialize)
            {
                ADPDesktopSDKAPI.UnInitialize(_sessionId);
            }
        }

        /// <summary>
        /// This function creates a Core facet and a Component facet, and attaches the Component facet to the Core.
        /// </summary>
        /// <param name="waypoint"></param>
        /// <returns></returns>
        public int TrackEvent(ADPWaypoint waypoint)
        {
            // Returns -1 without calling the SDK when there is no session. Otherwise it returns
            // the SDK's own result code.
            if (!_initialize)
            {
                return -1;
            }

            Core core = new Core(null)
            {
                Type = Core.TypeEnum.Event,
                Scope = Core.ScopeEnum.User |
                    Core.ScopeEnum.Product |
                    Core.ScopeEnum.Session |
                    Core.ScopeEnum.Platform |
                    Core.ScopeEnum.Environment
            };

            Component component = core.Facet<Component>();
            component.ComponentName = waypoint.WaypointName;
            component.ComponentType = "waypoint";

            // Every attribute value is sent as its ToString text. AddAttribute never stores a null
            // value, so ToString is never called on null here.
            foreach (var item in waypoint.Attributes)
            {
                component.SetComponentAttribute(item.Key, item.Value.ToString());
            }

            int returnValue = ADPDesktopSDKAPI.TrackEvent(_sessionId, core, null);
            return returnValue;
        }
    }

    public class ADPWaypoint
    {
        public ADPWaypoint(string subWaypoint)
        {
            // A null or empty name leaves WaypointName null.
            if (!string.IsNullOrEmpty(subWaypoint))
            {
                WaypointName = subWaypoint;
            }
            Attributes = new Dictionary<string, object>();
        }
        public void AddAttribute(string name, object value)
        {
            // Empty names and null values are dropped silently. A repeated name overwrites the
            // earlier value, so the last write wins.
            if (string.IsNullOrEmpty(name) || value == null)
            {
                return;
            }

            if (Attributes.ContainsKey(name))
            {
                Attributes[name] = value;
            }
            else
            {
                Attributes.Add(name, value);
            }
        }

        public string WaypointName { get; private set; }
        public Dictionary<string, object> Attributes { get; private set; }
    }
}
