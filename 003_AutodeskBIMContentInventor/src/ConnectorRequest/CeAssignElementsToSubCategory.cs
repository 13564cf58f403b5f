using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Common;
using Inventor;

namespace Autodesk.BIMContent.Inventor.ConnectorRequest
{
    /// <summary>
    /// Request call when assign element to subcategory
    /// </summary>
    public class CeAssignElementsToSubCategory : CeRequest
    {
    }
}
