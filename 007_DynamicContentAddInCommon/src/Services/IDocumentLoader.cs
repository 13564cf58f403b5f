/*
 * Declares four document operations: loading by path, optionally visible; loading as a copy under
 * a top folder; or fetching one already open. Each returns a DocumentLoader.Result.
 */
using Inventor;

namespace DynamicContentAddIn.Common.Services
{
    public interface IDocumentLoader
    {
        DocumentLoader.Result LoadDocument(string documentPath);
        DocumentLoader.Result LoadDocument(string documentPath, bool openVisible);
        DocumentLoader.Result LoadDocumentAsCopy(string topFolderPath, string documentFilePath);
        DocumentLoader.Result GetOpenDocument(string documentPath);
    }
}
