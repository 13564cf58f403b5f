/*
 * Two alignment choices with consecutive values, passed as integers through COM, so renumbering
 * them breaks the host.
 */
namespace Inventor
{
    /// <summary>
    /// Enum AlignmentTypeEnum
    /// </summary>
    [System.Runtime.InteropServices.Guid("CC10DB7E-FF88-4120-9728-443347B2FA34")]
    public enum AlignmentTypeEnum
    {
        kHorizontalAlignment = 64257,
        kVerticalAlignment = 64258,
    }
}
