/*
 * Describes a document wrapper: it exposes model states, properties and parameters, can switch
 * model state and update, and can write Revit family and thumbnail files or close without saving.
 */
using DynamicContentAddIn.Common.DTO;
using System.Collections.Generic;

namespace DynamicContentAddIn.Common.Models
{
    public interface IDocumentModel
    {
        // Gets the display name for the Model State
        string DisplayName { get; }

        IEnumerable<string> ModelStates { get; set; }

        string DefaultModelState { get; set; }

        IEnumerable<IPropertyModel> Properties { get; set; }

        IEnumerable<IParameterModel> Parameters { get; set; }

        DocumentDto GetDocumentProperties();

        void GenerateRevitFamily(string targetFilePath);

        /// <summary>
        /// Unlike the drawing variant, part and assembly thumbnails also need the Inventor
        /// application.
        /// </summary>
        void GeneratePartOrAssemblyDocThumbnail(Inventor.Application inventorApp, string targetFilePath);

        void GenerateDrawingDocThumbnail(string targetFilePath);
        void ChangeModelState(string modelStateName);

        void Update();

        void CloseWithoutSaving();
    }
}
