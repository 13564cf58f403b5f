/*
 * Exposes a property's ID, display name, value and category, all settable, and ToDTO copies them
 * into a PropertyDto.
 */
using static DynamicContentAddIn.Common.DTO.DocumentDto;
using System.Runtime.CompilerServices;

namespace DynamicContentAddIn.Common.Models
{
    public interface IPropertyModel
    {
        // Unique ID for parameter/property
        string UniqueId { get; set; }

        string DisplayName { get; set; }

        string Value { get; set; }

        string Category { get; set; }

        PropertyDto ToDTO();
    }
}
