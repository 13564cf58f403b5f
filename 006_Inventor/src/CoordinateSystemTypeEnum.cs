/*
 * Lists coordinate system kinds as fixed integers that cross the COM boundary unchanged, and the
 * Guid ties the enum to its type-library entry.
 */
namespace Inventor
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// This is a user-defined type.
    /// </summary>
    [Guid("7AC3EF60-22F5-49F7-ADE8-601D3280BBE0")]
    public enum CoordinateSystemTypeEnum
    {
        
        /// <summary>
        /// Only this member lacks the not-applicable remark, and the members after it count up from
        /// it in steps of one.
        /// </summary>
        kCartesian = 98561,
        
        /// <summary>
        /// Value not applicable in this version
        /// </summary>
        kPolar = 98562,
        
        /// <summary>
        /// Value not applicable in this version
        /// </summary>
        kCylindrical = 98563,
        
        /// <summary>
        /// Value not applicable in this version
        /// </summary>
        kSpherical = 98564,
    }
}
