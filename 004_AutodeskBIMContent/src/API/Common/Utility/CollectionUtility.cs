using System.Linq;
using System.Collections.Generic;

namespace Autodesk.BIMContent.API.Common.Utility
{
    /// <summary>
    /// Provides shared utilities to work with collections.
    /// </summary>
    internal static class CollectionUtility
    {
        /// <summary>
        /// Computes a simple hash code for a collection of elements based on their individual hash codes.
        /// Uses a prime number multiplier to reduce hash collisions.
        /// </summary>
        public static int GetSimpleHash(IEnumerable<object> elements)
        {
            // An empty collection hashes to 0, not to the seed 17. A null collection throws here.
            if (!elements.Any())
                return 0;

            int hash = 17;
            foreach (var element in elements)
            {
                // Unchecked int arithmetic wraps on overflow. Null elements count as 0, and order
                // matters: two elements with hashes 1 and 2 give (17*31+1)*31+2 = 16370.
                hash = hash * 31 + (element?.GetHashCode() ?? 0);
            }
            return hash;
        }
    }
}
