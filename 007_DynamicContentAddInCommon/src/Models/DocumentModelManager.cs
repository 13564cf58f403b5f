/*
 * Builds DocumentModel instances from Inventor documents by reading model state names, selected
 * iProperties and supported parameters from parts and assemblies. Drawings get a bare model with
 * only the document and its name. The model-state and parameter results are deferred LINQ queries
 * over live Inventor collections, so they are evaluated when consumers enumerate them, not once
 * here.
 */
using DynamicContentAddIn.Common.Utils;
using Inventor;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace DynamicContentAddIn.Common.Models
{
    public class DocumentModelManager : IDocumentModelManager
    {
        private DocumentModelManager() { }
        /// <summary>
        /// The private constructor keeps creation inside the class, while the public setter lets
        /// another IDocumentModelManager replace the shared instance.
        /// </summary>
        public static IDocumentModelManager Instance { get; set; } = new DocumentModelManager();

        public IDocumentModel FromInventorDocument(Document inventorDoc)
        {
            // Drawings are currently unsupported
            if (inventorDoc.IsDrawingDocument()) return new DocumentModel(inventorDoc);

            // Extracted once so the same query feeds both ModelStates and DefaultModelState.
            var modelStates = ExtractModelStates(inventorDoc);

            // DefaultModelState is the first name the collection yields when this runs, or null
            // when ExtractModelStates returned null.
            return new DocumentModel(inventorDoc)
            {
                ModelStates = modelStates,
                Properties = ExtractProperties(inventorDoc),
                Parameters = ExtractParameters(inventorDoc),
                DefaultModelState = modelStates?.FirstOrDefault(),
            };
        }

        /// <summary>
        /// Returns null, not an empty sequence, for documents that are neither parts nor assemblies
        /// or whose definition has no ModelStates collection.
        /// </summary>
        private IEnumerable<string> ExtractModelStates(Document inventorDoc)
        {
            if (inventorDoc.IsPartDocument())
            {
                var partCompDef = ((PartDocument)inventorDoc).ComponentDefinition;
                if (partCompDef.ModelStates != null)
                    return partCompDef.ModelStates.Cast<ModelState>().Select(modelState => modelState.Name);
            }
            else if (inventorDoc.IsAssemblyDocument())
            {
                var assemblyCompDef = ((AssemblyDocument)inventorDoc).ComponentDefinition;
                if (assemblyCompDef.ModelStates != null)
                    return assemblyCompDef.ModelStates.Cast<ModelState>().Select(modelState => modelState.Name);
            }
            return null;
        }

        private IEnumerable<ParameterModel> ExtractParameters(Document inventorDoc)
        {
            Parameters parameters = null;

            if (inventorDoc.IsPartDocument())
            {
                parameters = ((PartDocument)inventorDoc).ComponentDefinition.Parameters;
            }
            else if (inventorDoc.IsAssemblyDocument())
            {
                parameters = ((AssemblyDocument)inventorDoc).ComponentDefinition.Parameters;
            }

            // Documents that are neither parts nor assemblies get an empty list, unlike
            // ExtractModelStates, which returns null.
            return parameters != null
               ? parameters.Cast<Parameter>().Where(p => ParameterIsSupported(p)).Select(p => ParameterModel.FromInventorParameter(p))
               : new List<ParameterModel>();
        }

        private bool ParameterIsSupported(Parameter p)
        {
            // Keeps user or model parameters that the IsIndependentParameter extension accepts,
            // and only those whose Parent is a Document, dropping parameters owned by anything
            // else.
            if ((p.IsUserParameter() || p.IsModelParameter()) && p.IsIndependentParameter())
                return p.Parent is Document;
            else
                return false;
        }

        private IEnumerable<PropertyModel> ExtractProperties(Document inventorDoc)
        {
            var summaryInfoProps = new string[] { "Author", "Comments", "Keywords", "Subject", "Title" };
            var docSummaryInfoProps = new string[] { "Category", "Company", "Manager" };
            // Design Tracking Properties is read twice, here under Project and the physical names
            // under Physical, so one Inventor property set feeds two groups.
            var designTrackingProps = new string[] { "Authority", "Catalog Web Link", "Cost",
                                                    "Creation Time", "Designer", "Description",
                                                    "Engineer", "Part Number", "Stock Number", "Project", "Vendor" };
            var physicalProps = new string[] { "Mass", "Material" };

            // Each AddProperties call pairs an Inventor property set name with a group label and
            // the property names to take from it, AddAllProperties takes the user-defined set
            // under User without a name list, and Map produces the resulting sequence.
            return new PropertyMapper()
                .AddProperties(inventorDoc, "Inventor Summary Information", "Summary", summaryInfoProps)
                .AddProperties(inventorDoc, "Inventor Document Summary Information", "Summary", docSummaryInfoProps)
                .AddProperties(inventorDoc, "Design Tracking Properties", "Project", designTrackingProps)
                .AddProperties(inventorDoc, "Design Tracking Properties", "Physical", physicalProps)
                .AddAllProperties(inventorDoc, "Inventor User Defined Properties", "User")
                .Map();
        }
    }
}
