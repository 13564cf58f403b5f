namespace Autodesk.InventorAddins.Common
{
    /// <summary>
    /// The kind of menu a context menu group adds its items to.
    /// </summary>
    public enum ContextMenuGroupType
    {
        eContextMenu,
        eRadialMarkingMenu,
        eLinearMarkingMenu,
    }
}
