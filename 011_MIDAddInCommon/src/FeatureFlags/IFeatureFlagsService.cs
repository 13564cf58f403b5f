/*
 * Contract for the flag service: start the stream, read typed values with a fallback, and watch
 * for value changes.
 */
using System;
namespace MID.AddIn.Common.FeatureFlags
{
    public interface IFeatureFlagsService : IDisposable
    {
        void Init(string mobileKey, string userKey);

        T GetFeatureFlagValue<T>(string featureFlagKey, T defaultValue);

        event EventHandler<FeatureFlagEventArgs> OnFeatureFlagValueChanged;
    }
}
