/*
 * Lists the chamfer definition kinds as consecutive integer values that cross the COM boundary
 * unchanged.
 */
using System;

namespace Inventor
{
    [System.Runtime.InteropServices.Guid("992928A8-DDF3-4BA4-980B-304D004C16EE")]
    public enum ChamferDefinitionTypeEnum
    {
        kDistance = 26881,
        kDistanceAndAngle = 26882,
        kTwoDistances = 26883,
    }
}
