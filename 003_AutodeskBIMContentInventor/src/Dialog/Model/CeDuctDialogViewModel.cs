using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.InventorInternal.Revit.Enums;
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.Inventor.Commands;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

namespace Autodesk.BIMContent.Inventor.Dialog.Model
{
    /// <summary>
    /// Duct connector dialog state: keeps the shape and system-type combo selections in step with
    /// the connector behavior parameters, and enables only the size controls that match the chosen
    /// shape.
    /// </summary>
    public class CeDuctDialogViewModel : CeConnectorDialogViewModel
    {
        #region Fields

        /// <summary>
        /// Built-in id of the profile (shape) parameter; both the constructor and
        /// SelectedShapeTypeEnum look it up in ConnectorBehaviorParameters by this id.
        /// </summary>
        private const long ProfileTypeParameterId = -1133400L;

        private bool circularUIEnabled;

        private bool ovalRectangleUIEnabled;
        private Enum selectedSystemTypeEnum;
        private Enum selectedShapeTypeEnum;
        private ObservableCollection<Enum> systemTypeEnums;
        private ObservableCollection<Enum> shapeTypeEnums;
        private DuctSystemType selectedPipeSystemType;
        private bool checkboxStateRestored;

        #endregion Fields

        #region Properties
        /// <summary>
        /// Controls the State Checkbox and labels for the Circular Shape.
        /// </summary>
        public bool CircularUIEnabled
        {
            get { return circularUIEnabled; }
            set 
            { 
                circularUIEnabled = value; 
                OnPropertyChanged(nameof(CircularUIEnabled));
            }
        }

        /// <summary>
        /// Controls the State Checkbox and labels for the Oval and Rectangular Shapes.
        /// </summary>
        public bool OvalRectangleUIEnabled
        {
            get { return ovalRectangleUIEnabled; }
            set 
            { 
                ovalRectangleUIEnabled = value; 
                OnPropertyChanged(nameof(OvalRectangleUIEnabled));
            }
        }
        /// <summary>
        /// Provide the enum type of the profile type parameter, bound to the combobox.
        /// </summary>
        public Enum SelectedShapeTypeEnum
        {
            get
            {
                return selectedShapeTypeEnum;
            }
            set
            {
                selectedShapeTypeEnum = value;
                // The shape choice is written back into the profile parameter before the graphics
                // and controls are refreshed, so UpdateShapeTypeEvent and GetListTypeParameter see
                // the new value.
                var prop = ConnectorBehaviorParameters.FirstOrDefault(x => x.BuiltInParameterId == ProfileTypeParameterId);
                prop.RawValue = value;
                UpdateShapeTypeEvent();
                GetListTypeParameter();
                OnPropertyChanged(nameof(SelectedShapeTypeEnum));
            }
        }

        /// <summary>
        /// Provide the enum type of the system type parameter, bound to the combobox.
        /// </summary>
        public Enum SelectedSystemTypeEnum
        {
            get
            {
                return selectedSystemTypeEnum;
            }
            set
            {
                selectedSystemTypeEnum = value;
                // The system type is the behavior's control parameter, so changing it must refresh
                // the dependent parameter list.
                connectorBehavior.CurrentParameterValue = value;
                GetListTypeParameter();
                OnPropertyChanged(nameof(SelectedSystemTypeEnum));
            }
        }

        public DuctSystemType SelectedPipeSystemType
        {
            get => selectedPipeSystemType;
            set => selectedPipeSystemType = value;
        }
        /// <summary>
        /// Enumeration for System Type Combobox.
        /// </summary>
        public ObservableCollection<Enum> SystemTypeEnumsCombobox
        {
            get => systemTypeEnums;
            set => systemTypeEnums = value;
        }
        public ObservableCollection<Enum> ShapeTypeEnumsCombobox
        {
            get => shapeTypeEnums;
            set => shapeTypeEnums = value;
        }
        #endregion Properties

        #region Constructor
        /// <summary>
        /// Initialize the Behavior Parameters of Duct Connector
        /// </summary>
        public CeDuctDialogViewModel(IConnectorDialogEventsHandler handler, CeConnector connector, bool isEditContext) 
            : base(handler, connector, isEditContext, RevitBuiltInUtils.GetDuctConnectorParameters())
        {
            // Goes through the property setter so the behavior value is re-applied and the
            // parameter list is built before the combo lists are filled.
            SelectedSystemTypeEnum = connectorBehavior.CurrentParameterValue;
            systemTypeEnums = new ObservableCollection<Enum>();
            foreach (var item in connectorBehavior.ControlParameterVisibleEnum)
            {
                systemTypeEnums.Add(item);
            }

            var shapeParameter = ConnectorBehaviorParameters.FirstOrDefault(x => x.BuiltInParameterId ==
            ProfileTypeParameterId);
            // The backing field is set directly here; the SelectedShapeTypeEnum setter would reset
            // the diameter and refresh the graphics while the dialog is still being built.
            selectedShapeTypeEnum = shapeParameter.AsEnum();
            shapeTypeEnums = new ObservableCollection<Enum>();
            // VisibleEnums is cast to List<object>; any other runtime type throws
            // InvalidCastException here.
            foreach (var item in (List<object>)shapeParameter.VisibleEnums)
            {
                shapeTypeEnums.Add((Enum)item);
            }
        }

        #endregion Constructor

        /// <summary>
        /// Ensures consistent enabling and disabling of controls.
        /// </summary>
        private void UpdateControlsState(ProfileType shapeType)
        {
            // Circular uses only the diameter, so height and width are unchecked; every other
            // profile unchecks diameter instead.
            if (shapeType == ProfileType.RBS_SHAPE_CIRCULAR)
            {
                CircularUIEnabled = true;
                OvalRectangleUIEnabled = false;
                ChangeHeightCheckBox = false;
                ChangeWidthCheckBox = false;
            }
            else
            {
                CircularUIEnabled = false;
                OvalRectangleUIEnabled = true;
                ChangeDiameterCheckBox = false;
            }                
        }

        /// <summary>
        /// Updates the graphics and provide by default value of diameter if the shape of the connector is changed.
        /// </summary>
        public void UpdateShapeTypeEvent()
        {
            // selectedShapeTypeEnum must hold a ProfileType value, otherwise this cast throws.
            ProfileType profileType = (ProfileType)selectedShapeTypeEnum;
            UpdateControlsState(profileType);

            switch (profileType)
            {
                case ProfileType.RBS_SHAPE_RECTANGULAR:
                    connector.ConnectorGraphicsType = CeConnectorGraphicsType.ConnectorRectangular;
                    break;
                case ProfileType.RBS_SHAPE_OVAL:
                    connector.ConnectorGraphicsType = CeConnectorGraphicsType.ConnectorOval;
                    break;
                case ProfileType.RBS_SHAPE_CIRCULAR:
                    connector.ConnectorGraphicsType = CeConnectorGraphicsType.ConnectorRound;
                    break;
                default:
                    // Unknown profiles fall back to rectangular graphics, matching the
                    // non-circular control state.
                    connector.ConnectorGraphicsType = CeConnectorGraphicsType.ConnectorRectangular;
                    break;
            }

            // The default diameter and preview only apply once the connector has both a position
            // and a direction entity.
            if (connector.DependentDirectionEntity != null && connector.DependentPositionEntity != null)
            {
                var units = CeUtils.GetUnitsOfMeasure();
                // Default diameter is 2 feet in document length units; for a millimetre document
                // that is 609.6.
                double result = units.ConvertUnits(2, UnitsTypeEnum.kFootLengthUnits, units.LengthUnits);
                // Invariant culture keeps the decimal point as "." whatever the user's locale,
                // e.g. "609.6".
                Diameter = result.ToString(CultureInfo.InvariantCulture);                
                handler.OnUpdatePreview();
            }
        }

        /// <summary>
        /// To update the range and slider values in Edit context.
        /// </summary>
        public override void OnConnectorUpdate()
        {
            // Controls are disabled for the current shape before the base update, so the base sees
            // the restricted state.
            UpdateControlsState(((ProfileType)selectedShapeTypeEnum));
            base.OnConnectorUpdate();

            // Restore checkbox state only once after loading all connectors
            if (!checkboxStateRestored)
            {
                checkboxStateRestored = true;
                ChangeHeightCheckBox = connector.ChangeHeightCheckBox;
                ChangeWidthCheckBox = connector.ChangeWidthCheckBox;
                ChangeDiameterCheckBox = connector.ChangeDiameterCheckBox;
            }
        }

        /// <summary>
        /// Updates the view state and visible elements of the active selection to display
        /// the prompt string, and does additional initialization such as to set up the
        /// necessary event connections and to initialize things like command controls.
        /// </summary>
        protected override void BeginSelection()
        {
            // Duct connectors always select against the center face type, without the option
            // offered by the electrical dialog.
            handler.OnBeginSelection(FaceShapeTypeTextExtender.GetFilter(FaceShapeType.Center),
                                     FaceShapeType.Center,
                                     false);
        }
    }
}
