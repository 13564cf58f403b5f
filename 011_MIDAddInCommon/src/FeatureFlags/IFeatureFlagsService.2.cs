using System;

namespace MID.AddIn.Common.FeatureFlags
{
    public interface IFeatureFlagsService: IDisposable
    {
        void Init(string mobileKey, string userKey);

        /// <summary>
        /// Callers pass defaultValue as the fallback, and T fixes the flag's value type.
        /// </summary>
        T GetFeatureFlagValue<T>(string flagKey, T defaultValue);
        /// <summary>
        /// Event triggered when a feature flag value changes in the feature flag system
        /// </summary>
        event EventHandler<FeatureFlagEventArgs> OnFeatureFlagValueChanged;
    }
}
