/*
 * Downloads a JSON list of installer versions, picks the newest entry for an add-in type and host
 * version, and compares two version strings by major and minor parts. The download runs
 * synchronously, and a failure becomes a null list, which GetLatestVersion treats as no match.
 */
using MID.AddIn.Common.Logger;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace MID.AddIn.Common.InstallerVersions
{
    public class InstallerVersionService : IInstallerVersionService
    {
        public List<VersionDetail> GetInstallerVersions(string metadataUrl)
        {
            var jsonString = GetJsonStringFromUrl(metadataUrl);
            if (string.IsNullOrEmpty(jsonString))
            {
                // An empty string is the failure signal from GetJsonStringFromUrl. A body that is
                // JSON null also gives null below.
                return null;
            }
            var versionInfoList = JsonConvert.DeserializeObject<List<VersionDetail>>(jsonString);
            return versionInfoList;
        }

        public VersionDetail GetLatestVersion(List<VersionDetail> versionDetails, AddinType addinType, string hostVersion)
        {
            if (versionDetails == null)
            {
                return null;
            }
            // The type match ignores case by lowercasing both sides. The host version must match
            // the string exactly.
            var result = versionDetails.Where(x => x.AddinType.ToLower() == addinType.ToString().ToLower() && x.HostApplicationVersion == hostVersion);
            if (result.Count() == 0)
            {
                return null;
            }
            // Sorting ascending with VersionComparer puts the highest version last, so "1.10.0"
            // beats "1.9.2". OrderBy is stable, so of equal versions the later one in the list
            // wins.
            var sortResult = result.OrderBy(x => x.Version, new VersionComparer());
            return sortResult.Last();
        }

        public VersionCompareResult Compare(string currentVersion, string latestVersion)
        {
            if (string.IsNullOrEmpty(currentVersion))
            {
                // An empty string also throws ArgumentNullException.
                throw new ArgumentNullException(nameof(currentVersion));
            }

            if (string.IsNullOrEmpty(latestVersion))
            {
                throw new ArgumentNullException(nameof(latestVersion));
            }

            string[] currentVersionSplit = currentVersion.Split('.');
            string[] latestVersionSplit = latestVersion.Split('.');
            // Only the first two parts are compared. "2.3.9" and "2.3.1" are Equal, and "2.4"
            // against "2.3.9" is Higher. If one side has a single part, only the majors are
            // compared, so "2" and "2.5" are Equal.
            int len = Math.Min(currentVersionSplit.Length, latestVersionSplit.Length);

            // compare major and minor version (0:major 1:minor 2:patch)
            for (int i = 0; i < Math.Min(2, len); ++i)
            {
                // A part that is not a number throws FormatException to the caller.
                int curValue = Convert.ToInt32(currentVersionSplit[i]);
                int latestVaue = Convert.ToInt32(latestVersionSplit[i]);
                if (curValue > latestVaue)
                {
                    return VersionCompareResult.Higher;
                }
                else if (curValue < latestVaue)
                {
                    return VersionCompareResult.Lower;
                }
            }

            return VersionCompareResult.Equal;
        }

        private string GetJsonStringFromUrl(string url)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    // This blocks on the async call. ConfigureAwait(false) lets the continuation
                    // run without the caller's synchronization context while this thread waits.
                    return client.GetStringAsync(new Uri(url)).ConfigureAwait(false).GetAwaiter().GetResult();
                }
            }
            catch (Exception ex)
            {
                Logger.Logger.Error("Error in GetJsonStringFromUrl", ex);
                return string.Empty;
            }
        }
    }
}
