/*
 * Contract for fetching the version metadata list, choosing the newest entry for an add-in type
 * and host, and comparing two version strings.
 */
using System.Collections.Generic;

namespace MID.AddIn.Common.InstallerVersions
{
    public interface IInstallerVersionService
    {
        List<VersionDetail> GetInstallerVersions(string metadataUrl);
        VersionDetail GetLatestVersion(List<VersionDetail> versionDetails, AddinType addinType, string hostVersion);

        VersionCompareResult Compare(string currentVersion, string latestVersion);
    }
}
