/*
 * One entry of the version metadata JSON, bound by property name. Every field stays a string,
 * including Version.
 */
namespace MID.AddIn.Common.InstallerVersions
{
    public class VersionDetail
    {
        public string Name { get; set; }
        public string Version { get; set; }
        public string AddinType { get; set; }
        public string Timestamp { get; set; }
        public string HostApplicationVersion { get; set; }
    }
}
