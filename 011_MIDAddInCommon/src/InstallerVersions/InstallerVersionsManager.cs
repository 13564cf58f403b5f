/*
 * Process-wide entry point that downloads "metadata.json" from a base URL and caches the parsed
 * list. Filtering and comparing are left to an InstallerVersionService. SetBaseUrl must be called
 * before the first GetLatestVersion.
 */
using System;
using System.Collections.Generic;

namespace MID.AddIn.Common.InstallerVersions
{
    public class InstallerVersionsManager : IInstallerVersionsManager
    {
        private string _baseUrl;

        /// <summary>
        /// This is a settable static, so assigning it replaces the instance every caller gets.
        /// </summary>
        public static IInstallerVersionsManager Instance { get; set; } = new InstallerVersionsManager();

        /// <summary>
        /// A null result is not treated as cached, so after a failed download the next call tries
        /// again.
        /// </summary>
        private List<VersionDetail> _versions;
        private readonly IInstallerVersionService _intallerVersionService;

        private const string FileName = "metadata.json";

        private InstallerVersionsManager()
        {
            _intallerVersionService = new InstallerVersionService();
        }

        public void SetBaseUrl(string baseUrl)
        {
            // The cache is not cleared, so changing the URL after a successful load has no effect.
            _baseUrl = baseUrl;
        }

        public VersionDetail GetLatestVersion(AddinType type, string hostVersion)
        {
            var versions = GetInstallerVersions();
            return _intallerVersionService.GetLatestVersion(versions, type, hostVersion);
        }

        private List<VersionDetail> GetInstallerVersions()
        {
            if (_versions != null)
            {
                return _versions;
            }

            if (string.IsNullOrEmpty(_baseUrl))
            {
                throw new InvalidOperationException("please call SetBaseUrl() to set base url first!");
            }

            // This is plain concatenation, so the base needs a trailing slash: "x/" gives
            // "x/metadata.json", but "x" gives "xmetadata.json".
            var fullUrl = _baseUrl + FileName;

            _versions = _intallerVersionService.GetInstallerVersions(fullUrl);
            return _versions;
        }

        public VersionCompareResult Compare(string currentVersion, string latestVersion)
        {
            return _intallerVersionService.Compare(currentVersion, latestVersion);
        }
    }
}
