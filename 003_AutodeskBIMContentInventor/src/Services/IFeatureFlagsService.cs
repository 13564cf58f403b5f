/*
 * Reads typed feature flag values, falling back to a caller-supplied default, and announces value
 * changes; it is disposable.
 */
using System;

namespace Autodesk.BIMContent.Inventor.Services;

interface IFeatureFlagsService : IDisposable
{
	T GetFeatureFlagValue<T>(string flagKey, T defaultValue);
	event EventHandler<FeatureFlagEventArgs> OnFeatureFlagValueChanged;
}
