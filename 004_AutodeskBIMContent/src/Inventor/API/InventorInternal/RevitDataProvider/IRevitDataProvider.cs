/*
 * Supplies the Revit parameter groups and the parameters that belong to a given group.
 */
using System.Collections.Generic;
using Autodesk.BIMContent.Inventor.API.Revit;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal.RevitDataProvider
{
    internal interface IRevitDataProvider
    {
        IEnumerable<IRevitGroup> GetRevitGroups();

        IEnumerable<IRevitParameter> GetRevitParameters(IRevitGroup revitGroup);
    }
}
