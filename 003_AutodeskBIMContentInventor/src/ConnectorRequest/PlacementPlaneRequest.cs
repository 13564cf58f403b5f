/*
 * Lists the placement-plane requests; RemovePlacementPlane is an alias for Remove, and both equal
 * 0.
 */
namespace Autodesk.BIMContent.Inventor.ConnectorRequest
{
    public enum PlacementPlaneRequest
    {
        Remove,
        Redefine,
        RemovePlacementPlane = Remove
    }
}
