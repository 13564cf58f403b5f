namespace Autodesk.BIMContent.Inventor.API.Export
{
    /// <summary>
    /// Declaration order sets each value, so SAT is 0 and is the default format.
    /// BCD names the format a BCD's geometry is written in: SAT (its void bodies are SAT files).
    /// </summary>
    public enum CADFileFormat
    {
        SAT,
        STEP,
        SMT,
        SMB,
        DWG,
        BCD = SAT, CADFileBCD = BCD
    }
}
