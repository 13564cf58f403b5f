/*
 * Five feature operations. Each value crosses COM as an integer, so the numbers must stay fixed.
 */
namespace Inventor
{
	using System.Runtime.InteropServices;

	[Guid("5E441A99-F1EE-472B-A356-383075A9303D")]
	public enum PartFeatureOperationEnum
	{
		kJoinOperation = 20481,
		kCutOperation = 20482,
		kIntersectOperation = 20483,
		kSurfaceOperation = 20484,
		kNewBodyOperation = 20485
	}
}
