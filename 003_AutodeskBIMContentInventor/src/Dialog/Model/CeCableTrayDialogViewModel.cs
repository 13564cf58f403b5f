/*
 * Runs the cable tray connector dialog. A combobox offers the shape texts, which stay
 * index-aligned with faceShapeTypes. Picking a text sets the connector's graphics type, and once
 * both the direction and the position entity are set, the handler is asked for a new preview. The
 * constructor fills the combobox, selects its first text (which runs that update) and then starts
 * the face selection.
 */
using Autodesk.BIMContent.Inventor.Commands;
using Autodesk.BIMContent.Inventor.Utility;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Autodesk.BIMContent.Inventor.Dialog.Model
{
    /// <summary>
    /// The Ce Cable Tray Dialog View Model.
    /// </summary>
    public class CeCableTrayDialogViewModel : CeConnectorDialogViewModel
    {
        private Utility.ShapeType selectedFaceShapeType = Utility.ShapeType.Retangular;

        private ObservableCollection<string> shapeTypes;

        private string selectedConnectionType;

        private string selectedShapeType;

        /// <summary>
        /// The order must match the combobox texts, since a selected text is mapped back by its
        /// position. With one entry, index 0 is the only valid one.
        /// </summary>
        private readonly List<Utility.ShapeType> faceShapeTypes = new()
        {
            Utility.ShapeType.Retangular,
        };

        public Utility.ShapeType SelectedFaceShapeType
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
        /// The selected item index.
        /// </summary>
        public string SelectedShapeType
        {
            get => selectedShapeType;
            set
            {
                selectedShapeType = value;
                UpdateShapeTypeEvent();
                OnPropertyChanged();
            }
        }

        private bool OnConnectorUpdateFlag { get; set; }
        
        public CeCableTrayDialogViewModel(IConnectorDialogEventsHandler handler, CeConnector connector, bool isEditContext)
            : base(handler, connector, isEditContext, RevitBuiltInUtils.GetCableTrayConnectorParameters())
        {
            shapeTypes = new ObservableCollection<string>();

            for (var i = 0; i < faceShapeTypes.Count; i++)
            {
                // Append the shape type texts to combobox items.
                shapeTypes.Add(faceShapeTypes[i].AsText());
            }

            // Default shape type will be initialized.
            SelectedShapeType = shapeTypes.FirstOrDefault();
            // This runs after the default text is set, so the IndexOf in BeginSelection finds
            // index 0 rather than -1.
            BeginSelection();
        }

        /// <summary>
        /// Both change checkboxes are cleared whatever shape type is passed.
        /// </summary>
        private void UpdateControlsState(Utility.ShapeType shapeType)
        {
            ChangeHeightCheckBox = false;
            ChangeWidthCheckBox = false;
        }

        public void UpdateShapeTypeEvent()
        {
            // A text that is not in the list, such as null, gives -1, and the list indexer then
            // throws.
            var shapeTypeIndex = shapeTypes.IndexOf(SelectedShapeType);
            selectedFaceShapeType = faceShapeTypes[shapeTypeIndex];
            UpdateControlsState(selectedFaceShapeType);
            // Both branches give the same rectangular line graphics.
            switch (selectedFaceShapeType)
            {
                case Utility.ShapeType.Retangular:
                    connector.ConnectorGraphicsType = CeConnectorGraphicsType.CableTrayFittingConnectorLineRectangular;
                    break;
                default:
                    connector.ConnectorGraphicsType = CeConnectorGraphicsType.CableTrayFittingConnectorLineRectangular;
                    break;
            }

            // Update preview if selection has finished.
            if (connector.DependentDirectionEntity != null && connector.DependentPositionEntity != null)
            {
                // A preview is only asked for once both entities are picked, so an update during
                // construction does not request one unless the connector already carries both.
                handler.OnUpdatePreview();
            }
        }
        
        /// <summary>
        /// Raises when connector is updated.
        /// </summary>
        public override void OnConnectorUpdate()
        {
            // The checkboxes are cleared before the base class handles the update.
            UpdateControlsState(selectedFaceShapeType);
            base.OnConnectorUpdate();
        }
        
        /// <summary>
        /// To enter the selection of dialog.
        /// </summary>
        protected override void BeginSelection()
        {
            var shapeTypeIndex = shapeTypes.IndexOf(SelectedShapeType);
            selectedFaceShapeType = faceShapeTypes[shapeTypeIndex];
            // Selection always uses the Center face filter, whatever shape is chosen; the lookup
            // above only refreshes selectedFaceShapeType.
            handler.OnBeginSelection(FaceShapeType.Center.GetFilter(), FaceShapeType.Center, false);
        }
        
    }
}
