/*
 * Names the three corner overlap choices as fixed numbers sent through COM.
 */
namespace Inventor
{
	
	
	[System.Runtime.InteropServices.GuidAttribute("C123EC03-CA18-4AE2-B072-D3358784442C")]
	public enum CornerTypeEnum
	{
		kCornerOverlap = 76033,
		
		kCornerNoOverlap = 76034,
		
		kCornerReverseOverlap = 76035,
	}
}
