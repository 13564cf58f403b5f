using Autodesk.BIMContent.Inventor.Commands;
using Autodesk.BIMContent.Inventor.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Autodesk.BIMContent.Inventor.Dialog.Model
{
    /// <summary>
    /// ViewModel of Create Connector dialog<br/>
    /// Get all entity with items need to displayed on UI<br/>
    /// Update and clear all data of CreateConnectorDialog<br/>
    /// All action performed in CreateConnectorDialog will perform here via View
    /// </summary>
    public class CePipeDialogViewModel : CeConnectorDialogViewModel
    {
        // readonly fields
        private readonly List<FaceShapeType> faceShapeTypes = new() { FaceShapeType.Center };

        //private and public fields
        private FaceShapeType selectedFaceShapeType = FaceShapeType.Center;
        private ObservableCollection<string> shapeTypes;
        private string selectedShapeType;
        private ObservableCollection<Enum> systemTypeEnums;
        private Enum selectedSystemTypeEnum;
        #region Binding and Property

        /// <summary>
        /// Get and set the selected faceShape
        /// </summary>
        public FaceShapeType SelectedFaceShapeType
        {
            get => selectedFaceShapeType;
            set => selectedFaceShapeType = value;
        }

        public ObservableCollection<Enum> SystemTypeEnumsCombobox
        {
            set => systemTypeEnums = value;
            get => systemTypeEnums;
        }
        public Enum SelectedSystemTypeEnum
        {
            set
            {
                selectedSystemTypeEnum = value;
                // Writing the behavior's current value before refreshing the type parameters means
                // the refreshed list reflects the new system type.
                connectorBehavior.CurrentParameterValue = value;
                GetListTypeParameter();
                OnPropertyChanged(nameof(SelectedSystemTypeEnum));
            }
            get => selectedSystemTypeEnum;
        }

        /// <summary>
        /// All item of ShapeTypesCombobox
        /// </summary>
        public ObservableCollection<string> ShapeTypesCombobox
        {
            set => shapeTypes = value;
            get => shapeTypes;
        }

        /// <summary>
        /// The selected shape type of PipeConnector
        /// </summary>
        public string SelectedShapeType
        {
            set
            {
                // V9.0 set the selected shape here.
                selectedShapeType = value;
                OnPropertyChanged(nameof(SelectedShapeType));
            }
            get => selectedShapeType;
        }

        public Enum SelectedPipeGeneralEnumeration
        {
            get => connectorBehavior.CurrentParameterValue as Enum;
            set
            {
                // A null from the combo box is not written through, but the change is still raised
                // so the binding re-reads the behavior's value.
                if (value != null)
                {
                    connectorBehavior.CurrentParameterValue = value;
                    GetListTypeParameter();
                }
                OnPropertyChanged(nameof(SelectedPipeGeneralEnumeration));
            }
        }
        public List<Enum> PipeGeneralEnumerations => connectorBehavior.ControlParameterVisibleEnum;
        /// <summary>
        /// Construct the pipe connector dialog and start the face selection
        /// </summary>
        public CePipeDialogViewModel(IConnectorDialogEventsHandler handler, API.InventorInternal.CeConnector connector, bool isEditContext) : base(handler, connector, isEditContext, API.InventorInternal.RevitBuiltInUtils.GetPipeConnectorParameters())
        {
            // Runs before the combo lists are built, so the setter's refresh of type parameters
            // sees the control parameter's current value and not a cleared one.
            SelectedSystemTypeEnum = connectorBehavior.CurrentParameterValue;
            //Create SystemClassification display combobox
            systemTypeEnums = new ObservableCollection<Enum>();
            foreach (var item in connectorBehavior.ControlParameterVisibleEnum)
            {
                systemTypeEnums.Add(item);
            }
            //Create Face ShaType ComboBox
            shapeTypes = new ObservableCollection<string>();
            for (var i = 0; i < faceShapeTypes.Count; i++)
            {
                shapeTypes.Add(faceShapeTypes[i].AsText());
            }
            //set ShaType Default
            SelectedShapeType = shapeTypes.FirstOrDefault();
            //Open dialog and Enabled select face
            BeginSelection();
        }
        #endregion
        #region overrideAction
        protected override void BeginSelection()
        {
            // IndexOf gives -1 when SelectedShapeType is null or not in the list, and indexing
            // faceShapeTypes with -1 throws, so the selection must stay one of the built items.
            int index = shapeTypes.IndexOf(SelectedShapeType);
            selectedFaceShapeType = faceShapeTypes[index];
            handler.OnBeginSelection(selectedFaceShapeType.GetFilter(), selectedFaceShapeType, false);
        }
        #endregion
    }
}
