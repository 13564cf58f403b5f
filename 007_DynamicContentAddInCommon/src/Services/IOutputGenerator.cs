/*
 * Declares generating files for a document under a top folder from input values and requested
 * outputs, returning the files produced.
 */
using DynamicContentAddIn.Common.DTO;
using System.Collections.Generic;
using static DynamicContentAddIn.Common.Services.OutputGenerator;

namespace DynamicContentAddIn.Common.Services
{
    public interface IOutputGenerator
    {
        IEnumerable<OutputFile> GenerateOutputs(string topFolderPath, string documentPath, IEnumerable<OutputGenerator.Input> inputs, IEnumerable<OutputGenerator.Output> outputsToGenerate);
    }
}
