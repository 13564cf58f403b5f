/*
 * Wraps one Inventor document and runs the add-in's operations on it: exporting properties and
 * parameters as a DTO, writing a thumbnail, exporting a Revit family, switching model states,
 * updating and closing. The constructor only captures the document and its display name, and the
 * collections are assigned from outside by DocumentModelManager. Part and assembly operations
 * share private helpers that cast to either a part or an assembly. Each public part or assembly
 * method checks the document type first so those casts hold. Thumbnail generation changes
 * application display options for the capture and puts them back afterwards.
 */
using DynamicContentAddIn.Common.DTO;
using DynamicContentAddIn.Common.Utils;
using MID.AddIn.Common.Logger;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using Inventor;

namespace DynamicContentAddIn.Common.Models
{
    public class DocumentModel : IDocumentModel
    {
        /// <summary>
        /// Edge length in pixels for both thumbnail paths, used as width and height, so every
        /// thumbnail is 512 by 512.
        /// </summary>
        public static readonly int kThumbnailResolution = 512;

        // Properties

        public string DefaultModelState { get; set; }
        public string DisplayName { get; private set; }
        public IEnumerable<string> ModelStates { get; set; }
        public IEnumerable<IPropertyModel> Properties { get; set; }
        public IEnumerable<IParameterModel> Parameters { get; set; }
        public Document InventorDocument { get; private set; }

        // Constructors

        public DocumentModel() { }

        /// <summary>
        /// The collections stay null here until assigned; the manager assigns them for parts and
        /// assemblies but not for drawings.
        /// </summary>
        public DocumentModel(Document document)
        {
            DisplayName = document.DisplayName;
            InventorDocument = document;
        }

        // Methods

        public DocumentDto GetDocumentProperties()
        {
            // When Properties or Parameters is null, the null-conditional leaves the matching DTO
            // array null rather than empty, so consumers must handle null.
            var documentDto = new DocumentDto
            {
                IProperties = Properties?.Select(p => p.ToDTO()).ToArray(),
                Parameters = Parameters?.Select(p => p.ToDTO()).ToArray(),
            };

            return documentDto;
        }
        public void GeneratePartOrAssemblyDocThumbnail(Application inventorApp, string targetFilePath)
        {
            Logger.Info($"Start GeneratePartOrAssemblyDocThumbnail, targetFilePath: {targetFilePath}");

            // The type check must come before GetObjectVisibility and GetSceneObject, whose casts
            // assume a part or else an assembly.
            if (!(InventorDocument.IsPartDocument() || InventorDocument.IsAssemblyDocument()))
            {
                Logger.Error("Thumbnails can only be generated for parts or assemblies.");
                throw new InvalidOperationException("Thumbnails can only be generated for parts or assemblies.");
            }

            var objectVisibility = GetObjectVisibility();

            // Save the current visibility settings
            var workFeaturesState = objectVisibility.AllWorkFeatures;
            var sketchesState = objectVisibility.Sketches;
            var sketches3DState = objectVisibility.Sketches3D;
            // Display options belong to the application rather than the document, so changing them
            // affects every open view; their values are captured before the try so the finally
            // block can restore them.
            var show3DIndicatorState = inventorApp.DisplayOptions.Show3DIndicator;
            var solidLinesState = inventorApp.DisplayOptions.SolidLinesForHiddenEdges;
            var silhouettesState = inventorApp.DisplayOptions.DisplaySilhouettes;

            // The finally block restores every saved setting even if camera setup or SaveAsBitmap
            // throws, and the exception still propagates to the caller.
            try
            {
                // Hide all objects that we don't need
                objectVisibility.AllWorkFeatures = false;
                objectVisibility.Sketches = false;
                objectVisibility.Sketches3D = false;
                inventorApp.DisplayOptions.Show3DIndicator = false;
                inventorApp.DisplayOptions.SolidLinesForHiddenEdges = false;
                inventorApp.DisplayOptions.DisplaySilhouettes = false;

                // Both colours are pure white (255, 255, 255).
                var backgroundColor = inventorApp.TransientObjects.CreateColor(255, 255, 255);
                var environmentColor = inventorApp.TransientObjects.CreateColor(255, 255, 255);
                var sceneObject = GetSceneObject();

                // A new transient camera targets the component definition from the isometric
                // top-right orientation, and Fit frames the whole model before the bitmap is
                // captured.
                var camera = inventorApp.TransientObjects.CreateCamera();
                camera.SceneObject = sceneObject;
                camera.ViewOrientationType = ViewOrientationTypeEnum.kIsoTopRightViewOrientation;
                camera.Fit();
                camera.ApplyWithoutTransition();

                Logger.Info($"Call camera.SaveAsBitmap for {kThumbnailResolution} * {kThumbnailResolution} resolution");

                camera.SaveAsBitmap(targetFilePath, kThumbnailResolution, kThumbnailResolution, backgroundColor, environmentColor);

                Logger.Info("Call camera.SaveAsBitmap successfully");
            }
            finally
            {
                // Restore visibility states
                objectVisibility.AllWorkFeatures = workFeaturesState;
                objectVisibility.Sketches = sketchesState;
                objectVisibility.Sketches3D = sketches3DState;
                inventorApp.DisplayOptions.Show3DIndicator = show3DIndicatorState;
                inventorApp.DisplayOptions.SolidLinesForHiddenEdges = solidLinesState;
                inventorApp.DisplayOptions.DisplaySilhouettes = silhouettesState;
            }

            Logger.Info("End GeneratePartOrAssemblyDocThumbnail");
        }

        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public void GenerateDrawingDocThumbnail(string targetFilePath)
        {
            Logger.Info($"Start GenerateDrawingDocThumbnail, targetFilePath: {targetFilePath}");

            try
            {
                // A model built with the parameterless constructor has no document, so the method
                // returns without writing a file.
                if (InventorDocument == null) return;

                // This InvalidOperationException is neither a COMException nor an
                // ArgumentException, so the catch filter below lets it reach the caller.
                if (!InventorDocument.IsDrawingDocument())
                {
                    var error = "Thumbnails can only be generated for drawings (dwg / idw).";
                    Logger.Error(error);
                    throw new InvalidOperationException(error);
                }

                // A drawing without a thumbnail also returns without writing a file and without
                // logging the end message.
                if (InventorDocument.Thumbnail == null) return;

                // Wraps the thumbnail's native handle as a placeable WMF metafile; the using
                // declaration disposes it when the try block ends.
                using var pTemp = new Metafile(
                new IntPtr(InventorDocument.Thumbnail.Handle),
                new WmfPlaceableFileHeader());

                // GetThumbnailImage requires an abort delegate, and ThumbnailCallback always
                // returns false, meaning never abort.
                var callBack = new Image.GetThumbnailImageAbort(ThumbnailCallback);

                // Scales the metafile to exactly 512 by 512 whatever its aspect ratio, then writes
                // the bitmap to targetFilePath.
                using var image = pTemp.GetThumbnailImage(kThumbnailResolution, kThumbnailResolution, callBack, IntPtr.Zero) as Bitmap;
                image.Save(targetFilePath);
            }
            catch (System.Exception ex) when (ex is COMException || ex is ArgumentException)
            {
                // COM and argument failures are logged and swallowed, so the caller cannot tell
                // failure from success except by checking whether the file was written.
                Logger.Error("Can not generate a thumbnail due to the following exception: " + ex.Message);
                return;
            }

            Logger.Info("End GenerateDrawingDocThumbnail");
        }

        private bool ThumbnailCallback()
        {
            return false;
        }

        public void GenerateRevitFamily(string targetFilePath)
        {
            Logger.Info($"Start GenerateRevitFamily, targetFilePath: {targetFilePath}");

            // Checked before GetBIMComponent, which assumes a part or else an assembly.
            if (!(InventorDocument.IsPartDocument() || InventorDocument.IsAssemblyDocument()))
            {
                Logger.Error("RFA files can only be generated for parts or assemblies.");
                throw new InvalidOperationException("RFA files can only be generated for parts or assemblies.");
            }

            try
            {
                Logger.Info($"Call ExportBuildingComponent to targetFilePath: {targetFilePath}");

                var bimComponent = GetBIMComponent();
                bimComponent.ExportBuildingComponent(targetFilePath);

                Logger.Info("End GenerateRevitFamily");
            }
            catch (COMException comEx)
            {
                // The COM error is logged with details but rethrown as an
                // InvalidOperationException without the inner exception, so callers see only the
                // generic message.
                Logger.Error("Error in GenerateRevitFamily", comEx);
                throw new InvalidOperationException("Failed to export RFA.");
            }
        }

        public void ChangeModelState(string modelStateName)
        {
            if (!(InventorDocument.IsPartDocument() || InventorDocument.IsAssemblyDocument()))
                throw new InvalidOperationException("Document must be a part or an assembly.");

            // Validating against the stored names first means an unknown name raises
            // ArgumentException rather than a COM error from the indexer; matching is exact,
            // case-sensitive string equality, and a null ModelStates makes Contains throw
            // ArgumentNullException.
            if (!ModelStates.Contains(modelStateName))
                throw new ArgumentException($"Model state {modelStateName} does not exist.");

            if (InventorDocument.IsPartDocument())
                ((PartDocument)InventorDocument).ComponentDefinition.ModelStates[modelStateName].Activate();
            else
                ((AssemblyDocument)InventorDocument).ComponentDefinition.ModelStates[modelStateName].Activate();
        }

        public void Update()
        {
            InventorDocument.Update2(true);
        }

        public void CloseWithoutSaving()
        {
            InventorDocument.Close(true);
        }

        // Private Methods

        private object GetSceneObject()
        {
            // Any document that is not a part is cast to AssemblyDocument, so callers must have
            // checked the type, or the cast throws InvalidCastException.
            return InventorDocument.IsPartDocument()
                  ? ((PartDocument)InventorDocument).ComponentDefinition
                  : ((AssemblyDocument)InventorDocument).ComponentDefinition;
        }

        private BIMComponent GetBIMComponent()
        {
            // Same part-or-assembly assumption as GetSceneObject; GenerateRevitFamily checks the
            // type before calling.
            return InventorDocument.IsPartDocument()
                  ? ((PartDocument)InventorDocument).ComponentDefinition.BIMComponent
                  : ((AssemblyDocument)InventorDocument).ComponentDefinition.BIMComponent;
        }

        private ObjectVisibility GetObjectVisibility()
        {
            // Same part-or-assembly assumption; GeneratePartOrAssemblyDocThumbnail checks the type
            // before calling.
            return InventorDocument.IsPartDocument()
                    ? ((PartDocument)InventorDocument).ObjectVisibility
                    : ((AssemblyDocument)InventorDocument).ObjectVisibility;
        }

    }
}
