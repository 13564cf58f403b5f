namespace Inventor
{
	using System.Runtime.InteropServices;

	/// <summary>
	///Defines how the rib feature is extended.</summary>
	[GuidAttribute("943B4EAD-C8FB-4CB5-956B-EDA3C9EF3106")]
	public enum RibFeatureExtentEnum :int
	{
		///<summary>
		///Rib extends a finite distance from the profile.</summary>
		kFiniteRibExtent = 93697,
		///<summary>
		///Rib extends from the profile until it reaches the next face.</summary>
		kToNextRibExtent = 93698,
	}
}
