using Autodesk.BIMContent.Inventor.Commands;
using Autodesk.BIMContent.Inventor.Utility;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Autodesk.BIMContent.Inventor.Dialog.Model
{
    /// <summary>
    /// The Conduit dialog view model.
    /// </summary>
    public class CeConduitDialogViewModel : CeConnectorDialogViewModel
    {
        private FaceShapeType selectedFaceShapeType;

        private ObservableCollection<string> shapeTypes;

        private string selectedConnectionType;

        private string selectedShapeType;

        private readonly List<FaceShapeType> faceShapeTypes = new()
        {
            FaceShapeType.Center,
        };

        public FaceShapeType SelectedFaceShapeType
        {
            get => selectedFaceShapeType;
            set => selectedFaceShapeType = value;
        }

        /// <summary>
        /// The combobox items.
        /// </summary>
        public ObservableCollection<string> ShapeTypesCombobox
        {
            get => shapeTypes;
            set => shapeTypes = value;
        }

        /// <summary>
        /// The selected connection type.
        /// </summary>
        public string SelectedConnectionType
        {
            get => selectedConnectionType;
            set
            {
                selectedConnectionType = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The selected item index.
        /// </summary>
        public string SelectedShapeType
        {
            get => selectedShapeType;
            set
            {
                // Unlike the cable tray view model, this setter does not update the graphics or
                // start selection; the shape is read only when BeginSelection runs.
                selectedShapeType = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The contructor of Conduit dialog view model.
        /// </summary>
        /// <param name="handler">Event handler interface implementation</param>
        /// <param name="connector">The connector</param>
        /// <param name="isEditContext">IsEditContext</param>
        public CeConduitDialogViewModel(IConnectorDialogEventsHandler handler, CeConnector connector, bool isEditContext)
            : base(handler, connector, isEditContext, RevitBuiltInUtils.GetConduitConnectorParameters())
        {
            shapeTypes = new ObservableCollection<string>();

            // Keeps the combobox texts in the same order as faceShapeTypes so that BeginSelection
            // can map an index from one list to the other.
            for (var i = 0; i < faceShapeTypes.Count; i++)
            {
                // Append the shape type texts to combobox items.
                shapeTypes.Add(faceShapeTypes[i].AsText());
            }

            // Default shape type will be initialized.
            SelectedShapeType = shapeTypes.FirstOrDefault();
        }

        /// <summary>
        /// To enter the selection of dialog.
        /// </summary>
        protected override void BeginSelection()
        {
            // IndexOf gives -1 if SelectedShapeType is null or not in the list, and
            // faceShapeTypes[-1] throws, so a listed item must be selected first.
            var shapeTypeIndex = shapeTypes.IndexOf(SelectedShapeType);
            selectedFaceShapeType = faceShapeTypes[shapeTypeIndex];
            // The filter and the face shape type come from the same selected value, so selection
            // matches the chosen shape.
            handler.OnBeginSelection(selectedFaceShapeType.GetFilter(), selectedFaceShapeType, false);
        }
    }
}
