/*
 * Reports only the dialog outcome of a save-to-file request, as a DialogStatus.
 */
using DynamicContentAddIn.Common.DTO.Common;
using System.Diagnostics.CodeAnalysis;

namespace DynamicContentAddIn.Common.DTO
{
    [ExcludeFromCodeCoverage]
    public class SaveToFileDto
    {
        public DialogStatus Status { get; set; }
    }
}
