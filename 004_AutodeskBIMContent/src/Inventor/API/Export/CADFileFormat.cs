namespace Autodesk.BIMContent.Inventor.API.Export
{
    /// <summary>
    /// Declaration order sets each value, so SAT is 0 and is the default format; a BCD package's
    /// geometry is in it.
    /// </summary>
    public enum CADFileFormat
    {
        SAT,
        STEP,
        SMT,
        SMB,
        DWG,
        BCD = SAT, CADFileBCD = SAT
    }
}
