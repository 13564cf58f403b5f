/*
 * Lists four hem shapes as integer codes that must match the host's values exactly.
 */
namespace Inventor
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Wrapper class for the COM Enum Inventor::HemTypeEnum
	/// </summary>
	[Guid("3C0CCC65-1AE1-42D9-950A-07E66186DF19")]
	public enum HemTypeEnum 
	{
		kSingleHemType = 75265, 
		kTeardropHemType = 75266, 
		kRolledHemType = 75267, 
		kDoubleHemType = 75268, 
	}
}
