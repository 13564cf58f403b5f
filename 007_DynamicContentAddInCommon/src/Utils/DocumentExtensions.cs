using Inventor;

namespace DynamicContentAddIn.Common.Utils
{
    /// <summary>
    /// Document type tests, read from the document's type.
    /// </summary>
    public static class DocumentExtensions
    {
        public static bool IsPartDocument(this Document document)
        {
            return document.DocumentType == DocumentTypeEnum.kPartDocumentObject;
        }

        public static bool IsAssemblyDocument(this Document document)
        {
            return document.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject;
        }

        public static bool IsDrawingDocument(this Document document)
        {
            return document.DocumentType == DocumentTypeEnum.kDrawingDocumentObject;
        }

        /// <summary>
        /// A missing document (no active document) is not supported.
        /// </summary>
        public static bool IsMIDSupportedAssemblyDocument(this Document document)
        {
            return document != null && document.IsAssemblyDocument();
        }
    }
}
