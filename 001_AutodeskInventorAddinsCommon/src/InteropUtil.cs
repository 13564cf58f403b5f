using System;
using System.Runtime.InteropServices;

namespace Autodesk.InventorAddins.Common
{
    /// <summary>
    /// Helpers for host objects, which may reach the add-in through different wrappers.
    /// </summary>
    internal static class InteropUtil
    {
        /// <summary>
        /// Two references name the same host object when they are the same wrapper or, for COM
        /// objects, share one IUnknown.
        /// </summary>
        public static bool COMObjectsEqual(object a, object b)
        {
            if (ReferenceEquals(a, b))
                return true;
            if (a == null || b == null)
                return false;
            if (!Marshal.IsComObject(a) || !Marshal.IsComObject(b))
                return false;

            IntPtr unknownA = Marshal.GetIUnknownForObject(a);
            IntPtr unknownB = Marshal.GetIUnknownForObject(b);
            try
            {
                return unknownA == unknownB;
            }
            finally
            {
                Marshal.Release(unknownA);
                Marshal.Release(unknownB);
            }
        }
    }
}
