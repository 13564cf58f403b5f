/*
 * Outcome of comparing a current version string against a latest one.
 */
namespace MID.AddIn.Common.InstallerVersions
{
    public enum VersionCompareResult
    {
        Lower,
        Equal,
        Higher
    }
}
