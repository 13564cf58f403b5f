/*
 * Reads installer versions from a metadata URL, picks the latest for a host and add-in type, and
 * compares version strings.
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
