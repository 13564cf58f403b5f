/*
 * Names the two sketch kinds, planar and 3D; Planar is declared first, so it is 0 and the default.
 */
using System.IO;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.Export;
using Autodesk.BIMContent.BCD.Model;
using Autodesk.BIMContent.Inventor.API;
using File = System.IO.File;

namespace Autodesk.BIMContent.Inventor.API.Export
{
    public enum SketchType
    {
        Planar,
        Sketch3D,
    }
}
