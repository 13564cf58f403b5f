/*
 * Pairs a document's location with its name as two plain strings.
 */
namespace DynamicContentAddIn.Common.DTO
{
    public class DocumentFileInfoDto
    {
        public string Location { get; set; }
        public string Name { get; set; }
    }
}
