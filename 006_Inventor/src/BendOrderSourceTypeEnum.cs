using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The bend order source type.
    /// </summary>
    [Guid("B24D8A4B-28F5-450D-B4AC-B84C759C6798")]
    public enum BendOrderSourceTypeEnum
    {
        /// <summary>
        /// Use the default bend order associated with the feature.
        /// </summary>
        kDefaultBendOrder = 151021569,
        /// <summary>
        /// Override bend order.
        /// </summary>
        kOverrideBendOrder = 151021570,
        /// <summary>
        /// Duplicate override bend order.
        /// </summary>
        kDuplicateOverrideBendOrder = 151021571
    }
}
