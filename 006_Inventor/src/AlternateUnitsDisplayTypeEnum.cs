/*
 * Three display modes for alternate units with consecutive values; the host reads these exact
 * integers, so the members must not be renumbered.
 */
namespace Inventor
{
    /// <summary>
    /// Enum AlternateUnitsDisplayTypeEnum
    /// </summary>
    [System.Runtime.InteropServices.Guid("5A96B603-8AD3-4920-90AE-2C443E275BE0")]
    public enum AlternateUnitsDisplayTypeEnum
    {
        kAdjacent = 73473,
        kAdjacentWithBracketsForPrimary = 73474,
        kAdjacentWithBracketsForAlternate = 73475,
    }
}
