/*
 * Holds a Revit behavior, category, family name and family type name, with an IsValid flag.
 */
namespace DynamicContentAddIn.Common.DTO
{
    public class RevitClassificationDto
    {
        public string Behavior { get; set; }
        public string Category { get; set; }
        public string FamilyName { get; set; }
        public string FamilyTypeName { get; set; }
        public bool IsValid { get; set; }
    }
}
