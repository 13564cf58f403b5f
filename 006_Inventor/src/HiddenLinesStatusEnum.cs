/*
 * Holds codes for whether all, some or none of the hidden lines are visible. The values must match
 * the host's exactly.
 */
namespace Inventor
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Wrapper class for the COM Enum Inventor::HiddenLinesStatusEnum
	/// </summary>
	[Guid("722380A6-EF10-4C81-A36D-214B13A61DC8")]
	public enum HiddenLinesStatusEnum 
	{
		kAllHiddenLinesVisible = 118273, 
		kSomeHiddenLinesVisible = 118274, 
		kAllHiddenLinesInvisible = 118275, 
	}
}
