/*
 * Returns the outcome of a file-read dialog as a DialogStatus together with the content that was
 * read. DialogStatus has three outcomes: success, cancel and error.
 */
using DynamicContentAddIn.Common.DTO.Common;
using System.Diagnostics.CodeAnalysis;

namespace DynamicContentAddIn.Common.DTO
{
    [ExcludeFromCodeCoverage]
    public class ReadFromFileDto
    {
        public DialogStatus Status { get; set; }
        public string Content { get; set; }
    }
}
namespace DynamicContentAddIn.Common.DTO.Common
{
    public enum DialogStatus
    {
        Success,
        Cancel,
        Error
    }
}
