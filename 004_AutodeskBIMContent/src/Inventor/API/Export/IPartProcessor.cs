/*
 * Processes one part document into an output directory and yields a sequence of strings.
 */
using System.Collections.Generic;
using Inventor;

namespace Autodesk.BIMContent.Inventor.API.Export
{
    internal interface IPartProcessor
    {
        IEnumerable<string> ProcessPart(PartDocument partDocument, string outputDirectory);
    }
}
