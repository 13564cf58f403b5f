using System;
using System.Collections.Generic;
using Inventor;

namespace Autodesk.BIMContent.Inventor.API.Export
{
    /// <summary>
    /// Exports a part as it is: a part with solid bodies gives its own file, a part without any
    /// gives nothing (see MultiBodyPartProcessor for parts that are split).
    /// </summary>
    internal class SimplePartProcessor : IPartProcessor
    {
        public IEnumerable<string> ProcessPart(PartDocument partDocument, string outputDirectory)
        {
            if (partDocument == null)
            {
                throw new ArgumentNullException(nameof(partDocument));
            }

            var bodies = partDocument.ComponentDefinition.SurfaceBodies;
            return bodies != null && bodies.Count > 0
                ? new List<string> { partDocument.FullDocumentName }
                : new List<string>();
        }
    }
}
