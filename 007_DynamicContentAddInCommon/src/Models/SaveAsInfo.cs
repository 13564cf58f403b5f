namespace DynamicContentAddIn.Common.Models
{
    // class used for SaveCopyAs & RenameDoc API
    public class SaveAsInfo
    {
        public string DestinationFileName { get; set; }
        public string SourceFileName { get; set; }
    }
}
