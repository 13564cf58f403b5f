/*
 * Three extent directions. The values cross COM as integers, so keep them unchanged.
 */
namespace Inventor
{
	using System.Runtime.InteropServices;

	[Guid("D56C4513-7B52-4020-8FFB-E531EF8C69BF")]
	public enum PartFeatureExtentDirectionEnum
	{
		kPositiveExtentDirection = 20993,
		kNegativeExtentDirection = 20994,
		kSymmetricExtentDirection = 20995
	}
}
