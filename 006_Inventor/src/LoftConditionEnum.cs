/*
 * Numbers the condition kinds consecutively from 34305 to 34310, with one value carrying two
 * names.
 */
namespace Inventor
{
    [System.Runtime.InteropServices.Guid("1C08C10F-8357-49BD-9E14-C6FA66892012")]
    public enum LoftConditionEnum
    {
        kFreeLoftCondition = 34305,
        kTangentLoftCondition = 34306,
        [System.Runtime.InteropServices.TypeLibVar(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        kAngleLoftCondition = 34307,
        kSmoothLoftCondition = 34308,
        kSharpPointLoftCondition = 34309,
        kTangentToPlaneLoftCondition = 34310,
        /// <summary>
        /// Shares 34307 with the hidden angle name, so turning that value into text may give either
        /// name.
        /// </summary>
        kDirectionLoftCondition = kAngleLoftCondition,
    }
}
