/*
 * Drives the electrical connector dialog: the base view model is built with the electrical
 * connector parameters, and this class exposes the connector's system-type value to two bound
 * comboboxes. Both SelectedSystemTypeEnum and SelectedElectricalGeneralEnumeration write the same
 * connectorBehavior.CurrentParameterValue and then call GetListTypeParameter, so a change made
 * through either one refreshes the dependent list. The constructor pushes the current value back
 * through the setter, copies the visible enums, and then starts face selection.
 */
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.InventorInternal.Revit.Enums;
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.Inventor.Commands;
using Autodesk.BIMContent.Inventor.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Autodesk.BIMContent.Inventor.Dialog.Model
{
    public class CeElectricalDialogViewModel : CeConnectorDialogViewModel
    {
        #region Fields

        /// <summary>
        /// Only changed through SelectedFaceShapeType, so when the constructor calls BeginSelection
        /// it still holds the enum's default value.
        /// </summary>
        private FaceShapeType selectedFaceShapeType;
        private string selectedSystemType;
        private ObservableCollection<Enum> systemTypeEnums;
        private Enum selectedSystemTypeEnum;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Provides the selected interior face.
        /// </summary>
        public FaceShapeType SelectedFaceShapeType
        {
            get => selectedFaceShapeType;
            set => selectedFaceShapeType = value;
        }

        /// <summary>
        /// Enumeration for System Type Combobox.
        /// </summary>
        public ObservableCollection<Enum> SystemTypeEnumsCombobox
        {
            get => systemTypeEnums;
            set => systemTypeEnums = value;
        }

        public Enum SelectedSystemTypeEnum
        {
            get => selectedSystemTypeEnum;
            set
            {
                // Kept in its own field as well as written to the connector, so the getter returns
                // this field rather than re-reading connectorBehavior.
                selectedSystemTypeEnum = value;
                connectorBehavior.CurrentParameterValue = value;
                GetListTypeParameter();
                OnPropertyChanged(nameof(SelectedSystemTypeEnum));
            }
        }

        public Enum SelectedElectricalGeneralEnumeration
        {
            get => connectorBehavior.CurrentParameterValue as Enum;
            set
            {
                // A null from the binding is ignored, but the change notice is still raised so the
                // control re-reads the unchanged value from the getter.
                if (value != null)
                {
                    connectorBehavior.CurrentParameterValue = value;
                    GetListTypeParameter();
                }
                OnPropertyChanged(nameof(SelectedElectricalGeneralEnumeration));
            }
        }

        /// <summary>
        /// Returns the behavior's live list, unlike SystemTypeEnumsCombobox, which is a copy taken
        /// in the constructor.
        /// </summary>
        public List<Enum> ElectricalGeneralEnumerations => connectorBehavior.ControlParameterVisibleEnum;

        #endregion Props

        #region Consturctor

        public CeElectricalDialogViewModel(IConnectorDialogEventsHandler handler, CeConnector connector, bool isEditContext)
            : base(handler, connector, isEditContext, RevitBuiltInUtils.GetElectricalConnectorParameters())
        {
            // Goes through the setter so GetListTypeParameter runs once before the combobox list
            // below is filled.
            SelectedSystemTypeEnum = connectorBehavior.CurrentParameterValue;
            systemTypeEnums = new ObservableCollection<Enum>();
            foreach (var item in connectorBehavior.ControlParameterVisibleEnum)
            {
                systemTypeEnums.Add(item);
            }
            BeginSelection();
        }

        #endregion Constructor

        /// <summary>
        /// Updates the view state and visible elements of the active selection to display
        /// the prompt string, and does additional initialization such as to set up the
        /// necessary event connections and to initialize things like command controls.
        /// </summary>
        protected override void BeginSelection()
        {
            handler.OnBeginSelection(FaceShapeTypeTextExtender.GetFilter(selectedFaceShapeType),
                                     selectedFaceShapeType,
                                     false);
        }
    }
}
