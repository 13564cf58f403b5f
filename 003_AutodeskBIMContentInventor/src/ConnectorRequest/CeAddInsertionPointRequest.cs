using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Common;
using Inventor;

namespace Autodesk.BIMContent.Inventor.ConnectorRequest
{
    /// <summary>
    /// Request call when add insetion point
    /// </summary>
    internal class CeAddInsertionPointRequest : CeRequest
    {
    }
}
