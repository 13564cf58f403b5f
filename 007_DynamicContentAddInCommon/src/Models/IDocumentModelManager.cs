/*
 * Wraps an Inventor document in an IDocumentModel through one factory method.
 */
using DynamicContentAddIn.Common.DTO;

namespace DynamicContentAddIn.Common.Models
{
    public interface IDocumentModelManager
    {
        IDocumentModel FromInventorDocument(Inventor.Document inventorDoc);
    }
}
