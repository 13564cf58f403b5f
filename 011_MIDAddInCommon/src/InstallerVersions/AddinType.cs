/*
 * Host applications an add-in can target for installer version lookup.
 */
namespace MID.AddIn.Common.InstallerVersions
{
    public enum AddinType
    {
        Inventor,
        Revit
    }
}
