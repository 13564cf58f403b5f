/*
 * Defines plain data objects for output generation: named inputs with values and units, requested
 * output types with their model states, and a result holding the produced files, a success flag
 * and a report. None of them has logic, and each is excluded from code coverage.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace DynamicContentAddIn.Common.DTO
{
    [ExcludeFromCodeCoverage]
    public class InputDto
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public bool IsProperty { get; set; }
        public string UnitType { get; set; }
    }

    [ExcludeFromCodeCoverage]
    public class RequestedOutputDto
    {
        public string Type { get; set; }
        /// <summary>
        /// One requested type can name several model states, while each OutputFileDto carries a
        /// single ModelState.
        /// </summary>
        public string[] ModelStates { get; set; }
    }

    [ExcludeFromCodeCoverage]
    public class OutputFileDto
    {
        public string Type { get; set; }
        public string ModelState { get; set; }
        public string FilePath { get; set; }
    }

    [ExcludeFromCodeCoverage]
    public class GenerateOutputsResultDto
    {
        public bool Success { get; set; }
        public OutputFileDto[] OutputFiles { get; set; }
        public string Report { get; set; }
    }
}
