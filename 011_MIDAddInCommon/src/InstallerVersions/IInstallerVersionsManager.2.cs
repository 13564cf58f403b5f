namespace MID.AddIn.Common.InstallerVersions
{
    /// <summary>
    /// Manages resolution of installer versions based on feature flags and metadata.
    /// </summary>
    /// <remarks>
    /// The Informed Design team manages the base URL via a feature flag and the metadata content.
    /// The mapping table and version list are combined to determine the latest version to install for the user.
    /// Feature flags must be read before calling methods on this type.
    /// The metadata JSON is the source of truth for version resolution.
    /// </remarks>
    public interface IInstallerVersionsManager
    {
        /// <summary>
        /// Sets the remote base URL to resolve version metadata from (e.g., feature flags for dev/staging/prod).
        /// </summary>
        void SetBaseUrl(string baseUrl);
        /// <summary>
        /// Resolves the latest version for the specified product type (Revit or Inventor)
        /// and host version (e.g., Revit 2025 or Inventor 2026), using compatibility rules from metadata.
        /// </summary>
        /// <param name="type">The target product type.</param>
        /// <param name="hostVersion">The updating product release version (e.g., 2025, 2026, etc)</param>
        /// <returns>The latest compatible version details, or <c>null</c> if none found.</returns>
        VersionDetail GetLatestVersion(AddinType type, string hostVersion);
        /// <summary>
        /// Compares two version strings and reports whether one is lower, equal, or higher than another.
        /// </summary>
        /// <param name="currentVersion">The version string to compare</param>
        /// <param name="latestVersion">The version string to compare against</param>
        /// <returns></returns>
        VersionCompareResult Compare(string currentVersion, string latestVersion);
    }
}
