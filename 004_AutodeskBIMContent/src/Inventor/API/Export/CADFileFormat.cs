namespace Autodesk.BIMContent.Inventor.API.Export
{
    /// <summary>
    /// Declaration order sets each value, so SAT is 0 and is the default format.
    /// </summary>
    public enum CADFileFormat
    {
        SAT,
        STEP,
        SMT,
        SMB,
        DWG,
        BCD, CADFileBCD = BCD
    }
}
