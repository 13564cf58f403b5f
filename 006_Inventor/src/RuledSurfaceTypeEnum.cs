/*
 * Lists the three ruled surface kinds that CreateDefinition accepts as its first argument.
 */
using System.Runtime.InteropServices;

namespace Inventor
{
    [Guid("F1B4FCB1-B254-403B-80E7-4BE52791CEDF")]
    public enum RuledSurfaceTypeEnum
    {
        kNormalRuledSurfaceType = 110337,
        kTangentRuledSurfaceType = 110338,
        kSweepRuledSurfaceType = 110339
    }
}
