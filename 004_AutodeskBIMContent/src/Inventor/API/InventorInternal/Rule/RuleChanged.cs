namespace Autodesk.BIMContent.Inventor.API.InventorInternal.Rule
{
    /// <summary>
    /// None is -1, so a default-initialized value reads as Changed (0), not None.
    /// </summary>
    internal enum RuleChanged
    {
        None = -1, // Source is not changed
        Changed = 0, // Source is same, but its state is changed: suppressed or not
        Added = 1, // Source is new
        Removed = 2,  // Source is deleted     
        ChangedValue = 3 // Source value is changed: its read-only state is passed on
    }
}
