/*
 * Six analysis kinds with consecutive values, with kNoAnalysis first. The numbers cross COM as
 * integers, so reordering or renumbering the members would change what they mean to the host.
 */
namespace Inventor
{
    /// <summary>
    /// Enum AnalysisTypeEnum
    /// </summary>
    [System.Runtime.InteropServices.Guid("5560D083-29DA-40AE-BD02-C44C77E53EAE")]
    public enum AnalysisTypeEnum
    {
        kNoAnalysis = 73985,
        kCrossSectionAnalysis = 73986,
        kCurvatureAnalysis = 73987,
        kDraftAnalysis = 73988,
        kSurfaceAnalysis = 73989,
        kZebraAnalysis = 73990,
    }
}
