/*
 * Lists imposed-motion kinds; values count up from 96513, so kNoImposeMotion is 96516.
 */
using System;
using System.Runtime.InteropServices;

namespace Inventor
{
	[Guid("18FB05D1-158E-4C0C-976C-108EBDEF5691")]
	public enum DSDOFImposedMotionTypeEnum
	{
		kPositionImposeMotion = 96513,
		kVelocityImposeMotion,
		kAccelerationImposeMotion,
		kNoImposeMotion
	}
}
