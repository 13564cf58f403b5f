/*
 * Builds the export-ready IBIMDocument from the four metadata managers. The names, category and
 * behaviour template come from the parameters manager. The connectors, parameters, transformation
 * data, void bodies and subcategories are filtered or copied across from their managers.
 */
using Autodesk.BIMContent.BCD.Model;
using Autodesk.BIMContent.Inventor.API.Common.Utility;
using Autodesk.BIMContent.Inventor.API.Export;
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.Inventor.API.Utility;
using Inventor;
using Path = System.IO.Path;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    internal static class CePackageDataConverter
    {
        /// <summary>
        /// Output format conversions from deserialized meta datatype to export formats.
        /// </summary>
        public static IBIMDocument GetBimDocument(CeParametersManager paramMgr, CeConnectorManager connectorMgr, CeTransformationManager transformationMgr, CeVoidGeometryManager voidGeometryManager)
        {
            var doc = paramMgr.Document;
            RevitUnitSystem unitSystem = InventorUtils.GetDocumentUnits(doc);

            var bimDoc = new CeBIMDocument();
            var bimRevitData = new CeRevitBehavior();

            bimDoc.DocumentName = paramMgr.Document.FullDocumentName;
            bimDoc.DocumentCAD = DocumentCAD.Inventor;

            bimDoc.CategoryName = paramMgr.RevitCategory?.Name;

            // An empty or invalid type name falls back to "Standard".
            bimDoc.FamilyTypeName = UpdateUtils.GetValidatedStringOrDefaultValue(paramMgr.FamilyTypeNameParameter.AsString(), "Standard");

            var revitRequestedFamilyName = paramMgr.RevitFamilyName;
            var inventorFileName = Path.GetFileNameWithoutExtension(InventorUtils.StripModelStateNameFromDocumentPath(paramMgr.Document.FullDocumentName));

            // Uses the Revit family name when it is valid, otherwise the file name without
            // extension after any model state is stripped. For example, a document named
            // Bracket.ipt with no requested name yields "Bracket".
            bimDoc.FamilyName = UpdateUtils.GetValidatedStringOrDefaultValue(revitRequestedFamilyName, inventorFileName);

            var systemFamilyTemlpate = RevitUtils.GetSystemFamilyTemplateName(paramMgr.RevitCategory?.TypeId);
            // A system family template for the category wins; otherwise the behaviour type file
            // name is used.
            bimRevitData.TemplateName = string.IsNullOrEmpty(systemFamilyTemlpate) ? paramMgr.BehaviorTypeFileName : systemFamilyTemlpate;

            bimRevitData.UnitSystem = unitSystem;

            bimDoc.Behavior = bimRevitData;

            // Add all non removed connectors to the output data
            bimDoc.Connectors = connectorMgr.Connectors.Values.Where(x => x.DisplayState != ConnectorDisplayState.Suppressed && x.DisplayState != ConnectorDisplayState.Removed);

            // Changes the associations on the manager's own parameter objects in place: type
            // parameters always become Type, and instance parameters still at Default become Type.
            paramMgr.RevitTypeParameters.ForEach(e => e.Association = InstanceTypeAssociation.Type);
            paramMgr.RevitParameters.ForEach(p => p.Association = p.Association == InstanceTypeAssociation.Default ? InstanceTypeAssociation.Type : p.Association);

            //Bind parameters from export
            var rvtParams = paramMgr.RevitParameters.Concat(paramMgr.RevitTypeParameters)
                .Where(x => x.Value.Type != ParameterDataType.Unknown && x.Value.Type != ParameterDataType.Text).ToList();
            bimDoc.Parameters = rvtParams;

            //Bind transformation elements
            bimDoc.TransformationElements = transformationMgr.Elements.Values;
            bimDoc.FlipNormal = transformationMgr.FlipPlaneNormal;
            bimDoc.PlaneOrientationAngle = transformationMgr.PlaneOrientationAngle;

            //Bind Void Geometry
            List<VoidBodyInfo> voidGeomList = new List<VoidBodyInfo>();

            foreach (var voidGeometry in voidGeometryManager.VoidBodies)
            {
                // A void body is exported only when it has a dependent entity, is not suppressed
                // and has a non-empty geometry file path.
                if (voidGeometry.Value.DependentEntity != null &&
                    voidGeometry.Value.DisplayState != VBNodeDisplayState.Supressed &&
                    !String.IsNullOrEmpty(voidGeometry.Value.GeometryFilePath))
                {
                    VoidBodyInfo voidGeom = new VoidBodyInfo()
                    {
                        FilePath = voidGeometry.Value.GeometryFilePath,
                        Parents = voidGeometry.Value.Parents,
                        ElementName = voidGeometry.Value.GeometryReferenceName
                    };
                    voidGeomList.Add(voidGeom);
                }
            }

            bimDoc.VoidElements = voidGeomList;

            // Bind Subcategory geometric information
            bimDoc.SubCategoryElements = paramMgr.GetAllSubCategories();

            return bimDoc;
        }
    }
}
