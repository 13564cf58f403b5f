namespace MID.AddIn.Common.InstallerVersions
{
    /// <summary>
    /// Manager for all versions of the assembly.
    /// </summary>
    public interface IInstallerVersionsManager
    {
        /// <summary>
        /// Must be called before GetLatestVersion, which otherwise throws
        /// InvalidOperationException. The URL needs a trailing slash because metadata.json is
        /// appended directly. Compare looks only at major and minor parts.
        /// </summary>
        void SetBaseUrl(string baseUrl);

        /// <summary>
        /// Get the latest version of assembly with the specified type and host version.
        /// </summary>
        /// <param name="type">Type of the assembly</param>
        /// <param name="hostVersion">The host version of assembly.</param>
        /// <returns>The latest version of the specified type and host version.</returns>
        VersionDetail GetLatestVersion(AddinType type, string hostVersion);

        /// <summary>
        /// Compare version between current version and the latest version.
        /// </summary>
        /// <param name="currentVersion">Current version of assembly.</param>
        /// <param name="latestVersion">Latest version of assembly.</param>
        /// <returns>
        /// VersionCompareResult.Lower: current version is lower than the latest version.
        /// VersionCompareResult.Equal: current version is equal to the latest version.
        /// VersionCompareResult.Higher: current version is higher than the latest version.
        /// </returns>
        VersionCompareResult Compare(string currentVersion, string latestVersion);
    }
}
