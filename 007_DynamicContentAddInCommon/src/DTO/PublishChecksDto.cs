/*
 * Reports two dirty flags, one for the document and one for Revit parameters.
 */
using DynamicContentAddIn.Common.DTO;

namespace DynamicContentAddIn.Common.DTO
{
    public class PublishChecksDto
    {
        public bool IsDocumentDirty { get; set; }
        public bool AreRevitParametersDirty { get; set; }
    }
}
