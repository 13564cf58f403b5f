/*
 * Reads and writes product definition metadata through the Inventor application. It also copies
 * definitions for a save-as described by SaveAsInfo and reports whether any definitions exist.
 */
using DynamicContentAddIn.Common.Models;
using MID.AddIn.Common;

namespace DynamicContentAddIn.Common.Services
{
    public interface IProductDefinitionsRepository
    {
        Result<string> GetMetaData(Inventor.Application inventorApp);

        Result<bool> PutMetaData(Inventor.Application inventorApp, string data);

        bool CopyDefinitions(Inventor.Application inventorApp, SaveAsInfo saveAsInfo);

        bool AnyProductDefinitions(Inventor.Application inventorApplication);
    }
}
